/*
 * Edits one collection filter criterion with an operator combo and an item picker that lists the
 * loaded corpus's collections. SetUp fills the picker from the owning filter editor's corpus. The
 * picked value is written back to the criterion only when it passes validation.
 */
using System;
using System.ComponentModel;
using Eldevia.LogosLink.CorpusEngine;
using CorpusEngine = Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter {
    public partial class CollectionCriterionEditor : SimpleCriterionEditor {
        private CorpusEngine.Filters.CollectionFilterCriterion m_colfcr;

        public CollectionCriterionEditor() {
            InitializeComponent();
            // Stretches the picker to the right edge, and its right anchor keeps it stretched
            // afterwards. With a client width of 400, Left 159, a right margin of 3 and no
            // padding, the width is 238.
            itpkValue.Width = this.ClientSize.Width - itpkValue.Left - itpkValue.Margin.Right - this.Padding.Right;
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, CorpusEngine.Filters.CollectionFilterCriterion colfcr) {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<CollectionCriterionOp>(BetterEnums.CollectionCriterionOpEnum);
            // Reads m_fedOwner, so it relies on the base SetUp call above having run first.
            itpkValue.SetUp(m_fedOwner.LoadedCorpus, true, m_fedOwner.LoadedCorpus.Corpus.Collections, colfcr.TestValue);
            m_colfcr = colfcr;
        }

        internal override CorpusEngine.Filters.SimpleFilterCriterion SimpleFilterCriterion {
            get {
                return m_colfcr;
            }
        }

        internal override void ShowData() {
            base.ShowData();
            laProperty.Text = "Collection";
            ecbRelOp.SelectedEnumItem = m_colfcr.Operator;
            itpkValue.Visible = m_colfcr.IsUsingTestValue;
            itpkValue.SelectedItem = m_colfcr.TestValue;
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_colfcr == null) {
                return;
            }
            m_colfcr.Operator = (CollectionCriterionOp)ecbRelOp.SelectedEnumItem;
            ShowData();
            RaiseCriterionChanged();
        }

        private void itpkValue_Validating(object sender, CancelEventArgs e) {
            // Validation applies only while the operator uses a test value. On failure the event
            // is cancelled and the criterion keeps its old value.
            if (m_colfcr.IsUsingTestValue && !itpkValue.ValidatePicker(laProperty.Text, true)) {
                e.Cancel = true; return;
            }
            m_colfcr.TestValue = (CorpusEngine.Collection)itpkValue.SelectedItem;
            RaiseCriterionChanged();
        }
    }
}
