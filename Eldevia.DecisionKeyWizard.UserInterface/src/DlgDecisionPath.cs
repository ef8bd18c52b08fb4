/*
 * Shows the decision history as read-only text. SetUp enumerates the stack from the most recent
 * step back to the first. For each step it writes the node's identifier, every option of that node
 * with its Id, the chosen Id and a blank line.
 */
using Eldevia.DecisionKeyWizard.Engine;
using System.Text;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    internal partial class DlgDecisionPath : Form
    {
        public DlgDecisionPath()
        {
            InitializeComponent();
        }

        internal void SetUp(Stack<Option> opsHistory)
        {
            StringBuilder sbHistory = new StringBuilder();

            foreach (Option op in opsHistory)
            {
                sbHistory.AppendLine(op.Owner.Identifier);

                foreach (Option opa in op.Owner.Options)
                {
                    sbHistory.AppendLine(opa.Id.ToString() + ". " + opa.Statement);
                }

                sbHistory.AppendLine("Selected: " + op.Id.ToString());
                sbHistory.AppendLine();
            }

            txHistory.Text = sbHistory.ToString();
        }

    }
}
