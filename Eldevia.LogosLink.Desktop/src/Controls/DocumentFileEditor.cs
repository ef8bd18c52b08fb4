/*
 * Edits which file is assigned to a document for one file kind and shows its filename in a
 * read-only box. SetUp must supply the owner document and kind before Browse is used. Browse picks
 * a file from the owner's folder, rejects a file of the wrong kind or one already held by a
 * document, assigns it through the owner and raises DocumentFileChanged. Clear unassigns it and
 * raises the same event. Setting DocumentFile from code only redisplays and raises nothing.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Properties;
using System.ComponentModel;
using System.IO;

namespace Eldevia.LogosLink.Desktop.Controls
{
    public partial class DocumentFileEditor : UserControl
    {
        private DocumentFile m_docfi;
        private Document m_docOwner;
        private DocumentFileKind m_dfk;

        public DocumentFileEditor()
        {
            this.InitializeComponent();
            // No file is assigned yet, so Clear and Explore start disabled.
            RefreshUI();
        }

        internal void SetUp(Document docOwner, DocumentFileKind dfk)
        {
            m_docOwner = docOwner;
            m_dfk = dfk;
        }

        internal event EventHandler DocumentFileChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal DocumentFile DocumentFile
        {
            get { return m_docfi; }
            set
            {
                m_docfi = value;
                ShowData();
            }
        }

        private void ShowData()
        {
            this.txMain.Text = m_docfi?.Filename;
            RefreshUI();
        }

        private void RefreshUI()
        {
            // Clear and Explore both dereference m_docfi, so they are enabled only while a file is
            // assigned.
            this.tsbuClear.Enabled = (this.DocumentFile != null);
            this.tsbuExplore.Enabled = (this.DocumentFile != null);
        }

        private void tsbuBrowse_Click(object sender, EventArgs e)
        {
            var opendlg = new BetterOpenFileDialogFixedDirectory();
            opendlg.Title = "Assign " + BetterEnums.DocumentFileKindEnum.AllItems[m_dfk].Text + " File";
            // The dialog stays in the owner's folder; its selected name is combined with
            // InitialDirectory below to form the full path.
            opendlg.InitialDirectory = m_docOwner.Folder.DirectoryInfo.FullName;
            opendlg.InitialFileName = m_docfi?.Filename ?? string.Empty;
            SetOpenDialogFilters(opendlg);

            if (opendlg.ShowDialog() == false)
            {
                return;
            }
            if (Corpus.IsFileNameOfKind(opendlg.SelectedFileName, m_dfk) == false)
            {
                CommonDialogs.ShowDlgExclamation(opendlg.Title, $"The selected file '{opendlg.SelectedFileName}' is not a {BetterEnums.DocumentFileKindEnum.AllItems[m_dfk].Text.ToLower()} file.");
                return;
            }
            // Asks the document's owner whether any document already uses the chosen file; if one
            // does, the assignment is refused.
            var docOccupant = m_docOwner.Owner.GetDocumentFromFile(Path.Combine(opendlg.InitialDirectory, opendlg.SelectedFileName));
            if (docOccupant != null)
            {
                CommonDialogs.ShowDlgExclamation(opendlg.Title, $"The selected file '{opendlg.SelectedFileName}' is already assigned to document '{UiUtils.DocumentToDisplay(docOccupant)}'.");
                return;
            }
            // The owner creates the DocumentFile; the change event is raised only after it is
            // stored and shown.
            m_docfi = m_docOwner.AssignFile(opendlg.SelectedFileName);
            ShowData();
            this.DocumentFileChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SetOpenDialogFilters(BetterOpenFileDialogFixedDirectory dlg)
        {
            // Text and source kinds join their supported extensions into one pattern, for example
            // extensions txt and md give "*.txt;*.md"; each other kind uses one fixed extension,
            // and an unknown kind throws.
            string fileFilters = m_dfk switch
            {
                DocumentFileKind.Text => string.Join(";", CorpusGlobals.SupportedTextFileExtensions.Select((str) => $"*.{str}")),
                DocumentFileKind.Source => string.Join(";", CorpusGlobals.SupportedSourceFileExtensions.Select((str) => $"*.{str}")),
                DocumentFileKind.Context => "*.llx",
                DocumentFileKind.Ontology => "*.llo",
                DocumentFileKind.ArgumentationModel => "*.lla",
                DocumentFileKind.QuestionSet => "*.llq",
                DocumentFileKind.AgencyModel => "*.lly",
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("document file kind", m_dfk),
            };
            dlg.AddFilterItem(fileFilters, BetterEnums.DocumentFileKindEnum.AllItems[m_dfk].Text + " files");
        }

        private void tsbuClear_Click(object sender, EventArgs e)
        {
            // Reachable only while a file is assigned, since RefreshUI disables this button
            // otherwise.
            m_docfi.UnAssign();
            m_docfi = null;
            ShowData();
            this.DocumentFileChanged?.Invoke(this, EventArgs.Empty);
        }

        private void tsbuExplore_Click(object sender, EventArgs e)
        {
            WindowsShell.ExploreToFile(m_docfi.FullPath);
        }

    }
}
