/*
 * Edits an enum-valued criterion with two enum combo boxes, one for the operator and one for the
 * value. SetUp picks the value list from the criterion's property. ShowData fills both boxes and
 * hides the value box when the operator needs no test value. The handlers write changes back and
 * raise CriterionChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using BetterEnums = Eldevia.LogosLink.CorpusEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    public partial class EnumCriterionEditor : SimpleCriterionEditor
    {
        private EnumFilterCriterion m_efcr;


        public EnumCriterionEditor()
        {
            InitializeComponent();
        }

        internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner, EnumFilterCriterion efcr)
        {
            SetUp(fedOwner, ccredOwner);
            ecbRelOp.SetUp<EnumCriterionOp>(BetterEnums.EnumCriterionOpEnum);
            // Only Language has a value list. Any other property throws before m_efcr is set,
            // leaving the editor without a criterion.
            switch(efcr.Property)
            {
                case EnumCriterionProperty.Language:
                    // Fully qualified because the BetterEnums alias at the top points to the
                    // CorpusEngine type.
                    ecbValue.SetUp<Language>(Eldevia.LogosLink.Common.BetterEnums.LanguageEnum);
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("enum criterion property", efcr.Property);
            }
            // Set last so the operator handler's null check skips earlier selection changes.
            m_efcr = efcr;
        }

        internal override SimpleFilterCriterion SimpleFilterCriterion { get { return m_efcr; } }

        internal override void ShowData()
        {
            base.ShowData();
            laProperty.Text = BetterEnums.EnumCriterionPropertyEnum.AllItems[m_efcr.Property].Text;
            ecbRelOp.SelectedEnumItem = m_efcr.Operator;
            ecbValue.Visible = m_efcr.IsUsingTestValue;
            ecbValue.SelectedEnumItem = m_efcr.TestValue;
        }

        private void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_efcr == null)
                return;

            m_efcr.Operator = (EnumCriterionOp)ecbRelOp.SelectedEnumItem;
            ShowData();
            RaiseCriterionChanged();
        }

        private void ecbValue_Validating(object sender, CancelEventArgs e)
        {
            if(m_efcr.IsUsingTestValue)
                if(!ecbValue.ValidateEnumComboBox(laProperty.Text, false))
                {
                    // Cancelling keeps focus in the value box and leaves the criterion unchanged.
                    e.Cancel=true;
                    return;
                }

            // Also runs when no test value is used, storing whatever is selected.
            m_efcr.TestValue = ecbValue.SelectedEnumItem;
            RaiseCriterionChanged();
        }
    }
}
