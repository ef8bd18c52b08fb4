namespace Eldevia.DecisionKeyWizard.UserInterface
{
    partial class OptionPanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            buMain = new Button();
            SuspendLayout();
            // 
            // buMain
            // 
            buMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buMain.FlatAppearance.BorderSize = 0;
            buMain.FlatStyle = FlatStyle.Flat;
            buMain.Location = new Point(0, 0);
            buMain.Name = "buMain";
            buMain.Size = new Size(463, OptionPanel_StandardHeight);
            buMain.TabIndex = 0;
            buMain.Text = "(buMain)";
            buMain.TextAlign = ContentAlignment.MiddleLeft;
            buMain.UseVisualStyleBackColor = true;
            buMain.Click += buMain_Click;
            // 
            // OptionPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buMain);
            Name = "OptionPanel";
            Size = new Size(463, OptionPanel_StandardHeight);
            Resize += OptionPanel_Resize;
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buMain;

    }
}
