namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
   partial class DlgNewInference
   {
      /// <summary>
      ///  Required designer variable.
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
         grpPremises = new GroupBox();
         itledPremises = new Controls.ItemListEditor();
         label1 = new Label();
         itpkConclusion = new Controls.ItemPicker();
         wecbType = new Controls.WizardEnumComboBox();
         label2 = new Label();
         label3 = new Label();
         itpkAnchorTransition = new Controls.ItemPicker();
         grpPremises.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)itpkConclusion.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)itpkAnchorTransition.Properties).BeginInit();
         SuspendLayout();
         // 
         // buCancel
         // 
         buCancel.Location = new Point(439, 270);
         // 
         // buCreateAndEdit
         // 
         buCreateAndEdit.Location = new Point(338, 270);
         // 
         // buCreate
         // 
         buCreate.Location = new Point(257, 270);
         // 
         // grpPremises
         // 
         grpPremises.Controls.Add(itledPremises);
         grpPremises.Location = new Point(12, 12);
         grpPremises.Name = "grpPremises";
         grpPremises.Size = new Size(502, 144);
         grpPremises.TabIndex = 0;
         grpPremises.TabStop = false;
         grpPremises.Text = "&Premises";
         // 
         // itledPremises
         // 
         itledPremises.Dock = DockStyle.Fill;
         itledPremises.Location = new Point(3, 19);
         itledPremises.Name = "itledPremises";
         itledPremises.Size = new Size(496, 122);
         itledPremises.TabIndex = 0;
         // 
         // label1
         // 
         label1.AutoSize = true;
         label1.Location = new Point(12, 164);
         label1.Name = "label1";
         label1.Size = new Size(70, 15);
         label1.TabIndex = 1;
         label1.Text = "&Conclusion:";
         // 
         // itpkConclusion
         // 
         itpkConclusion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         itpkConclusion.Location = new Point(120, 162);
         itpkConclusion.Name = "itpkConclusion";
         itpkConclusion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         itpkConclusion.Properties.NullText = "(none)";
         itpkConclusion.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
         itpkConclusion.Size = new Size(394, 20);
         itpkConclusion.TabIndex = 2;
         itpkConclusion.EditValueChanged += itpkConclusion_EditValueChanged;
         // 
         // wecbType
         // 
         wecbType.Location = new Point(120, 188);
         wecbType.Name = "wecbType";
         wecbType.Size = new Size(275, 23);
         wecbType.TabIndex = 4;
         // 
         // label2
         // 
         label2.AutoSize = true;
         label2.Location = new Point(12, 191);
         label2.Name = "label2";
         label2.Size = new Size(34, 15);
         label2.TabIndex = 3;
         label2.Text = "&Type:";
         // 
         // label3
         // 
         label3.AutoSize = true;
         label3.Location = new Point(12, 229);
         label3.Name = "label3";
         label3.Size = new Size(105, 15);
         label3.TabIndex = 5;
         label3.Text = "&Add arguing from:";
         // 
         // itpkAnchorTransition
         // 
         itpkAnchorTransition.Location = new Point(120, 227);
         itpkAnchorTransition.Name = "itpkAnchorTransition";
         itpkAnchorTransition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         itpkAnchorTransition.Properties.NullText = "(none)";
         itpkAnchorTransition.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
         itpkAnchorTransition.Size = new Size(394, 20);
         itpkAnchorTransition.TabIndex = 6;
         // 
         // DlgNewInference
         // 
         AutoScaleDimensions = new SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(526, 305);
         Controls.Add(label3);
         Controls.Add(itpkAnchorTransition);
         Controls.Add(wecbType);
         Controls.Add(label2);
         Controls.Add(label1);
         Controls.Add(itpkConclusion);
         Controls.Add(grpPremises);
         Name = "DlgNewInference";
         Text = "Add New Inference";
         Controls.SetChildIndex(buCreate, 0);
         Controls.SetChildIndex(buCreateAndEdit, 0);
         Controls.SetChildIndex(buCancel, 0);
         Controls.SetChildIndex(grpPremises, 0);
         Controls.SetChildIndex(itpkConclusion, 0);
         Controls.SetChildIndex(label1, 0);
         Controls.SetChildIndex(label2, 0);
         Controls.SetChildIndex(wecbType, 0);
         Controls.SetChildIndex(itpkAnchorTransition, 0);
         Controls.SetChildIndex(label3, 0);
         grpPremises.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)itpkConclusion.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize)itpkAnchorTransition.Properties).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion

      private System.Windows.Forms.GroupBox grpPremises;
      private Controls.ItemListEditor itledPremises;
      private System.Windows.Forms.Label label1;
      private Controls.ItemPicker itpkConclusion;
      private Controls.WizardEnumComboBox wecbType;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private Controls.ItemPicker itpkAnchorTransition;
   }
}
