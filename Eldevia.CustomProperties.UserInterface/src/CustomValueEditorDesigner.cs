/*
 * Gives the editor control its design-time behaviour: it can be moved and resized only
 * horizontally, and it offers one extra snap line for aligning its text.
 */
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.CustomProperties.UserInterface;

internal class CustomValueEditorDesigner: ControlDesigner
  {
  public override SelectionRules SelectionRules =>
    SelectionRules.LeftSizeable | SelectionRules.RightSizeable | SelectionRules.Moveable | SelectionRules.Visible;
  public override IList SnapLines
    {
    get
      {
      IList ilResult = base.SnapLines;
      // The baseline sits at offset 15 from the control's top and is added to the base list.
      ilResult.Add(new SnapLine(SnapLineType.Baseline,15));
      return ilResult;
      }
    }
  }
