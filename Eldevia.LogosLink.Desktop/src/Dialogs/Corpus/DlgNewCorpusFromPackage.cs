/*
 * Modal dialog that collects an existing corpus package file and the base directory for the corpus
 * built from it. Both values can be typed or picked with browse buttons. OK closes the form only
 * when ValidateData passes, and the caller then reads the trimmed Data_ properties.
 */
using Eldevia.Basics.WinForms;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Gets the corpus package to create a new corpus from, and the base directory of the new
    /// corpus. A relative base directory is taken relative to the directory for datasets.
    /// </summary>
    internal class DlgNewCorpusFromPackage : Form
    {
        private Label laPackageFilename;
        private TextBox txPackageFilename;
        private Button buBrowsePackageFilename;
        private Label laBaseDirectory;
        private TextBox txBaseDirectory;
        private Button buBrowseBaseDirectory;
        private Button buOk;
        private Button buCancel;

        public DlgNewCorpusFromPackage()
        {
            InitializeComponent();
        }

        internal string Data_PackageFilename => txPackageFilename.Text.Trim();

        internal string Data_BaseDirectory => txBaseDirectory.Text.Trim();

        private bool ValidateData()
        {
            // File.Exists returns false for empty text and for a directory path, so this one test
            // also enforces that the field is filled.
            if (!File.Exists(Data_PackageFilename))
            {
                CommonDialogs.ShowDlgExclamation("Validation", "Please select an existing corpus package file.");
                txPackageFilename.Focus();
                return false;
            }
            if (!txBaseDirectory.ValidateTextBox("Base Directory", 1, 248, true))
            {
                return false;
            }
            if (Data_BaseDirectory.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                CommonDialogs.ShowDlgExclamation("Validation", "The value for Base Directory contains characters that are not allowed in a path.");
                txBaseDirectory.Focus();
                return false;
            }
            return true;
        }

        private void buBrowsePackageFilename_Click(object sender, EventArgs e)
        {
            // The dialog offers only files matching *.llp. The box is updated only when the user
            // confirms a choice.
            var ofd = new BetterOpenFileDialog
            {
                Title = "Select Corpus Package",
                DefaultExt = "llp",
            };
            ofd.AddFilterItem("*.llp", "Corpus Packages");
            if (ofd.ShowDialog())
            {
                txPackageFilename.Text = ofd.SelectedFileName;
            }
        }

        private void buBrowseBaseDirectory_Click(object sender, EventArgs e)
        {
            // The start folder is built by Path.Combine. A relative entry opens under the dataset
            // directory, and a rooted one opens as typed.
            using var fbd = new FolderBrowserDialog
            {
                Description = "Select the base directory of the new corpus",
                SelectedPath = Path.Combine(ServiceFacade.AppSettings.Settings.DefaultDirectory.ForDatasets, Data_BaseDirectory),
            };
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                txBaseDirectory.Text = fbd.SelectedPath;
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            // Setting DialogResult ends the modal loop. A failed validation returns first and
            // leaves the form open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.laPackageFilename = new Label();
            this.txPackageFilename = new TextBox();
            this.buBrowsePackageFilename = new Button();
            this.laBaseDirectory = new Label();
            this.txBaseDirectory = new TextBox();
            this.buBrowseBaseDirectory = new Button();
            this.buOk = new Button();
            this.buCancel = new Button();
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
            this.txPackageFilename.Location = new Point(110, 12);
            this.txPackageFilename.Name = "txPackageFilename";
            this.txPackageFilename.Size = new Size(368, 23);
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
            // laBaseDirectory
            // 
            this.laBaseDirectory.AutoSize = true;
            this.laBaseDirectory.Location = new Point(12, 44);
            this.laBaseDirectory.Name = "laBaseDirectory";
            this.laBaseDirectory.Size = new Size(85, 15);
            this.laBaseDirectory.TabIndex = 3;
            this.laBaseDirectory.Text = "&Base directory:";
            // 
            // txBaseDirectory
            // 
            this.txBaseDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txBaseDirectory.Location = new Point(110, 41);
            this.txBaseDirectory.Name = "txBaseDirectory";
            this.txBaseDirectory.Size = new Size(368, 23);
            this.txBaseDirectory.TabIndex = 4;
            // 
            // buBrowseBaseDirectory
            // 
            this.buBrowseBaseDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buBrowseBaseDirectory.Location = new Point(484, 40);
            this.buBrowseBaseDirectory.Name = "buBrowseBaseDirectory";
            this.buBrowseBaseDirectory.Size = new Size(30, 25);
            this.buBrowseBaseDirectory.TabIndex = 5;
            this.buBrowseBaseDirectory.Text = "...";
            this.buBrowseBaseDirectory.UseVisualStyleBackColor = true;
            this.buBrowseBaseDirectory.Click += new EventHandler(this.buBrowseBaseDirectory_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(358, 82);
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
            this.buCancel.Location = new Point(439, 82);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgNewCorpusFromPackage
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(526, 117);
            this.Controls.Add(this.laPackageFilename);
            this.Controls.Add(this.txPackageFilename);
            this.Controls.Add(this.buBrowsePackageFilename);
            this.Controls.Add(this.laBaseDirectory);
            this.Controls.Add(this.txBaseDirectory);
            this.Controls.Add(this.buBrowseBaseDirectory);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgNewCorpusFromPackage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Corpus from Package";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
