/*
 * Edits the text of a TextResponsePart in a multiline box that fills the first panel of the
 * inherited splitter. SetUp keeps the typed part and then calls the base SetUp. ShowData copies
 * ResponseText into the box. When the box validates, its text is written back through
 * UiUtils.SetProperty.
 */
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using System.ComponentModel;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel {
   internal class TextResponsePartEditor : ResponsePartEditor {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TextBox txText;

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         txText = new System.Windows.Forms.TextBox();
         ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
         splMain.Panel1.SuspendLayout();
         splMain.SuspendLayout();
         SuspendLayout();
         // 
         // splMain.Panel1
         // 
         splMain.Panel1.Controls.Add(txText);
         // 
         // txText
         // 
         txText.Dock = System.Windows.Forms.DockStyle.Fill;
         txText.Location = new System.Drawing.Point(0, 0);
         txText.Multiline = true;
         txText.Name = "txText";
         txText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         txText.Size = new System.Drawing.Size(225, 250);
         txText.TabIndex = 0;
         txText.Validating += txText_Validating;
         // 
         // TextResponsePartEditor
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Name = "TextResponsePartEditor";
         splMain.Panel1.ResumeLayout(false);
         splMain.Panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
         splMain.ResumeLayout(false);
         ResumeLayout(false);
      }

      public TextResponsePartEditor() {
         InitializeComponent();
      }

      internal void SetUp(LoadedAgencyModel laym, TextResponsePart trep) {
         TextResponsePart = trep;
         base.SetUp(laym, trep);
      }

      internal TextResponsePart TextResponsePart { get; private set; }

      /// <summary>
      /// The override hands the base class the same object that SetUp stored.
      /// </summary>
      protected internal override ResponsePart ResponsePart => TextResponsePart;

      internal override void RefreshOptions() {
         UiUtils.SetPrincipalTextColour(txText);
      }

      protected override void ShowData() {
         txText.Text = TextResponsePart.ResponseText;
         base.ShowData();
      }

      private void txText_Validating(object sender, CancelEventArgs e) {
         // When SetProperty returns false, Cancel becomes true, and WinForms then keeps focus in
         // the box until the text is accepted.
         e.Cancel = !UiUtils.SetProperty(TextResponsePart, nameof(TextResponsePart.ResponseText), txText.Text, "Text", txText, m_laym, RaiseElementChanged);
      }
   }
}
