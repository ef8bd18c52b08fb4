/*
 * Editor for a text filter criterion, with an operator, a test string and toggles for case, whole
 * word and diacritics. SetUp binds the operator list and stores the criterion. ShowData copies the
 * criterion into the controls. Each handler writes its change back, calls ShowData and raises
 * CriterionChanged.
 */
using System.ComponentModel;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

public partial class TextCriterionEditor : SimpleCriterionEditor
{
	private TextFilterCriterion m_txfcr = null!;

	public TextCriterionEditor()
	{
		InitializeComponent();

		MergeToolStrip(tsMain2);
	}

	internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, TextFilterCriterion txfcr)
	{
		SetUp(fedOwner, ccredOwner);

		// No predicate is passed here, unlike the custom-property editor.
		ecbRelOp.SetUp(LogosLink.CorpusEngine.BetterEnums.TextCriterionOpEnum);

		m_txfcr = txfcr;
	}

	internal override SimpleFilterCriterion SimpleFilterCriterion => m_txfcr;

	internal override void ShowData()
	{
		base.ShowData();

		// The label text comes from the TextCriterionPropertyEnum item whose key is the
		// criterion's Property.
		laProperty.Text = LogosLink.CorpusEngine.BetterEnums.TextCriterionPropertyEnum.AllItems[m_txfcr.Property].Text;

		// Toggles that do not apply are disabled but stay visible, and they still show the stored
		// checked state.
		tsbuCaseSensitive.Enabled = m_txfcr.IsUsingCaseSensitive;
		tsbuCaseSensitive.Checked = m_txfcr.CaseSensitive;

		tsbuWholeWord.Enabled = m_txfcr.IsUsingWholeWord;
		tsbuWholeWord.Checked = m_txfcr.WholeWord;

		tsbuIgnoreDiacritics.Enabled = m_txfcr.IsUsingIgnoreDiacritics;
		tsbuIgnoreDiacritics.Checked = m_txfcr.IgnoreDiacritics;

		ecbRelOp.SelectedEnumItem = m_txfcr.Operator;

		txValue.Visible = m_txfcr.IsUsingTestValue;
		txValue.Text = m_txfcr.TestValue;
	}

	private void tsbuCaseSensitive_Click(object sender, EventArgs e)
	{
		m_txfcr.CaseSensitive = tsbuCaseSensitive.Checked;
		ShowData();
		RaiseCriterionChanged();
	}

	private void tsbuWholeWord_Click(object sender, EventArgs e)
	{
		m_txfcr.WholeWord = tsbuWholeWord.Checked;
		ShowData();
		RaiseCriterionChanged();
	}

	private void tsbuIgnoreDiacritics_Click(object sender, EventArgs e)
	{
		m_txfcr.IgnoreDiacritics = tsbuIgnoreDiacritics.Checked;
		ShowData();
		RaiseCriterionChanged();
	}

	private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Guards selection changes that arrive before SetUp has stored the criterion.
		if (m_txfcr == null)
		{
			return;
		}

		m_txfcr.Operator = (TextCriterionOp)ecbRelOp.SelectedEnumItem!;
		ShowData();
		RaiseCriterionChanged();
	}

	private void txValue_Validating(object sender, CancelEventArgs e)
	{
		// The text is copied on every Validating with no check, and validation is never cancelled,
		// so an empty box sets TestValue to an empty string.
		m_txfcr.TestValue = txValue.Text;
		RaiseCriterionChanged();
	}
}
