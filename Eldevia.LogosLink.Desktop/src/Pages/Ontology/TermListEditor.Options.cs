/*
 * Holds the editor's view filters: whether terms with and without a concept are shown, and a find
 * text. After construction, each property setter rebuilds the owning editor's tree through
 * ShowData.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    partial class TermListEditor
    {
        internal record TermListEditorOptions
        {
            private bool m_bViewAssigned;
            private bool m_bViewUnassigned;
            private string m_strFindText;

            private readonly TermListEditor m_tledOwner;
            private readonly bool m_bIsInitialising;

            internal TermListEditorOptions(TermListEditor tledOwner,
                bool bViewAssigned, bool bViewUnassigned, string strFindText)
            {
                m_tledOwner = tledOwner;

                // While this flag is set, the setters skip ShowData. Without it, construction
                // would call ShowData before SetUp has assigned Options, and GetTerms would read a
                // null Options.
                m_bIsInitialising = true;
                this.ViewAssigned = bViewAssigned;
                this.ViewUnassigned = bViewUnassigned;
                this.FindText = m_strFindText = strFindText;
                m_bIsInitialising = false;
            }

            internal bool ViewAssigned 
            { 
                get => m_bViewAssigned;
                // There is no equality check, so assigning the current value still rebuilds the
                // whole tree.
                set
                {
                    m_bViewAssigned = value;
                    if (!m_bIsInitialising)
                        m_tledOwner.ShowData();
                }
            }
            internal bool ViewUnassigned
            {
                get => m_bViewUnassigned;
                set
                {
                    m_bViewUnassigned = value;
                    if (!m_bIsInitialising)
                        m_tledOwner.ShowData();
                }
            }

            internal string FindText
            {
                get => m_strFindText;
                set
                {
                    m_strFindText = value;
                    if (!m_bIsInitialising)
                        m_tledOwner.ShowData();
                }
            }
        }
    }
}
