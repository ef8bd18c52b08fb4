using System.Windows.Forms.Design;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  /// <summary>
  /// Only left and right resizing are allowed, so the height stays at 20 pixels.
  /// </summary>
  internal class SearchTextBoxDesigner : ControlDesigner
  {
    public override SelectionRules SelectionRules
    {
      get
      {
        return SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
      }
    }

    // Add a new snap line for text alignment since we're
    // redefining the SnapLines property below.
    public override System.Collections.IList SnapLines
    {
      get
      {
        System.Collections.IList
           SnapLinesList =
           base.SnapLines;

        // The baseline is 15 pixels below the top, so the control lines up with label text.
        SnapLinesList.Add(new
           System.Windows.Forms.Design.Behavior.SnapLine(
              System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
              15));
        return SnapLinesList;
      }
    }
  }
}
