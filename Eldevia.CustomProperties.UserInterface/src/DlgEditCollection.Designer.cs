using System.Windows.Forms;

namespace Eldevia.CustomProperties.UserInterface
{
    internal partial class DlgEditCollection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless non-control components are added. Child controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            laMessage = new Label();
            buCancel = new Button();
            buOk = new Button();
            lbMain = new ListBox();
            laCount = new Label();
            buAdd = new Button();
            buRemove = new Button();
            buClear = new Button();
            SuspendLayout();
            //
            // laMessage
            //
            laMessage.AutoSize = true;
            laMessage.Location = new System.Drawing.Point(12, 9);
            laMessage.Name = "laMessage";
            laMessage.Size = new System.Drawing.Size(70, 15);
            laMessage.TabIndex = 0;
            laMessage.Text = "(laMessage)";
            //
            // buCancel
            //
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new System.Drawing.Point(384, 209);
            buCancel.Name = "buCancel";
            buCancel.Size = new System.Drawing.Size(75, 23);
            buCancel.TabIndex = 1006;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            //
            // buOk
            //
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location = new System.Drawing.Point(303, 209);
            buOk.Name = "buOk";
            buOk.Size = new System.Drawing.Size(75, 23);
            buOk.TabIndex = 1005;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += buOK_Click;
            //
            // lbMain
            //
            lbMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbMain.FormattingEnabled = true;
            lbMain.IntegralHeight = false;
            lbMain.ItemHeight = 15;
            lbMain.Location = new System.Drawing.Point(12, 27);
            lbMain.Name = "lbMain";
            lbMain.SelectionMode = SelectionMode.MultiExtended;
            lbMain.Size = new System.Drawing.Size(366, 169);
            lbMain.TabIndex = 1;
            lbMain.SelectedIndexChanged += lbMain_SelectedIndexChanged;
            //
            // laCount
            //
            laCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            laCount.AutoSize = true;
            laCount.Location = new System.Drawing.Point(12, 199);
            laCount.Name = "laCount";
            laCount.Size = new System.Drawing.Size(57, 15);
            laCount.TabIndex = 5;
            laCount.Text = "(laCount)";
            //
            // buAdd
            //
            buAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buAdd.Location = new System.Drawing.Point(384, 27);
            buAdd.Name = "buAdd";
            buAdd.Size = new System.Drawing.Size(75, 23);
            buAdd.TabIndex = 2;
            buAdd.Text = "&Add...";
            buAdd.UseVisualStyleBackColor = true;
            buAdd.Click += buAdd_Click;
            //
            // buRemove
            //
            buRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buRemove.Location = new System.Drawing.Point(384, 56);
            buRemove.Name = "buRemove";
            buRemove.Size = new System.Drawing.Size(75, 23);
            buRemove.TabIndex = 3;
            buRemove.Text = "&Remove";
            buRemove.UseVisualStyleBackColor = true;
            buRemove.Click += buRemove_Click;
            //
            // buClear
            //
            buClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buClear.Location = new System.Drawing.Point(384, 85);
            buClear.Name = "buClear";
            buClear.Size = new System.Drawing.Size(75, 23);
            buClear.TabIndex = 4;
            buClear.Text = "&Clear";
            buClear.UseVisualStyleBackColor = true;
            buClear.Click += buClear_Click;
            //
            // DlgEditCollection
            //
            AcceptButton = buOk;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new System.Drawing.Size(471, 244);
            Controls.Add(buClear);
            Controls.Add(buRemove);
            Controls.Add(buAdd);
            Controls.Add(laCount);
            Controls.Add(lbMain);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            Controls.Add(laMessage);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgEditCollection";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "(DlgEditCollection)";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label laMessage;
        private Button buCancel;
        private Button buOk;
        /// <summary>
        /// MultiExtended selection lets Remove act on several items at once. The count check in
        /// RefreshUI accounts for that.
        /// </summary>
        private ListBox lbMain;
        private Label laCount;
        private Button buAdd;
        private Button buRemove;
        private Button buClear;
    }
}
