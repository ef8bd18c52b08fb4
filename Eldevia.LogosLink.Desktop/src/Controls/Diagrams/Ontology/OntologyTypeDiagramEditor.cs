/*
 * Wraps one ontology canvas in the shared diagram editor. The constructor builds the canvas and
 * hooks its selection, right-click and double-click events, which are raised again as the editor's
 * own events, so owners listen to the editor and never to the canvas. SetUp must then give the
 * canvas its ontology and add the Delete button. Zoom, font, data and selection calls pass
 * straight to the canvas. Delete does not act directly: it sends a request outward, and the owner
 * answers by calling DeleteElement for each element.
 */
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.ComponentModel;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology
{
    /// <summary>
    /// Ontology editor that forwards the base editor's diagram operations to its single
    /// OntologyTypeDiagramCanvas.
    /// </summary>
    public class OntologyTypeDiagramEditor : DiagramEditor
    {
        private IContainer components = null;
        private OntologyTypeDiagramCanvas diagcMain;

        public OntologyTypeDiagramEditor()
        {
            InitializeComponent();
            // Handlers are attached only after InitializeComponent, because diagcMain does not
            // exist before that call.
            diagcMain.ElementSelectionChanged += new EventHandler(diagcMain_ElementSelectionChanged);
            diagcMain.ElementRightClick += new ElementClickEventHandler(diagcMain_ElementRightClick);
            diagcMain.ElementDoubleClick += new ElementEventHandler(diagcMain_ElementDoubleClick);
        }

        /// <summary>
        /// Call once after construction; the canvas gets the ontology before the toolbar items that
        /// depend on its selection are added.
        /// </summary>
        internal void SetUp(LoadedOntology lon)
        {
            diagcMain.SetUp(lon);

            AddToolStripSeparator(2);

            // The enable check is a lambda, so it reads the selection each time it runs rather
            // than once here.
            AddToolStripButton(3, Resources.Delete, "Delete the selected elements", () => SelectedElements.Any(), DoDelete);
        }

        /// <summary>
        /// Hidden from the designer's property grid, so the value is not shown or saved at design
        /// time; it lives only on the canvas.
        /// </summary>
        [Browsable(false)]
        internal override bool VisibleHighlights { get { return diagcMain.VisibleHighlights; } set { diagcMain.VisibleHighlights = value; } }

        internal override DiagramCanvas DiagramCanvas { get { return diagcMain; } }

        /// <summary>
        /// Gives the base class the selection as plain elements; IEnumerable covariance turns the
        /// ontology sequence into an Element sequence with no cast or conversion step.
        /// </summary>
        private protected override IEnumerable<Eldevia.LogosLink.Common.Element> SelectedElementsAsElements => SelectedElements;

        /// <summary>
        /// Hides the base property with a typed version; each read asks the canvas for its current
        /// selection, so nothing here can go stale.
        /// </summary>
        internal new System.Collections.Generic.IEnumerable<OntologyElement> SelectedElements { get { return diagcMain.SelectedElements; } }
        
        internal override void MakeFontSmaller()
        {
            diagcMain.MakeFontSmaller();
        }

        internal override void MakeFontLarger()
        {
            diagcMain.MakeFontLarger();
        }

        internal override void ReloadData()
        {
            diagcMain.ReloadData();
        }

        internal override void ShowData()
        {
            diagcMain.ShowData();
        }

        internal override void ZoomToAll()
        {
            // Fits the view around every item now on the canvas, not just the selected ones.
            diagcMain.FitToItems(diagcMain.Items);
        }

        internal override void ZoomToWidth()
        {
            diagcMain.FitToWidth();
        }

        internal override void ZoomTo100()
        {
            // A factor of 1.0 is 100%, so this resets any earlier ZoomIn or ZoomOut steps in one
            // call.
            DevExpress.Diagram.Core.Native.ZoomActions.SetZoom(diagcMain, 1.0);
        }

        internal override void ZoomIn()
        {
            diagcMain.ZoomIn();
        }

        internal override void ZoomOut()
        {
            diagcMain.ZoomOut();
        }

        internal override void SelectNone()
        {
            diagcMain.SelectNone();
        }

        internal override void SelectElement(Common.Element e)
        {
            diagcMain.SelectElement(e);
        }

        internal override void SelectElements(System.Collections.Generic.IEnumerable<Common.Element> es)
        {
            diagcMain.SelectElements(es);
        }

        /// <summary>
        /// Only ontology elements are valid here; any other element type throws
        /// InvalidCastException on the cast.
        /// </summary>
        internal override void SetDirty(Common.Element e)
        {
            diagcMain.SetDirty((OntologyElement)e);
        }

        internal override void DeleteElement(Common.Element e)
        {
            // The same cast rule as SetDirty applies, so a non-ontology element throws before the
            // canvas is reached.
            diagcMain.DeleteElement((OntologyElement)e);
        }

        protected override string DiagramName { get { return "Ontology Type Diagram"; } }
        
        /// <summary>
        /// Nothing is deleted here; the request goes to the owner, which removes elements through
        /// DeleteElement.
        /// </summary>
        private void DoDelete()
        {
            // The canvas selection is passed as it stands, so the owner receives the exact
            // elements that enabled the Delete button.
            RaiseDeleteElementsRequested(SelectedElements);
        }

        private void diagcMain_ElementSelectionChanged(object sender, EventArgs e)
        {
            // The UI is refreshed before listeners are told, so toolbar state such as the Delete
            // button already matches the new selection.
            RefreshUI();
            RaiseElementSelectionChanged();
        }

        private void diagcMain_ElementRightClick(object sender, ElementClickEventArgs e)
        {
            // The click point is passed on unchanged with the element, so the owner can open a
            // menu at that spot.
            RaiseElementRightClick(e.Element, e.Point);
        }

        private void diagcMain_ElementDoubleClick(object sender, ElementEventArgs e)
        {
            RaiseElementDoubleClick(e.Element);
        }

        protected override void Dispose(bool disposing)
        {
            // The base Dispose still runs whether or not there are components to release.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Canvas settings sit between BeginInit and EndInit so the diagram applies them together.
        /// </summary>
        private void InitializeComponent()
        {
            diagcMain = new OntologyTypeDiagramCanvas();
            ((System.ComponentModel.ISupportInitialize)diagcMain).BeginInit();
            SuspendLayout();
            // 
            // diagcMain
            // 
            diagcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            diagcMain.Location = new System.Drawing.Point(0, 25);
            diagcMain.Name = "diagcMain";
            diagcMain.OptionsBehavior.ScrollMode = DevExpress.Diagram.Core.DiagramScrollMode.Content;
            diagcMain.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] { "BasicShapes", "BasicFlowchartShapes" });
            diagcMain.OptionsProtection.AllowAddRemoveItems = false;
            diagcMain.OptionsProtection.AllowAttachDetachConnectors = false;
            diagcMain.OptionsProtection.AllowChangeConnectorsArrowSettings = false;
            diagcMain.OptionsProtection.AllowChangeConnectorsRoute = true;
            diagcMain.OptionsProtection.AllowChangeConnectorsType = false;
            diagcMain.OptionsProtection.AllowChangeShapesParameter = false;
            diagcMain.OptionsProtection.AllowEditItems = false;
            diagcMain.OptionsProtection.AllowResizeItems = false;
            diagcMain.OptionsProtection.AllowRotateItems = false;
            diagcMain.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            diagcMain.OptionsView.Landscape = false;
            diagcMain.OptionsView.PageSize = new System.Drawing.SizeF(794F, 1123F);
            diagcMain.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.A4;
            diagcMain.OptionsView.ShowPageBreaks = false;
            diagcMain.OptionsView.ShowRulers = false;
            diagcMain.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.Office;
            diagcMain.Size = new System.Drawing.Size(400, 225);
            diagcMain.TabIndex = 1;
            diagcMain.Text = "ontologyTypeDiagramCanvas1";
            // 
            // OntologyTypeDiagramEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(diagcMain);
            Name = "OntologyTypeDiagramEditor";
            Controls.SetChildIndex(diagcMain, 0);
            ((System.ComponentModel.ISupportInitialize)diagcMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
