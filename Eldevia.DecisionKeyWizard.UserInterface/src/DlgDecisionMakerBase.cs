/*
 * Shared window for walking a decision key one node at a time. Derived dialogs supply the
 * DecisionMaker and a result-display function. ShowDecisionStatus rebuilds the option rows for the
 * current node from scratch and shows the result once one exists. Option clicks, digit keys, Step
 * Back and Restart each change the maker and then call ShowDecisionStatus again, so the screen
 * always follows the maker's state.
 */
using Eldevia.Basics.WinForms;
using Eldevia.DecisionKeyWizard.Engine;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    internal partial class DlgDecisionMakerBase : Form
    {
        /// <summary>
        /// Option panels of the current node, keyed by option Id so a typed digit can find its
        /// panel; cleared and refilled on every redraw.
        /// </summary>
        private readonly Dictionary<int, OptionPanel> m_dicOptionPanels = new Dictionary<int, OptionPanel>();

        public DlgDecisionMakerBase()
        {
            InitializeComponent();
        }

        protected void SetUp()
        {
        }

        protected virtual DecisionMaker? DecisionMaker
        {
            get;
        }

        protected virtual Func<string, string?>? FuncDisplay
        {
            get;
        }

        private void RefreshUI()
        {
            // Step Back is enabled only when the path has at least one step; with no maker the
            // lifted comparison gives false.
            buStepBack.Enabled = DecisionMaker?.DecisionPath.Count > 0;
        }

        protected void ShowDecisionStatus()
        {
            // Returns early while no maker exists, for example when a resize fires before a
            // derived SetUp has created it.
            if (DecisionMaker == null)
            {
                return;
            }

            // Old panels are disposed, not just removed, so their window handles are released on
            // every redraw.
            foreach (OptionPanel opaOld in m_dicOptionPanels.Values)
            {
                opaOld.Dispose();
            }
            m_dicOptionPanels.Clear();
            paOptions.Controls.Clear();

            // Options are listed only while a node is current and no result has been reached; once
            // there is a result the group title is cleared and the panel stays empty.
            if (DecisionMaker.CurrentNode != null && DecisionMaker.Result == null)
            {
                grpOptions.Text = DecisionMaker.CurrentNode.Identifier;

                int iNextTopOption = 0;

                foreach (Option op in DecisionMaker!.CurrentNode.Options)
                {
                    // Rows stack downward, each Top being the sum of the earlier heights: heights
                    // 23 and 46 put the third row at 69. The width leaves room for a vertical
                    // scroll bar.
                    OptionPanel opa = new OptionPanel()
                    {
                        Left = 0,
                        Top = iNextTopOption,
                        Width = paOptions.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth,
                        Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right
                    };

                    opa.SetUp(op);
                    // Dictionary.Add throws if two options of one node share an Id.
                    m_dicOptionPanels.Add(op.Id, opa);
                    iNextTopOption += opa.Height;

                    opa.OptionSelected += opa_OptionSelected;

                    paOptions.Controls.Add(opa);
                }
            }
            else
            {
                grpOptions.Text = string.Empty;
            }

            if (DecisionMaker.Result != null)
            {
                // Both derived dialogs return a non-null delegate here, which the null-forgiving
                // call relies on.
                txResult.Text = FuncDisplay!(DecisionMaker.Result);
            }
            else
            {
                txResult.Text = string.Empty;
            }

            RefreshUI();
        }

        private void paOptions_Resize(object sender, EventArgs e)
        {
            // Rebuilding on resize lets each option row re-measure its wrapped height at the new
            // width.
            ShowDecisionStatus();
        }

        private void opa_OptionSelected(Option op)
        {
            DecisionMaker!.SelectOption(op.Id);
            ShowDecisionStatus();
        }

        private void DlgDecisionMakerBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace goes through the Step Back button, so it does nothing while that button is
            // disabled.
            if (e.KeyChar == '\b')
            {
                buStepBack.PerformClick();
                return;
            }

            // Only a single typed digit from 0 to 9 can select, so options with Ids of 10 or more
            // can't be chosen from the keyboard, and digits with no matching panel are ignored.
            if (!int.TryParse(e.KeyChar.ToString(), out int iOption))
            {
                return;
            }

            m_dicOptionPanels.GetValueOrDefault(iOption)?.SelectOption();
        }

        private void buStepBack_Click(object sender, EventArgs e)
        {
            DecisionMaker!.StepBack();
            ShowDecisionStatus();
        }

        private void buRestart_Click(object sender, EventArgs e)
        {
            DecisionMaker!.Restart();
            ShowDecisionStatus();
        }

        private void buShowHistory_Click(object sender, EventArgs e)
        {
            DlgDecisionPath dlg = new DlgDecisionPath();
            dlg.SetUp(DecisionMaker!.DecisionPath);
            dlg.ShowDialog();
        }

        private void buOK_Click(object sender, EventArgs e)
        {
            // Finishing without a result asks for confirmation, and the dialog stays open unless
            // the confirmation call returns true.
            if (DecisionMaker!.Result == null &&
                !CommonDialogs.GetDlgConfirmation(this.Text,
                "You haven't reached a result yet." + '\u000A' +
                "Are you sure that you want to finish?", MessageBoxDefaultButton.Button1))
            {
                return;
            }

            // Setting DialogResult closes the modal form, and ShowDialog's caller receives OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
