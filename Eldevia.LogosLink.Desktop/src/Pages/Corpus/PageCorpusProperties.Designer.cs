using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    partial class PageCorpusProperties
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new Label();
            this.pbxSavedTo = new PathBoxExplore();
            this.label3 = new Label();
            this.ecbNameFilesAfter = new EnumComboBox();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(33, 283);
            this.label8.Name = "label8";
            this.label8.Size = new Size(55, 15);
            this.label8.TabIndex = 27;
            this.label8.Text = "Saved to:";
            // 
            // pbxSavedTo
            // 
            this.pbxSavedTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pbxSavedTo.FileSystemInfo = null;
            this.pbxSavedTo.Location = new Point(140, 280);
            this.pbxSavedTo.Margin = new Padding(4, 3, 4, 3);
            this.pbxSavedTo.Mode = PathBoxMode.Directory;
            this.pbxSavedTo.Name = "pbxSavedTo";
            this.pbxSavedTo.Size = new Size(401, 23);
            this.pbxSavedTo.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(33, 244);
            this.label3.Name = "label3";
            this.label3.Size = new Size(93, 15);
            this.label3.TabIndex = 25;
            this.label3.Text = "Name &files after:";
            // 
            // ecbNameFilesAfter
            // 
            this.ecbNameFilesAfter.BackColor = SystemColors.Window;
            this.ecbNameFilesAfter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbNameFilesAfter.FormattingEnabled = true;
            this.ecbNameFilesAfter.Location = new Point(140, 241);
            this.ecbNameFilesAfter.Name = "ecbNameFilesAfter";
            this.ecbNameFilesAfter.SelectedEnumItem = null;
            this.ecbNameFilesAfter.Size = new Size(261, 23);
            this.ecbNameFilesAfter.TabIndex = 26;
            this.ecbNameFilesAfter.Validating += new CancelEventHandler(this.ecbNameFilesAfter_Validating);
            // 
            // PageCorpusProperties
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ecbNameFilesAfter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pbxSavedTo);
            this.Controls.Add(this.label8);
            this.Name = "PageCorpusProperties";
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.pbxSavedTo, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.ecbNameFilesAfter, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label8;
        private PathBoxExplore pbxSavedTo;
        private Label label3;
        private EnumComboBox ecbNameFilesAfter;
    }
}
