/*
 * Edits one corpus Document through a page of bound controls. SetUp ties each control to the
 * loaded corpus and the document. ShowData copies the document's fields into those controls. Each
 * control's Validating handler writes its value back through UiUtils.SetProperty and cancels
 * validation when that call returns false. The reference lists, token editors and file editors
 * report navigation and changes back through the base page's events. Document and the base field
 * m_lcor are shared by every handler, so SetUp must run before ShowData, RefreshUI or any edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FileKind = Eldevia.LogosLink.CorpusEngine.DocumentFileKind;
using ListKind = Eldevia.LogosLink.CorpusEngine.DocumentSearchProperties;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using System.ComponentModel;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageDocumentProperties: PageCorpusElementProperties
    {
        /// <summary>
        /// Wraps the designer's imglsMain so corpus icons and the Auto icon can be added by key and
        /// rescaled in ProcessDpiScaling; the two auto buttons and both reference lists draw from
        /// the same underlying list.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        public PageDocumentProperties()
        {
            this.InitializeComponent();

            this.FocusOnShown = this.txTitle;

            // Corpus images are loaded first and the Auto image is added after them; SetUp later
            // selects it by its resource name as the image key of both auto buttons.
            this.m_bimglsMain = new BetterImageList(imglsMain, null);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);
            m_bimglsMain.AddImage(nameof(Properties.Resources.Auto), Properties.Resources.Auto);

            // Navigation requests from the token editors ignore the sender and are forwarded with
            // this page's Panel, so the target element opens in the same panel.
            this.tokedAuthors.NavRequested += (Object _, ElementEventArgs e) => base.RaiseNavRequested(e.Element, base.Panel);
            this.tokedLabels.NavRequested += (Object _, ElementEventArgs e) => base.RaiseNavRequested(e.Element, base.Panel);
            this.tokedTopics.NavRequested += (Object _, ElementEventArgs e) => base.RaiseNavRequested(e.Element, base.Panel);

            // A language switch in the text editor is written to the document at once, not on
            // validation.
            this.txconedMain.LanguageChanged += this.txconedMain_LanguageChanged;

            // Changes made inside either reference list are passed on with the level the list
            // reported, so listeners of this page see them.
            this.eledOutgoingDocumentReferences.NavRequested += (Object _, ElementEventArgs e) => base.RaiseNavRequested(e.Element, base.Panel);
            this.eledOutgoingDocumentReferences.ElementChanged += (Object _, ElementChangeEventArgs e) => base.RaiseElementChanged(e.Level);
            this.eledIncomingDocumentReferences.NavRequested += (Object _, ElementEventArgs e) => base.RaiseNavRequested(e.Element, base.Panel);
            this.eledIncomingDocumentReferences.ElementChanged += (Object _, ElementChangeEventArgs e) => base.RaiseElementChanged(e.Level);

            // Each file editor reports a changed file through its own handler; all six reshow the
            // page and mark the corpus dirty.
            this.docfiedText.DocumentFileChanged += this.docfiedText_DocumentFileChanged;
            this.docfiedSource.DocumentFileChanged += this.docfiedSource_DocumentFileChanged;
            this.docfiedContext.DocumentFileChanged += this.docfiedContext_DocumentFileChanged;
            this.docfiedOntology.DocumentFileChanged += this.docfiedOntology_DocumentFileChanged;
            this.docfiedArgumentationModel.DocumentFileChanged += this.docfiedArgumentationModel_DocumentFileChanged;
            this.docfiedAgencyModel.DocumentFileChanged += this.docfiedAgencyModel_DocumentFileChanged;

            UiUtils.SetPrincipalTextColour(this.txTitle);
        }

        
        /// <summary>
        /// Document is assigned first because the reference-list getters, the file editors and
        /// ShowData all read this.Document. When the corpus defines no custom properties for
        /// Document, the right-hand custom property panel is collapsed. Otherwise the splitter is
        /// placed at 66% of the width: for a client width of 1018, that is 1018 × 0.66 = 671.88,
        /// which Convert.ToInt32 rounds to 672.
        /// </summary>
        internal void SetUp(LoadedCorpus lcor, Document doc)
        {
            this.Document = doc;

            this.buAutoTitle.ImageKey = nameof(Properties.Resources.Auto);
            this.buAutoSourceId.ImageKey = nameof(Properties.Resources.Auto);

            if (lcor.Corpus.CustomPropertyManager.GetProperties<Document>().Count == 0)
            {
                this.splSourceAndCustomProperties.Panel2Collapsed = true;
            }
            else
            {
                this.splSourceAndCustomProperties.Panel2Collapsed = false;
                this.splSourceAndCustomProperties.SplitterDistance = Convert.ToInt32(this.splSourceAndCustomProperties.ClientSize.Width * 0.66);
            }

            this.tokedAuthors.SetUp(lcor, lcor.Corpus.AllAuthors);
            this.oplcbKind.SetUp(lcor.Corpus.DocumentKindsOptionList);
            
            this.tokedLabels.SetUp(lcor, lcor.Corpus.AllLabels);
            this.tokedTopics.SetUp(lcor, lcor.Corpus.AllTopics);

            //We must use GetValue overloads that accept a T parameter, because otherwise we will get
            //all the CustomValues, not just those attached to Document (and thus displayable in our
            //only used CustomValueSetPanel).
            var dccCustomProperties = lcor.Corpus.CustomPropertyManager.GetProperties<Document>();
            var dicCustomValues = lcor.Corpus.CustomPropertyManager.GetValues(doc);
            this.cvspaMain.SetUp(dccCustomProperties, dicCustomValues, lcor.Corpus.CorpusElements);

            this.txconedMain.SetUp(this.Document);

            this.sdocfivMain.SetUp();

            // The list gets a getter rather than a snapshot, so each ShowData call reads the
            // document's current active outgoing references. New entries come from
            // AddNewOutgoingDocumentReference and deletions go through
            // RaiseDeleteElementsRequested.
            this.eledOutgoingDocumentReferences.SetUp<DocumentReference>(lcor, () => this.Document.ActiveOutgoingDocumentReferences,
                this.AddNewOutgoingDocumentReference, this.RaiseDeleteElementsRequested, null);
            this.eledOutgoingDocumentReferences.AddColumn<DocumentReference>("Key", UiUtils.ColumnWidth_Key, (DocumentReference dref) => { return dref.Key; }, dref => dref.Id, false);
            this.eledOutgoingDocumentReferences.AddColumn<DocumentReference>("Target", 120, (DocumentReference dref) => UiUtils.DocumentToDisplay(dref.TargetDocument), null, false);
            this.eledOutgoingDocumentReferences.AddColumn<DocumentReference>("Kinds", 240, (DocumentReference dref) => UiUtils.MakeItemList(dref.Kinds.Select(opi => opi.Name)), null, true);

            // Mirrors the outgoing list, but it reads the incoming references and shows the owner
            // document instead of the target.
            this.eledIncomingDocumentReferences.SetUp<DocumentReference>(lcor, () => this.Document.ActiveIncomingDocumentReferences,
                this.AddNewIncomingDocumentReference, this.RaiseDeleteElementsRequested, null);
            this.eledIncomingDocumentReferences.AddColumn<DocumentReference>("Key", UiUtils.ColumnWidth_Key, (DocumentReference dref) => { return dref.Key; }, dref => dref.Id, false);
            this.eledIncomingDocumentReferences.AddColumn<DocumentReference>("Owner", 120, (DocumentReference dref) => UiUtils.DocumentToDisplay(dref.OwnerDocument), null, false);
            this.eledIncomingDocumentReferences.AddColumn<DocumentReference>("Kinds", 240, (DocumentReference dref) => UiUtils.MakeItemList(dref.Kinds.Select(opi => opi.Name)), null, true);

            // Each file editor is bound to the same document with a different file kind; the
            // matching file object is assigned later in ShowData.
            this.docfiedText.SetUp(this.Document, FileKind.Text);
            this.docfiedSource.SetUp(this.Document, FileKind.Source);
            this.docfiedContext.SetUp(this.Document, FileKind.Context);
            this.docfiedOntology.SetUp(this.Document, FileKind.Ontology);
            this.docfiedArgumentationModel.SetUp(this.Document, FileKind.ArgumentationModel);
            this.docfiedAgencyModel.SetUp(this.Document, FileKind.AgencyModel);

            base.SetUp(lcor, doc);
        }


        /// <summary>
        /// Set only in SetUp; every other member assumes it is non-null.
        /// </summary>
        internal Document Document { get; private set; }

        /// <summary>
        /// Lets the base page work with the document as a generic corpus element.
        /// </summary>
        protected internal override CorpusElement CorpusElement { get => this.Document; }


        /// <summary>
        /// Pushes the editor's current text into Document.Content and returns SetProperty's result.
        /// txconedMain_Validating uses that result to cancel validation, and other callers can use
        /// it to commit pending text before acting.
        /// </summary>
        internal bool CommitTextContentChanges()
        {
            return UiUtils.SetProperty(this.Document, nameof(Document.Content), this.txconedMain.TextContent.Text,
                "Content", this.txconedMain, m_lcor);
        }


        /// <summary>
        /// Selects a text range in the control that shows the given searchable property. Content
        /// ranges go to the text editor on the Text tab, which requires the document to have a text
        /// file. Title, source id, source details and description ranges go to their text boxes.
        /// Any other property value throws.
        /// </summary>
        internal void ShowTextRange(ListKind dsp, TextRange tr)
        {
            if (dsp == ListKind.Content)
            {
                if (this.Document.TextFile == null)
                    throw ExceptionUtils.NewInvalidOperationException("The document has no text content.");
                this.tabBottom.SelectedTab = this.tapText;
                this.txconedMain.SelectedRange = tr;
                this.txconedMain.Focus();
                return;
            }

            TextBox txSelected;
            switch (dsp)
            {
                case ListKind.Title: txSelected = this.txTitle; break;
                case ListKind.SourceId: txSelected = this.txSourceId; break;
                case ListKind.SourceDetails: txSelected = this.txSourceDetails; break;
                case ListKind.Description: txSelected = this.txDescription; break;
                default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ListKind>("document search property", dsp);
            }

            // Start and Length are used as character offsets into the box's text; for example,
            // Start 5 with Length 3 selects characters 5 to 7, then scrolls them into view.
            txSelected.SelectionStart = tr.Start;
            txSelected.SelectionLength = tr.Length;
            txSelected.ScrollToCaret();
            txSelected.Focus();
        }


        /// <summary>
        /// The base page scales its own parts first; this page's image list is scaled separately
        /// because it is built here.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }


        /// <summary>
        /// The text editor is usable only when a text file exists, and it is hard read-only when
        /// the corpus cannot be written. The Create Text File button shows only while there is no
        /// text file. The source viewer is enabled only when a source file exists.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            this.txconedMain.Enabled = this.Document.TextFile != null;
            this.txconedMain.IsHardReadOnly = !m_lcor.CanWrite;
            this.buCreateTextFile.Visible = this.Document.TextFile == null; //Always check and display at RefreshUI
            this.sdocfivMain.Enabled = this.Document.SourceFile != null;
        }


        protected internal override void RefreshSettings()
        {
            base.RefreshSettings();

            UiUtils.SetPrincipalTextColour(this.txTitle);
        }


        /// <summary>
        /// Reloads every control from the document, so it can be called again after any change made
        /// outside the page. The inclusion date is shown in local time; txInclusionDate_Validating
        /// converts it back to universal time.
        /// </summary>
        protected internal override void ShowData()
        {
            this.chkDiscard.Checked = this.Document.Discard;
            this.txInclusionDate.Text = DataConversion.DateTimeToText(this.Document.InclusionDate.ToLocalTime());
            this.txTitle.Text = this.Document.Title;
            this.tokedAuthors.SetSelectedElements(this.Document.AllAuthors);
            this.fdtxPublicationDate.Value = this.Document.PublicationDate;
            this.oplcbKind.SelectedOptionItem = this.Document.Kind;
            this.txSourceId.Text = this.Document.SourceId;
            this.txSourceDetails.Text = this.Document.SourceDetails;
            this.utxSourceUrl.Text = this.Document.SourceURL;
            this.txSourceDoi.Text = this.Document.SourceDOI;
            this.tokedLabels.SetSelectedElements(this.Document.AllLabels);
            this.tokedTopics.SetSelectedElements(this.Document.AllTopics);
            this.txDescription.Text = this.Document.Description;
            this.dnFolder.Text = UiUtils.FolderToDisplay(this.Document.Folder, true);
            // The text editor is set up again so it picks up the document's current content and
            // text file.
            this.txconedMain.SetUp(this.Document);

            // Only the values are reloaded; the property definitions given to the panel in SetUp
            // are kept.
            var dicCustomValues = m_lcor.Corpus.CustomPropertyManager.GetValues(this.Document);
            this.cvspaMain.ReloadValues(dicCustomValues);

            this.eledOutgoingDocumentReferences.ShowData();
            this.eledIncomingDocumentReferences.ShowData();

            // Reassigned on every call, so each file editor reflects files added or removed
            // through any path.
            this.docfiedText.DocumentFile = this.Document.TextFile;
            this.docfiedSource.DocumentFile = this.Document.SourceFile;
            this.docfiedContext.DocumentFile = this.Document.ContextFile;
            this.docfiedOntology.DocumentFile = this.Document.OntologyFile;
            this.docfiedArgumentationModel.DocumentFile = this.Document.ArgumentationModelFile;
            this.docfiedAgencyModel.DocumentFile = this.Document.AgencyModelFile;

            base.ShowData();
        }


        /// <summary>
        /// The current document is passed as the first argument and null as the second;
        /// AddNewIncomingDocumentReference swaps these positions.
        /// </summary>
        private DocumentReference AddNewOutgoingDocumentReference()
        {
            return m_lcor.CorpusWindow.DoInsertNewDocumentReference(this.Document, null);
        }


        private DocumentReference AddNewIncomingDocumentReference()
        {
            return m_lcor.CorpusWindow.DoInsertNewDocumentReference(null, this.Document);
        }


        /// <summary>
        /// Only the text box is filled; focusing it means the value reaches the document through
        /// txTitle_Validating when focus leaves the box.
        /// </summary>
        private void buAutoTitle_Click(object sender, EventArgs e)
        {
            this.txTitle.Text = this.Document.GetAutoTitleFromFile();
            this.txTitle.Focus();
        }


        /// <summary>
        /// As with the auto title, the generated id is committed by txSourceId_Validating, not
        /// here.
        /// </summary>
        private void buAutoSourceId_Click(object sender, EventArgs e)
        {
            this.txSourceId.Text = this.Document.GetAutoSourceIdFromFile();
            this.txSourceId.Focus();
        }


        /// <summary>
        /// The folder display links to the document's folder, opened in this page's panel.
        /// </summary>
        private void dnFolder_NavRequested(object sender, EventArgs e)
        {
            RaiseNavRequested(this.Document.Folder, base.Panel);
        }


        private void txconedMain_LanguageChanged(object sender, EventArgs e)
        {
            UiUtils.SetProperty(this.Document, nameof(Document.Language), this.txconedMain.TextContent.Language,
                "Language", this.txconedMain, m_lcor);
        }


        /// <summary>
        /// The source file is loaded into the viewer only when the Source tab is selected, inside a
        /// long-operation notice; SetUp leaves the viewer without a file.
        /// </summary>
        private void tabBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabBottom.SelectedTab == this.tapSource)
            {
                m_lcor.CorpusWindow.BeginLongOperation("Loading source file...");
                this.sdocfivMain.DocumentFile = this.Document.SourceFile;
                m_lcor.CorpusWindow.EndLongOperation();
            }
        }


        /// <summary>
        /// Creates an empty text file; a failure is reported in a dialog. ShowData then runs in
        /// either case, so the editor and file editors show whatever state the document is left in.
        /// </summary>
        private void buCreateTextFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.Document.CreateTextFile("");
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(this.Title, "The text file could not be created.", ex);
            }
            this.ShowData();
            this.txconedMain.Focus();
        }


        /// <summary>
        /// After a file is set or cleared, the page is reshown so that the text editor and file
        /// editors match, and the corpus is flagged as changed. The next five handlers do the same
        /// for their file kinds.
        /// </summary>
        private void docfiedText_DocumentFileChanged(object sender, EventArgs e)
        {
            this.ShowData();
            m_lcor.IsDirty = true;
        }


        private void docfiedSource_DocumentFileChanged(object sender, EventArgs e)
        {
            this.ShowData();
            m_lcor.IsDirty = true;
        }


        private void docfiedContext_DocumentFileChanged(object sender, EventArgs e)
        {
            this.ShowData();
            m_lcor.IsDirty = true;
        }


        private void docfiedOntology_DocumentFileChanged(object sender, EventArgs e)
        {
            this.ShowData();
            m_lcor.IsDirty = true;
        }


        private void docfiedArgumentationModel_DocumentFileChanged(object sender, EventArgs e)
        {
            this.ShowData();
            m_lcor.IsDirty = true;
        }


        private void docfiedAgencyModel_DocumentFileChanged(object sender, EventArgs e)
        {
            this.ShowData();
            m_lcor.IsDirty = true;
        }


        /// <summary>
        /// Each Validating handler follows this pattern: when SetProperty reports failure, Cancel
        /// is set so focus stays on the control and the value can be corrected.
        /// </summary>
        private void chkDiscard_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.Discard), this.chkDiscard.Checked,
                "Discard", this.chkDiscard, m_lcor);
        }


        /// <summary>
        /// The typed text is parsed as local time and converted to universal time. The ?. operator
        /// passes null when the text cannot be parsed. On success, the box is rewritten from the
        /// stored value, so the input is shown back in the standard format.
        /// </summary>
        private void txInclusionDate_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.InclusionDate),
                DataConversion.DateTimeFromInput(this.txInclusionDate.Text)?.ToUniversalTime(),
                "Inclusion Date", this.txInclusionDate, m_lcor);
            if (!e.Cancel)
                this.txInclusionDate.Text = DataConversion.DateTimeToText(this.Document.InclusionDate.ToLocalTime());
        }


        private void txTitle_Validating(object sender, CancelEventArgs e)
        {
            // Unlike most plain fields, title and source id also raise ElementChanged at
            // Element level, so listeners can refresh this element.
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.Title), this.txTitle.Text,
                "Title", this.txTitle, m_lcor, base.RaiseElementChanged,
                ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }


        /// <summary>
        /// Collection properties are set by name along with their add and remove method names, and
        /// element-changed notices go through RaiseElementChanged. Labels and topics use the same
        /// form.
        /// </summary>
        private void tokedAuthors_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty<Author>(this.Document, nameof(Document.AllAuthors),
                nameof(Document.AddAuthor), nameof(Document.RemoveAuthor),
                "Authors", this.tokedAuthors, m_lcor, base.RaiseElementChanged);
        }


        private void fdtxPublicationDate_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.PublicationDate), this.fdtxPublicationDate.Value,
                "Publication Date", this.fdtxPublicationDate, m_lcor);
        }


        private void oplcbKind_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.Kind), this.oplcbKind.SelectedOptionItem,
                "Kind", this.oplcbKind, m_lcor);
        }


        private void txSourceId_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.SourceId), this.txSourceId.Text,
                "Source Id", this.txSourceId, m_lcor, base.RaiseElementChanged,
                ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }


        private void txSourceDetails_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.SourceDetails), this.txSourceDetails.Text,
                "Source Details", this.txSourceDetails, m_lcor);
        }


        private void utxSourceUrl_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.SourceURL), this.utxSourceUrl.Text,
                "Source URL", this.utxSourceUrl, m_lcor);
        }


        private void txSourceDoi_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.SourceDOI), this.txSourceDoi.Text,
                "Source DOI", this.txSourceDoi, m_lcor);
        }


        private void tokedLabels_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty<CorpusEngine.Label>(this.Document, nameof(Document.AllLabels),
                nameof(Document.AddLabel), nameof(Document.RemoveLabel),
                "Labels", this.tokedLabels, m_lcor, base.RaiseElementChanged);
        }


        private void tokedTopics_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty<Topic>(this.Document, nameof(Document.AllTopics),
                nameof(Document.AddTopic), nameof(Document.RemoveTopic),
                "Topics", this.tokedTopics, m_lcor, base.RaiseElementChanged);
        }


        private void txDescription_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Document, nameof(Document.Description), this.txDescription.Text,
                "Description", this.txDescription, m_lcor);
        }


        /// <summary>
        /// The event names the panel whose editor changed; its value is stored through the corpus
        /// custom property manager for this document.
        /// </summary>
        private void cvspaMain_Validating(object sender, CustomValuePanelCancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(m_lcor.Corpus.CustomPropertyManager, this.Document, e.CustomValuePanel.Editor, m_lcor, null);
        }


        /// <summary>
        /// Text content is committed when the editor loses focus; a failed commit keeps focus in
        /// the editor.
        /// </summary>
        private void txconedMain_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !this.CommitTextContentChanges();
        }
    }
}
