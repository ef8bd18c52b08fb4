/*
 * Wraps an ontology instance diagram canvas in the generic diagram editor shell. Nearly every
 * editor operation (zoom, font size, selection, reload, dirty marking, deletion) is delegated
 * directly to the canvas. Canvas selection, right-click and double-click events are re-raised as
 * the editor's own events. SetUp must be called with a loaded ontology before the canvas has data,
 * and it also adds the editor-specific Delete toolbar button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology
{
    public partial class OntologyInstanceDiagramEditor : DiagramEditor
    {
        public OntologyInstanceDiagramEditor()
        {
            InitializeComponent();

            // Canvas events are wired once here so that listeners of the editor never need to
            // subscribe to the canvas itself.
            diagcMain.ElementSelectionChanged += new EventHandler(diagcMain_ElementSelectionChanged);
            diagcMain.ElementRightClick += new ElementClickEventHandler(diagcMain_ElementRightClick);
            diagcMain.ElementDoubleClick += new ElementEventHandler(diagcMain_ElementDoubleClick);
        }        

        /// <summary>
        /// Declared with new, so this hides any base SetUp: a call made through a DiagramEditor
        /// reference will not reach this method.
        /// </summary>
        internal
        new
        void SetUp(LoadedOntology lon)
        {
            diagcMain.SetUp(lon);

            // The separator goes at position 2 and the Delete button at position 3, directly after
            // it.
            AddToolStripSeparator(iPos: 2);
            AddToolStripButton(
                3,
                Resources.Delete,
                "Delete the selected elements",
                () => SelectedElements.Any(),
                DoDelete);                        
        }

        [Browsable(false)]
        internal override
        bool VisibleHighlights
        {
            get { return diagcMain.VisibleHighlights;  }
            set { diagcMain.VisibleHighlights = value; }
        }        

        protected override
        string DiagramName         
        {
            get { return "Ontology Instance Diagram"; }
        } // DiagramName
     
        internal override DiagramCanvas DiagramCanvas =>
            diagcMain;

        private protected override IEnumerable<Element> SelectedElementsAsElements => SelectedElements;

        internal new IEnumerable<OntologyElement> SelectedElements =>
            diagcMain.SelectedElements;

        internal override void MakeFontSmaller() =>
            diagcMain.MakeFontSmaller();

        internal override void MakeFontLarger() =>
            diagcMain.MakeFontLarger();

        internal override void ReloadData() =>
            diagcMain.ReloadData();

        internal override void ShowData() =>
            diagcMain.ShowData();

        internal override void ZoomToAll() =>
            diagcMain.FitToItems(diagcMain.Items);

        internal override void ZoomToWidth() =>
            diagcMain.FitToWidth();

        internal override void ZoomTo100() =>
            DevExpress.Diagram.Core.Native.ZoomActions.SetZoom(diagcMain, 1d);

        internal override void ZoomIn() =>
            diagcMain.ZoomIn();

        internal override void ZoomOut() =>
            diagcMain.ZoomOut();

        internal override void SelectNone() =>
            diagcMain.SelectNone();

        internal override void SelectElement(Element e) =>
            diagcMain.SelectElement(e);

        internal override void SelectElements(IEnumerable<Element> es) =>
            diagcMain.SelectElements(es);

        /// <summary>
        /// The cast goes through object so that it compiles from Element. It throws
        /// InvalidCastException at run time if e is not an OntologyElement.
        /// </summary>
        internal override void SetDirty(Element e) =>
            diagcMain.SetDirty((OntologyElement)(object)e);

        internal override void DeleteElement(Element e) =>
            diagcMain.DeleteElement((OntologyElement)(object)e);

        /// <summary>
        /// Deletion is only requested through an event. The canvas is changed by whatever handles
        /// that event, for example through DeleteElement.
        /// </summary>
        private void DoDelete() => 
            RaiseDeleteElementsRequested(SelectedElements);

        private void diagcMain_ElementSelectionChanged(object sender, EventArgs e) {
            // The UI is refreshed for the new selection before the change is forwarded to
            // listeners.
            RefreshUI();
            RaiseElementSelectionChanged();
        }
        private void diagcMain_ElementRightClick(object sender, ElementClickEventArgs e) =>
            RaiseElementRightClick(e.Element, e.Point);
        private void diagcMain_ElementDoubleClick(object sender, ElementEventArgs e) =>
            RaiseElementDoubleClick(e.Element);
    }
}
