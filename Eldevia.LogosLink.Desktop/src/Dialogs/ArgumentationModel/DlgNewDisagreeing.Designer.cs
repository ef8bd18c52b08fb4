namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
   partial class DlgNewDisagreeing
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
         itpkContentConflict = new Controls.ItemPicker();
         label2 = new Label();
         wecbType = new Controls.WizardEnumComboBox();
         label3 = new Label();
         ((System.ComponentModel.ISupportInitialize)itpkAnchorTransition.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)itpkContentConflict.Properties).BeginInit();
         SuspendLayout();
         // 
         // itpkAnchorTransition
         // 
         itpkAnchorTransition.Location = new Point(120, 12);
         itpkAnchorTransition.Size = new Size(394, 20);
         // 
         // buCancel
         // 
         buCancel.Location = new Point(439, 116);
         // 
         // buCreateAndEdit
         // 
         buCreateAndEdit.Location = new Point(338, 116);
         // 
         // buCreate
         // 
         buCreate.Location = new Point(257, 116);
         // 
         // itpkContentConflict
         // 
         itpkContentConflict.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         itpkContentConflict.Location = new Point(120, 38);
         itpkContentConflict.Name = "itpkContentConflict";
         itpkContentConflict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         itpkContentConflict.Properties.NullText = "(none)";
         itpkContentConflict.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
         itpkContentConflict.Size = new Size(394, 20);
         itpkContentConflict.TabIndex = 3;
         // 
         // label2
         // 
         label2.AutoSize = true;
         label2.Location = new Point(12, 40);
         label2.Name = "label2";
         label2.Size = new Size(96, 15);
         label2.TabIndex = 2;
         label2.Text = "&Content conflict:";
         // 
         // wecbType
         // 
         wecbType.Location = new Point(120, 64);
         wecbType.Name = "wecbType";
         wecbType.Size = new Size(150, 23);
         wecbType.TabIndex = 5;
         // 
         // label3
         // 
         label3.AutoSize = true;
         label3.Location = new Point(12, 67);
         label3.Name = "label3";
         label3.Size = new Size(35, 15);
         label3.TabIndex = 4;
         label3.Text = "Typ&e:";
         // 
         // DlgNewDisagreeing
         // 
         AutoScaleDimensions = new SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(526, 151);
         Controls.Add(wecbType);
         Controls.Add(label3);
         Controls.Add(itpkContentConflict);
         Controls.Add(label2);
         Name = "DlgNewDisagreeing";
         Text = "Add New Disagreeing";
         Controls.SetChildIndex(buCreate, 0);
         Controls.SetChildIndex(itpkAnchorTransition, 0);
         Controls.SetChildIndex(buCreateAndEdit, 0);
         Controls.SetChildIndex(buCancel, 0);
         Controls.SetChildIndex(label2, 0);
         Controls.SetChildIndex(itpkContentConflict, 0);
         Controls.SetChildIndex(label3, 0);
         Controls.SetChildIndex(wecbType, 0);
         ((System.ComponentModel.ISupportInitialize)itpkAnchorTransition.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize)itpkContentConflict.Properties).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion

      private Controls.ItemPicker itpkContentConflict;
      private System.Windows.Forms.Label label2;
      private Controls.WizardEnumComboBox wecbType;
      private System.Windows.Forms.Label label3;
   }
}
