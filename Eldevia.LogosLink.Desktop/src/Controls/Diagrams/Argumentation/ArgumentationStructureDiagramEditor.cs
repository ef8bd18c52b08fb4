/*
 * Hosts one argumentation structure canvas inside a DiagramEditor. The constructor runs
 * InitializeComponent first to build the canvas, and SetUp then hands that canvas the loaded model
 * and the analyser. Font, zoom, data and selection calls on the editor pass straight to the
 * canvas. The canvas's selection, right-click and double-click events come back through private
 * handlers that call the base class's Raise methods, so listeners subscribe to the editor and
 * never to the canvas.
 */
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation
{
	/// <summary>
	/// Thin wrapper: every view operation is forwarded to the single canvas, and canvas events are
	/// re-raised as the editor's own events.
	/// </summary>
	public class ArgumentationStructureDiagramEditor : DiagramEditor
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Every forwarding member dereferences this field; it is set once in InitializeComponent
		/// and never reassigned.
		/// </summary>
		private ArgumentationStructureDiagramCanvas diagcMain;
		public ArgumentationStructureDiagramEditor()
		{
			this.InitializeComponent();
			// Handlers are attached only after InitializeComponent, because diagcMain is created
			// there and is null before it.
			this.diagcMain.ElementSelectionChanged += new System.EventHandler(this.diagcMain_ElementSelectionChanged);
			// Right-click arguments carry both the element and the click point, which the handler
			// unpacks when re-raising.
			this.diagcMain.ElementRightClick += new ElementClickEventHandler(this.diagcMain_ElementRightClick);
			this.diagcMain.ElementDoubleClick += new ElementEventHandler(this.diagcMain_ElementDoubleClick);
			this.ShowRedraw = false;
		}
		internal void SetUp(LoadedArgumentationModel larm, ArgumentationStructureAnalyser ana)
		{
			// The model and analyser are passed on unchanged; the editor keeps no reference of its
			// own.
			this.diagcMain.SetUp(larm, ana);
		}
		[System.ComponentModel.Browsable(false)]
		internal override bool VisibleHighlights
		{
			get
			{
				return this.diagcMain.VisibleHighlights;
			}
			set
			{
				this.diagcMain.VisibleHighlights = value;
			}
		}
		internal override DiagramCanvas DiagramCanvas
		{
			get
			{
				return this.diagcMain;
			}
		}
		/// <summary>
		/// Gives the base class the typed selection as plain Elements, relying on IEnumerable
		/// covariance from ArgumentationModelElement to Element.
		/// </summary>
		private protected override IEnumerable<Element> SelectedElementsAsElements => SelectedElements;

		/// <summary>
		/// The new modifier hides the base member with a narrower element type, so code holding a
		/// DiagramEditor reference gets the base member instead.
		/// </summary>
		internal new System.Collections.Generic.IEnumerable<ArgumentationModelElement> SelectedElements
		{
			get
			{
				return this.diagcMain.SelectedElements;
			}
		}
		internal override void MakeFontSmaller()
		{
			this.diagcMain.MakeFontSmaller();
		}
		internal override void MakeFontLarger()
		{
			this.diagcMain.MakeFontLarger();
		}
		internal override void ReloadData()
		{
			this.diagcMain.ReloadData();
		}
		internal override void ShowData()
		{
			this.diagcMain.ShowData();
		}
		internal override void ZoomToAll()
		{
			// Fits the view to every item on the canvas, while ZoomToWidth fits only the width.
			this.diagcMain.FitToItems(this.diagcMain.Items);
		}
		internal override void ZoomToWidth()
		{
			this.diagcMain.FitToWidth();
		}
		internal override void ZoomTo100()
		{
			// 1.0 is a zoom factor of 100 percent.
			DevExpress.Diagram.Core.Native.ZoomActions.SetZoom(this.diagcMain, 1.0);
		}
		internal override void ZoomIn()
		{
			this.diagcMain.ZoomIn();
		}
		internal override void ZoomOut()
		{
			this.diagcMain.ZoomOut();
		}
		internal override void SelectNone()
		{
			this.diagcMain.SelectNone();
		}
		internal override void SelectElement(Element e)
		{
			this.diagcMain.SelectElement(e);
		}
		internal override void SelectElements(System.Collections.Generic.IEnumerable<Element> es)
		{
			this.diagcMain.SelectElements(es);
		}
		protected override string DiagramName
		{
			get
			{
				// Fixed display name, exposed to the base class through this protected override.
				return "Argumentation Structure Diagram";
			}
		}
		private void diagcMain_ElementSelectionChanged(object sender, System.EventArgs e)
		{
			// The editor refreshes its UI before listeners are notified.
			this.RefreshUI();
			this.RaiseElementSelectionChanged();
		}
		private void diagcMain_ElementRightClick(object sender, ElementClickEventArgs e)
		{
			// Re-raising with the point keeps the canvas's click position available to the
			// editor's listeners.
			this.RaiseElementRightClick(e.Element, e.Point);
		}
		private void diagcMain_ElementDoubleClick(object sender, ElementEventArgs e)
		{
			this.RaiseElementDoubleClick(e.Element);
		}
		/// <summary>
		/// components is never assigned in this class, so the null check is required. base.Dispose
		/// always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Protection options make the diagram read-only. Only connector routes may be changed, and
		/// items cannot be added, edited, resized or rotated.
		/// </summary>
		private void InitializeComponent()
		{
			this.diagcMain = new ArgumentationStructureDiagramCanvas();
			((System.ComponentModel.ISupportInitialize)this.diagcMain).BeginInit();
			base.SuspendLayout();
			this.diagcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.diagcMain.Location = new System.Drawing.Point(0, 25);
			this.diagcMain.Name = "diagcMain";
			this.diagcMain.OptionsBehavior.ScrollMode = DevExpress.Diagram.Core.DiagramScrollMode.Content;
			this.diagcMain.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[]
			{
				"BasicShapes",
				"BasicFlowchartShapes"
			});
			this.diagcMain.OptionsProtection.AllowAddRemoveItems = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowAttachDetachConnectors = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowChangeConnectorsArrowSettings = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowChangeConnectorsRoute = new System.Nullable<bool>(true);
			this.diagcMain.OptionsProtection.AllowChangeConnectorsType = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowChangeShapesParameter = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowEditItems = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowResizeItems = new System.Nullable<bool>(false);
			this.diagcMain.OptionsProtection.AllowRotateItems = new System.Nullable<bool>(false);
			this.diagcMain.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
			this.diagcMain.OptionsView.Landscape = false;
			this.diagcMain.OptionsView.PageSize = new System.Drawing.SizeF(794f, 1123f);
			this.diagcMain.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.diagcMain.OptionsView.ShowPageBreaks = false;
			this.diagcMain.OptionsView.ShowRulers = false;
			this.diagcMain.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.Office;
			this.diagcMain.Size = new System.Drawing.Size(400, 225);
			this.diagcMain.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.diagcMain);
			this.Name = "ArgumentationStructureDiagramEditor";
			this.Controls.SetChildIndex(this.diagcMain, 0);
			((System.ComponentModel.ISupportInitialize)this.diagcMain).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
