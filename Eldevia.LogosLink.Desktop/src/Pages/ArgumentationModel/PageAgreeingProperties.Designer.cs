namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageAgreeingProperties
    {
        private void InitializeComponent()
        {
            wecbType = new Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox();
            label3 = new System.Windows.Forms.Label();
            dnContentRephrase = new Basics.WinForms.Controls.DisplayNav();
            label4 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // wecbType
            // 
            wecbType.Location = new System.Drawing.Point(121, 115);
            wecbType.Name = "wecbType";
            wecbType.Size = new System.Drawing.Size(150, 23);
            wecbType.TabIndex = 9;
            wecbType.Validating += wecbType_Validating;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 118);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(34, 15);
            label3.TabIndex = 8;
            label3.Text = "Typ&e:";
            // 
            // dnContentRephrase
            // 
            dnContentRephrase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dnContentRephrase.Location = new System.Drawing.Point(121, 86);
            dnContentRephrase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnContentRephrase.Name = "dnContentRephrase";
            dnContentRephrase.Size = new System.Drawing.Size(899, 23);
            dnContentRephrase.TabIndex = 7;
            dnContentRephrase.NavRequested += dnContentRephrase_NavRequested;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 89);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(101, 15);
            label4.TabIndex = 6;
            label4.Text = "&Content rephrase:";
            // 
            // PageAgreeingProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dnContentRephrase);
            Controls.Add(label4);
            Controls.Add(wecbType);
            Controls.Add(label3);
            Name = "PageAgreeingProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(wecbType, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(dnContentRephrase, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
