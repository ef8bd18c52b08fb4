/*
 * Gives collection dialogs a shared name and description form. SetUp stores the corpus, mode and
 * collection in fields that derived dialogs can read, sets the title from the mode and the
 * collection's type, and then calls the virtual ShowData, so overrides of ShowData see those
 * fields already set. OK runs the virtual ValidateData and closes with OK only if it passes;
 * Cancel closes directly.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Base of the dialogs that add or edit a collection: name and description, OK and Cancel.
    /// In Edit mode the fields start from the given collection.
    /// </summary>
    internal class DlgCollection : Form
    {
        protected LoadedCorpus m_lcor;
        protected DialogMode m_dmo;
        /// <summary>
        /// This may be null outside Edit mode; ShowData reads it only in Edit mode.
        /// </summary>
        protected Collection m_col;

        private Label label1;
        protected Label label2;
        protected TextBox txName;
        protected TextBox txDescription;
        protected Button buOk;
        protected Button buCancel;

        public DlgCollection()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        internal void SetUp(LoadedCorpus lcor, DialogMode dmo, Collection col)
        {
            m_lcor = lcor;
            m_dmo = dmo;
            m_col = col;
            // With no collection the title uses the base Collection type; otherwise it uses the
            // runtime type, so a subclass gets its own display name.
            Type tyCollection = col?.GetType() ?? typeof(Collection);
            Text = $"{new BetterEnumType<DialogMode>().AllItems[dmo].Text} {UiUtils.CorpusItemTypeToDisplay(tyCollection).SingularFull}";
            ShowData();
        }

        internal string Data_Name => txName.Text.Trim();

        internal string Data_Description => txDescription.Text.Trim();

        /// <summary>
        /// In Edit mode the name and description of the collection are shown; a new collection
        /// starts empty.
        /// </summary>
        protected virtual void ShowData()
        {
            if (m_dmo == DialogMode.Edit)
            {
                txName.Text = m_col.Name;
                txDescription.Text = m_col.Description;
            }
        }

        protected virtual bool ValidateData()
        {
            // Only the name is checked here; the description has no rule.
            if (!txName.ValidateTextBox("Name", 1, 128, true))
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
            this.label1 = new Label();
            this.txName = new TextBox();
            this.label2 = new Label();
            this.txDescription = new TextBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(143, 12);
            this.txName.Name = "txName";
            this.txName.Size = new Size(365, 23);
            this.txName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 15);
            this.label2.TabIndex = 100;
            this.label2.Text = "&Description:";
            // 
            // txDescription
            // 
            this.txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txDescription.Location = new Point(143, 41);
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = ScrollBars.Vertical;
            this.txDescription.Size = new Size(365, 69);
            this.txDescription.TabIndex = 101;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(352, 128);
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
            this.buCancel.Location = new Point(433, 128);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgCollection
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(520, 163);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCollection";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgCollection)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
