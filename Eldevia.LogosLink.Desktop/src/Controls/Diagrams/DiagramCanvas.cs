/*
 * Provides a base diagram control for derived canvases: several virtual members throw unless
 * overridden, and ShapeManager maps diagram items to Element objects. Selected elements are
 * mirrored into a protected set, filled either by SelectElements or from the diagram's own
 * selection, and ElementSelectionChanged is raised after each change. Mouse handlers turn
 * hit-tested items into elements for the right-click and double-click events, and the view info
 * swaps in custom grid colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;
using DevExpress.XtraDiagram;
using DevExpress.Diagram.Core;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

using DevExpress.XtraDiagram.ViewInfo;
using DevExpress.Diagram.Core.Native;
using System.Drawing.Printing;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams {
			public class DiagramCanvas : DiagramControl // An interactive control.
			{

				/// <summary>
				/// Every protection flag except AllowChangeConnectorsRoute is false, so items
				/// cannot be added, removed, edited, resized or rotated, but connector paths can
				/// still be changed.
				/// </summary>
				public DiagramCanvas() {
					OptionsBehavior.ScrollMode = DiagramScrollMode.Content;
					OptionsBehavior.ConnectorsSeparationMode = DiagramConnectorsSeparationMode.Overlapped;
					OptionsProtection.AllowAddRemoveItems = false;
					OptionsProtection.AllowAttachDetachConnectors = false;
					OptionsProtection.AllowChangeConnectorsArrowSettings = false;
					OptionsProtection.AllowChangeConnectorsRoute = true;
					OptionsProtection.AllowChangeConnectorsType = false;
					OptionsProtection.AllowChangeShapesParameter = false;
					OptionsProtection.AllowEditItems = false;
					OptionsProtection.AllowResizeItems = false;
					OptionsProtection.AllowRotateItems = false;
					OptionsView.CanvasSizeMode = CanvasSizeMode.Fill;
					OptionsView.Landscape = false; // If this is True, we get very wide pages and little vertical space.
					OptionsView.PaperKind = PaperKind.A4;
					OptionsView.ShowPageBreaks = false;
					OptionsView.ShowRulers = false;
					}


				#region Properties and Events

				[Browsable(false)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				virtual internal bool VisibleHighlights { get; set; }

				[Browsable(true)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				internal bool TrackSelection { get; set; }

				virtual internal LoadedDataset LoadedDataset => throw ExceptionUtils.NewNotImplementedException_Derived();
				/// <summary>
				/// Throws unless a derived class overrides it. ShowDiagnosticsMarker,
				/// OnSelectionChanged and GetClickedElement all call it, so a subclass without it
				/// fails once an item is selected or a click hits an item.
				/// </summary>
				virtual internal ShapeManager ShapeManager => throw ExceptionUtils.NewNotImplementedException_Derived();

				protected HashSet<Element> m_hshSelectedElements { get; } = new HashSet<Element>();
				virtual internal IEnumerable<Element> SelectedElements => throw ExceptionUtils.NewNotImplementedException_Derived();
				internal event EventHandler ElementSelectionChanged;
				internal event ElementClickEventHandler ElementRightClick;
				/// <summary>
				/// Set by a right click that hit an element and consumed by the next OnMouseUp.
				/// </summary>
				Element m_eRightClickEventPending;
				internal event ElementEventHandler ElementDoubleClick;

				#endregion // Properties and Events


				virtual internal void ReloadData() { }
				virtual internal void ShowData() { }
				virtual internal void MakeFontSmaller() { }
				virtual internal void MakeFontLarger() { }
				virtual internal void SelectElement(Element e) {
					SelectElements(new Element[] { e });
					}
				/// <summary>
				/// Replaces the set rather than extending it. ElementSelectionChanged is raised
				/// even when the set ends up unchanged, and the diagram's own SelectedItems are not
				/// touched here.
				/// </summary>
				virtual internal void SelectElements(IEnumerable<Element> es) {
					m_hshSelectedElements.Clear();
					es.ForEach(e => m_hshSelectedElements.Add(e));
					ElementSelectionChanged?.Invoke(this, EventArgs.Empty);
					}
				virtual internal void SelectNone() {
					m_hshSelectedElements.Clear();
					ElementSelectionChanged?.Invoke(this, EventArgs.Empty);
					}
				virtual protected void ReApplyFonts() { }


				protected void ShowDiagnosticsMarker(PointFloat pt) {
					var di = ShapeManager.CreateDiagnosticsMarker();
					// Offsets by the marker's own size so its bottom-right corner lands on pt: pt
					// (100, 50) with a 10 by 10 marker gives position (90, 40).
					di.Position = new PointFloat(pt.X - di.Width, pt.Y - di.Height);
					Items.Add(di);
				}

				protected override DiagramControlViewInfo CreateViewInfo() {
					return new DiagramCanvasViewInfo(this);
					}

				protected void DeleteDiagramItem(DiagramItem di) {
					// Connectors on both sides are deleted first, so none are left attached to the
					// removed item.
					DiagramControlActions.DeleteItems(this, di.IncomingConnectors);
					DiagramControlActions.DeleteItems(this, di.OutgoingConnectors);
					Items.Remove(di);
				}

				protected override void OnShowingSaveDialog(DiagramShowingSaveDialogEventArgs e) { // We don't want to show the save dialog, if any.
					base.OnShowingSaveDialog(e);
					e.Cancel = true;
				}

				protected override void OnSelectionChanged(DiagramSelectionChangedEventArgs e) {
					base.OnSelectionChanged(e);
					// Rebuilds the set from scratch. Items for which ShapeManager returns no info
					// or no element are skipped, so the set can hold fewer entries than
					// SelectedItems.
					m_hshSelectedElements.Clear();
					foreach (var di in SelectedItems) {
						var diinfo = ShapeManager.GetDiagramItemInfo(di);
						var e2 = diinfo?.Element;
						if (e2 == null) continue;
						m_hshSelectedElements.Add(e2);
						}
					ElementSelectionChanged?.Invoke(this, EventArgs.Empty);
				}

				protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e) {
					base.OnMouseClick(e);
					if (e.Button == System.Windows.Forms.MouseButtons.Right) {
						var e2 = GetClickedElement(e.Location);
						if (e2 == null) return;
						m_eRightClickEventPending = e2;
						}
					}

				protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
					base.OnMouseUp(e);
					// Raises the event with the element found at click time but the location of
					// this mouse-up, then clears the field so the event fires only once per right
					// click.
					if (m_eRightClickEventPending != null) {
						ElementRightClick?.Invoke(this, new ElementClickEventArgs(m_eRightClickEventPending, e.Location));
						m_eRightClickEventPending = null;
						}
					}

				protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e) {
					base.OnMouseDoubleClick(e);
					var e2 = GetClickedElement(e.Location);
					if (e2 == null) return;
					ElementDoubleClick?.Invoke(this, new ElementEventArgs(e2));
					}


				private Element GetClickedElement(System.Drawing.Point pt) {
					var di = CalcHitItem(pt);
					if (di == null) return null;

					// When we click on the boiler-plate shape, we specifically want to know if we clicked on the little text thing:
					if (di is DiagramShape ds) di = ds.ParentItem;
					else if (di is DiagramImage di2) di = di2.ParentItem;

					// A hit shape or image is first replaced by its ParentItem, so clicks on inner
					// parts resolve to the element of the containing item.
					var diinfo = ShapeManager.GetDiagramItemInfo(di);
					return diinfo?.Element;
					}

				}
			}
