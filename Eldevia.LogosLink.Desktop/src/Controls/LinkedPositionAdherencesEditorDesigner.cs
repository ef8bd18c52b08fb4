/*
 * Restricts design-time handling of a control to moving and horizontal resizing, so its height
 * stays fixed, and adds a snap line for aligning it with neighbouring text.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.LogosLink.Desktop.Controls
{
    internal class LinkedPositionAdherencesEditorDesigner : ControlDesigner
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
                // The baseline sits 15 pixels below the top edge and joins the base snap lines
                // rather than replacing them.
                l.Add(new SnapLine(SnapLineType.Baseline, 15));
                return l;
            }
        }
    }
}
