/*
 * Gives the forms designer move and left/right resize handles for a control, with no top or bottom
 * handles, and adds one baseline snap line to the inherited snap lines.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.LogosLink.Desktop.Controls
{
    internal class LinkedContextElementEditorDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
            }
        }

        public override IList SnapLines
        {
            get
            {
                IList l = base.SnapLines;
                // The baseline sits 15 pixels below the control's top, so its text lines up with
                // neighbouring labels when dragged.
                l.Add(new SnapLine(SnapLineType.Baseline, 15));
                return l;
            }
        }
    }
}
