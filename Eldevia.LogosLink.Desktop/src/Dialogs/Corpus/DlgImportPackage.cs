/*
 * Collects what an import of a corpus package needs: a package file path, typed or browsed, plus
 * an optional destination folder and label picked from the corpus. SetUp fills both pickers from
 * the corpus with no preselection; after OK the caller reads the trimmed path and the options
 * object built from the pickers. OK checks the file first, then each picker, and stays open on the
 * first failure.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Gets the corpus package to import into a corpus, the folder to put it under and an optional
    /// label for the imported documents.
    /// </summary>
    internal class DlgImportPackage : Form
    {
        private Label laPackageFilename;
        private TextBox txPackageFilename;
        private Button buBrowsePackageFilename;
        private Label laDestinationRootFolder;
        private ItemPicker itpkDestinationRootFolder;
        private Label laLabelWith;
        private ItemPicker itpkLabelWith;
        private Button buOk;
        private Button buCancel;

        public DlgImportPackage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No destination folder means the package's root folder; no label means none is added.
        /// </summary>
        internal void SetUp(LoadedCorpus lcor)
        {
            itpkDestinationRootFolder.SetUp(lcor, true, lcor.Corpus.AllFolders, null);
            itpkLabelWith.SetUp(lcor, true, lcor.Corpus.AllLabels, null);
        }

        internal string Data_PackageFilename => txPackageFilename.Text.Trim();

        /// <summary>
        /// A new object is built on each read; the as-casts turn an empty or unexpected selection
        /// into null, meaning the package root folder or no label.
        /// </summary>
        internal ImportPackageOptions Data_ImportPackageOptions => new()
        {
            DestinationRootFolder = itpkDestinationRootFolder.SelectedItem as Folder,
            LabelWith = itpkLabelWith.SelectedItem as CorpusEngine.Label,
        };

        private bool ValidateData()
        {
            // This checks only that the file exists, not that it is a package; a blank path fails
            // too.
            if (!File.Exists(Data_PackageFilename))
            {
                CommonDialogs.ShowDlgExclamation("Validation", "Please select an existing corpus package file.");
                txPackageFilename.Focus();
                return false;
            }
            // The picker checks follow the file check, so at most one message is shown per OK
            // click.
            if (!itpkDestinationRootFolder.ValidatePicker("Destination Folder", true))
            {
                return false;
            }
            if (!itpkLabelWith.ValidatePicker("Label With", true))
            {
                return false;
            }
            return true;
        }

        private void buBrowsePackageFilename_Click(object sender, EventArgs e)
        {
            var ofd = new BetterOpenFileDialog
            {
                Title = "Select Corpus Package",
                DefaultExt = "llp",
            };
            ofd.AddFilterItem("*.llp", "Corpus Packages");
            // The chosen path goes into the text box, where it is checked like a typed one on OK;
            // a cancelled browse leaves the box unchanged.
            if (ofd.ShowDialog())
            {
                txPackageFilename.Text = ofd.SelectedFileName;
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.laPackageFilename = new Label();
            this.txPackageFilename = new TextBox();
            this.buBrowsePackageFilename = new Button();
            this.laDestinationRootFolder = new Label();
            this.itpkDestinationRootFolder = new ItemPicker();
            this.laLabelWith = new Label();
            this.itpkLabelWith = new ItemPicker();
            this.buOk = new Button();
            this.buCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.itpkDestinationRootFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkLabelWith.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laPackageFilename
            // 
            this.laPackageFilename.AutoSize = true;
            this.laPackageFilename.Location = new Point(12, 15);
            this.laPackageFilename.Name = "laPackageFilename";
            this.laPackageFilename.Size = new Size(54, 15);
            this.laPackageFilename.TabIndex = 0;
            this.laPackageFilename.Text = "&Package:";
            // 
            // txPackageFilename
            // 
            this.txPackageFilename.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txPackageFilename.Location = new Point(130, 12);
            this.txPackageFilename.Name = "txPackageFilename";
            this.txPackageFilename.Size = new Size(348, 23);
            this.txPackageFilename.TabIndex = 1;
            // 
            // buBrowsePackageFilename
            // 
            this.buBrowsePackageFilename.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buBrowsePackageFilename.Location = new Point(484, 11);
            this.buBrowsePackageFilename.Name = "buBrowsePackageFilename";
            this.buBrowsePackageFilename.Size = new Size(30, 25);
            this.buBrowsePackageFilename.TabIndex = 2;
            this.buBrowsePackageFilename.Text = "...";
            this.buBrowsePackageFilename.UseVisualStyleBackColor = true;
            this.buBrowsePackageFilename.Click += new EventHandler(this.buBrowsePackageFilename_Click);
            // 
            // laDestinationRootFolder
            // 
            this.laDestinationRootFolder.AutoSize = true;
            this.laDestinationRootFolder.Location = new Point(12, 44);
            this.laDestinationRootFolder.Name = "laDestinationRootFolder";
            this.laDestinationRootFolder.Size = new Size(108, 15);
            this.laDestinationRootFolder.TabIndex = 3;
            this.laDestinationRootFolder.Text = "&Destination folder:";
            // 
            // itpkDestinationRootFolder
            // 
            this.itpkDestinationRootFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkDestinationRootFolder.Location = new Point(130, 41);
            this.itpkDestinationRootFolder.Name = "itpkDestinationRootFolder";
            this.itpkDestinationRootFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkDestinationRootFolder.Properties.NullText = "(package root folder)";
            this.itpkDestinationRootFolder.Size = new Size(384, 20);
            this.itpkDestinationRootFolder.TabIndex = 4;
            // 
            // laLabelWith
            // 
            this.laLabelWith.AutoSize = true;
            this.laLabelWith.Location = new Point(12, 70);
            this.laLabelWith.Name = "laLabelWith";
            this.laLabelWith.Size = new Size(66, 15);
            this.laLabelWith.TabIndex = 5;
            this.laLabelWith.Text = "&Label with:";
            // 
            // itpkLabelWith
            // 
            this.itpkLabelWith.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkLabelWith.Location = new Point(130, 67);
            this.itpkLabelWith.Name = "itpkLabelWith";
            this.itpkLabelWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkLabelWith.Properties.NullText = "(none)";
            this.itpkLabelWith.Size = new Size(384, 20);
            this.itpkLabelWith.TabIndex = 6;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(358, 106);
            this.buOk.Name = "buOk";
            this.buOk.Size = new Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(439, 106);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgImportPackage
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(526, 141);
            this.Controls.Add(this.laPackageFilename);
            this.Controls.Add(this.txPackageFilename);
            this.Controls.Add(this.buBrowsePackageFilename);
            this.Controls.Add(this.laDestinationRootFolder);
            this.Controls.Add(this.itpkDestinationRootFolder);
            this.Controls.Add(this.laLabelWith);
            this.Controls.Add(this.itpkLabelWith);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgImportPackage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Corpus Package";
            ((System.ComponentModel.ISupportInitialize)(this.itpkDestinationRootFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkLabelWith.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
