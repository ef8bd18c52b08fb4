/*
 * Shows a text in a read-only box with one range selected, for derived dialogs that call the
 * protected SetUp. When shown, the box takes the focus and scrolls so the selected range is in
 * view.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
    /// <summary>
    /// Shows a text, read-only, with one range of it selected; the base of the dialogs that show a
    /// found term occurrence in its context.
    /// </summary>
    internal class DlgViewTextRange : Form
    {
        private Label laInfo;
        private TextBox txText;
        private Button buClose;

        public DlgViewTextRange()
        {
            InitializeComponent();
        }

        protected void SetUp(string strTitle, string strInfo, string strText, TextRange tr)
        {
            Text = strTitle;
            laInfo.Text = strInfo;
            txText.Text = strText;
            // An empty range, or one ending at or past the text's end, selects nothing; a range
            // ending at 12 in a 10-character text is skipped.
            if (!tr.IsEmpty && tr.End < strText.Length)
            {
                txText.SelectionStart = tr.Start;
                txText.SelectionLength = tr.Length;
            }
        }

        private void DlgViewTextRange_Shown(object sender, EventArgs e)
        {
            // The selection only shows while the box has the focus.
            txText.Focus();
            txText.ScrollToCaret();
        }

        private void InitializeComponent()
        {
            this.laInfo = new Label();
            this.txText = new TextBox();
            this.buClose = new Button();
            this.SuspendLayout();
            // 
            // laInfo
            // 
            this.laInfo.AutoSize = true;
            this.laInfo.Location = new Point(12, 9);
            this.laInfo.Name = "laInfo";
            this.laInfo.Size = new Size(48, 15);
            this.laInfo.TabIndex = 0;
            this.laInfo.Text = "(laInfo)";
            // 
            // txText
            // 
            this.txText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txText.HideSelection = false;
            this.txText.Location = new Point(12, 30);
            this.txText.Multiline = true;
            this.txText.Name = "txText";
            this.txText.ReadOnly = true;
            this.txText.ScrollBars = ScrollBars.Vertical;
            this.txText.Size = new Size(560, 282);
            this.txText.TabIndex = 1;
            // 
            // buClose
            // 
            this.buClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buClose.DialogResult = DialogResult.Cancel;
            this.buClose.Location = new Point(497, 326);
            this.buClose.Name = "buClose";
            this.buClose.Size = new Size(75, 23);
            this.buClose.TabIndex = 2;
            this.buClose.Text = "Close";
            this.buClose.UseVisualStyleBackColor = true;
            // 
            // DlgViewTextRange
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buClose;
            this.ClientSize = new Size(584, 361);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.txText);
            this.Controls.Add(this.buClose);
            this.MinimizeBox = false;
            this.Name = "DlgViewTextRange";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgViewTextRange)";
            this.Shown += new EventHandler(this.DlgViewTextRange_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
