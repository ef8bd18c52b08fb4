/*
 * Plugs DiagramCanvasAppearances into rendering by overriding the default appearance factory;
 * DiagramCanvas creates this view info in CreateViewInfo.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.ViewInfo;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams {
			internal class DiagramCanvasViewInfo:DiagramControlViewInfo {
				public DiagramCanvasViewInfo(DiagramControl owner) :base(owner) {
					}
				protected override DiagramDefaultAppearances CreateDefaultAppearances() {
					return new DiagramCanvasAppearances(LookAndFeel);
					}
				}
			}
