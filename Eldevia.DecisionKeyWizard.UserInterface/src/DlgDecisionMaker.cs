/*
 * Binds an untyped DecisionMaker to the shared decision dialog. SetUp chooses how the maker
 * starts, stores the optional enum type and display function, titles the window from the key and
 * draws the first node. The base class then reaches the maker and the display function through the
 * overridden properties.
 */
using Eldevia.DecisionKeyWizard.Engine;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    internal class DlgDecisionMaker : DlgDecisionMakerBase
    {
        private DecisionMaker? m_dm;
        private Type? m_tyEnum;
        private Func<Enum, string?>? m_funcEnumDisplay;

        /// <summary>
        /// Must run before ShowDialog, because Data_Result and the base handlers dereference the
        /// maker without checking it; a start node wins over result text when both are given.
        /// </summary>
        internal void SetUp(DecisionKey dk, Node? noInitial, string? strResult, Type? tyEnum, Func<Enum, string?>? funcEnumDisplay)
        {
            SetUp();

            if (noInitial != null)
            {
                m_dm = DecisionMaker.Create(dk, noInitial);
            }
            else if (strResult != null)
            {
                m_dm = DecisionMaker.Create(dk, strResult);
            }
            else
            {
                m_dm = DecisionMaker.Create(dk);
            }

            m_tyEnum = tyEnum;
            m_funcEnumDisplay = funcEnumDisplay;

            this.Text = m_dm.DecisionKey.Title;
            txResult.Text = string.Empty;
            ShowDecisionStatus();
        }

        internal string? Data_Result
        {
            get
            {
                return m_dm!.Result;
            }
        }

        protected override DecisionMaker? DecisionMaker
        {
            get
            {
                return m_dm;
            }
        }

        protected override Func<string, string?>? FuncDisplay
        {
            get
            {
                return delegate (string? str)
                {
                    // The result is mapped to an enum and passed to the display function only when
                    // both the function and the enum type are set; otherwise the raw result text
                    // is shown.
                    return m_funcEnumDisplay == null || m_tyEnum == null ? str : m_funcEnumDisplay(DecisionKey.GetEnumFromText(str!, m_tyEnum));
                };
            }
        }
    }
}
