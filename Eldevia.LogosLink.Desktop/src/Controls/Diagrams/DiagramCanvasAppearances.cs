/*
 * Supplies light grey grid lines, with major axis lines (224) slightly darker than minor ones
 * (240); DiagramCanvasViewInfo installs it.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraDiagram;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams {
			internal class DiagramCanvasAppearances:DiagramDefaultAppearances {
				public DiagramCanvasAppearances(UserLookAndFeel ulaf) : base(ulaf) {
					}
				public override Color GetMajorGridAxisLineColor() => Color.FromArgb(224, 224, 224);
				public override Color GetMinorGridAxisLineColor() => Color.FromArgb(240, 240, 240);
				}
			}
