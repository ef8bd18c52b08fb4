/*
 * Edits a document reference criterion with an operator list and an item picker filled with all
 * documents of the loaded corpus. SetUp prepares both controls, and ShowData shows the picker only
 * when the operator uses a test value. Changes are written back to the criterion, followed by
 * CriterionChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    public partial class DocumentReferenceCriterionEditor : SimpleCriterionEditor
    {
        private DocumentReferenceFilterCriterion m_drfcr;


        public DocumentReferenceCriterionEditor()
        {
            InitializeComponent();
            // Stretches the picker to the right edge. With a client width of 400, Left at 159, and
            // a right margin and padding of 3 each, the width is 235.
            itpkValue.Width = ClientSize.Width - itpkValue.Left - itpkValue.Margin.Right - Padding.Right;
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, DocumentReferenceFilterCriterion drfcr)
        {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<DocumentReferenceCriterionOp>(BetterEnums.DocumentReferenceCriterionOpEnum);
            // Relies on m_fedOwner having been set by the base SetUp call just above, and
            // preselects the criterion's current test value.
            itpkValue.SetUp(m_fedOwner.LoadedCorpus, true, m_fedOwner.LoadedCorpus.Corpus.AllDocuments, drfcr.TestValue);
            // Assigned last so the operator handler's null check ignores earlier selection
            // changes.
            m_drfcr = drfcr;
        }

        internal override SimpleFilterCriterion SimpleFilterCriterion { get { return m_drfcr; } }

        internal override void ShowData()
        {
            base.ShowData();
            laProperty.Text = "Document Reference";
            ecbRelOp.SelectedEnumItem = m_drfcr.Operator;
            itpkValue.Visible = m_drfcr.IsUsingTestValue;
            itpkValue.SelectedItem = m_drfcr.TestValue;
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_drfcr == null)
                return;

            m_drfcr.Operator = (DocumentReferenceCriterionOp)ecbRelOp.SelectedEnumItem;
            ShowData();
            RaiseCriterionChanged();
        }

        private void itpkValue_Validating(object sender, CancelEventArgs e)
        {
            if(m_drfcr.IsUsingTestValue)
                if(!itpkValue.ValidatePicker(laProperty.Text, true))
                {
                    e.Cancel=true;
                    return;
                }

            // A null selection passes through the cast and sets the test value to null.
            m_drfcr.TestValue = (Document)itpkValue.SelectedItem;
            RaiseCriterionChanged();
        }

    }
}
