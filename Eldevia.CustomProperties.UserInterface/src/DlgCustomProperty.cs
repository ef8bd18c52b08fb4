/*
 * Dialog that creates a custom property for an owner type, or shows an existing one with only
 * maximum length and description editable. The caller must call SetUp before showing it, and reads
 * the Data_ properties after an OK result. OK closes the dialog only when ValidateData passes,
 * while Cancel closes it through the button's DialogResult. ShowData, ValidateData and
 * Data_ValueType are virtual so a derived dialog can extend them.
 */
using System;
using System.Drawing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.CustomProperties.UserInterface
{
   internal class DlgCustomProperty : Form
   {
      protected Type m_tyOwner; // [required!] owner type of the custom property
      protected CustomProperty m_cp; // [optional] if not (null/nothing), edit existing custom property, otherwise new custom property
      private IContainer components = null;

      protected EntityComboBox ecbValueType;
      protected Label label1;
      protected TextBox txOwnerType;
      protected TextBox txName;
      protected Label label2;
      protected Label label3;
      protected NumericUpDown nudMaxTextLength;
      protected Label label4;
      protected TextBox txDescription;
      protected Label label5;
      protected Button buCancel;
      protected Button buOk;
      public DlgCustomProperty() : base()
      {
         InitializeComponent();
      }
      /// <summary>
      /// The order matters here: the combo must be loaded before ShowData can select the existing
      /// property's value type in it.
      /// </summary>
      internal void SetUp(Type tyOwner, CustomProperty cp)
      {
         m_tyOwner = tyOwner;
         m_cp = cp;
         LoadValueTypesCombo();
         ShowData();
      }
      internal string Data_Name => txName.Text;
      internal virtual Type Data_ValueType => ecbValueType.SelectedEntity as Type;
      /// <summary>
      /// This reads the spinner even while it is disabled for non-text value types, and the
      /// designer limits its value to 0 through 32767.
      /// </summary>
      internal int Data_MaximumTextLength => Convert.ToInt32(nudMaxTextLength.Value);
      internal string Data_Description => txDescription.Text;

      private void LoadValueTypesCombo()
      {
         bool actualCursor = Application.UseWaitCursor; // can be set from outside, so save it
         Application.UseWaitCursor = true;
         ecbValueType.SetUp(CustomPropertyManager.ActualSupportedValueTypes, ty => CustomPropertyManager.GetTypeNameForDisplay(ty));
         Application.UseWaitCursor = actualCursor;
      }
      protected virtual void ShowData()
      {
         txOwnerType.Text = m_tyOwner.Name; // Show only the type name, not qualified by namespaces...
         // An existing property locks its name and value type. A new one keeps the designer
         // defaults, for example a maximum length of 32767.
         if (m_cp is not null)
         {
            txName.Text = m_cp.Name;
            txName.ReadOnly = true;
            ecbValueType.SelectedEntity = m_cp.ValueTypeOrUnderlying;
            ecbValueType.ReadOnly = true;
            nudMaxTextLength.Value = m_cp.MaximumTextLength;
            txDescription.Text = m_cp.Description;
         }
      }
      protected virtual bool ValidateData()
      {
         // The first failing check stops the rest, and returning false keeps the dialog open.
         if (!txName.ValidateTextBox("Name", 1, 64, true)) return false;
         if (!ecbValueType.ValidateListControl("Value Type", true, false)) return false;
         if (!txDescription.ValidateTextBox("Description", 0, 1000, true)) return false; // = allow zero length, allow spaces (maximum may be different in the future)
         return true;
      }

      private void DlgCustomProperty_Activated(object sender, EventArgs e)
      {
         if (m_cp is null) txName.Focus();
         else txDescription.Focus();
      }

      private void ecbValueType_SelectedIndexChanged(object sender, EventArgs e)
      {
         Type tyValueType = ecbValueType.SelectedEntity as Type;
         // Only string and Uri values use a length limit, so every other type, and no selection,
         // disables the spinner.
         nudMaxTextLength.Enabled = (tyValueType == typeof(string) || tyValueType == typeof(Uri));
      }

      private void buOK_Click(object sender, EventArgs e)
      {
         // The OK button has no designer DialogResult, so a failed validation leaves the dialog
         // open. Setting DialogResult here closes a modal dialog.
         if (!ValidateData()) return;
         DialogResult = DialogResult.OK;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Form Code
      // This method is required by the Form Designer...
      private void InitializeComponent()
      {
         label1 = new Label();
         txOwnerType = new TextBox();
         txName = new TextBox();
         label2 = new Label();
         ecbValueType = new EntityComboBox();
         label3 = new Label();
         nudMaxTextLength = new NumericUpDown();
         label4 = new Label();
         txDescription = new TextBox();
         label5 = new Label();
         buCancel = new Button();
         buOk = new Button();
         ((ISupportInitialize)nudMaxTextLength).BeginInit();
         SuspendLayout();

         // label1
         // 
         label1.AutoSize = true;
         label1.Location = new Point(12, 15);
         label1.Name = "label1";
         label1.Size = new Size(34, 15);
         label1.TabIndex = 0;
         label1.Text = "&Type:";

         // txOwnerType
         // 
         txOwnerType.Location = new Point(100, 12);
         txOwnerType.Name = "txOwnerType";
         txOwnerType.ReadOnly = true;
         txOwnerType.Size = new Size(200, 23);
         txOwnerType.TabIndex = 1;

         // txName
         // 
         txName.Location = new Point(100, 41);
         txName.Name = "txName";
         txName.Size = new Size(200, 23);
         txName.TabIndex = 3;

         // label2
         // 
         label2.AutoSize = true;
         label2.Location = new Point(12, 44);
         label2.Name = "label2";
         label2.Size = new Size(42, 15);
         label2.TabIndex = 2;
         label2.Text = "&Name:";

         // ecbValueType
         // 
         ecbValueType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         ecbValueType.DropDownStyle = ComboBoxStyle.DropDownList;
         ecbValueType.FormattingEnabled = true;
         ecbValueType.Location = new Point(100, 70);
         ecbValueType.Name = "ecbValueType";
         ecbValueType.SelectedEntity = null;
         ecbValueType.Size = new Size(394, 23);
         ecbValueType.TabIndex = 5;
         ecbValueType.SelectedIndexChanged += new EventHandler(ecbValueType_SelectedIndexChanged);

         // label3
         // 
         label3.AutoSize = true;
         label3.Location = new Point(12, 73);
         label3.Name = "label3";
         label3.Size = new Size(64, 15);
         label3.TabIndex = 4;
         label3.Text = "&Value type:";

         // nudMaxTextLength
         // 
         nudMaxTextLength.Increment = new decimal(new int[] { 10, 0, 0, 0 });
         nudMaxTextLength.Location = new Point(100, 99);
         nudMaxTextLength.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
         nudMaxTextLength.Name = "nudMaxTextLength";
         nudMaxTextLength.Size = new Size(53, 23);
         nudMaxTextLength.TabIndex = 7;
         nudMaxTextLength.TextAlign = HorizontalAlignment.Right;
         nudMaxTextLength.Value = new decimal(new int[] { 32767, 0, 0, 0 });

         // label4
         // 
         label4.AutoSize = true;
         label4.Location = new Point(12, 101);
         label4.Name = "label4";
         label4.Size = new Size(70, 15);
         label4.TabIndex = 6;
         label4.Text = "Ma&x length:";

         // txDescription
         // 
         txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         txDescription.Location = new Point(100, 128);
         txDescription.Multiline = true;
         txDescription.Name = "txDescription";
         txDescription.ScrollBars = ScrollBars.Vertical;
         txDescription.Size = new Size(394, 60);
         txDescription.TabIndex = 9;

         // label5
         // 
         label5.AutoSize = true;
         label5.Location = new Point(12, 131);
         label5.Name = "label5";
         label5.Size = new Size(70, 15);
         label5.TabIndex = 8;
         label5.Text = "&Description:";

         // buCancel
         // 
         buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buCancel.DialogResult = DialogResult.Cancel;
         buCancel.Location = new Point(419, 203);
         buCancel.Name = "buCancel";
         buCancel.Size = new Size(75, 23);
         buCancel.TabIndex = 1004;
         buCancel.Text = "Cancel";
         buCancel.UseVisualStyleBackColor = true;

         // buOk
         // 
         buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buOk.Location = new Point(338, 203);
         buOk.Name = "buOk";
         buOk.Size = new Size(75, 23);
         buOk.TabIndex = 1003;
         buOk.Text = "OK";
         buOk.UseVisualStyleBackColor = true;
         buOk.Click += new EventHandler(buOK_Click);

         // DlgCustomProperty
         // 
         AcceptButton = buOk;
         AutoScaleDimensions = new SizeF(7F, 15F);
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = buCancel;
         ClientSize = new Size(506, 238);
         Controls.Add(buCancel);
         Controls.Add(buOk);
         Controls.Add(nudMaxTextLength);
         Controls.Add(ecbValueType);
         Controls.Add(txDescription);
         Controls.Add(txName);
         Controls.Add(txOwnerType);
         Controls.Add(label5);
         Controls.Add(label3);
         Controls.Add(label4);
         Controls.Add(label2);
         Controls.Add(label1);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "DlgCustomProperty";
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Text = "(DlgCustomProperty)";
         Activated += new EventHandler(DlgCustomProperty_Activated);
         ((ISupportInitialize)nudMaxTextLength).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }
      #endregion
   }
}
