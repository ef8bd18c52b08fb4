/*
 * Supplies the set panel's design-time snap lines: the base ones plus a vertical line where the
 * name labels end.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.CustomProperties.UserInterface;

internal class CustomValueSetPanelDesigner: ControlDesigner
  {
  public override IList SnapLines
    {
    get
      {
      CustomValueSetPanel cvspa = (Control as CustomValueSetPanel)!;

      IList ilResult = base.SnapLines;
      // The offset is the set panel's stored LabelWidth, not any child panel's splitter distance.
      ilResult.Add(new SnapLine(SnapLineType.Vertical,cvspa.LabelWidth));
      return ilResult;
      }
    }
  }
