/*
 * Gives DirectoryNameTextBox design-time behaviour: it can be moved and widened but not resized
 * vertically, and it offers an extra baseline snap line.
 */
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.Basics.WinForms.Controls
{
    internal class DirectoryNameTextBoxDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                const SelectionRules ret = SelectionRules.LeftSizeable | SelectionRules.RightSizeable
                                           | SelectionRules.Moveable | SelectionRules.Visible;
                return ret;
            }
        }

        public override IList SnapLines
        {
            get
            {
                IList ret = base.SnapLines;
                // Placed 15 pixels from the top, so the designer can align the control with
                // neighbouring text baselines.
                ret.Add(new SnapLine(SnapLineType.Baseline, 15));
                return ret;
            }
        }
    }
}
