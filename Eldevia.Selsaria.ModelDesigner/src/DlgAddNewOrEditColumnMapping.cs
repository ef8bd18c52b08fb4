/*
 * Edits one column mapping: which feature of a class a data column feeds, and whether that column
 * is found by header name or by 1-based position. SetUp fixes the mode from bUseColumnHeaders and
 * enables only the matching input. For an existing mapping it also loads the feature, name and
 * position and retitles the form. Both name and position stay readable in either mode, but
 * validation checks the name only in header mode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the feature of a class and the column (by header name, or by 1-based position when
    /// the file has no headers) of a new or existing column mapping.
    /// </summary>
    internal class DlgAddNewOrEditColumnMapping : Form
    {
        private bool m_bUseColumnHeaders;

        private ModelElementComboBox mecbFeature;
        private TextBox txColumnName;
        private NumericUpDown nudColumnIndex;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewOrEditColumnMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null cm asks for a new mapping.
        /// </summary>
        internal void SetUp(Class cl, ColumnMapping cm, bool bUseColumnHeaders)
        {
            m_bUseColumnHeaders = bUseColumnHeaders;
            // Lists cl.AllFeatures sorted by name, each shown through the feature text helper.
            mecbFeature.SetUp(cl.AllFeatures.OrderBy(feat => feat.Name), me => UIHelpers.GetFeatureAsText((Feature)me, true));
            txColumnName.Enabled = bUseColumnHeaders;
            nudColumnIndex.Enabled = !bUseColumnHeaders;
            if (cm != null)
            {
                // Replaces the add-mode title that FinishDialog set during construction.
                Text = "Edit Column Mapping";
                if (cm.Feature != null)
                    mecbFeature.SelectedModelElement = cm.Feature;
                txColumnName.Text = cm.ColumnName;
                // The control's Minimum is 1 and a smaller Value would throw, so a stored index
                // such as 0 is shown as 1.
                nudColumnIndex.Value = Math.Max(1, cm.ColumnIndex);
            }
        }

        internal Feature Data_Feature
        {
            get { return mecbFeature.SelectedModelElement as Feature; }
        }

        internal string Data_ColumnName
        {
            get { return txColumnName.Text; }
        }

        internal int Data_ColumnIndex
        {
            // The decimal value is cast to int and lies within the control's bounds of 1 to 10000.
            get { return (int)nudColumnIndex.Value; }
        }

        private bool ValidateData()
        {
            if (!Validator.ValidateFieldComboBox("Feature", mecbFeature, false))
                return false;
            // The position needs no check here because the numeric control already keeps it in
            // range.
            if (m_bUseColumnHeaders && !Validator.ValidateFieldText("Column name", txColumnName, 1, 256))
                return false;
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            mecbFeature = new ModelElementComboBox() { Name = "mecbFeature" };
            txColumnName = new TextBox() { Name = "txColumnName" };
            nudColumnIndex = new NumericUpDown() { Name = "nudColumnIndex", Minimum = 1, Maximum = 10000 };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Feature:", mecbFeature, ref y);
            FormLayout.AddRow(this, "Column &name:", txColumnName, ref y);
            FormLayout.AddRow(this, "Column &position:", nudColumnIndex, ref y);
            FormLayout.FinishDialog(this, "Add New Column Mapping", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewOrEditColumnMapping"));
            buOk.Click += buOk_Click;
            Name = "DlgAddNewOrEditColumnMapping";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
