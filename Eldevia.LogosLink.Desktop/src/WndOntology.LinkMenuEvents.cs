/*
 * Context-menu handlers for the ontology window. Each Click handler reads the selected element,
 * casts it to a Reference or Link, and passes one related element (owner link, primary or
 * secondary reference, or type) to SetSelectedElementAbsolute to move the selection there. The
 * Opening handler sets the link menu's item states from the current selection before the menu is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.DecisionKeyWizard.UserInterface;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop {
    partial class WndOntology:WndDataset {
        #region additional code: LogosLink workbench reactions to menu option selections
        private void cxmiReferenceGoToOwnerLink_Click(Object sender,EventArgs e) {
            Reference owningReference = GetSelectedElement() as Reference;
            SetSelectedElementAbsolute(owningReference.OwnerLink);
        }
        private void cxmuLink_Opening(Object sender,System.ComponentModel.CancelEventArgs e) {
            List<OntologyElement> selectedOntologyElements = GetSelectedElements().ToList();
            OntologyElement selectedOntologyElement = GetSelectedElement();
            // Bookmark and comment act on a single element, so both items are enabled only when
            // exactly one element is selected.
            cxmiLinkBookmark.Enabled=selectedOntologyElements.Count==1;
            // The check mark mirrors the IsBookmarkedByCurrent value of the element
            // GetSelectedElement returns.
            cxmiLinkBookmark.Checked=selectedOntologyElement.IsBookmarkedByCurrent;
            cxmiLinkComment.Enabled=selectedOntologyElements.Count==1;
        }
        private void cxmiLinkGoToPrimaryReference_Click(Object sender,EventArgs e) {
            Link selectedLink = GetSelectedElement() as Link;
            SetSelectedElementAbsolute(selectedLink.PrimaryReference);
        }
        private void cxmiLinkGoToSecondaryReference_Click(Object sender,EventArgs e) {
            Link selectedLink = GetSelectedElement() as Link;
            SetSelectedElementAbsolute(selectedLink.SecondaryReference);
        }
        private void cxmiLinkGoToTypeAssociation_Click(Object sender,EventArgs e) {
            Link selectedLink = GetSelectedElement() as Link;
            SetSelectedElementAbsolute(selectedLink.Type);
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only when disposing is true, not on the finalizer path, while
            // base disposal runs in both cases.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
