/*
 * Lets the user enter search terms one per line, finds whole-word occurrences of them in the
 * locutions of one speaker or of all speakers, lists them for review and removal, and hands the
 * remaining occurrences and a chosen concept back to the caller. SetUp must run after
 * construction, because it stores the model and defines the list columns. The Find button or a
 * change of speaker rebuilds m_teocs through FindTermOccurrences, and the delete button removes
 * entries from it. Every change to m_teocs is followed by ShowTermOccurrences.
 * Data_DenotationSpecs projects m_teocs each time it is enumerated, so it reflects whatever
 * occurrences are left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  /// <summary>
  /// Batch dialog for adding new denotations: finds term occurrences in the discourse and
  /// links the retained occurrences to the selected target concept.
  /// </summary>
  internal class DlgNewDenotationsBatch : DlgNewArgumentationModelElement
  {

    //
    // Internal properties
    //

    internal IEnumerable<(Locution Locution, TextRange Range)> Data_DenotationSpecs =>
      m_teocs.Select(teoc => (teoc.Locution, teoc.Range));
    internal Concept Data_Target => conpkTarget.SelectedConcept;

    /// <summary>
    /// Because this is a record, equality compares member values, so List.Remove in the delete
    /// handler matches the first entry whose locution, term, range and excerpt are all equal.
    /// </summary>
    internal record TermOccurrence {
      internal TermOccurrence(Locution loc, string strTerm, TextRange tr, string strExcerpt) {
        Locution = loc;
        Term = strTerm;
        Range = tr;
        Excerpt = strExcerpt;
      }

      internal Locution Locution { get; }
      internal string Term { get; }
      internal TextRange Range { get; }
      internal string Excerpt { get; }
    }


    //
    // Internal methods
    //

    /// <summary>
    /// Initializes a new instance of the <see cref="DlgNewDenotationsBatch"/> class.
    /// </summary>
    public DlgNewDenotationsBatch()
    {
      // InitializeComponent must run first, because the widths below and RefreshUI touch controls
      // that it creates; the widths set here replace the designer's values.
      InitializeComponent();

      // Initialise the control widths.
      chLocutionKey.Width = UiUtils.ColumnWidth_Key;
      chLocutionSpeaker.Width = 120;
      chRange.Width = 90;

      // Initialise the user interface.
      RefreshUI();
    }

    /// <summary>
    /// Sets up the dialog.
    /// </summary>
    internal void SetUp(LoadedArgumentationModel larm, string strSource, Speaker sp)
    {
      // Set up the superclass.
      SetUp(larm);
      
      // Configure the controls.
      itpkSpeaker.SetUp(larm, true, larm.ArgumentationModel.Speakers, sp);
      // Only prefills the terms box; no search happens here.
      txTerms.Text = strSource;

      // Prepare the list view for entities.
      lvOccurrences.PrepareForEntities<TermOccurrence>();

      // Define columns in the list view.
      lvOccurrences.SetColumnDetails<TermOccurrence>(chLocutionKey, teoc => teoc.Locution.Key, teoc => teoc.Locution.Index, true, false);
      // The model is read each time a cell is shown, so the anonymise option in force at that
      // moment applies.
      lvOccurrences.SetColumnDetails<TermOccurrence>(chLocutionSpeaker, teoc => UiUtils.SpeakerToDisplay(teoc.Locution.Speaker, m_larm.ArgumentationModelWindow.Options.Anonymise));
      lvOccurrences.SetColumnDetails<TermOccurrence>(chTerm, teoc => teoc.Term);
      // Sorting uses the numeric start rather than the displayed text, so a start of 9 sorts
      // before 10.
      lvOccurrences.SetColumnDetails<TermOccurrence>(chRange, teoc => UiUtils.TextRangeToDisplay(teoc.Range), teoc => teoc.Range.Start, true, false);
      lvOccurrences.SetColumnDetails<TermOccurrence>(chExcerpt, teoc => teoc.Excerpt, null, true, true);

      // Configure the target concept picker.
      conpkTarget.SetUp(larm, larm.ArgumentationModelWindow.ConceptFilter, false, null);
    }
    

    //
    // Private methods
    //

    /// <summary>
    /// Refreshes the UI.
    /// </summary>
    private void RefreshUI()
    {
      // When this runs from the constructor nothing is selected yet, so both buttons start
      // disabled.
      IEnumerable<TermOccurrence> teocs = GetSelectedTermOccurrences();

      // View needs exactly one selection, because its handler takes First.
      tsbuOccurrenceView.Enabled = teocs.Count() == 1;
      tsbuOccurrenceDelete.Enabled = teocs.Any();
    }

    private void FindTermOccurrences()
    {
      // Each search replaces the previous results, including any the user deleted.
      m_teocs.Clear();
      // Lines " cat ", "" and "   " yield only "cat". The query is lazy and re-splits the text on
      // every enumeration, including once per locution.
      IEnumerable<string> enumTerms = txTerms.Text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0);

      // With no terms, the long-operation notice is skipped, but the list is still cleared below.
      if (enumTerms.Any())
      {
        m_larm.ArgumentationModelWindow.BeginLongOperation("Searching term occurrences...");
        StringComparison sc = tsbuCaseSensitive.Checked ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
        Speaker? sp = (Speaker?)itpkSpeaker.SelectedItem;
        // A null selection is the picker's "(all)" entry, so every locution in the model is
        // searched.
        IEnumerable<Locution> locs = sp != null ? sp.Locutions : m_larm.ArgumentationModel.Locutions.AsEnumerable();

        foreach (Locution loc in locs)
        {
          foreach (string strTerm in enumTerms)
          {
            int intPosition = 0;

            while (true)
            {
              int intIndex = loc.Content.IndexOf(strTerm, intPosition, sc);

              if (intIndex == -1)
              {
                break;
              }

              // Ensure that the found term stands on its own.
              if (intIndex > 0)
              {
                char chPreviousChar = loc.Content[intIndex - 1];

                // Example: searching "art" in "smart art" first hits index 2, which is preceded by
                // 'm', so that hit is rejected and the search resumes at 3.
                if (char.IsLetterOrDigit(chPreviousChar) || chPreviousChar == '-')
                {
                  // Advancing by one rather than by the term length lets overlapping hits be
                  // found.
                  intPosition = intIndex + 1;
                  continue;
                }
              }

              // A hit that ends exactly at the end of the content has no following character to
              // test. In the example above, the hit at 6 ends at 9, which equals the length.
              if (intIndex + strTerm.Length < loc.Content.Length)
              {
                char chNextChar = loc.Content[intIndex + strTerm.Length];

                if (char.IsLetterOrDigit(chNextChar) || chNextChar == '-')
                {
                  intPosition = intIndex + 1;
                  continue;
                }
              }

              // Compose the occurrence.
              TextRange trTerm = TextRange.FromStartAndLength(intIndex, strTerm.Length);
              string strExcerpt = LanguageUtils.GetExcerpt(strTerm, loc.Content, intIndex);

              m_teocs.Add(new(loc, strTerm, trTerm, strExcerpt));

              // The next search starts just after this hit's start, so a later occurrence in the
              // same locution is still found.
              intPosition = intIndex + 1;
            }
          }
        }

        m_larm.ArgumentationModelWindow.EndLongOperation();
      }

      // Runs even when no terms were given, so an empty search shows an empty list.
      ShowTermOccurrences();
    }

    private void ShowTermOccurrences()
    {
      // Batching the clear and the re-add avoids redrawing the list for each item.
      lvOccurrences.BeginUpdate();
      lvOccurrences.ClearEntities();
      lvOccurrences.AddEntities(m_teocs);
      lvOccurrences.EndUpdate();
      RefreshUI();
    }

    private IEnumerable<TermOccurrence> GetSelectedTermOccurrences()
    {
      return lvOccurrences.GetSelectedEntities<TermOccurrence>();
    }

    /// <summary>
    /// Validates the user data.
    /// </summary>
    protected override bool ValidateData()
    {
      // The base checks run first, so they are reported before the target concept is checked.
      if (!base.ValidateData())
      {
        return false;
      }

      // Validate the selected target concept.
      if (!conpkTarget.ValidatePicker("Target"))
      {
        return false;
      }

      return true;
    }

    private void tsbuFindTerms_Click(object sender, EventArgs e)
    {
      FindTermOccurrences();
    }

    private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
    {
      FindTermOccurrences();
    }

    private void lvOccurrences_SelectedIndexChanged(object sender, EventArgs e)
    {
      RefreshUI();
    }

    private void lvOccurrences_DoubleClick(object sender, EventArgs e)
    {
      // ToolStripItem.PerformClick does nothing while the button is disabled, so the one-selection
      // rule also guards the double-click.
      tsbuOccurrenceView.PerformClick();
    }

    private void tsbuOccurrenceView_Click(object sender, EventArgs e)
    {
      TermOccurrence teoc = GetSelectedTermOccurrences().First();
      DlgViewTermOccurrence dlg = new();

      dlg.SetUp(m_larm, teoc);
      dlg.ShowDialog();
    }

    private void tsbuOccurrenceDelete_Click(object sender, EventArgs e)
    {
      // ToList takes the selection before m_teocs changes; the list view is only rebuilt
      // afterwards.
      GetSelectedTermOccurrences().ToList().ForEach(teoc => m_teocs.Remove(teoc));      
      ShowTermOccurrences();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.
    /// </param>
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
      this.txTerms = new System.Windows.Forms.TextBox();
      this.itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
      this.lvOccurrences = new Eldevia.Basics.WinForms.Controls.BetterListView();
      this.chLocutionKey = new System.Windows.Forms.ColumnHeader();
      this.chLocutionSpeaker = new System.Windows.Forms.ColumnHeader();
      this.chTerm = new System.Windows.Forms.ColumnHeader();
      this.chRange = new System.Windows.Forms.ColumnHeader();
      this.chExcerpt = new System.Windows.Forms.ColumnHeader();
      this.tsTerms = new System.Windows.Forms.ToolStrip();
      this.tsbuCaseSensitive = new System.Windows.Forms.ToolStripButton();
      this.tsbuFindTerms = new System.Windows.Forms.ToolStripButton();
      this.tsOccurrences = new System.Windows.Forms.ToolStrip();
      this.tsbuOccurrenceView = new System.Windows.Forms.ToolStripButton();
      this.tsbuOccurrenceDelete = new System.Windows.Forms.ToolStripButton();
      this.conpkTarget = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).BeginInit();
      this.tsTerms.SuspendLayout();
      this.tsOccurrences.SuspendLayout();
      this.SuspendLayout();
      // 
      // buCancel
      // 
      this.buCancel.Location = new System.Drawing.Point(537, 406);
      // 
      // buCreateAndEdit
      // 
      this.buCreateAndEdit.Location = new System.Drawing.Point(436, 406);
      // 
      // buCreate
      // 
      this.buCreate.Location = new System.Drawing.Point(355, 406);
      // 
      // txTerms
      // 
      this.txTerms.AcceptsReturn = true;
      this.txTerms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txTerms.Location = new System.Drawing.Point(40, 27);
      this.txTerms.Multiline = true;
      this.txTerms.Name = "txTerms";
      this.txTerms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txTerms.Size = new System.Drawing.Size(540, 69);
      this.txTerms.TabIndex = 2;
      // 
      // itpkSpeaker
      // 
      this.itpkSpeaker.Location = new System.Drawing.Point(40, 127);
      this.itpkSpeaker.Name = "itpkSpeaker";
      this.itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.itpkSpeaker.Properties.NullText = "(all)";
      this.itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
      this.itpkSpeaker.Size = new System.Drawing.Size(250, 20);
      this.itpkSpeaker.TabIndex = 6;
      this.itpkSpeaker.EditValueChanged += new System.EventHandler(this.itpkSpeaker_EditValueChanged);
      // 
      // lvOccurrences
      // 
      this.lvOccurrences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvOccurrences.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLocutionKey,
            this.chLocutionSpeaker,
            this.chTerm,
            this.chRange,
            this.chExcerpt});
      this.lvOccurrences.FullRowSelect = true;
      this.lvOccurrences.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvOccurrences.Location = new System.Drawing.Point(40, 178);
      this.lvOccurrences.Name = "lvOccurrences";
      this.lvOccurrences.Size = new System.Drawing.Size(540, 160);
      this.lvOccurrences.TabIndex = 9;
      this.lvOccurrences.UseCompatibleStateImageBehavior = false;
      this.lvOccurrences.View = System.Windows.Forms.View.Details;
      this.lvOccurrences.SelectedIndexChanged += new System.EventHandler(this.lvOccurrences_SelectedIndexChanged);
      this.lvOccurrences.DoubleClick += new System.EventHandler(this.lvOccurrences_DoubleClick);
      // 
      // chLocutionKey
      // 
      this.chLocutionKey.Text = "Locution";
      this.chLocutionKey.Width = 75;
      // 
      // chLocutionSpeaker
      // 
      this.chLocutionSpeaker.Text = "Speaker";
      this.chLocutionSpeaker.Width = 90;
      // 
      // chTerm
      // 
      this.chTerm.Text = "Term";
      this.chTerm.Width = 90;
      // 
      // chRange
      // 
      this.chRange.Text = "Range";
      this.chRange.Width = 75;
      // 
      // chExcerpt
      // 
      this.chExcerpt.Text = "Excerpt";
      this.chExcerpt.Width = 245;
      // 
      // tsTerms
      // 
      this.tsTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tsTerms.Dock = System.Windows.Forms.DockStyle.None;
      this.tsTerms.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsTerms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuCaseSensitive,
            this.tsbuFindTerms});
      this.tsTerms.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.tsTerms.Location = new System.Drawing.Point(591, 27);
      this.tsTerms.Name = "tsTerms";
      this.tsTerms.Size = new System.Drawing.Size(24, 48);
      this.tsTerms.TabIndex = 3;
      // 
      // tsbuCaseSensitive
      // 
      this.tsbuCaseSensitive.CheckOnClick = true;
      this.tsbuCaseSensitive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbuCaseSensitive.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CaseSensitive;
      this.tsbuCaseSensitive.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbuCaseSensitive.Name = "tsbuCaseSensitive";
      this.tsbuCaseSensitive.Size = new System.Drawing.Size(22, 20);
      this.tsbuCaseSensitive.ToolTipText = "Make term search case sensitive";
      // 
      // tsbuFindTerms
      // 
      this.tsbuFindTerms.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbuFindTerms.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Find;
      this.tsbuFindTerms.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbuFindTerms.Name = "tsbuFindTerms";
      this.tsbuFindTerms.Size = new System.Drawing.Size(22, 20);
      this.tsbuFindTerms.ToolTipText = "Find terms throughout the discourse";
      this.tsbuFindTerms.Click += new System.EventHandler(this.tsbuFindTerms_Click);
      // 
      // tsOccurrences
      // 
      this.tsOccurrences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tsOccurrences.Dock = System.Windows.Forms.DockStyle.None;
      this.tsOccurrences.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsOccurrences.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuOccurrenceView,
            this.tsbuOccurrenceDelete});
      this.tsOccurrences.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.tsOccurrences.Location = new System.Drawing.Point(591, 178);
      this.tsOccurrences.Name = "tsOccurrences";
      this.tsOccurrences.Size = new System.Drawing.Size(24, 48);
      this.tsOccurrences.TabIndex = 10;
      // 
      // tsbuOccurrenceView
      // 
      this.tsbuOccurrenceView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbuOccurrenceView.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.View;
      this.tsbuOccurrenceView.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbuOccurrenceView.Name = "tsbuOccurrenceView";
      this.tsbuOccurrenceView.Size = new System.Drawing.Size(22, 20);
      this.tsbuOccurrenceView.ToolTipText = "View the selected occurrence";
      this.tsbuOccurrenceView.Click += new System.EventHandler(this.tsbuOccurrenceView_Click);
      // 
      // tsbuOccurrenceDelete
      // 
      this.tsbuOccurrenceDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbuOccurrenceDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
      this.tsbuOccurrenceDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbuOccurrenceDelete.Name = "tsbuOccurrenceDelete";
      this.tsbuOccurrenceDelete.Size = new System.Drawing.Size(22, 20);
      this.tsbuOccurrenceDelete.ToolTipText = "Delete the selected occurrences";
      this.tsbuOccurrenceDelete.Click += new System.EventHandler(this.tsbuOccurrenceDelete_Click);
      // 
      // conpkTarget
      // 
      this.conpkTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.conpkTarget.Location = new System.Drawing.Point(43, 369);
      this.conpkTarget.Name = "conpkTarget";
      this.conpkTarget.Size = new System.Drawing.Size(572, 23);
      this.conpkTarget.TabIndex = 13;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(40, 9);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(255, 15);
      this.label2.TabIndex = 1;
      this.label2.Text = "Enter &terms to find, one per line, and click Find:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(16, 15);
      this.label1.TabIndex = 0;
      this.label1.Text = "1.";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(12, 109);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(16, 15);
      this.label5.TabIndex = 4;
      this.label5.Text = "2.";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(40, 109);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(125, 15);
      this.label6.TabIndex = 5;
      this.label6.Text = "Select a &speaker, or all:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 160);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(16, 15);
      this.label3.TabIndex = 7;
      this.label3.Text = "3.";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(40, 160);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(236, 15);
      this.label7.TabIndex = 8;
      this.label7.Text = "Review and remove &occurrences as needed:";
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(12, 351);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(16, 15);
      this.label4.TabIndex = 11;
      this.label4.Text = "4.";
      // 
      // label8
      // 
      this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(40, 351);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(141, 15);
      this.label8.TabIndex = 12;
      this.label8.Text = "Select the target &concept:";
      // 
      // DlgNewDenotationsBatch
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(624, 441);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.conpkTarget);
      this.Controls.Add(this.tsOccurrences);
      this.Controls.Add(this.tsTerms);
      this.Controls.Add(this.lvOccurrences);
      this.Controls.Add(this.itpkSpeaker);
      this.Controls.Add(this.txTerms);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.Name = "DlgNewDenotationsBatch";
      this.ShowIcon = false;
      this.Text = "Add New Denotations";
      this.Controls.SetChildIndex(this.txTerms, 0);
      this.Controls.SetChildIndex(this.itpkSpeaker, 0);
      this.Controls.SetChildIndex(this.lvOccurrences, 0);
      this.Controls.SetChildIndex(this.tsTerms, 0);
      this.Controls.SetChildIndex(this.tsOccurrences, 0);
      this.Controls.SetChildIndex(this.conpkTarget, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.label6, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.label7, 0);
      this.Controls.SetChildIndex(this.label8, 0);
      this.Controls.SetChildIndex(this.buCreate, 0);
      this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
      this.Controls.SetChildIndex(this.buCancel, 0);
      ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).EndInit();
      this.tsTerms.ResumeLayout(false);
      this.tsTerms.PerformLayout();
      this.tsOccurrences.ResumeLayout(false);
      this.tsOccurrences.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    //
    // Private fields
    //

    private readonly List<TermOccurrence> m_teocs = [];
    //
    // Components
    //
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// AcceptsReturn makes Enter start a new term line instead of triggering the form's accept
    /// button.
    /// </summary>
    private TextBox txTerms;
    private ItemPicker itpkSpeaker;
    private BetterListView lvOccurrences;
    private ColumnHeader chLocutionKey;
    private ColumnHeader chTerm;
    private ColumnHeader chRange;
    private ColumnHeader chExcerpt;
    private ToolStrip tsTerms;
    private ToolStripButton tsbuCaseSensitive;
    private ToolStripButton tsbuFindTerms;
    private ToolStrip tsOccurrences;
    private ToolStripButton tsbuOccurrenceView;
    private ToolStripButton tsbuOccurrenceDelete;
    private ConceptPicker conpkTarget;
    private Label label2;
    private Label label1;
    private Label label5;
    private Label label6;
    private Label label3;
    private Label label7;
    private Label label4;
    private Label label8;
    private ColumnHeader chLocutionSpeaker;
  }
}
