/*
 * Editor for one simple filter criterion on a custom property, with an operator in an enum combo
 * box, a test value in a custom value editor and a case-sensitivity toggle. SetUp binds the combo
 * to the operator list, with each item checked by FilterCriterionOp against the property. It binds
 * the value editor to the property and the loaded corpus's elements, then stores the criterion.
 * ShowData copies the criterion into the controls. Each control handler writes back into the
 * criterion, calls ShowData again and raises CriterionChanged.
 */
using System.ComponentModel;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

public partial class SimpleCustomPropertyCriterionEditor : SimpleCriterionEditor
{
	/// <summary>
	/// The criterion being edited. It stays null until SetUp stores it, and the operator handler
	/// checks for that.
	/// </summary>
	private SimpleCustomPropertyFilterCriterion m_scpfcr = null!;

	public SimpleCustomPropertyCriterionEditor()
	{
		InitializeComponent();

		MergeToolStrip(tsMain2);
	}

	/// <summary>
	/// The criterion is stored only after both controls are set up, so any operator change raised
	/// before then finds m_scpfcr null and is ignored.
	/// </summary>
	internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, SimpleCustomPropertyFilterCriterion scpfcr)
	{
		SetUp(fedOwner, ccredOwner);

		// Each combo item's Value is passed to FilterCriterionOp together with this criterion's
		// property, so which operators apply depends on the property.
		ecbRelOp.SetUp(LogosLink.CorpusEngine.BetterEnums.SimpleCustomPropertyCriterionOpEnum
			, (item)
				=> FilterCriterionOp(scpfcr.CustomProperty, item.Value)
				);

		// The value editor gets the property and the elements of the owner's loaded corpus.
		cveValue.SetUp(scpfcr.CustomProperty
						, m_fedOwner.LoadedCorpus.Corpus.CorpusElements
						);

		m_scpfcr = scpfcr;
	}

	/// <summary>
	/// Contains and the blank tests always apply. Equal, unequal, less and more need
	/// CanCompareContents. Starts-with and ends-with need CanTreatContentsAsStrings. Any other
	/// value throws.
	/// </summary>
	private static bool FilterCriterionOp(SimpleCustomProperty scp, SimpleCustomPropertyCriterionOp scpfcop)
	{
		bool bIsOp;

		// For example, a property with CanCompareContents false and CanTreatContentsAsStrings true
		// gets false for Equals through GreaterThanOrEquals, and true for StartsWith, EndsWith,
		// Contains and both blank tests.
		switch (scpfcop)
		{
		case SimpleCustomPropertyCriterionOp.Contains:
			bIsOp = true;
			break;
		case SimpleCustomPropertyCriterionOp.Equals:
			bIsOp = scp.CanCompareContents;
			break;
		case SimpleCustomPropertyCriterionOp.NotEquals:
			bIsOp = scp.CanCompareContents;
			break;
		case SimpleCustomPropertyCriterionOp.LessThan:
		case SimpleCustomPropertyCriterionOp.LessThanOrEquals:
			bIsOp = scp.CanCompareContents;
			break;
		case SimpleCustomPropertyCriterionOp.GreaterThan:
		case SimpleCustomPropertyCriterionOp.GreaterThanOrEquals:
			bIsOp = scp.CanCompareContents;
			break;
		case SimpleCustomPropertyCriterionOp.StartsWith:
			bIsOp = scp.CanTreatContentsAsStrings;
			break;
		case SimpleCustomPropertyCriterionOp.EndsWith:
			bIsOp = scp.CanTreatContentsAsStrings;
			break;
		case SimpleCustomPropertyCriterionOp.IsBlank:
			bIsOp = true;
			break;
		case SimpleCustomPropertyCriterionOp.IsNotBlank:
			bIsOp = true;
			break;
		default:
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("simple custom property criterion op", scpfcop);
		}

		return bIsOp;
	}

	internal override SimpleFilterCriterion SimpleFilterCriterion => m_scpfcr;

	internal override void ShowData()
	{
		base.ShowData();

		laProperty.Text = m_scpfcr.CustomProperty.Name;

		// For a collective property, the label becomes the owner type's SingularFull display name
		// followed by the property name.
		if (m_scpfcr.IsCollectiveProperty)
		{
			laProperty.Text = $"{UiUtils.CorpusElementTypeToDisplay(m_scpfcr.CustomProperty.OwnerType).SingularFull} {laProperty.Text}";
		}

		// The toggle is hidden outright when case sensitivity does not apply, whereas
		// TextCriterionEditor only disables its toggles.
		tsbuCaseSensitive.Visible = m_scpfcr.IsUsingCaseSensitive;
		tsbuCaseSensitive.Checked = m_scpfcr.CaseSensitive;

		ecbRelOp.SelectedEnumItem = m_scpfcr.Operator;

		// Content is set even when the editor is hidden, so it still holds the criterion's
		// TestValue.
		cveValue.Visible = m_scpfcr.IsUsingTestValue;
		cveValue.Content = m_scpfcr.TestValue;
	}

	private void SimpleCustomPropertyCriterionEditor_Resize(object sender, EventArgs e)
	{
		// The designer gives cveValue no anchor, so its width is stretched here. For example, a
		// client width of 400, Left of 159 and a right margin of 3 give a width of 238.
		cveValue.Width = ClientSize.Width - cveValue.Left - cveValue.Margin.Right;
	}

	private void tsbuCaseSensitive_Click(object sender, EventArgs e)
	{
		// With CheckOnClick, Checked has already flipped when Click fires, so it holds the new
		// choice.
		m_scpfcr.CaseSensitive = tsbuCaseSensitive.Checked;
		ShowData();
		RaiseCriterionChanged();
	}

	private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Until SetUp has stored the criterion there is nothing to write to, so early selection
		// changes are dropped.
		if (m_scpfcr == null)
		{
			return;
		}

		// ShowData runs after the operator is written, so the value editor and the toggle are
		// shown again from IsUsingTestValue and IsUsingCaseSensitive.
		m_scpfcr.Operator = (SimpleCustomPropertyCriterionOp)ecbRelOp.SelectedEnumItem!;
		ShowData();
		RaiseCriterionChanged();
	}

	private void cveValue_Validating(object sender, CancelEventArgs e)
	{
		// A failed check cancels Validating, so focus stays in the editor and TestValue keeps its
		// old value. When no test value is used, the content is copied without any check.
		if (m_scpfcr.IsUsingTestValue
			&& !cveValue.ValidateAndShowMessage()
			)
		{
			e.Cancel = true;
			return;
		}

		m_scpfcr.TestValue = cveValue.Content;

		RaiseCriterionChanged();
	}
}
