/*
 * Typed counterpart of DlgDecisionMaker for enum-valued keys. It keeps an EnumDecisionMaker<T> and
 * hands that maker's Internal DecisionMaker to the shared base dialog. The base's text results are
 * turned back into T only for display, while Data_Result returns the typed maker's result
 * unchanged.
 */
using Eldevia.DecisionKeyWizard.Engine;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    internal class DlgEnumDecisionMaker<T> : DlgDecisionMakerBase where T : struct, Enum
    {
        private EnumDecisionMaker<T>? m_edm;
        private Func<T?, string?>? m_funcEnumDisplay;

        /// <summary>
        /// Must run before ShowDialog; a start node wins over eResult, and eResult is used only
        /// when it has a value.
        /// </summary>
        internal void SetUp(EnumDecisionKey<T> edk, EnumNode<T>? noInitial, T? eResult, Func<T?, string?>? funcEnumDisplay)
        {
            SetUp();

            if (noInitial != null)
            {
                m_edm = EnumDecisionMaker<T>.Create(edk, noInitial);
            }
            else if (eResult.HasValue)
            {
                m_edm = EnumDecisionMaker<T>.Create(edk, eResult);
            }
            else
            {
                m_edm = EnumDecisionMaker<T>.Create(edk);
            }

            m_funcEnumDisplay = funcEnumDisplay;

            this.Text = m_edm.DecisionKey.Title;
            txResult.Text = string.Empty;
            ShowDecisionStatus();
        }

        internal T? Data_Result
        {
            get
            {
                return m_edm!.Result;
            }
        }

        protected override DecisionMaker? DecisionMaker
        {
            get
            {
                return m_edm?.Internal;
            }
        }

        protected override Func<string, string?>? FuncDisplay
        {
            get
            {
                return delegate (string? str)
                {
                    // Without a display function the raw result text is shown; otherwise the text
                    // is converted to T before being passed to that function.
                    return m_funcEnumDisplay == null ? str : m_funcEnumDisplay(EnumDecisionKey<T>.GetEnumFromText(str!));
                };
            }
        }
    }
}
