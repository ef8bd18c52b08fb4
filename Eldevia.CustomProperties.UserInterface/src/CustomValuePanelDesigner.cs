/*
 * Gives the value panel its design-time behaviour: it can be moved and resized only horizontally,
 * and it offers snap lines for its text baseline and its label split.
 */
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.CustomProperties.UserInterface;

internal class CustomValuePanelDesigner: ControlDesigner
  {
  public override SelectionRules SelectionRules =>
    SelectionRules.LeftSizeable | SelectionRules.RightSizeable | SelectionRules.Moveable | SelectionRules.Visible;
  public override IList SnapLines
    {
    get
      {
      IList ilResult = base.SnapLines;
      ilResult.Add(new SnapLine(SnapLineType.Baseline,15));
      // LabelWidth returns the splitter distance, so this line follows the panel's current split.
      ilResult.Add(new SnapLine(SnapLineType.Vertical,
        (Control as CustomValuePanel)!.LabelWidth));
      return ilResult;
      }
    }
  }
