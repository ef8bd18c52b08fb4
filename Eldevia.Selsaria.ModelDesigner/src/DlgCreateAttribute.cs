/*
 * Extends the property-creation dialog for attributes with a data type choice and a multilingual
 * flag. AddTypeRows creates and places these two controls, so it must have run before SetUp fills
 * the data type list. Validation runs the base checks before the attribute-specific ones.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// The property dialog with the attribute's data type and multilingual flag added.
    /// </summary>
    internal class DlgCreateAttribute : DlgCreateProperty
    {
        private ModelElementComboBox mecbType;
        private CheckBox chkIsMultilingual;

        internal override void SetUp(CreateMode cmo, Class clOwner)
        {
            base.SetUp(cmo, clOwner);
            // Data types are sorted by the same text that displays them, so the list reads in
            // alphabetical order.
            mecbType.SetUp(m_tmo.DataTypes.OrderBy(daty => UIHelpers.GetDataTypeAsText(daty, true)),
                me => UIHelpers.GetDataTypeAsText((DataType)me, true));
        }

        protected override string FeatureKind
        {
            get { return "Attribute"; }
        }

        internal DataType Data_Type
        {
            get { return mecbType.SelectedModelElement as DataType; }
            set { mecbType.SelectedModelElement = value; }
        }

        internal bool Data_IsMultilingual
        {
            get { return chkIsMultilingual.Checked; }
            set { chkIsMultilingual.Checked = value; }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. The last one judges the data type
        /// and the multilingual flag together.
        /// </summary>
        protected override bool ValidateData()
        {
            if (!base.ValidateData())
                return false;
            if (!Validator.ValidateFieldComboBox("Data type", mecbType, false))
                return false;
            return Validator.ValidateDataTypeMultilingual(Data_Type, Data_IsMultilingual);
        }

        /// <summary>
        /// Creates the two controls and adds them at the running y, advancing it. mecbType exists
        /// only after this method runs.
        /// </summary>
        protected override void AddTypeRows(ref int y)
        {
            mecbType = new ModelElementComboBox() { Name = "mecbType" };
            chkIsMultilingual = new CheckBox() { Name = "chkIsMultilingual", Text = "&Multilingual" };
            FormLayout.AddRow(this, "Data t&ype:", mecbType, ref y);
            FormLayout.AddRow(this, null, chkIsMultilingual, ref y);
        }
    }
}
