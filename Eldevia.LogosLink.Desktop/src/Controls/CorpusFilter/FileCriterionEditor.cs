/*
 * Edits a file criterion, which has only an operator and no test value. SetUp fills the operator
 * list and stores the criterion, ShowData shows the property label and operator, and an operator
 * change writes back and raises CriterionChanged.
 */
using System;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    public partial class FileCriterionEditor : SimpleCriterionEditor
    {
        private FileFilterCriterion m_ffcr;


        public FileCriterionEditor()
        {
            InitializeComponent();
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, FileFilterCriterion fcr)
        {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<FileCriterionOp>(BetterEnums.FileCriterionOpEnum);
            // Stored last, so the handler's null check ignores selection changes raised before it.
            m_ffcr = fcr;
        }

        internal override SimpleFilterCriterion SimpleFilterCriterion { get { return m_ffcr; } }

        internal override void ShowData()
        {
            base.ShowData();
            laProperty.Text = BetterEnums.FileCriterionPropertyEnum.AllItems[m_ffcr.Property].Text;
            ecbRelOp.SelectedEnumItem = m_ffcr.Operator;
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_ffcr == null)
                return;

            m_ffcr.Operator = (FileCriterionOp)ecbRelOp.SelectedEnumItem;
            // Refreshes the label and negate state from the updated criterion.
            ShowData();
            RaiseCriterionChanged();
        }
    }
}
