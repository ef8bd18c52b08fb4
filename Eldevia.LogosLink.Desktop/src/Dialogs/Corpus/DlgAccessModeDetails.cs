/*
 * Shows a read-only summary of how this session accesses the corpus and who holds its write lock.
 * SetUp builds the whole text once from the persister's lock records, and the only button closes
 * the dialog as Cancel.
 */
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Shows the access mode of this session to the corpus and the session, if any, that holds the
    /// corpus's write lock.
    /// </summary>
    internal class DlgAccessModeDetails : Form
    {
        private Label laDetails;
        private Button buClose;

        public DlgAccessModeDetails()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor)
        {
            LockInfo liSession = lcor.Corpus.Persister.Session.LockInfo;
            // This is null when no session holds the write lock; the text then says so instead of
            // naming a holder.
            LockInfo? liWrite = lcor.Corpus.Persister.GetWriteLockInfo();
            // The holder is marked as this session when its lock identifier equals the session's;
            // times use the short general "g" format.
            laDetails.Text =
                $"This session: {BetterEnums.AccessModeEnum.AllItems[liSession.AccessMode].Text}, user {liSession.UserName} on computer {liSession.ComputerName}, since {liSession.StartTime:g}.\n\n"
                + (liWrite == null
                    ? "No session holds the write lock of the corpus."
                    : $"Write lock: user {liWrite.UserName} on computer {liWrite.ComputerName}, since {liWrite.StartTime:g}"
                      + (liWrite.Identifier == liSession.Identifier ? " (this session)." : "."));
        }

        private void InitializeComponent()
        {
            this.laDetails = new Label();
            this.buClose = new Button();
            this.SuspendLayout();
            // 
            // laDetails
            // 
            this.laDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.laDetails.Location = new Point(12, 12);
            this.laDetails.Name = "laDetails";
            this.laDetails.Size = new Size(420, 90);
            this.laDetails.TabIndex = 0;
            this.laDetails.Text = "(laDetails)";
            // 
            // buClose
            // 
            this.buClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buClose.DialogResult = DialogResult.Cancel;
            this.buClose.Location = new Point(357, 113);
            this.buClose.Name = "buClose";
            this.buClose.Size = new Size(75, 23);
            this.buClose.TabIndex = 1;
            this.buClose.Text = "Close";
            this.buClose.UseVisualStyleBackColor = true;
            // 
            // DlgAccessModeDetails
            // 
            this.AcceptButton = this.buClose;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buClose;
            this.ClientSize = new Size(444, 148);
            this.Controls.Add(this.laDetails);
            this.Controls.Add(this.buClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAccessModeDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Corpus Access Mode";
            this.ResumeLayout(false);
        }
    }
}
