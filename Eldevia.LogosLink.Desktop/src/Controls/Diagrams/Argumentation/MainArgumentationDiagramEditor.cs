/*
 * Hosts an argumentation diagram canvas and adapts it to the DiagramEditor contract that the base
 * class defines. Nearly every override just forwards to the canvas, so drawing, zoom, font size
 * and selection are all handled there. The constructor catches the canvas's selection, right-click
 * and double-click events and re-raises them through the base class. SetUp binds the canvas to the
 * loaded model and adds the toolbar items. Deletion never happens here: the Delete button only
 * raises a request that carries the selected elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Common = Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ArgumentationEngine;
using DevExpress.Diagram.Core.Native;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation
{
    public partial class MainArgumentationDiagramEditor : DiagramEditor
    {
        public MainArgumentationDiagramEditor() {
            InitializeComponent();
            // Each of these handlers passes the canvas event on through one of the base class's
            // Raise methods.
            diagcMain.ElementSelectionChanged += new EventHandler(diagcMain_ElementSelectionChanged);
            diagcMain.ElementRightClick += new ElementClickEventHandler(diagcMain_ElementRightClick);
            diagcMain.ElementDoubleClick += new ElementEventHandler(diagcMain_ElementDoubleClick);
        }

        internal void SetUp(LoadedArgumentationModel larm) {
            diagcMain.SetUp(larm);
            // Places a separator at toolbar position 2 and the Delete button at position 3. The
            // button is enabled only when at least one element is selected.
            AddToolStripSeparator(2);
            AddToolStripButton(3, Properties.Resources.Delete, "Delete the selected elements", () => SelectedElements.Any(), DoDelete);
        }

        /// <summary>
        /// Hidden from the designer's property grid, and the value is stored only on the canvas.
        /// </summary>
        [Browsable(false)]
        internal override bool VisibleHighlights {
            get {
                return diagcMain.VisibleHighlights;
            }
            set {
                diagcMain.VisibleHighlights = value;
            }
        }

        internal override DiagramCanvas DiagramCanvas {
            get {
                return diagcMain;
            }
        }

        /// <summary>
        /// Gives the base class the same selection typed as Common.Element. The new
        /// SelectedElements below keeps the argumentation type for callers of this class.
        /// </summary>
        private protected override IEnumerable<Common.Element> SelectedElementsAsElements => SelectedElements;

        internal new IEnumerable<ArgumentationModelElement> SelectedElements {
            get {
                return diagcMain.SelectedElements;
            }
        }

        internal override void MakeFontSmaller() {
            diagcMain.MakeFontSmaller();
        }

        internal override void MakeFontLarger() {
            diagcMain.MakeFontLarger();
        }

        internal override void ReloadData() {
            diagcMain.ReloadData();
        }

        internal override void ShowData() {
            diagcMain.ShowData();
        }

        internal override void ZoomToAll() {
            diagcMain.FitToItems(diagcMain.Items);
        }

        internal override void ZoomToWidth() {
            diagcMain.FitToWidth();
        }

        internal override void ZoomTo100() {
            // A zoom factor of 1 means 100 percent.
            ZoomActions.SetZoom(diagcMain, 1);
        }

        internal override void ZoomIn() {
            diagcMain.ZoomIn();
        }

        internal override void ZoomOut() {
            diagcMain.ZoomOut();
        }

        internal override void SelectNone() {
            diagcMain.SelectNone();
        }

        internal override void SelectElement(Common.Element e) {
            diagcMain.SelectElement(e);
        }

        internal override void SelectElements(IEnumerable<Common.Element> es) {
            diagcMain.SelectElements(es);
        }

        /// <summary>
        /// The cast throws InvalidCastException for any element that is not an
        /// ArgumentationModelElement, and the same holds in DeleteElement.
        /// </summary>
        internal override void SetDirty(Common.Element e) {
            diagcMain.SetDirty((ArgumentationModelElement)e);
        }

        internal override void DeleteElement(Common.Element e) {
            diagcMain.DeleteElement((ArgumentationModelElement)e);
        }

        protected override string DiagramName {
            get {
                return "Argumentation Diagram";
            }
        }

        /// <summary>
        /// The actual removal is left to whoever handles the delete request.
        /// </summary>
        private void DoDelete() {
            RaiseDeleteElementsRequested(SelectedElements);
        }

        private void diagcMain_ElementSelectionChanged(object sender, EventArgs e) {
            // This editor's own UI is refreshed before listeners hear of the selection change.
            RefreshUI();
            RaiseElementSelectionChanged();
        }

        private void diagcMain_ElementRightClick(object sender, ElementClickEventArgs e) {
            RaiseElementRightClick(e.Element, e.Point);
        }

        private void diagcMain_ElementDoubleClick(object sender, ElementEventArgs e) {
            RaiseElementDoubleClick(e.Element);
        }
    }
}
