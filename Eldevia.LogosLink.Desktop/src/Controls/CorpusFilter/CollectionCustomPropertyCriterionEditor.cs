/*
 * Edits one filter criterion on a collection custom property, using an operator combo and a
 * custom-value editor bound to that property. SetUp stores the criterion and ShowData copies it
 * into the controls. Each control's event writes back to the criterion and raises the
 * criterion-changed notification. A Resize handler keeps the value editor stretched to the right
 * edge.
 */
using System;
using System.ComponentModel;

using CPEngine = Eldevia.CustomProperties.Engine;
using CPUserInterface = Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.CorpusEngine;
using CorpusEngine = Eldevia.LogosLink.CorpusEngine;
namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter {
    public partial class CollectionCustomPropertyCriterionEditor : SimpleCriterionEditor {
        private CorpusEngine.Filters.CollectionCustomPropertyFilterCriterion m_colcpfcr;

        public CollectionCustomPropertyCriterionEditor() {
            InitializeComponent();
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, CorpusEngine.Filters.CollectionCustomPropertyFilterCriterion colcpfcr) {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<CollectionCustomPropertyCriterionOp>(BetterEnums.CollectionCustomPropertyCriterionOpEnum);
            // Binds the value editor to the criterion's custom property and the corpus elements.
            // This reads m_fedOwner, so the base SetUp call must come first.
            cveValue.SetUpItem(colcpfcr.CustomProperty, m_fedOwner.LoadedCorpus.Corpus.CorpusElements);
            m_colcpfcr = colcpfcr;
        }

        internal override CorpusEngine.Filters.SimpleFilterCriterion SimpleFilterCriterion {
            get {
                return m_colcpfcr;
            }
        }

        internal override void ShowData() {
            base.ShowData();
            laProperty.Text = m_colcpfcr.CustomProperty.Name;
            // For a collective property, the label puts the owner type's full singular name in
            // front of the property name.
            if (m_colcpfcr.IsCollectiveProperty) {
                laProperty.Text = UiUtils.CorpusElementTypeToDisplay(m_colcpfcr.CustomProperty.OwnerType).SingularFull + " " + laProperty.Text;
            }
            ecbRelOp.SelectedEnumItem = m_colcpfcr.Operator;
            cveValue.Visible = m_colcpfcr.IsUsingTestValue;
            cveValue.Content = m_colcpfcr.TestValue;
        }

        private void CollectionCustomPropertyCriterionEditor_Resize(object sender, EventArgs e) {
            // With a client width of 330, Left 159 and a right margin of 3, the editor's width
            // becomes 168.
            cveValue.Width = this.ClientSize.Width - cveValue.Left - cveValue.Margin.Right;
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_colcpfcr == null) {
                return;
            }
            m_colcpfcr.Operator = (CollectionCustomPropertyCriterionOp)ecbRelOp.SelectedEnumItem;
            ShowData();
            RaiseCriterionChanged();
        }

        private void cveValue_Validating(object sender, CancelEventArgs e) {
            // Content is validated only while the operator uses a test value. On failure the event
            // is cancelled and the criterion is left unchanged.
            if (m_colcpfcr.IsUsingTestValue && !cveValue.ValidateAndShowMessage()) {
                e.Cancel = true;
                return;
            }
            m_colcpfcr.TestValue = cveValue.Content;
            RaiseCriterionChanged();
        }
    }
}
