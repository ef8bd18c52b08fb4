/*
 * Gathers the fields for a new dataset: name and description always, language and content only
 * when a derived dialog asks for a text through the protected constructor. ValidateData is virtual
 * so derived dialogs can add checks; OK closes the dialog with OK only when it passes. The Data_
 * properties then read the values, name and description trimmed, content left as typed.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
    /// <summary>
    /// Base of the dialogs that create a new dataset: name and description, and for datasets
    /// holding a text, its language and content.
    /// </summary>
    internal class DlgNewDataset : Form
    {
        private Label laName;
        protected TextBox txName;
        private Label laDescription;
        protected TextBox txDescription;
        private Label laLanguage;
        private EnumComboBox ecbLanguage;
        private Label laContent;
        private TextBox txContent;
        protected Button buOk;
        protected Button buCancel;

        /// <summary>
        /// Only for the designer; the concrete dialogs say whether the dataset holds a text.
        /// </summary>
        public DlgNewDataset() : this(false)
        {
        }

        protected DlgNewDataset(bool bHasTextContent)
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
            ecbLanguage.SetUp<Language>(global::Eldevia.LogosLink.Common.BetterEnums.LanguageEnum);
            ecbLanguage.SelectedEnumItem = Language.Unknown;
            if (!bHasTextContent)
            {
                // Without a text the dialog ends below the description.
                laLanguage.Visible = ecbLanguage.Visible = laContent.Visible = txContent.Visible = false;
                // At the designed scale the description box ends at 41 + 69 = 110, so the client
                // height becomes 160 instead of 398; OK and Cancel are anchored to the bottom, so
                // they move up with it.
                ClientSize = new Size(ClientSize.Width, txDescription.Bottom + 50);
            }
        }

        internal string Data_Name => txName.Text.Trim();

        internal string Data_Description => txDescription.Text.Trim();

        internal Language Data_Language => (Language)ecbLanguage.SelectedEnumItem;

        internal string Data_Content => txContent.Text;

        protected virtual bool ValidateData()
        {
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            // Checked only while the combo box is visible, which the constructor turns off for
            // datasets without text.
            if (ecbLanguage.Visible && !ecbLanguage.ValidateEnumComboBox("Language", false))
            {
                return false;
            }
            return true;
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
            this.laName = new Label();
            this.txName = new TextBox();
            this.laDescription = new Label();
            this.txDescription = new TextBox();
            this.laLanguage = new Label();
            this.ecbLanguage = new EnumComboBox();
            this.laContent = new Label();
            this.txContent = new TextBox();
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
            this.txName.Location = new Point(100, 12);
            this.txName.Name = "txName";
            this.txName.Size = new Size(414, 23);
            this.txName.TabIndex = 1;
            // 
            // laDescription
            // 
            this.laDescription.AutoSize = true;
            this.laDescription.Location = new Point(12, 44);
            this.laDescription.Name = "laDescription";
            this.laDescription.Size = new Size(70, 15);
            this.laDescription.TabIndex = 2;
            this.laDescription.Text = "&Description:";
            // 
            // txDescription
            // 
            this.txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txDescription.Location = new Point(100, 41);
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = ScrollBars.Vertical;
            this.txDescription.Size = new Size(414, 69);
            this.txDescription.TabIndex = 3;
            // 
            // laLanguage
            // 
            this.laLanguage.AutoSize = true;
            this.laLanguage.Location = new Point(12, 119);
            this.laLanguage.Name = "laLanguage";
            this.laLanguage.Size = new Size(62, 15);
            this.laLanguage.TabIndex = 4;
            this.laLanguage.Text = "&Language:";
            // 
            // ecbLanguage
            // 
            this.ecbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbLanguage.Location = new Point(100, 116);
            this.ecbLanguage.Name = "ecbLanguage";
            this.ecbLanguage.Size = new Size(200, 23);
            this.ecbLanguage.TabIndex = 5;
            // 
            // laContent
            // 
            this.laContent.AutoSize = true;
            this.laContent.Location = new Point(12, 148);
            this.laContent.Name = "laContent";
            this.laContent.Size = new Size(53, 15);
            this.laContent.TabIndex = 6;
            this.laContent.Text = "&Content:";
            // 
            // txContent
            // 
            this.txContent.AcceptsReturn = true;
            this.txContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txContent.Location = new Point(100, 145);
            this.txContent.Multiline = true;
            this.txContent.Name = "txContent";
            this.txContent.ScrollBars = ScrollBars.Vertical;
            this.txContent.Size = new Size(414, 200);
            this.txContent.TabIndex = 7;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(358, 363);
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
            this.buCancel.Location = new Point(439, 363);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgNewDataset
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(526, 398);
            this.Controls.Add(this.laName);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.laDescription);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.laLanguage);
            this.Controls.Add(this.ecbLanguage);
            this.Controls.Add(this.laContent);
            this.Controls.Add(this.txContent);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgNewDataset";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgNewDataset)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
