/*
 * Tab page that hosts a corpus diagram editor for exploring corpus elements. The constructor wires
 * the editor's events to the page. A selection change refreshes the UI, while double-clicks and
 * the editor's sync, navigation, explore and delete requests are raised again from this page, so
 * listeners see the page as sender. SetUp has to run before the page is used: it gives the tab a
 * new identifier and a numbered title, prepares the editor for the corpus, merges the editor's
 * tool strip and shows the data.
 */
using DevExpress.XtraCharts;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Controls.Diagrams;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Corpus;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System.Collections.Generic;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageExplorer : PageDatasetTab
    {
        public PageExplorer()
        {
            InitializeComponent();

            diagedMain.ElementSelectionChanged += diagedMain_ElementSelectionChanged;
            diagedMain.ElementDoubleClick += diagedMain_ElementDoubleClick;
            // Each forwarder builds new event args with the same element or elements. The page's
            // event is raised only if it has subscribers.
            diagedMain.SyncRequested += (object _, ElementEventArgs e) =>
                {
                    SyncRequested?.Invoke(this, new ElementEventArgs(e.Element));
                };
            diagedMain.NavRequested += (object _, ElementEventArgs e) =>
                {
                    NavRequested?.Invoke(this, new ElementEventArgs(e.Element));
                };
            diagedMain.ExploreRequested += (object _, ElementsEventArgs e) =>
                {
                    ExploreRequested?.Invoke(this, new ElementsEventArgs(e.Elements));
                };
            diagedMain.DeleteElementsRequested += (object _, ElementsEventArgs e) =>
                {
                    DeleteElementsRequested?.Invoke(this, new ElementsEventArgs(e.Elements));
                };
        }

        internal void SetUp(LoadedCorpus lcor)
        {
            // The identifier comes from the corpus, and MakeNumberedTitle builds a title with a
            // number from the "Explorer" base name.
            base.SetUp(lcor.Corpus.GetNewIdentifier(), MakeNumberedTitle(lcor, "Explorer"));

            ImageKey = "Explorer";

            diagedMain.SetUp(lcor);
            // Merged after diagedMain.SetUp, so the tool strip is merged in the state that setup
            // leaves it.
            MergeToolStrip(diagedMain.ToolStrip);

            ShowData();
        }

        internal event ElementEventHandler SyncRequested;
        internal event ElementEventHandler NavRequested;
        internal event ElementsEventHandler ExploreRequested;
        internal event ElementsEventHandler DeleteElementsRequested;

        /// <summary>
        /// Passes straight to the editor. The page keeps no element list of its own.
        /// </summary>
        internal void ShowElements(IEnumerable<CorpusElement> cores)
        {
           diagedMain.ShowElements(cores);
        }

        internal void HideElements(IEnumerable<CorpusElement> cores)
        {
            diagedMain.HideElements(cores);
        }

        protected internal override void ShowData()
        {
            base.ShowData();
        }

        private void diagedMain_ElementSelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// A double-click goes out as the same NavRequested event that the editor's own navigation
        /// requests raise.
        /// </summary>
        private void diagedMain_ElementDoubleClick(object sender, ElementEventArgs e)
        {
            NavRequested?.Invoke(this, new ElementEventArgs(e.Element));
        }
    }
}
