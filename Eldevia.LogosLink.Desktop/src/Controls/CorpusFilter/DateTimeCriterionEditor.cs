/*
 * Edits a date/time criterion with an operator list and a fuzzy date box. SetUp fills the operator
 * list and stores the criterion. ShowData copies the label, operator and test value into the
 * controls and hides the value box when the operator uses no test value. Both handlers write back
 * to the criterion and raise CriterionChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    public partial class DateTimeCriterionEditor : SimpleCriterionEditor
    {
        private DateTimeFilterCriterion m_dtfcr;


        public DateTimeCriterionEditor()
        {
            InitializeComponent();
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, DateTimeFilterCriterion dtfcr)
        {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<DateTimeCriterionOp>(BetterEnums.DateTimeCriterionOpEnum);
            // Stored last, so the operator handler's null check ignores any selection change
            // raised before this point.
            m_dtfcr = dtfcr;
        }

        internal override SimpleFilterCriterion SimpleFilterCriterion { get { return m_dtfcr; } }

        internal override void ShowData()
        {
            base.ShowData();
            laProperty.Text = BetterEnums.DateTimeCriterionPropertyEnum.AllItems[m_dtfcr.Property].Text;
            ecbRelOp.SelectedEnumItem= m_dtfcr.Operator;
            fdtxValue.Visible = m_dtfcr.IsUsingTestValue;
            fdtxValue.Value = m_dtfcr.TestValue;
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_dtfcr == null)
                return;

            m_dtfcr.Operator = (DateTimeCriterionOp)ecbRelOp.SelectedEnumItem;
            // Redraws so the value box shows or hides for the new operator.
            ShowData();
            RaiseCriterionChanged();
        }

        private void fdtxValue_Validating(object sender, CancelEventArgs e)
        {
            // Without a test value, validation is skipped and the box's value is stored as it is.
            if(m_dtfcr.IsUsingTestValue)
                if(!fdtxValue.ValidateFuzzyDateTimeBox(laProperty.Text, true))
                {
                    e.Cancel=true;
                    return;
                }

            m_dtfcr.TestValue = fdtxValue.Value;
            RaiseCriterionChanged();
        }
    }
}
