using System.Windows.Forms.Design;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  /// <summary>
  /// The control can be moved but not resized in the designer.
  /// </summary>
  internal class SealManifestViewerDesigner : ControlDesigner
  {
    public override SelectionRules SelectionRules
    {
      get
      {
        return SelectionRules.Visible | SelectionRules.Moveable;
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

        // The baseline sits 15 pixels below the top of the 20-pixel-high control, so it lines up
        // with the text of neighbouring labels.
        SnapLinesList.Add(new
           System.Windows.Forms.Design.Behavior.SnapLine(
              System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
              15));
        return SnapLinesList;
      }
    }
  }
}
