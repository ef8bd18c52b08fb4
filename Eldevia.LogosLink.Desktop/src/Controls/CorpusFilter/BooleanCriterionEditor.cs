/*
 * Edits one boolean filter criterion: a combo box picks the operator and a check box holds the
 * test value. SetUp must run before ShowData, because ShowData and both event handlers read the
 * stored criterion. Each handler writes its control's value straight into the criterion and then
 * raises the criterion-changed notification.
 */
using Eldevia.LogosLink.CorpusEngine;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CorpusEngine = Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter {
    public partial class BooleanCriterionEditor : SimpleCriterionEditor {
        private CorpusEngine.Filters.BooleanFilterCriterion m_bfcr;

        public BooleanCriterionEditor() {
            InitializeComponent();
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, CorpusEngine.Filters.BooleanFilterCriterion bfcr) {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<BooleanCriterionOp>(BetterEnums.BooleanCriterionOpEnum);
            // The criterion is stored last, so any selection change raised while the combo is
            // being filled hits the null check in ecbRelOp_SelectedIndexChanged and is ignored.
            m_bfcr = bfcr;
        }

        internal override CorpusEngine.Filters.SimpleFilterCriterion SimpleFilterCriterion {
            get {
                return m_bfcr;
            }
        }

        internal override void ShowData() {
            base.ShowData();
            laProperty.Text = BetterEnums.BooleanCriterionPropertyEnum.AllItems[m_bfcr.Property].Text;
            ecbRelOp.SelectedEnumItem = m_bfcr.Operator;
            // The check box appears only when the operator uses a test value, and a null TestValue
            // is shown as the indeterminate state.
            chkValue.Visible = m_bfcr.IsUsingTestValue;
            if (m_bfcr.TestValue.HasValue) {
                chkValue.CheckState = m_bfcr.TestValue.Value ? CheckState.Checked : CheckState.Unchecked;
            } else {
                chkValue.CheckState = CheckState.Indeterminate;
            }
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_bfcr == null) {
                return;
            }
            m_bfcr.Operator = (BooleanCriterionOp)ecbRelOp.SelectedEnumItem;
            // Redrawn so that the check box's visibility follows the new operator.
            ShowData();
            RaiseCriterionChanged();
        }

        private void chkValue_Validating(object sender, CancelEventArgs e) {
            // Reverses the mapping in ShowData: Indeterminate becomes a null test value, and any
            // other unexpected state throws.
            m_bfcr.TestValue = chkValue.CheckState switch {
                CheckState.Checked => true,
                CheckState.Unchecked => false,
                CheckState.Indeterminate => null,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("check state", chkValue.CheckState)
            };
            RaiseCriterionChanged();
        }
    }
}
