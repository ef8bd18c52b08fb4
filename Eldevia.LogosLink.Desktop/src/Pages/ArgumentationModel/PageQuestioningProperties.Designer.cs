using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageQuestioningProperties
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
            this.wecbType = new global::Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // wecbType
            // 
            this.wecbType.Location = new global::System.Drawing.Point(121, 115);
            this.wecbType.Name = "wecbType";
            this.wecbType.Size = new global::System.Drawing.Size(150, 23);
            this.wecbType.TabIndex = 9;
            this.wecbType.Validating += new global::System.ComponentModel.CancelEventHandler(this.wecbType_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(3, 118);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(34, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Typ&e:";
            // 
            // PageQuestioningProperties
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wecbType);
            this.Controls.Add(this.label4);
            this.Name = "PageQuestioningProperties";
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.wecbType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WizardEnumComboBox wecbType;
        private global::System.Windows.Forms.Label label4;
    }
}
