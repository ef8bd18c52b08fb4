namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageArguingProperties
    {
        private void InitializeComponent()
        {
            wecbType = new Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox();
            label3 = new System.Windows.Forms.Label();
            dnContentInference = new Eldevia.Basics.WinForms.Controls.DisplayNav();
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
            // dnContentInference
            // 
            dnContentInference.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dnContentInference.Location = new System.Drawing.Point(121, 86);
            dnContentInference.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnContentInference.Name = "dnContentInference";
            dnContentInference.Size = new System.Drawing.Size(899, 23);
            dnContentInference.TabIndex = 7;
            dnContentInference.NavRequested += dnContentInference_NavRequested;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 89);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(105, 15);
            label4.TabIndex = 6;
            label4.Text = "&Content inference:";
            // 
            // PageArguingProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dnContentInference);
            Controls.Add(label4);
            Controls.Add(wecbType);
            Controls.Add(label3);
            Name = "PageArguingProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(wecbType, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(dnContentInference, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
