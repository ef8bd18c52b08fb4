/*
 * Presents the category noun, atom noun, adjective and verb term lists of a loaded ontology side
 * by side, each in its own TermListEditor, with one shared toolbar above them. After construction,
 * SetUp must run before use: it stores the ontology and the text-range callback, gives each editor
 * its own term list and shows the data. The view-assigned, view-unassigned and find-text settings
 * are copied into the Options of all four editors. Replace renames terms across all four lists,
 * then marks the ontology dirty and reloads. Selection and navigation in any editor are raised
 * again as this page's TextHighlightRequested and NavRequested events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology;

internal class PageTermManagement : PageDatasetTab
{
public PageTermManagement()
{
	InitializeComponent();

	// Handlers are attached only after InitializeComponent, because that call creates the four
	// editors.
	teledCategoryNouns.SelectionChanged += teledCategoryNouns_SelectionChanged;
	teledCategoryNouns.NavRequested += teledX_NavRequested;

	teledAtomNouns.SelectionChanged += teledAtomNouns_SelectionChanged;
	teledAtomNouns.NavRequested += teledX_NavRequested;

	teledAdjectives.SelectionChanged += teledAdjectives_SelectionChanged;
	teledAdjectives.NavRequested += teledX_NavRequested;

	teledVerbs.SelectionChanged += teledVerbs_SelectionChanged;
	teledVerbs.NavRequested += teledX_NavRequested;

	MergeToolStrip(tsMain2);

	// The wrapped list is the imglsMain that the designer assigns to every editor, so loading and
	// scaling it here affects all four lists.
	m_bimglsMain = new BetterImageList(imglsMain, null);
	UiUtils.LoadImageList_Ontology(m_bimglsMain);
}

/// <summary>
/// The same constant is handed to the base SetUp as this page's key.
/// </summary>
internal const string FixedKey = "(Terms)";

/// <summary>
/// The ontology must be stored before the editors are set up, because each editor receives m_lon
/// and the Replace handler later uses it.
/// </summary>
internal void SetUp(LoadedOntology lon, Func<TextRange> funcGetSelectedTextRange)
{
	SetUp(FixedKey, "Terms");

	ImageKey = "TermList";

	m_lon = lon;
	m_funcGetSelectedTextRange = funcGetSelectedTextRange;

	// These three splits give four lists of roughly equal width: the main split halves the page,
	// and each side is halved again.
	splMain.SplitterDistance = splMain.Width / 2;
	splLeft.SplitterDistance = splLeft.Width / 2;
	splRight.SplitterDistance = splRight.Width / 2;

	// Every editor gets the same ontology and text-range callback, but its own term list from the
	// ontology.
	teledCategoryNouns.SetUp(m_lon, m_lon.Ontology.CategoryNounTermList, m_funcGetSelectedTextRange);
	teledAtomNouns.SetUp(m_lon, m_lon.Ontology.AtomNounTermList, m_funcGetSelectedTextRange);
	teledAdjectives.SetUp(m_lon, m_lon.Ontology.AdjectiveTermList, m_funcGetSelectedTextRange);
	teledVerbs.SetUp(m_lon, m_lon.Ontology.VerbTermList, m_funcGetSelectedTextRange);

	// The editors show their data only once all four have their lists.
	ShowData();
}

internal event TextHighlightEventHandler? TextHighlightRequested;
internal event ElementEventHandler? NavRequested;

/// <summary>
/// After the base scaling, the image list shared by the editors is scaled as well.
/// </summary>
internal override void ProcessDpiScaling(DpiScaler dpisc)
{
	base.ProcessDpiScaling(dpisc);
	dpisc.ScaleImageList(m_bimglsMain);
}

/// <summary>
/// The base view is shown first, then each editor re-reads its term list.
/// </summary>
protected internal override void ShowData()
{
	base.ShowData();

	teledCategoryNouns.ShowData();
	teledAtomNouns.ShowData();
	teledAdjectives.ShowData();
	teledVerbs.ShowData();
}

protected internal override void RefreshUI()
{
	base.RefreshUI();
	// This is the only guard that keeps an empty find text out of ReplaceImpl.
	tsbuReplace.Enabled = tstxFindText.Text != String.Empty;
}

/// <summary>
/// Replaces every non-overlapping occurrence of strFind in each term name of one editor. strFind
/// must be non-empty: an empty string would match at iLast every time, and the loop would never
/// end.
/// </summary>
private static void ReplaceImpl(TermListEditor teled, string strFind, string strReplace)
{
	foreach (var trm in teled.GetTerms())
	{
		// Matching and splicing happen on a local copy, and the term is written back once per
		// term.
		var strName = trm.Name;

		var iLast = 0;
		// Ranges are collected first and applied afterwards, so the search always runs on the
		// unchanged name.
		var lstranfi = new List<TextRange>();
		while (true)
		{
			var i = strName.IndexOf(strFind, iLast);
			if (i == -1) break;

			lstranfi.Add(TextRange.FromStartAndLength(i, strFind.Length));

			// The search resumes after the match, so matches never overlap. For "aaa" with "aa",
			// only the match at 0 is found.
			iLast = i + strFind.Length;
		}

		// Splicing from the last match back keeps the earlier start indices valid, even when
		// strReplace differs in length from strFind.
		lstranfi.Reverse();
		foreach (var ran in lstranfi)
		{
			// End is taken as the last matched index, so the tail starts at End + 1. For example,
			// start 2 and length 3 give End 4, and the kept tail starts at 5.
			strName = string.Concat(strName.Substring(0, ran.Start), strReplace, strName.Substring(ran.End + 1));
		}

		// The name is written back even when nothing matched, and then it is the unchanged value.
		// Example: "catcat" with find "cat" and replace "dog" gives matches at 0 and 3, applied as
		// 3 and then 0, giving "catdog" and then "dogdog".
		trm.Name = strName;
	}
}

private void tsbuReload_Click(object? sender, EventArgs e)
{
	ShowData();
}

private void tsbuViewAssigned_CheckedChanged(object? sender, EventArgs e)
{
	// At least one of the two view buttons must stay checked. Unchecking the last one clicks the
	// other, which also runs its Click handler and pushes the option to all four editors.
	if (!tsbuViewAssigned.Checked && !tsbuViewUnassigned.Checked)
	{
		tsbuViewUnassigned.PerformClick();
	}
}

/// <summary>
/// With CheckOnClick the Checked state has already toggled when Click runs, so the new state is the
/// one copied to the editors.
/// </summary>
private void tsbuViewAssigned_Click(object? sender, EventArgs e)
{
	teledCategoryNouns.Options.ViewAssigned = tsbuViewAssigned.Checked;
	teledAtomNouns.Options.ViewAssigned = tsbuViewAssigned.Checked;
	teledAdjectives.Options.ViewAssigned = tsbuViewAssigned.Checked;
	teledVerbs.Options.ViewAssigned = tsbuViewAssigned.Checked;
}

private void tsbuViewUnassigned_CheckedChanged(object? sender, EventArgs e)
{
	// Uses the same at-least-one-checked rule as the assigned button, with the roles swapped.
	if (!tsbuViewUnassigned.Checked && !tsbuViewAssigned.Checked)
	{
		tsbuViewAssigned.PerformClick();
	}
}

private void tsbuViewUnassigned_Click(object? sender, EventArgs e)
{
	teledCategoryNouns.Options.ViewUnassigned = tsbuViewUnassigned.Checked;
	teledAtomNouns.Options.ViewUnassigned = tsbuViewUnassigned.Checked;
	teledAdjectives.Options.ViewUnassigned = tsbuViewUnassigned.Checked;
	teledVerbs.Options.ViewUnassigned = tsbuViewUnassigned.Checked;
}

/// <summary>
/// All four editors filter on the same text, and RefreshUI then enables or disables Replace for the
/// new value.
/// </summary>
private void tstxFindText_TextChanged(object? sender, EventArgs e)
{
	teledCategoryNouns.Options.FindText = tstxFindText.Text;
	teledAtomNouns.Options.FindText = tstxFindText.Text;
	teledAdjectives.Options.FindText = tstxFindText.Text;
	teledVerbs.Options.FindText = tstxFindText.Text;
	RefreshUI();
}

private void tsbuClearFind_Click(object? sender, EventArgs e)
{
	// Setting Text raises TextChanged, which clears the filter in every editor and disables
	// Replace.
	tstxFindText.Text = String.Empty;
}

private void tsbuReplace_Click(object? sender, EventArgs e)
{
	// The find text is captured before the dialog opens, because the find box is overwritten at
	// the end of this handler.
	var strFind = tstxFindText.Text;
	// The dialog opens with the current find text as its starting value.
	var strReplace = CommonDialogs.GetDlgSimpleInputSingleLine("Replace", "Replace text",
		tstxFindText.Text, 1, 255);

	// A null result means the dialog was cancelled, and no term is touched.
	if (strReplace == null) return;

	// The four replacements run inside one long operation on the ontology window.
	m_lon.OntologyWindow.BeginLongOperation("Replacing...");

	ReplaceImpl(teledCategoryNouns, strFind, strReplace);
	ReplaceImpl(teledAtomNouns, strFind, strReplace);
	ReplaceImpl(teledAdjectives, strFind, strReplace);
	ReplaceImpl(teledVerbs, strFind, strReplace);

	m_lon.OntologyWindow.EndLongOperation();

	// The editors reload so that they show the new names, and the dirty flag records that the
	// ontology changed.
	ShowData();
	m_lon.IsDirty = true;
	// The filter is switched to the replacement text so that the renamed terms stay listed. This
	// also runs TextChanged, which updates the editors' FindText.
	tstxFindText.Text = strReplace;

}

/// <summary>
/// The four selection handlers differ only in which editor they read, and all of them lead to the
/// shared handler below.
/// </summary>
private void teledCategoryNouns_SelectionChanged(object? sender, EventArgs e)
{
	teledX_SelectionChangedImpl(teledCategoryNouns.SelectedOntologyItem);
}

private void teledAtomNouns_SelectionChanged(object? sender, EventArgs e)
{
	teledX_SelectionChangedImpl(teledAtomNouns.SelectedOntologyItem);
}

private void teledAdjectives_SelectionChanged(object? sender, EventArgs e)
{
	teledX_SelectionChangedImpl(teledAdjectives.SelectedOntologyItem);
}

private void teledVerbs_SelectionChanged(object? sender, EventArgs e)
{
	teledX_SelectionChangedImpl(teledVerbs.SelectedOntologyItem);
}

private void teledX_SelectionChangedImpl(OntologyItem? onitSelected)
{
	// A null selection clears any highlighting from an earlier selection.
	if (onitSelected == null)
	{
		TextHighlightRequested?.Invoke(this, TextHighlightEventArgs.Empty);
		return;
	}

	switch (onitSelected)
	{
		case Term trm:
			// A term highlights all of its occurrences, while a single occurrence highlights only
			// its own range.
			TextHighlightRequested?.Invoke(this, new(trm.TermOccurrences.Select(teo => teo.TextRange)));
			break;

		case TermOccurrence teo:
			// A single-element collection is sent, so the highlight event has the same shape as
			// for a term.
			TextHighlightRequested?.Invoke(this, new([teo.TextRange]));
			break;

		default:
			// Any other item type would mean an editor reported an item this page cannot
			// highlight.
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<OntologyItem>("ontology item", onitSelected);
	}
}

/// <summary>
/// The element is passed on unchanged, but the sender becomes this page, not the editor that raised
/// the event.
/// </summary>
private void teledX_NavRequested(object? sender, ElementEventArgs e)
{
	this.NavRequested?.Invoke(this, new(e.Element));
}

/// <summary>
///  Clean up any resources being used.
/// </summary>
protected override void Dispose(bool disposing)
{
	if (disposing && components != null)
	{
		components.Dispose();
	}
	base.Dispose(disposing);
}

#region Component Designer generated code

/// <summary>
/// Set once in the constructor and used by ProcessDpiScaling.
/// </summary>
private readonly BetterImageList m_bimglsMain;

/// <summary>
/// Stays unassigned until SetUp runs, so Replace and ShowData rely on SetUp having been called
/// first.
/// </summary>
private LoadedOntology m_lon;
/// <summary>
/// Kept only so that it can be passed to the editors in SetUp.
/// </summary>
private Func<TextRange> m_funcGetSelectedTextRange;

private System.ComponentModel.IContainer components;

/// <summary>
///  Required method for Designer support - do not modify
///  the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
	this.components = new System.ComponentModel.Container();
	this.imglsMain = new System.Windows.Forms.ImageList(this.components);
	this.grpCategoryNouns = new System.Windows.Forms.GroupBox();
	this.teledCategoryNouns = new TermListEditor();
	this.splMain = new BetterSplitContainer();
	this.splLeft = new BetterSplitContainer();
	this.grpAtomNouns = new System.Windows.Forms.GroupBox();
	this.teledAtomNouns = new TermListEditor();
	this.splRight = new BetterSplitContainer();
	this.grpAdjectives = new System.Windows.Forms.GroupBox();
	this.teledAdjectives = new TermListEditor();
	this.grpVerbs = new System.Windows.Forms.GroupBox();
	this.teledVerbs = new TermListEditor();
	this.tsMain2 = new System.Windows.Forms.ToolStrip();
	this.tsbuReload = new System.Windows.Forms.ToolStripButton();
	this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
	this.tsbuViewAssigned = new System.Windows.Forms.ToolStripButton();
	this.tsbuViewUnassigned = new System.Windows.Forms.ToolStripButton();
	this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
	this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
	this.tstxFindText = new System.Windows.Forms.ToolStripTextBox();
	this.tsbuClearFind = new System.Windows.Forms.ToolStripButton();
	this.tsbuReplace = new System.Windows.Forms.ToolStripButton();
	this.grpCategoryNouns.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
	this.splMain.Panel1.SuspendLayout();
	this.splMain.Panel2.SuspendLayout();
	this.splMain.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.splLeft)).BeginInit();
	this.splLeft.Panel1.SuspendLayout();
	this.splLeft.Panel2.SuspendLayout();
	this.splLeft.SuspendLayout();
	this.grpAtomNouns.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.splRight)).BeginInit();
	this.splRight.Panel1.SuspendLayout();
	this.splRight.Panel2.SuspendLayout();
	this.splRight.SuspendLayout();
	this.grpAdjectives.SuspendLayout();
	this.grpVerbs.SuspendLayout();
	this.tsMain2.SuspendLayout();
	this.SuspendLayout();
	// 
	// imglsMain
	// 
	this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
	this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
	this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
	// 
	// grpCategoryNouns
	// 
	this.grpCategoryNouns.Controls.Add(this.teledCategoryNouns);
	this.grpCategoryNouns.Dock = System.Windows.Forms.DockStyle.Fill;
	this.grpCategoryNouns.Location = new System.Drawing.Point(0, 0);
	this.grpCategoryNouns.Name = "grpCategoryNouns";
	this.grpCategoryNouns.Size = new System.Drawing.Size(183, 575);
	this.grpCategoryNouns.TabIndex = 0;
	this.grpCategoryNouns.TabStop = false;
	this.grpCategoryNouns.Text = "&Category nouns";
	// 
	// teledCategoryNouns
	// 
	this.teledCategoryNouns.Dock = System.Windows.Forms.DockStyle.Fill;
	this.teledCategoryNouns.ImageList = this.imglsMain;
	this.teledCategoryNouns.Location = new System.Drawing.Point(3, 19);
	this.teledCategoryNouns.Name = "teledCategoryNouns";
	this.teledCategoryNouns.Size = new System.Drawing.Size(177, 553);
	this.teledCategoryNouns.TabIndex = 0;
	// 
	// splMain
	// 
	this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
	this.splMain.Location = new System.Drawing.Point(0, 25);
	this.splMain.Name = "splMain";
	// 
	// splMain.Panel1
	// 
	this.splMain.Panel1.Controls.Add(this.splLeft);
	// 
	// splMain.Panel2
	// 
	this.splMain.Panel2.Controls.Add(this.splRight);
	this.splMain.Size = new System.Drawing.Size(800, 575);
	this.splMain.SplitterDistance = 381;
	this.splMain.TabIndex = 1;
	// 
	// splLeft
	// 
	this.splLeft.Dock = System.Windows.Forms.DockStyle.Fill;
	this.splLeft.Location = new System.Drawing.Point(0, 0);
	this.splLeft.Name = "splLeft";
	// 
	// splLeft.Panel1
	// 
	this.splLeft.Panel1.Controls.Add(this.grpCategoryNouns);
	// 
	// splLeft.Panel2
	// 
	this.splLeft.Panel2.Controls.Add(this.grpAtomNouns);
	this.splLeft.Size = new System.Drawing.Size(381, 575);
	this.splLeft.SplitterDistance = 183;
	this.splLeft.TabIndex = 0;
	// 
	// grpAtomNouns
	// 
	this.grpAtomNouns.Controls.Add(this.teledAtomNouns);
	this.grpAtomNouns.Dock = System.Windows.Forms.DockStyle.Fill;
	this.grpAtomNouns.Location = new System.Drawing.Point(0, 0);
	this.grpAtomNouns.Name = "grpAtomNouns";
	this.grpAtomNouns.Size = new System.Drawing.Size(194, 575);
	this.grpAtomNouns.TabIndex = 0;
	this.grpAtomNouns.TabStop = false;
	this.grpAtomNouns.Text = "&Atom nouns";
	// 
	// teledAtomNouns
	// 
	this.teledAtomNouns.Dock = System.Windows.Forms.DockStyle.Fill;
	this.teledAtomNouns.ImageList = this.imglsMain;
	this.teledAtomNouns.Location = new System.Drawing.Point(3, 19);
	this.teledAtomNouns.Name = "teledAtomNouns";
	this.teledAtomNouns.Size = new System.Drawing.Size(188, 553);
	this.teledAtomNouns.TabIndex = 0;
	// 
	// splRight
	// 
	this.splRight.Dock = System.Windows.Forms.DockStyle.Fill;
	this.splRight.Location = new System.Drawing.Point(0, 0);
	this.splRight.Name = "splRight";
	// 
	// splRight.Panel1
	// 
	this.splRight.Panel1.Controls.Add(this.grpAdjectives);
	// 
	// splRight.Panel2
	// 
	this.splRight.Panel2.Controls.Add(this.grpVerbs);
	this.splRight.Size = new System.Drawing.Size(415, 575);
	this.splRight.SplitterDistance = 205;
	this.splRight.TabIndex = 0;
	// 
	// grpAdjectives
	// 
	this.grpAdjectives.Controls.Add(this.teledAdjectives);
	this.grpAdjectives.Dock = System.Windows.Forms.DockStyle.Fill;
	this.grpAdjectives.Location = new System.Drawing.Point(0, 0);
	this.grpAdjectives.Name = "grpAdjectives";
	this.grpAdjectives.Size = new System.Drawing.Size(205, 575);
	this.grpAdjectives.TabIndex = 0;
	this.grpAdjectives.TabStop = false;
	this.grpAdjectives.Text = "A&djectives";
	// 
	// teledAdjectives
	// 
	this.teledAdjectives.Dock = System.Windows.Forms.DockStyle.Fill;
	this.teledAdjectives.ImageList = this.imglsMain;
	this.teledAdjectives.Location = new System.Drawing.Point(3, 19);
	this.teledAdjectives.Name = "teledAdjectives";
	this.teledAdjectives.Size = new System.Drawing.Size(199, 553);
	this.teledAdjectives.TabIndex = 0;
	// 
	// grpVerbs
	// 
	this.grpVerbs.Controls.Add(this.teledVerbs);
	this.grpVerbs.Dock = System.Windows.Forms.DockStyle.Fill;
	this.grpVerbs.Location = new System.Drawing.Point(0, 0);
	this.grpVerbs.Name = "grpVerbs";
	this.grpVerbs.Size = new System.Drawing.Size(206, 575);
	this.grpVerbs.TabIndex = 0;
	this.grpVerbs.TabStop = false;
	this.grpVerbs.Text = "&Verbs";
	// 
	// teledVerbs
	// 
	this.teledVerbs.Dock = System.Windows.Forms.DockStyle.Fill;
	this.teledVerbs.ImageList = this.imglsMain;
	this.teledVerbs.Location = new System.Drawing.Point(3, 19);
	this.teledVerbs.Name = "teledVerbs";
	this.teledVerbs.Size = new System.Drawing.Size(200, 553);
	this.teledVerbs.TabIndex = 0;
	// 
	// tsMain2
	// 
	this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
	this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuReload,
            this.toolStripSeparator2,
            this.tsbuViewAssigned,
            this.tsbuViewUnassigned,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tstxFindText,
            this.tsbuClearFind,
            this.tsbuReplace});
	this.tsMain2.Location = new System.Drawing.Point(0, 25);
	this.tsMain2.Name = "tsMain2";
	this.tsMain2.Size = new System.Drawing.Size(800, 25);
	this.tsMain2.TabIndex = 2;
	this.tsMain2.Text = "toolStrip1";
	// 
	// tsbuReload
	// 
	this.tsbuReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.tsbuReload.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Reload;
	this.tsbuReload.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.tsbuReload.Name = "tsbuReload";
	this.tsbuReload.Size = new System.Drawing.Size(23, 22);
	this.tsbuReload.ToolTipText = "Reload the term lists";
	this.tsbuReload.Click += new System.EventHandler(this.tsbuReload_Click);
	// 
	// toolStripSeparator2
	// 
	this.toolStripSeparator2.Name = "toolStripSeparator2";
	this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
	// 
	// tsbuViewAssigned
	// 
	this.tsbuViewAssigned.Checked = true;
	this.tsbuViewAssigned.CheckOnClick = true;
	this.tsbuViewAssigned.CheckState = System.Windows.Forms.CheckState.Checked;
	this.tsbuViewAssigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.tsbuViewAssigned.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Assigned;
	this.tsbuViewAssigned.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.tsbuViewAssigned.Name = "tsbuViewAssigned";
	this.tsbuViewAssigned.Size = new System.Drawing.Size(23, 22);
	this.tsbuViewAssigned.ToolTipText = "View terms assigned to a concept";
	this.tsbuViewAssigned.CheckedChanged += new System.EventHandler(this.tsbuViewAssigned_CheckedChanged);
	this.tsbuViewAssigned.Click += new System.EventHandler(this.tsbuViewAssigned_Click);
	// 
	// tsbuViewUnassigned
	// 
	this.tsbuViewUnassigned.Checked = true;
	this.tsbuViewUnassigned.CheckOnClick = true;
	this.tsbuViewUnassigned.CheckState = System.Windows.Forms.CheckState.Checked;
	this.tsbuViewUnassigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.tsbuViewUnassigned.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Unassigned;
	this.tsbuViewUnassigned.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.tsbuViewUnassigned.Name = "tsbuViewUnassigned";
	this.tsbuViewUnassigned.Size = new System.Drawing.Size(23, 22);
	this.tsbuViewUnassigned.ToolTipText = "View terms not assigned to a concept";
	this.tsbuViewUnassigned.CheckedChanged += new System.EventHandler(this.tsbuViewUnassigned_CheckedChanged);
	this.tsbuViewUnassigned.Click += new System.EventHandler(this.tsbuViewUnassigned_Click);
	// 
	// toolStripSeparator1
	// 
	this.toolStripSeparator1.Name = "toolStripSeparator1";
	this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
	// 
	// toolStripLabel1
	// 
	this.toolStripLabel1.Name = "toolStripLabel1";
	this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
	this.toolStripLabel1.Text = "Find:";
	// 
	// tstxFindText
	// 
	this.tstxFindText.Name = "tstxFindText";
	this.tstxFindText.Size = new System.Drawing.Size(100, 25);
	this.tstxFindText.ToolTipText = "Enter text to find in terms";
	this.tstxFindText.TextChanged += new System.EventHandler(this.tstxFindText_TextChanged);
	// 
	// tsbuClearFind
	// 
	this.tsbuClearFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.tsbuClearFind.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Clear;
	this.tsbuClearFind.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.tsbuClearFind.Name = "tsbuClearFind";
	this.tsbuClearFind.Size = new System.Drawing.Size(23, 22);
	this.tsbuClearFind.ToolTipText = "Clear find text box";
	this.tsbuClearFind.Click += new System.EventHandler(this.tsbuClearFind_Click);
	// 
	// tsbuReplace
	// 
	this.tsbuReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
	this.tsbuReplace.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Replace;
	this.tsbuReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
	this.tsbuReplace.Name = "tsbuReplace";
	this.tsbuReplace.Size = new System.Drawing.Size(23, 22);
	this.tsbuReplace.ToolTipText = "Replace the found text across terms with another text";
	this.tsbuReplace.Click += new System.EventHandler(this.tsbuReplace_Click);
	// 
	// PageTermManagement
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.Controls.Add(this.tsMain2);
	this.Controls.Add(this.splMain);
	this.Name = "PageTermManagement";
	this.Size = new System.Drawing.Size(800, 600);
	this.Controls.SetChildIndex(this.splMain, 0);
	this.Controls.SetChildIndex(this.tsMain2, 0);
	this.grpCategoryNouns.ResumeLayout(false);
	this.splMain.Panel1.ResumeLayout(false);
	this.splMain.Panel2.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
	this.splMain.ResumeLayout(false);
	this.splLeft.Panel1.ResumeLayout(false);
	this.splLeft.Panel2.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.splLeft)).EndInit();
	this.splLeft.ResumeLayout(false);
	this.grpAtomNouns.ResumeLayout(false);
	this.splRight.Panel1.ResumeLayout(false);
	this.splRight.Panel2.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.splRight)).EndInit();
	this.splRight.ResumeLayout(false);
	this.grpAdjectives.ResumeLayout(false);
	this.grpVerbs.ResumeLayout(false);
	this.tsMain2.ResumeLayout(false);
	this.tsMain2.PerformLayout();
	this.ResumeLayout(false);
	this.PerformLayout();

	}
	private ImageList imglsMain;
	private TermListEditor teledCategoryNouns;
	private GroupBox grpCategoryNouns;
	private BetterSplitContainer splMain;
	private BetterSplitContainer splLeft;
	private BetterSplitContainer splRight;
	private GroupBox grpAtomNouns;
	private GroupBox grpAdjectives;
	private GroupBox grpVerbs;
	private TermListEditor teledAtomNouns;
	private TermListEditor teledAdjectives;
	private TermListEditor teledVerbs;
	private System.Windows.Forms.ToolStrip tsMain2;
	private System.Windows.Forms.ToolStripButton tsbuViewAssigned;
	private System.Windows.Forms.ToolStripButton tsbuViewUnassigned;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripLabel toolStripLabel1;
	private System.Windows.Forms.ToolStripTextBox tstxFindText;
	private System.Windows.Forms.ToolStripButton tsbuClearFind;
	private System.Windows.Forms.ToolStripButton tsbuReplace;
	private System.Windows.Forms.ToolStripButton tsbuReload;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	#endregion
}
