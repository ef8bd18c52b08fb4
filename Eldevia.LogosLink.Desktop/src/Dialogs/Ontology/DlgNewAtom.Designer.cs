namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgNewAtom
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
            // paMain
            // 
            paMain.Size = new System.Drawing.Size(526, 73);
            // 
            // buCancel
            // 
            buCancel.Location = new System.Drawing.Point(439, 114);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new System.Drawing.Point(338, 114);
            // 
            // buCreate
            // 
            buCreate.Location = new System.Drawing.Point(257, 114);
            // 
            // DlgNewAtom
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(526, 149);
            Name = "DlgNewAtom";
            Text = "Add New Atom";
            ResumeLayout(false);
        }

        #endregion
    }
}
