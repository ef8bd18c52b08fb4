namespace Eldevia.DecisionKeyWizard.UserInterface
{
    partial class DlgDecisionMakerBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDecisionMakerBase));
            buOK = new Button();
            buCancel = new Button();
            grpOptions = new GroupBox();
            paOptions = new Panel();
            buShowHistory = new Button();
            buRestart = new Button();
            buStepBack = new Button();
            grpResult = new GroupBox();
            txResult = new TextBox();
            label1 = new Label();
            grpOptions.SuspendLayout();
            grpResult.SuspendLayout();
            SuspendLayout();
            // 
            // buOK
            // 
            buOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOK.Location = new Point(465, 362);
            buOK.Margin = new Padding(4, 3, 4, 3);
            buOK.Name = "buOK";
            buOK.Size = new Size(88, 27);
            buOK.TabIndex = 1001;
            buOK.Text = "OK";
            buOK.UseVisualStyleBackColor = true;
            buOK.Click += buOK_Click;
            // 
            // buCancel
            // 
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(560, 362);
            buCancel.Margin = new Padding(4, 3, 4, 3);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(88, 27);
            buCancel.TabIndex = 1002;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            // 
            // grpOptions
            // 
            grpOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpOptions.Controls.Add(paOptions);
            grpOptions.Controls.Add(buShowHistory);
            grpOptions.Controls.Add(buRestart);
            grpOptions.Controls.Add(buStepBack);
            grpOptions.Location = new Point(14, 37);
            grpOptions.Margin = new Padding(4, 3, 4, 3);
            grpOptions.Name = "grpOptions";
            grpOptions.Padding = new Padding(4, 3, 4, 3);
            grpOptions.Size = new Size(641, 256);
            grpOptions.TabIndex = 1;
            grpOptions.TabStop = false;
            grpOptions.Text = "(grpOptions)";
            // 
            // paOptions
            // 
            paOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            paOptions.AutoScroll = true;
            paOptions.Location = new Point(7, 22);
            paOptions.Margin = new Padding(4, 3, 4, 3);
            paOptions.Name = "paOptions";
            paOptions.Size = new Size(627, 195);
            paOptions.TabIndex = 0;
            paOptions.Resize += paOptions_Resize;
            // 
            // buShowHistory
            // 
            buShowHistory.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buShowHistory.Location = new Point(355, 223);
            buShowHistory.Margin = new Padding(4, 3, 4, 3);
            buShowHistory.Name = "buShowHistory";
            buShowHistory.Size = new Size(88, 27);
            buShowHistory.TabIndex = 1;
            buShowHistory.Text = "&History...";
            buShowHistory.UseVisualStyleBackColor = true;
            buShowHistory.Click += buShowHistory_Click;
            // 
            // buRestart
            // 
            buRestart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buRestart.Location = new Point(545, 223);
            buRestart.Margin = new Padding(4, 3, 4, 3);
            buRestart.Name = "buRestart";
            buRestart.Size = new Size(88, 27);
            buRestart.TabIndex = 3;
            buRestart.Text = "&Restart";
            buRestart.UseVisualStyleBackColor = true;
            buRestart.Click += buRestart_Click;
            // 
            // buStepBack
            // 
            buStepBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buStepBack.Location = new Point(450, 223);
            buStepBack.Margin = new Padding(4, 3, 4, 3);
            buStepBack.Name = "buStepBack";
            buStepBack.Size = new Size(88, 27);
            buStepBack.TabIndex = 2;
            buStepBack.Text = "Step &Back";
            buStepBack.UseVisualStyleBackColor = true;
            buStepBack.Click += buStepBack_Click;
            // 
            // grpResult
            // 
            grpResult.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpResult.Controls.Add(txResult);
            grpResult.Location = new Point(14, 299);
            grpResult.Margin = new Padding(4, 3, 4, 3);
            grpResult.Name = "grpResult";
            grpResult.Padding = new Padding(4, 3, 4, 3);
            grpResult.Size = new Size(641, 54);
            grpResult.TabIndex = 2;
            grpResult.TabStop = false;
            grpResult.Text = "Result";
            // 
            // txResult
            // 
            txResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txResult.Location = new Point(7, 22);
            txResult.Margin = new Padding(4, 3, 4, 3);
            txResult.Name = "txResult";
            txResult.ReadOnly = true;
            txResult.Size = new Size(626, 23);
            txResult.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(21, 9);
            label1.Name = "label1";
            label1.Size = new Size(401, 15);
            label1.TabIndex = 0;
            label1.Text = "Select the option that better describes the situation until you reach a result.";
            // 
            // DlgDecisionMakerBase
            // 
            AcceptButton = buOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new Size(669, 401);
            Controls.Add(label1);
            Controls.Add(grpResult);
            Controls.Add(grpOptions);
            Controls.Add(buCancel);
            Controls.Add(buOK);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgDecisionMakerBase";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "(DlgDecisionMaker)";
            KeyPress += DlgDecisionMakerBase_KeyPress;
            grpOptions.ResumeLayout(false);
            grpResult.ResumeLayout(false);
            grpResult.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buOK;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.Panel paOptions;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.Button buRestart;
        private System.Windows.Forms.Button buStepBack;
        protected internal System.Windows.Forms.TextBox txResult;
        private System.Windows.Forms.Button buShowHistory;
        private System.Windows.Forms.Label label1;
    }
}
