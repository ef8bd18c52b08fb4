/*
 * Asks for a comment's text in one of three forms chosen by SetUp: editing a given comment, which
 * fills the box with its text, a response to a given comment, or a new comment on an element. OK
 * closes the dialog with OK only once ValidateData passes, and Cancel closes it through the form's
 * CancelButton. Data_Text then gives the entered text without surrounding white space.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
    /// <summary>
    /// Gets the text of a comment on an element: a new comment, a reply to a given comment, or
    /// the edited text of a given comment.
    /// </summary>
    internal class DlgComment : Form
    {
        private Label laTarget;
        private TextBox txText;
        private Button buOk;
        private Button buCancel;

        public DlgComment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In AddNew mode com, when given, is the comment replied to; in Edit mode it is the comment
        /// whose text is edited.
        /// </summary>
        internal void SetUp(LoadedDataset lds, DialogMode dmo, Element e, Comment? com = null)
        {
            // Worked out for every mode, though the response form shows the replied-to comment
            // instead of the element.
            string strElement = lds.ElementToDisplay(e);
            if (dmo == DialogMode.Edit)
            {
                Text = "Edit Comment";
                laTarget.Text = $"Comment on {strElement}:";
                // Edit mode needs com; without it this line throws.
                txText.Text = com!.Text;
            }
            else if (com != null)
            {
                Text = "Respond to Comment";
                laTarget.Text = $"Response to {UiUtils.CommentToDisplay(com, 80)}:";
            }
            else
            {
                Text = "Add New Comment";
                laTarget.Text = $"Comment on {strElement}:";
            }
        }

        internal string Data_Text => txText.Text.Trim();

        private bool ValidateData()
        {
            if (!txText.ValidateTextBox("Text", 1, int.MaxValue, true))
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
            // Setting DialogResult closes the modal dialog; the early return above keeps it open
            // so the text can be corrected.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.laTarget = new Label();
            this.txText = new TextBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // laTarget
            // 
            this.laTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laTarget.AutoEllipsis = true;
            this.laTarget.Location = new Point(12, 9);
            this.laTarget.Name = "laTarget";
            this.laTarget.Size = new Size(420, 15);
            this.laTarget.TabIndex = 0;
            this.laTarget.Text = "(laTarget)";
            // 
            // txText
            // 
            this.txText.AcceptsReturn = true;
            this.txText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txText.Location = new Point(12, 30);
            this.txText.Multiline = true;
            this.txText.Name = "txText";
            this.txText.ScrollBars = ScrollBars.Vertical;
            this.txText.Size = new Size(420, 160);
            this.txText.TabIndex = 1;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(276, 206);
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
            this.buCancel.Location = new Point(357, 206);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgComment
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(444, 241);
            this.Controls.Add(this.laTarget);
            this.Controls.Add(this.txText);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.MinimizeBox = false;
            this.Name = "DlgComment";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgComment)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
