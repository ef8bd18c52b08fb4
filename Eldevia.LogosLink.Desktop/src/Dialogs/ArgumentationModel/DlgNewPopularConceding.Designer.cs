namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    partial class DlgNewPopularConceding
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
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Location = new System.Drawing.Point(439, 78);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new System.Drawing.Point(338, 78);
            // 
            // buCreate
            // 
            buCreate.Location = new System.Drawing.Point(257, 78);
            // 
            // DlgNewPopularConceding
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(526, 113);
            Name = "DlgNewPopularConceding";
            Text = "Add New Popular Conceding";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
