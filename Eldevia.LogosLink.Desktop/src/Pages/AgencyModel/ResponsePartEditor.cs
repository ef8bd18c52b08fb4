/*
 * A WinForms control that edits one response part: it lists the part's supporting text ranges,
 * adds the window's current text selection as a new range, removes selected ranges and edits the
 * part's linked position adherences. A subclass supplies the part through the ResponsePart
 * property and calls SetUp, which configures the list columns and adherence editor and then calls
 * ShowData to fill the list. ShowData ends in RefreshUI, which sets the toolbar buttons' enabled
 * state. List selection changes raise TextHighlightRequested, range edits mark the loaded model
 * dirty, and accepted adherence edits raise ElementChanged.
 */
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel {
   internal class ResponsePartEditor : System.Windows.Forms.UserControl {
      /// <summary>
      /// Set only in SetUp; RefreshUI and every handler dereference it.
      /// </summary>
      protected LoadedAgencyModel m_laym;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ToolStrip tsTextRanges;
      private System.Windows.Forms.ToolStripButton tsbuAddTextRange;
      private System.Windows.Forms.ToolStripButton tsbuRemoveTextRanges;
      private Eldevia.Basics.WinForms.Controls.BetterListView lvTextRanges;
      private System.Windows.Forms.ColumnHeader chRange;
      private System.Windows.Forms.ColumnHeader chText;
      protected Eldevia.Basics.WinForms.Controls.BetterSplitContainer splMain;
      private System.Windows.Forms.Label label1;
      private Controls.LinkedPositionAdherencesEditor lkpoadLinkedAdherences;

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         splMain = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
         lvTextRanges = new Basics.WinForms.Controls.BetterListView();
         chRange = new System.Windows.Forms.ColumnHeader();
         chText = new System.Windows.Forms.ColumnHeader();
         tsTextRanges = new System.Windows.Forms.ToolStrip();
         tsbuAddTextRange = new System.Windows.Forms.ToolStripButton();
         tsbuRemoveTextRanges = new System.Windows.Forms.ToolStripButton();
         label1 = new System.Windows.Forms.Label();
         lkpoadLinkedAdherences = new Controls.LinkedPositionAdherencesEditor();
         ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
         splMain.Panel2.SuspendLayout();
         splMain.SuspendLayout();
         tsTextRanges.SuspendLayout();
         SuspendLayout();
         // 
         // splMain
         // 
         splMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         splMain.Location = new System.Drawing.Point(0, 0);
         splMain.Name = "splMain";
         // 
         // splMain.Panel2
         // 
         splMain.Panel2.Controls.Add(lvTextRanges);
         splMain.Panel2.Controls.Add(tsTextRanges);
         splMain.Size = new Size(400, 171);
         splMain.SplitterDistance = 225;
         splMain.TabIndex = 0;
         // 
         // lvTextRanges
         // 
         lvTextRanges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chRange, chText });
         lvTextRanges.Dock = System.Windows.Forms.DockStyle.Fill;
         lvTextRanges.FullRowSelect = true;
         lvTextRanges.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         lvTextRanges.Location = new System.Drawing.Point(0, 0);
         lvTextRanges.Name = "lvTextRanges";
         lvTextRanges.Size = new Size(147, 171);
         lvTextRanges.TabIndex = 0;
         lvTextRanges.UseCompatibleStateImageBehavior = false;
         lvTextRanges.View = System.Windows.Forms.View.Details;
         lvTextRanges.SelectedIndexChanged += lvTextRanges_SelectedIndexChanged;
         // 
         // chRange
         // 
         chRange.Text = "Range";
         // 
         // chText
         // 
         chText.Text = "Text";
         // 
         // tsTextRanges
         // 
         tsTextRanges.Dock = System.Windows.Forms.DockStyle.Right;
         tsTextRanges.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         tsTextRanges.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuAddTextRange, tsbuRemoveTextRanges });
         tsTextRanges.Location = new System.Drawing.Point(147, 0);
         tsTextRanges.Name = "tsTextRanges";
         tsTextRanges.Size = new Size(24, 171);
         tsTextRanges.TabIndex = 1;
         // 
         // tsbuAddTextRange
         // 
         tsbuAddTextRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsbuAddTextRange.Image = Properties.Resources.Add;
         tsbuAddTextRange.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsbuAddTextRange.Name = "tsbuAddTextRange";
         tsbuAddTextRange.Size = new Size(21, 20);
         tsbuAddTextRange.ToolTipText = "Add a supporting text range";
         tsbuAddTextRange.Click += tsbuAddTextRange_Click;
         // 
         // tsbuRemoveTextRanges
         // 
         tsbuRemoveTextRanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsbuRemoveTextRanges.Image = Properties.Resources.Remove;
         tsbuRemoveTextRanges.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsbuRemoveTextRanges.Name = "tsbuRemoveTextRanges";
         tsbuRemoveTextRanges.Size = new Size(21, 20);
         tsbuRemoveTextRanges.ToolTipText = "Remove the selected supporting text ranges";
         tsbuRemoveTextRanges.Click += tsbuRemoveTextRanges_Click;
         // 
         // label1
         // 
         label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         label1.AutoSize = true;
         label1.Location = new System.Drawing.Point(0, 180);
         label1.Name = "label1";
         label1.Size = new Size(108, 15);
         label1.TabIndex = 1;
         label1.Text = "Linked adherences:";
         // 
         // lkpoadLinkedAdherences
         // 
         lkpoadLinkedAdherences.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         lkpoadLinkedAdherences.Location = new System.Drawing.Point(114, 177);
         lkpoadLinkedAdherences.Name = "lkpoadLinkedAdherences";
         lkpoadLinkedAdherences.Size = new Size(286, 23);
         lkpoadLinkedAdherences.TabIndex = 2;
         lkpoadLinkedAdherences.Validating += lkpoadLinkedAdherences_Validating;
         // 
         // ResponsePartEditor
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(lkpoadLinkedAdherences);
         Controls.Add(label1);
         Controls.Add(splMain);
         Name = "ResponsePartEditor";
         Size = new Size(400, 200);
         splMain.Panel2.ResumeLayout(false);
         splMain.Panel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
         splMain.ResumeLayout(false);
         tsTextRanges.ResumeLayout(false);
         tsTextRanges.PerformLayout();
         ResumeLayout(false);
         PerformLayout();
      }

      public ResponsePartEditor() {
         InitializeComponent();

         // InitializeComponent leaves column widths unset, so the Range column gets a fixed width
         // of 90 here.
         chRange.Width = 90;
      }

      /// <summary>
      /// The rep argument feeds only the Text column and the adherence editor, while the list rows
      /// come from the ResponsePart property.
      /// </summary>
      protected void SetUp(LoadedAgencyModel laym, ResponsePart rep) {
         m_laym = laym;

         lvTextRanges.PrepareForEntities<Common.TextRange>();
         lvTextRanges.SetColumnDetails<Common.TextRange>(chRange, UiUtils.TextRangeToDisplay, tr => tr.Start);
         // The Text column shows each range's text from the owning response's text content.
         lvTextRanges.SetColumnDetails<Common.TextRange>(chText, rep.OwnerResponse.Owner.TextContent.GetTextFromRange, null, true, true);
         // The editor title joins the response's display text and the part's scope set text, so a
         // response shown as "R1" with scope text "all" gives "R1 for all".
         lkpoadLinkedAdherences.SetUp(m_laym.AgencyModel.EmbeddedContext, laym.AgencyModelElementToDisplay(rep.OwnerResponse) + " for " + rep.ScopeSetText, laym.AgencyModelWindow.Options.ShowIdentifiers, new Controls.LinkedPositionAdherencesEditor.LinkedContextOps(rep));

         ShowData();
      }

      internal event TextHighlightEventHandler? TextHighlightRequested;
      internal event ElementChangeEventHandler? ElementChanged;

      /// <summary>
      /// The event names the owning response, not this part, as the changed element; it is passed
      /// as the callback to UiUtils.SetProperty.
      /// </summary>
      protected void RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel chul) {
         ElementChanged?.Invoke(this, new ElementChangeEventArgs(ResponsePart.OwnerResponse, chul));
      }

      /// <summary>
      /// Subclasses must override this, because the base getter throws. SetUp, ShowData, RefreshUI
      /// and every handler read it.
      /// </summary>
      protected internal virtual ResponsePart ResponsePart {
         get {
            throw ExceptionUtils.NewNotImplementedException_Derived();
         }
      }

      internal virtual void RefreshOptions() {
         // nothing more to do here
      }

      protected virtual void ShowData() {
         // Updates are suspended while the list is cleared and refilled, so it is redrawn once.
         lvTextRanges.BeginUpdate();

         lvTextRanges.ClearEntities();
         // Ranges are listed by start position, whatever order the response part keeps them in.
         lvTextRanges.AddEntities(ResponsePart.SupportingTextRanges.OrderBy(tr => tr.Start));

         lvTextRanges.EndUpdate();
         // Rebuilding the list drops the row selection, so RefreshUI runs afterwards and normally
         // disables the remove button again.
         RefreshUI();
      }

      protected virtual void RefreshUI() {
         bool bTRsSelected = GetSelectedTextRanges().Any();
         // Adding is enabled only while the window has a non-empty text selection. The owner must
         // call NotifyTextSelectionChanged when that selection moves, or this state goes stale.
         bool bCanAddTR = m_laym.AgencyModelWindow.GetSelectedTextContentRange(true)?.IsEmpty == false;

         tsbuAddTextRange.Enabled = bCanAddTR;
         tsbuRemoveTextRanges.Enabled = bTRsSelected;
      }

      private IEnumerable<Common.TextRange> GetSelectedTextRanges() {
         return lvTextRanges.GetSelectedEntities<Common.TextRange>();
      }

      internal void NotifyTextSelectionChanged() {
         RefreshUI();
      }

      private void lvTextRanges_SelectedIndexChanged(object sender, System.EventArgs e) {
         var trsSelected = GetSelectedTextRanges();
         // The highlight request is raised on every selection change, including one that leaves no
         // rows selected.
         TextHighlightRequested?.Invoke(this, new TextHighlightEventArgs(trsSelected));
         RefreshUI();
      }

      private void tsbuAddTextRange_Click(object sender, System.EventArgs e) {
         // This reads the same selection that RefreshUI checked, so the button is enabled only
         // when it is non-empty.
         var trNew = m_laym.AgencyModelWindow.GetSelectedTextContentRange(true);

         ResponsePart.AddSupportingTextRange(trNew.Value);
         // ShowData rebuilds the list, so the new range appears in start order.
         ShowData();
         m_laym.IsDirty = true;
      }

      private void tsbuRemoveTextRanges_Click(object sender, System.EventArgs e) {
         // The selection is copied to a list before any range is removed, so removals don't run
         // while the list view is being enumerated.
         GetSelectedTextRanges()
            .ToList()
            .ForEach(ResponsePart.RemoveSupportingTextRange);
         ShowData();
         // The selection is read again after ShowData has rebuilt the list, so the highlight
         // matches the rows still shown.
         var trsSelected = GetSelectedTextRanges();
         TextHighlightRequested?.Invoke(this, new TextHighlightEventArgs(trsSelected));
         // The model is marked dirty only after the removals and the list rebuild have run.
         m_laym.IsDirty = true;
      }


      private void lkpoadLinkedAdherences_Validating(object sender, CancelEventArgs e) {
         // Cancelling keeps focus in the editor when the new links are not accepted.
         e.Cancel = !UiUtils.SetProperty(new Controls.LinkedPositionAdherencesEditor.LinkedContextOps(ResponsePart), lkpoadLinkedAdherences, m_laym, m_laym.AgencyModel.EmbeddedContext, RaiseElementChanged);
      }
   }
}
