/*
 * Modal dialog that collects the name, base directory, description and sync options of a new
 * corpus. The caller calls SetUp before showing it and reads the trimmed Data_ values after it
 * returns OK. Only buOk_Click sets OK, and only once ValidateData passes. Cancel closes through
 * the button's DialogResult. Each Data_ property trims the control's text again on every read, so
 * the values always follow the current contents of the boxes.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Gets the name, base directory, description and document sync options of a new corpus. A
    /// relative base directory is taken relative to the directory for datasets.
    /// </summary>
    internal class DlgNewCorpus : Form
    {
        private Label laName;
        private TextBox txName;
        private Label laBaseDirectory;
        private TextBox txBaseDirectory;
        private Button buBrowseBaseDirectory;
        private Label laDescription;
        private TextBox txDescription;
        private CorpusSyncOptionsEditor csopedOptions;
        private Button buOk;
        private Button buCancel;

        public DlgNewCorpus()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// A new corpus has no directories and no documents yet, so only the options for adding
        /// documents are offered.
        /// </summary>
        internal void SetUp()
        {
            csopedOptions.ShowDirectories = false;
            csopedOptions.ShowDeleteOptions = false;
            csopedOptions.SetUp(null, new CorpusSyncOptions());
        }

        internal string Data_Name => txName.Text.Trim();

        internal string Data_BaseDirectory => txBaseDirectory.Text.Trim();

        internal string Data_Description => txDescription.Text.Trim();

        internal CorpusSyncOptions Data_CorpusSyncOptions => csopedOptions.Data_CorpusSyncOptions;

        /// <summary>
        /// Checks run in order and stop at the first failure. The invalid-character test runs on
        /// the trimmed value, after the length check has passed.
        /// </summary>
        private bool ValidateData()
        {
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            if (!txBaseDirectory.ValidateTextBox("Base Directory", 1, 248, true))
            {
                return false;
            }
            if (Data_BaseDirectory.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                // After the warning, focus moves back to the box so the user can correct it at
                // once.
                CommonDialogs.ShowDlgExclamation("Validation", "The value for Base Directory contains characters that are not allowed in a path.");
                txBaseDirectory.Focus();
                return false;
            }
            return true;
        }

        private void buBrowseBaseDirectory_Click(object sender, EventArgs e)
        {
            // The start folder is the dataset directory combined with the typed text. With "Alpha"
            // it opens at datasets\Alpha, and with empty text at the dataset directory itself.
            // With a rooted value such as "D:\Work", Path.Combine returns that value unchanged.
            using var fbd = new FolderBrowserDialog
            {
                Description = "Select the base directory of the new corpus",
                SelectedPath = Path.Combine(ServiceFacade.AppSettings.Settings.DefaultDirectory.ForDatasets, Data_BaseDirectory),
            };
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen path is absolute, so after browsing the value no longer depends on
                // the dataset directory.
                txBaseDirectory.Text = fbd.SelectedPath;
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            // Setting DialogResult closes the modal form. The early return above keeps it open
            // while the data is invalid.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.laName = new Label();
            this.txName = new TextBox();
            this.laBaseDirectory = new Label();
            this.txBaseDirectory = new TextBox();
            this.buBrowseBaseDirectory = new Button();
            this.laDescription = new Label();
            this.txDescription = new TextBox();
            this.csopedOptions = new CorpusSyncOptionsEditor();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // laName
            // 
            this.laName.AutoSize = true;
            this.laName.Location = new Point(12, 15);
            this.laName.Name = "laName";
            this.laName.Size = new Size(42, 15);
            this.laName.TabIndex = 0;
            this.laName.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(110, 12);
            this.txName.Name = "txName";
            this.txName.Size = new Size(462, 23);
            this.txName.TabIndex = 1;
            // 
            // laBaseDirectory
            // 
            this.laBaseDirectory.AutoSize = true;
            this.laBaseDirectory.Location = new Point(12, 44);
            this.laBaseDirectory.Name = "laBaseDirectory";
            this.laBaseDirectory.Size = new Size(85, 15);
            this.laBaseDirectory.TabIndex = 2;
            this.laBaseDirectory.Text = "&Base directory:";
            // 
            // txBaseDirectory
            // 
            this.txBaseDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txBaseDirectory.Location = new Point(110, 41);
            this.txBaseDirectory.Name = "txBaseDirectory";
            this.txBaseDirectory.Size = new Size(426, 23);
            this.txBaseDirectory.TabIndex = 3;
            // 
            // buBrowseBaseDirectory
            // 
            this.buBrowseBaseDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buBrowseBaseDirectory.Location = new Point(542, 40);
            this.buBrowseBaseDirectory.Name = "buBrowseBaseDirectory";
            this.buBrowseBaseDirectory.Size = new Size(30, 25);
            this.buBrowseBaseDirectory.TabIndex = 4;
            this.buBrowseBaseDirectory.Text = "...";
            this.buBrowseBaseDirectory.UseVisualStyleBackColor = true;
            this.buBrowseBaseDirectory.Click += new EventHandler(this.buBrowseBaseDirectory_Click);
            // 
            // laDescription
            // 
            this.laDescription.AutoSize = true;
            this.laDescription.Location = new Point(12, 73);
            this.laDescription.Name = "laDescription";
            this.laDescription.Size = new Size(70, 15);
            this.laDescription.TabIndex = 5;
            this.laDescription.Text = "&Description:";
            // 
            // txDescription
            // 
            this.txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txDescription.Location = new Point(110, 70);
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = ScrollBars.Vertical;
            this.txDescription.Size = new Size(462, 69);
            this.txDescription.TabIndex = 6;
            // 
            // csopedOptions
            // 
            this.csopedOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.csopedOptions.Location = new Point(12, 148);
            this.csopedOptions.Name = "csopedOptions";
            this.csopedOptions.Size = new Size(560, 331);
            this.csopedOptions.TabIndex = 7;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(416, 497);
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
            this.buCancel.Location = new Point(497, 497);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgNewCorpus
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(584, 532);
            this.Controls.Add(this.laName);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.laBaseDirectory);
            this.Controls.Add(this.txBaseDirectory);
            this.Controls.Add(this.buBrowseBaseDirectory);
            this.Controls.Add(this.laDescription);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.csopedOptions);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgNewCorpus";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Corpus";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
