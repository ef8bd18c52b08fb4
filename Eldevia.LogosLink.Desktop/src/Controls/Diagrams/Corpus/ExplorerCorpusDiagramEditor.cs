/*
 * Turns user actions on a corpus diagram into calls on the canvas or into requests raised to the
 * host. SetUp pairs each toolbar button with an enabled-state callback and an action. The callback
 * allows a selection that the action can then cast or pattern-match without another check. Each
 * show action first holds the selected element, then clears the canvas selection, then asks the
 * canvas to add related elements. Hide actions call the canvas directly. Delete, New Explorer,
 * Properties, right-click and double-click are passed on through the base class's Raise methods.
 * The constructor must build the controls before it subscribes to canvas events, and SetUp must
 * run before the toolbar is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Corpus
{
    /// <summary>
    /// Diagram editor for the corpus explorer. It wraps one ExplorerCorpusDiagramCanvas and
    /// forwards most base-class operations to it. It adds toolbar buttons and one right-click menu
    /// per element type, and these show or hide elements related to the current selection. Every
    /// action reads its target from the canvas selection, not from the element that was clicked.
    /// </summary>
    public class ExplorerCorpusDiagramEditor : DiagramEditor
    {
        /// <summary>
        /// Created first in InitializeComponent and passed to the constructor of each
        /// ContextMenuStrip, so that it owns all six menus.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only canvas this editor talks to. The selection lives in it and is never cached
        /// here. It is docked to fill the editor.
        /// </summary>
        private ExplorerCorpusDiagramCanvas diagcMain;
        /// <summary>
        /// Folder menu. It is the only menu besides the topic menu with an Opening handler, which
        /// sets the two parent items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuFolder;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderShowParent;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderShowSub;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderShowDocuments;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderShowAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderHideParent;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderHideSub;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderHideDocuments;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderHideAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// The New Explorer, Remove and Properties items of all six menus are wired to the same
        /// three shared cxmiElement handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderNewExplorer;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem cxmiFolderProperties;
        /// <summary>
        /// Label menu: one show item and one hide item, both for documents, plus the shared items.
        /// It has no Opening handler.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuLabel;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelShowDocuments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelHideDocuments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelNewExplorer;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cxmiLabelProperties;
        /// <summary>
        /// Topic menu, built like the folder menu, with parent, sub-topic, document and All items
        /// in the show and hide halves.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuTopic;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicShowParent;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicShowSub;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicShowDocuments;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicShowAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicHideParent;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicHideSub;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicHideDocuments;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicHideAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicNewExplorer;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cxmiTopicProperties;
        /// <summary>
        /// Author menu, built like the label menu: document show/hide plus the shared items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuAuthor;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorShowDocuments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorHideDocuments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorNewExplorer;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem cxmiAuthorProperties;
        /// <summary>
        /// Document menu. Its show and hide halves each cover folder, labels, topics, authors,
        /// references and All.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuDocument;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentShowFolder;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentShowLabels;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentShowTopics;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentShowAuthors;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentShowReferences;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentShowAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentHideFolder;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentHideLabels;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentHideTopics;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentHideAuthors;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentHideReferences;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentHideAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentNewExplorer;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentProperties;
        /// <summary>
        /// Document reference menu: only the three shared items, so a reference cannot show or hide
        /// related elements from here.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxmuDocumentReference;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceNewExplorer;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem cxmiDocumentReferenceProperties;

        // -------------------- constructors --------------------

        public ExplorerCorpusDiagramEditor()
        {
            // The canvas is created inside InitializeComponent, so the event subscriptions below
            // must come after this call. Before it, diagcMain is still null.
            InitializeComponent();

            // Selection changes refresh the toolbar, right-clicks open the type menu, and
            // double-clicks go straight to the host.
            this.diagcMain.ElementSelectionChanged += new System.EventHandler(this.diagcMain_ElementSelectionChanged);
            this.diagcMain.ElementRightClick += new ElementClickEventHandler(this.diagcMain_ElementRightClick);
            this.diagcMain.ElementDoubleClick += new ElementEventHandler(this.diagcMain_ElementDoubleClick);

            // Both base-class options are switched off for this editor. The controls already exist
            // at this point.
            ShowRedraw = false;
            ShowTrackSelection = false;
        }

        // -------------------- SetUp ---------------------------

        internal void SetUp(LoadedCorpus lcor)
        {
            // The canvas is set up with the corpus before any toolbar button is added. The
            // enabled-state callbacks read the canvas selection, so the canvas must be ready
            // first.
            this.diagcMain.SetUp(lcor);

            // The first argument of each AddToolStripSeparator and AddToolStripButton call is a
            // position handed to the base class. The values used here (2, 3, 17 to 25) are
            // distinct and ascending: separators at 2, 17 and 24 frame the delete button, the six
            // "show related" buttons and the clear button.
            AddToolStripSeparator(2);

            // Delete only raises a request to the host with the whole selection. It stays enabled
            // for any non-empty selection, whatever the element types.
            AddToolStripButton(
                3,
                Properties.Resources.Delete,
                "Delete the selected elements",
                () => this.SelectedElements.Any(),
                DoDelete
            );

            AddToolStripSeparator(17);

            // Enabled for exactly one Folder or Document, the two branches of
            // DoShowRelatedFolders.
            AddToolStripButton(
                18,
                Properties.Resources.Folder,
                "Show related folders",
                GetIsEnabled_ShowRelatedFolders,
                DoShowRelatedFolders
            );

            // Labels are reachable only from a single selected Document.
            AddToolStripButton(
                19,
                Properties.Resources.Label,
                "Show related labels",
                GetIsEnabled_ShowRelatedLabels,
                DoShowRelatedLabels
            );

            // Enabled for one Topic (parent and sub-topics) or one Document (its topics).
            AddToolStripButton(
                20,
                Properties.Resources.Topic,
                "Show related topics",
                GetIsEnabled_ShowRelatedTopics,
                DoShowRelatedTopics
            );

            // Authors, like labels, are reachable only from a single selected Document.
            AddToolStripButton(
                21,
                Properties.Resources.Author,
                "Show related authors",
                GetIsEnabled_ShowRelatedAuthors,
                DoShowRelatedAuthors
            );

            // Enabled for one Folder, Label, Topic or Author. Each type uses its own
            // ShowRelatedDocuments overload.
            AddToolStripButton(
                22,
                Properties.Resources.Document,
                "Show related documents",
                GetIsEnabled_ShowRelatedDocuments,
                DoShowRelatedDocuments
            );

            // Enabled for one Document and shows references in both directions.
            AddToolStripButton(
                23,
                Properties.Resources.DocumentReference,
                "Show related document references",
                GetIsEnabled_ShowRelatedDocumentReferences,
                DoShowRelatedDocumentReferences
            );

            AddToolStripSeparator(24);

            // Clear hides the selected elements from this diagram only. Unlike Delete at position
            // 3, it raises no request.
            AddToolStripButton(
                25,
                Properties.Resources.Clear,
                "Clear selected elements",
                GetIsEnabled_ClearElements,
                DoClearElements
            );
        }

        /// <summary>
        /// The base class reaches the canvas through this property.
        /// </summary>
        internal override DiagramCanvas DiagramCanvas => this.diagcMain;

        /// <summary>
        /// Gives the base class the typed selection as plain Elements. Each access goes back to the
        /// canvas.
        /// </summary>
        private protected override IEnumerable<Element> SelectedElementsAsElements => SelectedElements;

        /// <summary>
        /// 'new' hides the base member with a CorpusElement-typed view. Every read asks the canvas,
        /// so the value changes as soon as the canvas selection changes.
        /// </summary>
        internal new IEnumerable<CorpusElement> SelectedElements => this.diagcMain.SelectedElements;

        internal override void MakeFontSmaller() => this.diagcMain.MakeFontSmaller();

        internal override void MakeFontLarger() => this.diagcMain.MakeFontLarger();

        internal override void ReloadData() => this.diagcMain.ReloadData();

        internal override void ShowData() => this.diagcMain.ShowData();

        /// <summary>
        /// Fits the view to every item on the canvas, not only to the selected ones.
        /// </summary>
        internal override void ZoomToAll() => this.diagcMain.FitToItems(this.diagcMain.Items);

        /// <summary>
        /// Fits the content width into the view and leaves the height free to scroll.
        /// </summary>
        internal override void ZoomToWidth() => this.diagcMain.FitToWidth();

        /// <summary>
        /// A zoom factor of 1.0 is 100 percent.
        /// </summary>
        internal override void ZoomTo100() => ZoomActions.SetZoom(this.diagcMain, 1.0);

        /// <summary>
        /// Zoom steps are decided by the canvas, not by this editor.
        /// </summary>
        internal override void ZoomIn() => this.diagcMain.ZoomIn();

        internal override void ZoomOut() => this.diagcMain.ZoomOut();

        internal override void SelectNone() => this.diagcMain.SelectNone();

        /// <summary>
        /// Takes base Element values, so callers outside the corpus types can select through the
        /// shared editor interface.
        /// </summary>
        internal override void SelectElement(Element e) => this.diagcMain.SelectElement(e);

        internal override void SelectElements(IEnumerable<Element> es) => this.diagcMain.SelectElements(es);

        /// <summary>
        /// Entry point for the host to add elements. Unlike the show actions, it leaves the current
        /// selection as it is.
        /// </summary>
        internal void ShowElements(IEnumerable<CorpusElement> cores) => this.diagcMain.ShowElements(cores);

        /// <summary>
        /// Also reached from Clear and Remove through this editor, so all three paths hide through
        /// the same canvas call.
        /// </summary>
        internal void HideElements(IEnumerable<CorpusElement> cores) => this.diagcMain.HideElements(cores);

        /// <summary>
        /// Name given to the base class for this kind of diagram.
        /// </summary>
        protected override string DiagramName => "Corpus Explorer";

        /// <summary>
        /// The menu is picked from the type of the first selected element only. With a mixed
        /// selection, the menu belongs to that first element, and its type-specific items act on
        /// First(). An empty selection, or a type not listed here, shows no menu.
        /// </summary>
        private void ShowContextMenu(Control ctl, Point pt)
        {
            // Read once here. The type checks below run on this snapshot of the first element.
            var e = this.SelectedElements;
            // With nothing selected no menu opens, but diagcMain_ElementRightClick still raises
            // the right-click event afterwards.
            if (!e.Any()) return;
            // Example: with a Topic selected first and a Document second, right-clicking the
            // Document opens the topic menu, and its items act on the Topic.
            var e1 = e.ElementAt(0);
            ContextMenuStrip cxmu;
            // Label here is the corpus Label, aliased by the using directive so it does not
            // resolve to System.Windows.Forms.Label.
            if (e1 is Folder) cxmu = this.cxmuFolder;
            else if (e1 is Label) cxmu = this.cxmuLabel;
            else if (e1 is Topic) cxmu = this.cxmuTopic;
            else if (e1 is Author) cxmu = this.cxmuAuthor;
            else if (e1 is Document) cxmu = this.cxmuDocument;
            else if (e1 is DocumentReference) cxmu = this.cxmuDocumentReference;
            else return;
            // Show(ctl, pt) places the menu relative to ctl. The only caller passes the canvas and
            // the point from the canvas event.
            cxmu.Show(ctl, pt);
        }

        /// <summary>
        /// The selected elements are passed on as they are, with no filtering by type or count.
        /// </summary>
        private void DoDelete() => RaiseDeleteElementsRequested(this.SelectedElements);

        /// <summary>
        /// Each GetIsEnabled_ method allows exactly one selected element of the types its Do method
        /// handles. The Do methods rely on this through First() and direct casts, so changing one
        /// side means changing the other. Zero or several selected elements disable the button.
        /// </summary>
        private bool GetIsEnabled_ShowRelatedFolders()
        {
            // Count() walks the whole selection. The test is for exactly one, because Any() cannot
            // tell one element from several.
            var e = this.SelectedElements;
            if (e.Count() != 1) return false;
            var e1 = e.ElementAt(0);
            // Folder or Document only, the two branches of DoShowRelatedFolders. Any other single
            // type disables the button.
            return e1 is Folder || e1 is Document;
        }

        private void DoShowRelatedFolders()
        {
            // The target is read before ClearSelection. SelectedElements delegates to the canvas,
            // so reading it after the clear would find no element.
            var e = this.SelectedElements.First();
            // From here on SelectedElements no longer holds e, so the branches below work only on
            // the held variable.
            this.diagcMain.ClearSelection();
            // A folder shows both its parent and its sub-folders. A document shows the single
            // folder it belongs to.
            if (e is Folder f)
            {
                // Parent first, then sub-folders, the same order the folder menu's Show All uses.
                this.diagcMain.ShowParentFolder(f);
                this.diagcMain.ShowSubFolders(f);
            }
            else if (e is Document d) this.diagcMain.ShowRelatedFolder(d);
            else throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<CorpusElement>("corpus element", e);
        }

        /// <summary>
        /// Allows only a Document, matching the direct cast in DoShowRelatedLabels.
        /// </summary>
        private bool GetIsEnabled_ShowRelatedLabels()
        {
            var e = this.SelectedElements;
            if (e.Count() != 1) return false;
            var e1 = e.ElementAt(0);
            return e1 is Document;
        }

        private void DoShowRelatedLabels()
        {
            // The cast relies on GetIsEnabled_ShowRelatedLabels allowing only a single Document.
            var e = (Document)this.SelectedElements.First();
            // Cleared after the cast, once the target is held.
            this.diagcMain.ClearSelection();
            this.diagcMain.ShowRelatedLabels(e);
        }

        /// <summary>
        /// Topic or Document, the two branches of DoShowRelatedTopics.
        /// </summary>
        private bool GetIsEnabled_ShowRelatedTopics()
        {
            var e = this.SelectedElements;
            if (e.Count() != 1) return false;
            var e1 = e.ElementAt(0);
            return e1 is Topic || e1 is Document;
        }

        private void DoShowRelatedTopics()
        {
            var e = this.SelectedElements.First();
            // Same order as DoShowRelatedFolders: take the target, clear, then show.
            this.diagcMain.ClearSelection();
            // A topic shows both its parent and its sub-topics. A document shows all of its
            // topics.
            if (e is Topic t)
            {
                // Parent, then sub-topics, the same order as Show All in the topic menu.
                this.diagcMain.ShowParentTopic(t);
                this.diagcMain.ShowSubTopics(t);
            }
            else if (e is Document d) this.diagcMain.ShowRelatedTopics(d);
            else throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<CorpusElement>("corpus element", e);
        }

        /// <summary>
        /// Allows only a Document, matching the direct cast in DoShowRelatedAuthors.
        /// </summary>
        private bool GetIsEnabled_ShowRelatedAuthors()
        {
            var e = this.SelectedElements;
            if (e.Count() != 1) return false;
            var e1 = e.ElementAt(0);
            return e1 is Document;
        }

        private void DoShowRelatedAuthors()
        {
            // A direct cast throws InvalidCastException for any other type. The enabled check
            // keeps other types away from this method.
            var e = (Document)this.SelectedElements.First();
            this.diagcMain.ClearSelection();
            this.diagcMain.ShowRelatedAuthors(e);
        }

        /// <summary>
        /// The four allowed types match the four branches of DoShowRelatedDocuments one for one.
        /// </summary>
        private bool GetIsEnabled_ShowRelatedDocuments()
        {
            var e = this.SelectedElements;
            if (e.Count() != 1) return false;
            var e1 = e.ElementAt(0);
            // Documents are excluded here, so a selected document disables this button.
            // Document-to-document links go through the document-references button instead.
            return e1 is Folder || e1 is Label || e1 is Topic || e1 is Author;
        }

        private void DoShowRelatedDocuments()
        {
            var e = this.SelectedElements.First();
            this.diagcMain.ClearSelection();
            // Each branch calls the ShowRelatedDocuments overload for its own type. A Document
            // never reaches here while the button follows its enabled check.
            if (e is Folder f) this.diagcMain.ShowRelatedDocuments(f);
            else if (e is Label l) this.diagcMain.ShowRelatedDocuments(l);
            else if (e is Topic t) this.diagcMain.ShowRelatedDocuments(t);
            else if (e is Author a) this.diagcMain.ShowRelatedDocuments(a);
            else throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<CorpusElement>("corpus element", e);
        }

        private bool GetIsEnabled_ShowRelatedDocumentReferences()
        {
            var e = this.SelectedElements;
            // The same one-element rule in a single expression. With zero elements, && stops
            // before ElementAt runs.
            return e.Count() == 1 && e.ElementAt(0) is Document;
        }

        private void DoShowRelatedDocumentReferences()
        {
            // Held before ClearSelection, like the other Do methods.
            var e = (Document)this.SelectedElements.First();
            this.diagcMain.ClearSelection();
            // Both directions are shown: references pointing at the document and references it
            // makes.
            this.diagcMain.ShowIncomingDocumentReferences(e);
            // Outgoing references come after incoming ones, the same order as the document menu's
            // Show Document References item.
            this.diagcMain.ShowOutgoingDocumentReferences(e);
        }

        /// <summary>
        /// Any non-empty selection enables Clear, mixed types included, because hiding needs no
        /// type.
        /// </summary>
        private bool GetIsEnabled_ClearElements() => this.SelectedElements.Any();

        /// <summary>
        /// This hides only; nothing is deleted from the corpus.
        /// </summary>
        private void DoClearElements()
        {
            // Passed as a whole to this editor's HideElements, which forwards it to the canvas.
            var e = this.SelectedElements;
            HideElements(e);
        }

        // -------------------- events ------------------------

        private void diagcMain_ElementSelectionChanged(object sender, EventArgs e)
        {
            // RefreshUI runs before the event is raised, so the toolbar enabled states already
            // match the new selection when listeners react.
            RefreshUI();

            // Host listeners are told only after RefreshUI has run.
            RaiseElementSelectionChanged();
        }

        private void diagcMain_ElementRightClick(object sender, ElementClickEventArgs e)
        {
            // The menu is built from the current selection, not from e.Element. The element passed
            // on in the event can therefore differ from the one the menu acts on.
            ShowContextMenu(this.diagcMain, e.Point);

            // ContextMenuStrip.Show does not wait for a choice, so the host gets this event while
            // the menu may still be open.
            RaiseElementRightClick(e.Element, e.Point);
        }

        /// <summary>
        /// Double-clicks have no local action. The element goes straight to the host.
        /// </summary>
        private void diagcMain_ElementDoubleClick(object sender, ElementEventArgs e) => RaiseElementDoubleClick(e.Element);

        /// <summary>
        /// All selected elements go to one explore request, even when the menu was chosen from the
        /// first element's type. The New Explorer item of every context menu shares this handler.
        /// </summary>
        private void cxmiElementNewExplorer_Click(object sender, EventArgs e)
        {
            var e1 = this.SelectedElements;
            // One request carries the whole selection, e.g. three selected elements give one
            // explore request with three elements.
            RaiseExploreRequested(e1);
        }

        /// <summary>
        /// This shared Remove handler hides the whole selection from the diagram, matching the
        /// toolbar's Clear button.
        /// </summary>
        private void cxmiElementRemove_Click(object sender, EventArgs e)
        {
            var e1 = this.SelectedElements;
            // Same path as DoClearElements, so Remove in any menu and Clear on the toolbar hide
            // identically.
            HideElements(e1);
        }

        /// <summary>
        /// Shared by the Properties item of all six menus.
        /// </summary>
        private void cxmiElementProperties_Click(object sender, EventArgs e)
        {
            // One navigation request is raised per selected element, so selecting several elements
            // opens several property views.
            foreach (var e1 in SelectedElements) RaiseNavRequested(e1);
        }

        /// <summary>
        /// Runs each time the folder menu opens. The parent items are enabled only when the folder
        /// has a parent. The other items stay enabled, since sub-folders and documents may be empty
        /// collections.
        /// </summary>
        private void cxmuFolder_Opening(object sender, CancelEventArgs e)
        {
            // Like every folder, topic, label, author and document handler below, this assumes
            // ShowContextMenu chose the menu from the first selected element, so First() has the
            // menu's type.
            var f1 = this.SelectedElements.First();
            // The folder menu is shown only when the first selected element is a Folder, so f is
            // that folder here.
            var f = f1 as Folder;
            // Example: for a root folder ParentFolder is null, so Show Parent Folder and Hide
            // Parent Folder are greyed. Sub-folder, document and All items stay enabled.
            this.cxmiFolderShowParent.Enabled = f.ParentFolder != null;
            this.cxmiFolderHideParent.Enabled = f.ParentFolder != null;
        }

        private void cxmiFolderShowParent_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            // Show actions clear the selection before adding elements. Hide actions below leave
            // the selection as it is.
            this.diagcMain.ClearSelection();
            // Reached only for a folder with a parent, because Opening disables this item for a
            // root folder.
            this.diagcMain.ShowParentFolder(f);
        }

        private void cxmiFolderShowSub_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            this.diagcMain.ClearSelection();
            // The canvas decides which sub-folders appear. This handler passes only the folder.
            this.diagcMain.ShowSubFolders(f);
        }

        private void cxmiFolderShowDocuments_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            this.diagcMain.ClearSelection();
            // Uses the same Folder overload as the toolbar's Show related documents button.
            this.diagcMain.ShowRelatedDocuments(f);
        }

        /// <summary>
        /// Order: parent, then sub-folders, then documents. It matches cxmiFolderHideAll_Click,
        /// which removes the same three groups.
        /// </summary>
        private void cxmiFolderShowAll_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            this.diagcMain.ClearSelection();
            // Called without a null guard, while the hide side guards ParentFolder. A root folder
            // still reaches this call through Show All.
            this.diagcMain.ShowParentFolder(f);
            this.diagcMain.ShowSubFolders(f);
            this.diagcMain.ShowRelatedDocuments(f);
        }

        /// <summary>
        /// Hide items keep the selection, so the folder stays selected after its relatives are
        /// hidden.
        /// </summary>
        private void cxmiFolderHideParent_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            // Null is checked again here even though the Opening handler disables this item for a
            // root folder.
            if (f.ParentFolder != null) this.diagcMain.HideElement(f.ParentFolder);
        }

        private void cxmiFolderHideSub_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            // All sub-folders are passed, while the topic equivalent passes only ActiveSubTopics.
            this.diagcMain.HideElements(f.SubFolders);
        }

        private void cxmiFolderHideDocuments_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            // Passes ActiveDocuments, the same property the label, topic and author Hide Documents
            // items use.
            this.diagcMain.HideElements(f.ActiveDocuments);
        }

        /// <summary>
        /// Parent, sub-folders and documents are hidden in the same order that
        /// cxmiFolderShowAll_Click shows them.
        /// </summary>
        private void cxmiFolderHideAll_Click(object sender, EventArgs e)
        {
            var f1 = this.SelectedElements.First();
            var f = f1 as Folder;
            // The guard lets Hide All work on a root folder, where Opening leaves Hide All
            // enabled.
            if (f.ParentFolder != null) this.diagcMain.HideElement(f.ParentFolder);
            this.diagcMain.HideElements(f.SubFolders);
            this.diagcMain.HideElements(f.ActiveDocuments);
        }

        private void cxmiLabelShowDocuments_Click(object sender, EventArgs e)
        {
            var l1 = this.SelectedElements.First();
            // Label is the corpus type through the using alias, and the label menu opens only for
            // a Label first element.
            var l = l1 as Label;
            this.diagcMain.ClearSelection();
            this.diagcMain.ShowRelatedDocuments(l);
        }

        private void cxmiLabelHideDocuments_Click(object sender, EventArgs e)
        {
            var l1 = this.SelectedElements.First();
            var l = l1 as Label;
            // Hides the label's ActiveDocuments. The label itself stays on the canvas.
            this.diagcMain.HideElements(l.ActiveDocuments);
        }

        /// <summary>
        /// Same rule as the folder menu: both parent items follow whether the topic has a parent.
        /// </summary>
        private void cxmuTopic_Opening(object sender, CancelEventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            // Both parent items follow the same test, so for a root topic both are greyed.
            this.cxmiTopicShowParent.Enabled = t.ParentTopic != null;
            this.cxmiTopicHideParent.Enabled = t.ParentTopic != null;
        }

        private void cxmiTopicShowParent_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            this.diagcMain.ClearSelection();
            // Reached only for a topic with a parent, because Opening disables this item
            // otherwise.
            this.diagcMain.ShowParentTopic(t);
        }

        private void cxmiTopicShowSub_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            this.diagcMain.ClearSelection();
            // Shows sub-topics through the canvas. The hide side works from ActiveSubTopics.
            this.diagcMain.ShowSubTopics(t);
        }

        private void cxmiTopicShowDocuments_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            this.diagcMain.ClearSelection();
            // Uses the Topic overload of ShowRelatedDocuments, the same call as the toolbar
            // button.
            this.diagcMain.ShowRelatedDocuments(t);
        }

        /// <summary>
        /// Order: parent, sub-topics, documents. It mirrors cxmiTopicHideAll_Click.
        /// </summary>
        private void cxmiTopicShowAll_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            this.diagcMain.ClearSelection();
            // Unguarded, like the folder Show All. The canvas receives the topic even when it has
            // no parent.
            this.diagcMain.ShowParentTopic(t);
            this.diagcMain.ShowSubTopics(t);
            this.diagcMain.ShowRelatedDocuments(t);
        }

        private void cxmiTopicHideParent_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            // Guarded like the folder version, even though Opening already greys this item for a
            // root topic.
            if (t.ParentTopic != null) this.diagcMain.HideElement(t.ParentTopic);
        }

        private void cxmiTopicHideSub_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            // Passes ActiveSubTopics, the same set that cxmiTopicHideAll_Click hides.
            this.diagcMain.HideElements(t.ActiveSubTopics);
        }

        private void cxmiTopicHideDocuments_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            this.diagcMain.HideElements(t.ActiveDocuments);
        }

        /// <summary>
        /// Parent, active sub-topics and active documents are hidden in the same order as Show All.
        /// </summary>
        private void cxmiTopicHideAll_Click(object sender, EventArgs e)
        {
            var t1 = this.SelectedElements.First();
            var t = t1 as Topic;
            // The guard lets Hide All run on a root topic.
            if (t.ParentTopic != null) this.diagcMain.HideElement(t.ParentTopic);
            this.diagcMain.HideElements(t.ActiveSubTopics);
            this.diagcMain.HideElements(t.ActiveDocuments);
        }

        private void cxmiAuthorShowDocuments_Click(object sender, EventArgs e)
        {
            var a1 = this.SelectedElements.First();
            // The author menu opens only for an Author first element.
            var a = a1 as Author;
            this.diagcMain.ClearSelection();
            this.diagcMain.ShowRelatedDocuments(a);
        }

        private void cxmiAuthorHideDocuments_Click(object sender, EventArgs e)
        {
            var a1 = this.SelectedElements.First();
            var a = a1 as Author;
            // Hides the author's ActiveDocuments. The author itself stays on the canvas.
            this.diagcMain.HideElements(a.ActiveDocuments);
        }

        private void cxmiDocumentShowFolder_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            this.diagcMain.ClearSelection();
            // A document has one folder, so this show call takes the document alone and no
            // collection.
            this.diagcMain.ShowRelatedFolder(d);
        }

        private void cxmiDocumentShowLabels_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            this.diagcMain.ClearSelection();
            // Same call as the toolbar's Show related labels button.
            this.diagcMain.ShowRelatedLabels(d);
        }

        private void cxmiDocumentShowTopics_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            this.diagcMain.ClearSelection();
            // Same call as the Document branch of DoShowRelatedTopics.
            this.diagcMain.ShowRelatedTopics(d);
        }

        private void cxmiDocumentShowAuthors_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            this.diagcMain.ClearSelection();
            // Same call as the toolbar's Show related authors button.
            this.diagcMain.ShowRelatedAuthors(d);
        }

        /// <summary>
        /// Incoming references are shown first, then outgoing ones, the same as the toolbar button.
        /// </summary>
        private void cxmiDocumentShowReferences_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            this.diagcMain.ClearSelection();
            // Matches DoShowRelatedDocumentReferences call for call.
            this.diagcMain.ShowIncomingDocumentReferences(d);
            this.diagcMain.ShowOutgoingDocumentReferences(d);
        }

        /// <summary>
        /// Shows every relation the document menu offers, in the same order as its items.
        /// </summary>
        private void cxmiDocumentShowAll_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // Cleared once. The six show calls below all use d, which was taken before the clear.
            this.diagcMain.ClearSelection();
            // Folder, labels, topics, authors, then references in both directions: six canvas
            // calls in a row.
            this.diagcMain.ShowRelatedFolder(d);
            this.diagcMain.ShowRelatedLabels(d);
            this.diagcMain.ShowRelatedTopics(d);
            this.diagcMain.ShowRelatedAuthors(d);
            this.diagcMain.ShowIncomingDocumentReferences(d);
            this.diagcMain.ShowOutgoingDocumentReferences(d);
        }

        /// <summary>
        /// The document menu has no Opening handler, so this item is always enabled, and d.Folder
        /// goes straight to HideElement.
        /// </summary>
        private void cxmiDocumentHideFolder_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // Passes the single folder with HideElement, not a collection.
            this.diagcMain.HideElement(d.Folder);
        }

        private void cxmiDocumentHideLabels_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // Every document hide item except the folder passes an Active collection of the
            // document.
            this.diagcMain.HideElements(d.ActiveLabels);
        }

        private void cxmiDocumentHideTopics_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // ActiveTopics is the set hidden here and in Hide All.
            this.diagcMain.HideElements(d.ActiveTopics);
        }

        private void cxmiDocumentHideAuthors_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // ActiveAuthors is the set hidden here and in Hide All.
            this.diagcMain.HideElements(d.ActiveAuthors);
        }

        private void cxmiDocumentHideReferences_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // Hides ActiveDocumentReferences as one collection. Show had split references into
            // incoming and outgoing calls.
            this.diagcMain.HideElements(d.ActiveDocumentReferences);
        }

        /// <summary>
        /// Hides the same groups that cxmiDocumentShowAll_Click shows: folder, labels, topics,
        /// authors, then references.
        /// </summary>
        private void cxmiDocumentHideAll_Click(object sender, EventArgs e)
        {
            var d1 = this.SelectedElements.First();
            var d = d1 as Document;
            // The folder is hidden first, just as Show All shows it first.
            this.diagcMain.HideElement(d.Folder);
            this.diagcMain.HideElements(d.ActiveLabels);
            this.diagcMain.HideElements(d.ActiveTopics);
            this.diagcMain.HideElements(d.ActiveAuthors);
            this.diagcMain.HideElements(d.ActiveDocumentReferences);
        }
        
        // -------------------- Dispose ---------------------

        protected override void Dispose(bool disposing)
        {
            // The context menus were created with this container, so disposing it also disposes
            // all six menus.
            if (disposing && (components != null))
            {
                // Releases every component that was registered with the container in
                // InitializeComponent.
                components.Dispose();
            }
            // Runs whether disposing is true or false, so base-class cleanup is never skipped.
            base.Dispose(disposing);
        }

        // -------------------- InitializeComponent ---------------------

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.diagcMain = new ExplorerCorpusDiagramCanvas();
            this.cxmuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiFolderShowParent = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderShowSub = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderShowDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderHideParent = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderHideSub = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderHideDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderNewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiFolderRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiFolderProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuLabel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiLabelShowDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiLabelHideDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiLabelNewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiLabelRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiLabelProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuTopic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiTopicShowParent = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicShowSub = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicShowDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicHideParent = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicHideSub = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicHideDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicNewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiTopicRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiTopicProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuAuthor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiAuthorShowDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiAuthorHideDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiAuthorNewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiAuthorRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiAuthorProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuDocument = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiDocumentShowFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentShowLabels = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentShowTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentShowAuthors = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentShowReferences = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentHideFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentHideLabels = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentHideTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentHideAuthors = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentHideReferences = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentNewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmuDocumentReference = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cxmiDocumentReferenceNewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.cxmiDocumentReferenceRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.cxmiDocumentReferenceProperties = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.diagcMain)).BeginInit();
            this.cxmuFolder.SuspendLayout();
            this.cxmuLabel.SuspendLayout();
            this.cxmuTopic.SuspendLayout();
            this.cxmuAuthor.SuspendLayout();
            this.cxmuDocument.SuspendLayout();
            this.cxmuDocumentReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // diagcMain
            // 
            this.diagcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagcMain.Location = new System.Drawing.Point(0, 25);
            this.diagcMain.Name = "diagcMain";
            this.diagcMain.OptionsBehavior.ScrollMode = DevExpress.Diagram.Core.DiagramScrollMode.Page;
            this.diagcMain.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] { "BasicShapes", "BasicFlowchartShapes"});
            this.diagcMain.OptionsProtection.AllowAddRemoveItems = false;
            this.diagcMain.OptionsProtection.AllowAttachDetachConnectors = false;
            this.diagcMain.OptionsProtection.AllowChangeConnectorsArrowSettings = false;
            this.diagcMain.OptionsProtection.AllowChangeConnectorsRoute = true;
            this.diagcMain.OptionsProtection.AllowChangeConnectorsType = false;
            this.diagcMain.OptionsProtection.AllowChangeShapesParameter = false;
            this.diagcMain.OptionsProtection.AllowEditItems = false;
            this.diagcMain.OptionsProtection.AllowResizeItems = false;
            this.diagcMain.OptionsProtection.AllowRotateItems = false;
            this.diagcMain.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.FitContent;
            this.diagcMain.OptionsView.Landscape = false;
            this.diagcMain.OptionsView.PageSize = new System.Drawing.SizeF(794F, 1123F);
            this.diagcMain.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.diagcMain.OptionsView.ShowPageBreaks = false;
            this.diagcMain.OptionsView.ShowRulers = false;
            this.diagcMain.OptionsView.Theme = DevExpress.Diagram.Core.DiagramThemes.Office;
            this.diagcMain.Size = new System.Drawing.Size(400, 225);
            this.diagcMain.TabIndex = 1;
            this.diagcMain.Text = "explorerCorpusDiagramCanvas1";
            // 
            // cxmuFolder
            // 
            this.cxmuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cxmiFolderShowParent,
                this.cxmiFolderShowSub,
                this.cxmiFolderShowDocuments,
                this.cxmiFolderShowAll,
                this.toolStripMenuItem1,
                this.cxmiFolderHideParent,
                this.cxmiFolderHideSub,
                this.cxmiFolderHideDocuments,
                this.cxmiFolderHideAll,
                this.toolStripMenuItem2,
                this.cxmiFolderNewExplorer,
                this.cxmiFolderRemove,
                this.toolStripMenuItem3,
                this.cxmiFolderProperties});
            this.cxmuFolder.Name = "cxmuFolder";
            this.cxmuFolder.Size = new System.Drawing.Size(177, 264);
            this.cxmuFolder.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuFolder_Opening);
            // 
            // cxmiFolderShowParent
            // 
            this.cxmiFolderShowParent.Name = "cxmiFolderShowParent";
            this.cxmiFolderShowParent.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderShowParent.Text = "Show Parent Folder";
            this.cxmiFolderShowParent.Click += new System.EventHandler(this.cxmiFolderShowParent_Click);
            // 
            // cxmiFolderShowSub
            // 
            this.cxmiFolderShowSub.Name = "cxmiFolderShowSub";
            this.cxmiFolderShowSub.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderShowSub.Text = "Show Sub-Folders";
            this.cxmiFolderShowSub.Click += new System.EventHandler(this.cxmiFolderShowSub_Click);
            // 
            // cxmiFolderShowDocuments
            // 
            this.cxmiFolderShowDocuments.Name = "cxmiFolderShowDocuments";
            this.cxmiFolderShowDocuments.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderShowDocuments.Text = "Show Documents";
            this.cxmiFolderShowDocuments.Click += new System.EventHandler(this.cxmiFolderShowDocuments_Click);
            // 
            // cxmiFolderShowAll
            // 
            this.cxmiFolderShowAll.Name = "cxmiFolderShowAll";
            this.cxmiFolderShowAll.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderShowAll.Text = "Show All";
            this.cxmiFolderShowAll.Click += new System.EventHandler(this.cxmiFolderShowAll_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 6);
            // 
            // cxmiFolderHideParent
            // 
            this.cxmiFolderHideParent.Name = "cxmiFolderHideParent";
            this.cxmiFolderHideParent.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderHideParent.Text = "Hide Parent Folder";
            this.cxmiFolderHideParent.Click += new System.EventHandler(this.cxmiFolderHideParent_Click);
            // 
            // cxmiFolderHideSub
            // 
            this.cxmiFolderHideSub.Name = "cxmiFolderHideSub";
            this.cxmiFolderHideSub.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderHideSub.Text = "Hide Sub-Folders";
            this.cxmiFolderHideSub.Click += new System.EventHandler(this.cxmiFolderHideSub_Click);
            // 
            // cxmiFolderHideDocuments
            // 
            this.cxmiFolderHideDocuments.Name = "cxmiFolderHideDocuments";
            this.cxmiFolderHideDocuments.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderHideDocuments.Text = "Hide Documents";
            this.cxmiFolderHideDocuments.Click += new System.EventHandler(this.cxmiFolderHideDocuments_Click);
            // 
            // cxmiFolderHideAll
            // 
            this.cxmiFolderHideAll.Name = "cxmiFolderHideAll";
            this.cxmiFolderHideAll.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderHideAll.Text = "Hide All";
            this.cxmiFolderHideAll.Click += new System.EventHandler(this.cxmiFolderHideAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(173, 6);
            // 
            // cxmiFolderNewExplorer
            // 
            this.cxmiFolderNewExplorer.Image = (System.Drawing.Image)Properties.Resources.Explorer;
            this.cxmiFolderNewExplorer.Name = "cxmiFolderNewExplorer";
            this.cxmiFolderNewExplorer.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderNewExplorer.Text = "New Explorer";
            this.cxmiFolderNewExplorer.Click += new System.EventHandler(this.cxmiElementNewExplorer_Click);
            // 
            // cxmiFolderRemove
            // 
            this.cxmiFolderRemove.Image = (System.Drawing.Image)Properties.Resources.Clear;
            this.cxmiFolderRemove.Name = "cxmiFolderRemove";
            this.cxmiFolderRemove.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderRemove.Text = "Remove";
            this.cxmiFolderRemove.Click += new System.EventHandler(this.cxmiElementRemove_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(173, 6);
            // 
            // cxmiFolderProperties
            // 
            this.cxmiFolderProperties.Image = (System.Drawing.Image)Properties.Resources.Properties;
            this.cxmiFolderProperties.Name = "cxmiFolderProperties";
            this.cxmiFolderProperties.Size = new System.Drawing.Size(176, 22);
            this.cxmiFolderProperties.Text = "Properties";
            this.cxmiFolderProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            // 
            // cxmuLabel
            // 
            this.cxmuLabel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cxmiLabelShowDocuments,
                this.toolStripSeparator1,
                this.cxmiLabelHideDocuments,
                this.toolStripSeparator2,
                this.cxmiLabelNewExplorer, 
                this.cxmiLabelRemove,
                this.toolStripSeparator3,
                this.cxmiLabelProperties});
            this.cxmuLabel.Name = "cxmuFolder";
            this.cxmuLabel.Size = new System.Drawing.Size(168, 132);
            // 
            // cxmiLabelShowDocuments
            // 
            this.cxmiLabelShowDocuments.Name = "cxmiLabelShowDocuments";
            this.cxmiLabelShowDocuments.Size = new System.Drawing.Size(167, 22);
            this.cxmiLabelShowDocuments.Text = "Show Documents";
            this.cxmiLabelShowDocuments.Click += new System.EventHandler(this.cxmiLabelShowDocuments_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // cxmiLabelHideDocuments
            // 
            this.cxmiLabelHideDocuments.Name = "cxmiLabelHideDocuments";
            this.cxmiLabelHideDocuments.Size = new System.Drawing.Size(167, 22);
            this.cxmiLabelHideDocuments.Text = "Hide Documents";
            this.cxmiLabelHideDocuments.Click += new System.EventHandler(this.cxmiLabelHideDocuments_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // cxmiLabelNewExplorer
            // 
            this.cxmiLabelNewExplorer.Image = (System.Drawing.Image)Properties.Resources.Explorer;
            this.cxmiLabelNewExplorer.Name = "cxmiLabelNewExplorer";
            this.cxmiLabelNewExplorer.Size = new System.Drawing.Size(167, 22);
            this.cxmiLabelNewExplorer.Text = "New Explorer";
            this.cxmiLabelNewExplorer.Click += new System.EventHandler(this.cxmiElementNewExplorer_Click);
            // 
            // cxmiLabelRemove
            // 
            this.cxmiLabelRemove.Image = (System.Drawing.Image)Properties.Resources.Clear;
            this.cxmiLabelRemove.Name = "cxmiLabelRemove";
            this.cxmiLabelRemove.Size = new System.Drawing.Size(167, 22);
            this.cxmiLabelRemove.Text = "Remove";
            this.cxmiLabelRemove.Click += new System.EventHandler(this.cxmiElementRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(164, 6);
            // 
            // cxmiLabelProperties
            // 
            this.cxmiLabelProperties.Image = (System.Drawing.Image)Properties.Resources.Properties;
            this.cxmiLabelProperties.Name = "cxmiLabelProperties";
            this.cxmiLabelProperties.Size = new System.Drawing.Size(167, 22);
            this.cxmiLabelProperties.Text = "Properties";
            this.cxmiLabelProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            // 
            // cxmuTopic
            // 
            this.cxmuTopic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cxmiTopicShowParent,
                this.cxmiTopicShowSub,
                this.cxmiTopicShowDocuments,
                this.cxmiTopicShowAll,
                this.toolStripSeparator4,
                this.cxmiTopicHideParent,
                this.cxmiTopicHideSub,
                this.cxmiTopicHideDocuments,
                this.cxmiTopicHideAll,
                this.toolStripSeparator5,
                this.cxmiTopicNewExplorer,
                this.cxmiTopicRemove,
                this.toolStripSeparator6,
                this.cxmiTopicProperties});
            this.cxmuTopic.Name = "cxmuFolder";
            this.cxmuTopic.Size = new System.Drawing.Size(172, 264);
            this.cxmuTopic.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuTopic_Opening);
            // 
            // cxmiTopicShowParent
            // 
            this.cxmiTopicShowParent.Name = "cxmiTopicShowParent";
            this.cxmiTopicShowParent.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicShowParent.Text = "Show Parent Topic";
            this.cxmiTopicShowParent.Click += new System.EventHandler(this.cxmiTopicShowParent_Click);
            // 
            // cxmiTopicShowSub
            // 
            this.cxmiTopicShowSub.Name = "cxmiTopicShowSub";
            this.cxmiTopicShowSub.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicShowSub.Text = "Show Sub-Topics";
            this.cxmiTopicShowSub.Click += new System.EventHandler(this.cxmiTopicShowSub_Click);
            // 
            // cxmiTopicShowDocuments
            // 
            this.cxmiTopicShowDocuments.Name = "cxmiTopicShowDocuments";
            this.cxmiTopicShowDocuments.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicShowDocuments.Text = "Show Documents";
            this.cxmiTopicShowDocuments.Click += new System.EventHandler(this.cxmiTopicShowDocuments_Click);
            // 
            // cxmiTopicShowAll
            // 
            this.cxmiTopicShowAll.Name = "cxmiTopicShowAll";
            this.cxmiTopicShowAll.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicShowAll.Text = "Show All";
            this.cxmiTopicShowAll.Click += new System.EventHandler(this.cxmiTopicShowAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(168, 6);
            // 
            // cxmiTopicHideParent
            // 
            this.cxmiTopicHideParent.Name = "cxmiTopicHideParent";
            this.cxmiTopicHideParent.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicHideParent.Text = "Hide Parent Topic";
            this.cxmiTopicHideParent.Click += new System.EventHandler(this.cxmiTopicHideParent_Click);
            // 
            // cxmiTopicHideSub
            // 
            this.cxmiTopicHideSub.Name = "cxmiTopicHideSub";
            this.cxmiTopicHideSub.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicHideSub.Text = "Hide Sub-Topics";
            this.cxmiTopicHideSub.Click += new System.EventHandler(this.cxmiTopicHideSub_Click);
            // 
            // cxmiTopicHideDocuments
            // 
            this.cxmiTopicHideDocuments.Name = "cxmiTopicHideDocuments";
            this.cxmiTopicHideDocuments.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicHideDocuments.Text = "Hide Documents";
            this.cxmiTopicHideDocuments.Click += new System.EventHandler(this.cxmiTopicHideDocuments_Click);
            // 
            // cxmiTopicHideAll
            // 
            this.cxmiTopicHideAll.Name = "cxmiTopicHideAll";
            this.cxmiTopicHideAll.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicHideAll.Text = "Hide All";
            this.cxmiTopicHideAll.Click += new System.EventHandler(this.cxmiTopicHideAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(168, 6);
            // 
            // cxmiTopicNewExplorer
            // 
            this.cxmiTopicNewExplorer.Image = (System.Drawing.Image)Properties.Resources.Explorer;
            this.cxmiTopicNewExplorer.Name = "cxmiTopicNewExplorer";
            this.cxmiTopicNewExplorer.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicNewExplorer.Text = "New Explorer";
            this.cxmiTopicNewExplorer.Click += new System.EventHandler(this.cxmiElementNewExplorer_Click);
            // 
            // cxmiTopicRemove
            // 
            this.cxmiTopicRemove.Image = (System.Drawing.Image)Properties.Resources.Clear;
            this.cxmiTopicRemove.Name = "cxmiTopicRemove";
            this.cxmiTopicRemove.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicRemove.Text = "Remove";
            this.cxmiTopicRemove.Click += new System.EventHandler(this.cxmiElementRemove_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(168, 6);
            // 
            // cxmiTopicProperties
            // 
            this.cxmiTopicProperties.Image = (System.Drawing.Image)Properties.Resources.Properties;
            this.cxmiTopicProperties.Name = "cxmiTopicProperties";
            this.cxmiTopicProperties.Size = new System.Drawing.Size(171, 22);
            this.cxmiTopicProperties.Text = "Properties";
            this.cxmiTopicProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            // 
            // cxmuAuthor
            // 
            this.cxmuAuthor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cxmiAuthorShowDocuments,
                this.toolStripSeparator7,
                this.cxmiAuthorHideDocuments,
                this.toolStripSeparator8,
                this.cxmiAuthorNewExplorer,
                this.cxmiAuthorRemove,
                this.toolStripSeparator9,
                this.cxmiAuthorProperties});
            this.cxmuAuthor.Name = "cxmuFolder";
            this.cxmuAuthor.Size = new System.Drawing.Size(168, 132);
            // 
            // cxmiAuthorShowDocuments
            // 
            this.cxmiAuthorShowDocuments.Name = "cxmiAuthorShowDocuments";
            this.cxmiAuthorShowDocuments.Size = new System.Drawing.Size(167, 22);
            this.cxmiAuthorShowDocuments.Text = "Show Documents";
            this.cxmiAuthorShowDocuments.Click += new System.EventHandler(this.cxmiAuthorShowDocuments_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(164, 6);
            // 
            // cxmiAuthorHideDocuments
            // 
            this.cxmiAuthorHideDocuments.Name = "cxmiAuthorHideDocuments";
            this.cxmiAuthorHideDocuments.Size = new System.Drawing.Size(167, 22);
            this.cxmiAuthorHideDocuments.Text = "Hide Documents";
            this.cxmiAuthorHideDocuments.Click += new System.EventHandler(this.cxmiAuthorHideDocuments_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(164, 6);
            // 
            // cxmiAuthorNewExplorer
            // 
            this.cxmiAuthorNewExplorer.Image = (System.Drawing.Image)Properties.Resources.Explorer;
            this.cxmiAuthorNewExplorer.Name = "cxmiAuthorNewExplorer";
            this.cxmiAuthorNewExplorer.Size = new System.Drawing.Size(167, 22);
            this.cxmiAuthorNewExplorer.Text = "New Explorer";
            this.cxmiAuthorNewExplorer.Click += new System.EventHandler(this.cxmiElementNewExplorer_Click);
            // 
            // cxmiAuthorRemove
            // 
            this.cxmiAuthorRemove.Image = (System.Drawing.Image)Properties.Resources.Clear;
            this.cxmiAuthorRemove.Name = "cxmiAuthorRemove";
            this.cxmiAuthorRemove.Size = new System.Drawing.Size(167, 22);
            this.cxmiAuthorRemove.Text = "Remove";
            this.cxmiAuthorRemove.Click += new System.EventHandler(this.cxmiElementRemove_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(164, 6);
            // 
            // cxmiAuthorProperties
            // 
            this.cxmiAuthorProperties.Image = (System.Drawing.Image)Properties.Resources.Properties;
            this.cxmiAuthorProperties.Name = "cxmiAuthorProperties";
            this.cxmiAuthorProperties.Size = new System.Drawing.Size(167, 22);
            this.cxmiAuthorProperties.Text = "Properties";
            this.cxmiAuthorProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            // 
            // cxmuDocument
            // 
            this.cxmuDocument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
                this.cxmiDocumentShowFolder,
                this.cxmiDocumentShowLabels,
                this.cxmiDocumentShowTopics,
                this.cxmiDocumentShowAuthors,
                this.cxmiDocumentShowReferences,
                this.cxmiDocumentShowAll,
                this.toolStripSeparator10,
                this.cxmiDocumentHideFolder,
                this.cxmiDocumentHideLabels,
                this.cxmiDocumentHideTopics,
                this.cxmiDocumentHideAuthors,
                this.cxmiDocumentHideReferences,
                this.cxmiDocumentHideAll,
                this.toolStripSeparator11,
                this.cxmiDocumentNewExplorer,
                this.cxmiDocumentRemove,
                this.toolStripSeparator12,
                this.cxmiDocumentProperties});
            this.cxmuDocument.Name = "cxmuFolder";
            this.cxmuDocument.Size = new System.Drawing.Size(223, 352);
            // 
            // cxmiDocumentShowFolder
            // 
            this.cxmiDocumentShowFolder.Name = "cxmiDocumentShowFolder";
            this.cxmiDocumentShowFolder.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentShowFolder.Text = "Show Folder";
            this.cxmiDocumentShowFolder.Click += new System.EventHandler(this.cxmiDocumentShowFolder_Click);
            // 
            // cxmiDocumentShowLabels
            // 
            this.cxmiDocumentShowLabels.Name = "cxmiDocumentShowLabels";
            this.cxmiDocumentShowLabels.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentShowLabels.Text = "Show Labels";
            this.cxmiDocumentShowLabels.Click += new System.EventHandler(this.cxmiDocumentShowLabels_Click);
            // 
            // cxmiDocumentShowTopics
            // 
            this.cxmiDocumentShowTopics.Name = "cxmiDocumentShowTopics";
            this.cxmiDocumentShowTopics.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentShowTopics.Text = "Show Topics";
            this.cxmiDocumentShowTopics.Click += new System.EventHandler(this.cxmiDocumentShowTopics_Click);
            // 
            // cxmiDocumentShowAuthors
            // 
            this.cxmiDocumentShowAuthors.Name = "cxmiDocumentShowAuthors";
            this.cxmiDocumentShowAuthors.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentShowAuthors.Text = "Show Authors";
            this.cxmiDocumentShowAuthors.Click += new System.EventHandler(this.cxmiDocumentShowAuthors_Click);
            // 
            // cxmiDocumentShowReferences
            // 
            this.cxmiDocumentShowReferences.Name = "cxmiDocumentShowReferences";
            this.cxmiDocumentShowReferences.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentShowReferences.Text = "Show Document References";
            this.cxmiDocumentShowReferences.Click += new System.EventHandler(this.cxmiDocumentShowReferences_Click);
            // 
            // cxmiDocumentShowAll
            // 
            this.cxmiDocumentShowAll.Name = "cxmiDocumentShowAll";
            this.cxmiDocumentShowAll.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentShowAll.Text = "Show All";
            this.cxmiDocumentShowAll.Click += new System.EventHandler(this.cxmiDocumentShowAll_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(219, 6);
            // 
            // cxmiDocumentHideFolder
            // 
            this.cxmiDocumentHideFolder.Name = "cxmiDocumentHideFolder";
            this.cxmiDocumentHideFolder.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentHideFolder.Text = "Hide Folder";
            this.cxmiDocumentHideFolder.Click += new System.EventHandler(this.cxmiDocumentHideFolder_Click);
            // 
            // cxmiDocumentHideLabels
            // 
            this.cxmiDocumentHideLabels.Name = "cxmiDocumentHideLabels";
            this.cxmiDocumentHideLabels.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentHideLabels.Text = "Hide Labels";
            this.cxmiDocumentHideLabels.Click += new System.EventHandler(this.cxmiDocumentHideLabels_Click);
            // 
            // cxmiDocumentHideTopics
            // 
            this.cxmiDocumentHideTopics.Name = "cxmiDocumentHideTopics";
            this.cxmiDocumentHideTopics.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentHideTopics.Text = "Hide Topics";
            this.cxmiDocumentHideTopics.Click += new System.EventHandler(this.cxmiDocumentHideTopics_Click);
            // 
            // cxmiDocumentHideAuthors
            // 
            this.cxmiDocumentHideAuthors.Name = "cxmiDocumentHideAuthors";
            this.cxmiDocumentHideAuthors.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentHideAuthors.Text = "Hide Authors";
            this.cxmiDocumentHideAuthors.Click += new System.EventHandler(this.cxmiDocumentHideAuthors_Click);
            // 
            // cxmiDocumentHideReferences
            // 
            this.cxmiDocumentHideReferences.Name = "cxmiDocumentHideReferences";
            this.cxmiDocumentHideReferences.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentHideReferences.Text = "Hide Document References";
            this.cxmiDocumentHideReferences.Click += new System.EventHandler(this.cxmiDocumentHideReferences_Click);
            // 
            // cxmiDocumentHideAll
            // 
            this.cxmiDocumentHideAll.Name = "cxmiDocumentHideAll";
            this.cxmiDocumentHideAll.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentHideAll.Text = "Hide All";
            this.cxmiDocumentHideAll.Click += new System.EventHandler(this.cxmiDocumentHideAll_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(219, 6);
            // 
            // cxmiDocumentNewExplorer
            // 
            this.cxmiDocumentNewExplorer.Image = (System.Drawing.Image)Properties.Resources.Explorer;
            this.cxmiDocumentNewExplorer.Name = "cxmiDocumentNewExplorer";
            this.cxmiDocumentNewExplorer.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentNewExplorer.Text = "New Explorer";
            this.cxmiDocumentNewExplorer.Click += new System.EventHandler(this.cxmiElementNewExplorer_Click);
            // 
            // cxmiDocumentRemove
            // 
            this.cxmiDocumentRemove.Image = (System.Drawing.Image)Properties.Resources.Clear;
            this.cxmiDocumentRemove.Name = "cxmiDocumentRemove";
            this.cxmiDocumentRemove.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentRemove.Text = "Remove";
            this.cxmiDocumentRemove.Click += new System.EventHandler(this.cxmiElementRemove_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(219, 6);
            // 
            // cxmiDocumentProperties
            // 
            this.cxmiDocumentProperties.Image = (System.Drawing.Image)Properties.Resources.Properties;
            this.cxmiDocumentProperties.Name = "cxmiDocumentProperties";
            this.cxmiDocumentProperties.Size = new System.Drawing.Size(222, 22);
            this.cxmiDocumentProperties.Text = "Properties";
            this.cxmiDocumentProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            // 
            // cxmuDocumentReference
            // 
            this.cxmuDocumentReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cxmiDocumentReferenceNewExplorer,
                this.cxmiDocumentReferenceRemove,
                this.toolStripSeparator15,
                this.cxmiDocumentReferenceProperties});
            this.cxmuDocumentReference.Name = "cxmuFolder";
            this.cxmuDocumentReference.Size = new System.Drawing.Size(181, 98);
            // 
            // cxmiDocumentReferenceNewExplorer
            // 
            this.cxmiDocumentReferenceNewExplorer.Image = (System.Drawing.Image)Properties.Resources.Explorer;
            this.cxmiDocumentReferenceNewExplorer.Name = "cxmiDocumentReferenceNewExplorer";
            this.cxmiDocumentReferenceNewExplorer.Size = new System.Drawing.Size(180, 22);
            this.cxmiDocumentReferenceNewExplorer.Text = "New Explorer";
            this.cxmiDocumentReferenceNewExplorer.Click += new System.EventHandler(this.cxmiElementNewExplorer_Click);
            // 
            // cxmiDocumentReferenceRemove
            // 
            this.cxmiDocumentReferenceRemove.Image = (System.Drawing.Image)Properties.Resources.Clear;
            this.cxmiDocumentReferenceRemove.Name = "cxmiDocumentReferenceRemove";
            this.cxmiDocumentReferenceRemove.Size = new System.Drawing.Size(180, 22);
            this.cxmiDocumentReferenceRemove.Text = "Remove";
            this.cxmiDocumentReferenceRemove.Click += new System.EventHandler(this.cxmiElementRemove_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(177, 6);
            // 
            // cxmiDocumentReferenceProperties
            // 
            this.cxmiDocumentReferenceProperties.Image = (System.Drawing.Image)Properties.Resources.Properties;
            this.cxmiDocumentReferenceProperties.Name = "cxmiDocumentReferenceProperties";
            this.cxmiDocumentReferenceProperties.Size = new System.Drawing.Size(180, 22);
            this.cxmiDocumentReferenceProperties.Text = "Properties";
            this.cxmiDocumentReferenceProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            // 
            // ExplorerCorpusDiagramEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diagcMain);
            this.Name = "ExplorerCorpusDiagramEditor";
            this.Controls.SetChildIndex(this.diagcMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.diagcMain)).EndInit();
            this.cxmuFolder.ResumeLayout(false);
            this.cxmuLabel.ResumeLayout(false);
            this.cxmuTopic.ResumeLayout(false);
            this.cxmuAuthor.ResumeLayout(false);
            this.cxmuDocument.ResumeLayout(false);
            this.cxmuDocumentReference.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
