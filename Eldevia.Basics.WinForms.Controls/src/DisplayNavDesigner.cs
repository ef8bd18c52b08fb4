/*
 * Designer for DisplayNav that limits resizing to width, leaving the height fixed, while still
 * letting the control be moved.
 */
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.Basics.WinForms.Controls
{
    internal class DisplayNavDesigner : ControlDesigner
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
                // Adds a baseline 15 pixels from the top to the inherited snap lines, so the
                // designer lines the control up with the text of adjacent controls.
                ret.Add(new SnapLine(SnapLineType.Baseline, 15));
                return ret;
            }
        }
    }
}
