using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop
{
    /// <summary>
    /// Represents the window for managing corpus.
    /// </summary>
    internal partial class WndCorpus : WndDataset
    {
        /// <summary>
        /// Marks all selected documents as not to be discarded.
        /// </summary>
        private void cxmiDocumentDoNotDiscard_Click( object sender, EventArgs e )
        {
            // OfType drops selected items that are not documents, so mixed selections only affect
            // their documents.
            var selectedDocuments = GetSelectedElements()
              .OfType<Document>();

            selectedDocuments.ForEach( doc => doc.Discard = false );

            // The corpus is flagged as changed even when the selection held no documents.
            LoadedCorpus.IsDirty = true;
            RefreshPageData();
            ShowData();
        }

        /// <summary>
        /// Handles the opening of the document reference context menu.
        /// </summary>
        private void cxmuDocumentReference_Opening( object sender, CancelEventArgs e )
        {
            var selection = GetSelectedElements()
              .ToList();
            // This is null when the single selected element is not a document reference, and the
            // bookmark item then shows unchecked.
            var reference = GetSelectedElement() as DocumentReference;

            // Both items stay disabled when nothing or more than one item is selected.
            cxmiDocumentReferenceBookmark.Enabled = selection.Count == 1;
            cxmiDocumentReferenceBookmark.Checked = reference != null && reference.IsBookmarkedByCurrent;
            cxmiDocumentReferenceComment.Enabled = selection.Count == 1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container may be null if the form has no components.
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
