/*
 * Property page for a document reference that shows its owner and target documents as navigable
 * text and edits its kinds in a token editor. SetUp stores the reference and binds the editor to
 * the corpus's option list before the base setup runs, and ShowData copies the reference's current
 * values into the controls. Clicking either document asks to navigate to it. Leaving the kinds
 * editor writes its selection back to the reference.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.AgencyEngine;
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
using System.ComponentModel;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageDocumentReferenceProperties : PageCorpusElementProperties
    {
        public PageDocumentReferenceProperties()
        {
            InitializeComponent();
            FocusOnShown = dnOwnerDocument;
        }

        internal void SetUp(LoadedCorpus lcor, DocumentReference dref)
        {
            // Assigned first so that CorpusElement, which returns this property, already yields
            // the reference when base.SetUp runs.
            DocumentReference = dref;
            // The editor gets its option list here, before ShowData selects items from
            // DocumentReference.Kinds.
            opltokedKinds.SetUp(lcor.Corpus.DocumentReferenceKindsOptionList);
            base.SetUp(lcor, dref);
        }

        internal DocumentReference DocumentReference
        {
            get;
            private set;
        }

        protected internal override CorpusElement CorpusElement => DocumentReference;

        protected internal override void ShowData()
        {
            dnOwnerDocument.Text = UiUtils.DocumentToDisplay(DocumentReference.OwnerDocument);
            dnTargetDocument.Text = UiUtils.DocumentToDisplay(DocumentReference.TargetDocument);
            opltokedKinds.SetSelectedOptionItems(DocumentReference.Kinds);

            base.ShowData();
        }

        private void dnOwnerDocument_NavRequested(object sender, EventArgs e)
        {
            // The page's Panel goes with the request along with the document to open.
            RaiseNavRequested(DocumentReference.OwnerDocument, Panel);
        }

        private void dnTargetDocument_NavRequested(object sender, EventArgs e)
        {
            RaiseNavRequested(DocumentReference.TargetDocument, Panel);
        }

        private void opltokedKinds_Validating(object sender, CancelEventArgs e)
        {
            // When SetProperty returns false, Cancel is set and focus stays on the editor. On
            // success the change is reported through RaiseElementChanged at update level All.
            e.Cancel = !UiUtils.SetProperty(DocumentReference, "Kinds", "AddKind", "RemoveKind", "Kinds",
                opltokedKinds, m_lcor, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.All);
        }
    }
}
