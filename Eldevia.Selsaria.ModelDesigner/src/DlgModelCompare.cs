/*
 * Offers every open model of type T in two drop-down lists and returns the two chosen models.
 * SetUp fills both lists with the same loaded models and preselects the caller's model and another
 * one. OK closes the dialog only when both models are chosen and they differ.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for two open models of the same kind to compare. The first one starts as the model of
    /// the window that asks.
    /// </summary>
    internal class DlgModelCompare<T> : Form where T : Model
    {
        private ComboBox cbModel1;
        private ComboBox cbModel2;
        private Button buOk;
        private Button buCancel;

        public DlgModelCompare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strKind names the comparison in the title, e.g. "Lexical".
        /// </summary>
        internal void SetUp(LoadedModel lmo, string strKind)
        {
            // For example, "Lexical" gives "Lexical Compare Models", replacing the title set in
            // InitializeComponent.
            Text = strKind + " Compare Models";
            foreach (var lmoEach in Facade.GetLoadedModels<T>())
            {
                cbModel1.Items.Add(lmoEach);
                cbModel2.Items.Add(lmoEach);
            }
            cbModel1.SelectedItem = lmo;
            // The second model starts as the first other model, if there is one.
            cbModel2.SelectedItem = Facade.GetLoadedModels<T>().FirstOrDefault(lmoEach => lmoEach != lmo);
        }

        internal T Data_Model1
        {
            // Null when nothing is selected or when the loaded model does not hold a T.
            get { return (cbModel1.SelectedItem as LoadedModel)?.Model as T; }
        }

        internal T Data_Model2
        {
            get { return (cbModel2.SelectedItem as LoadedModel)?.Model as T; }
        }

        private bool ValidateData()
        {
            if (!Validator.ValidateFieldComboBox("First model", cbModel1, false))
                return false;
            if (!Validator.ValidateFieldComboBox("Second model", cbModel2, false))
                return false;
            // Comparing a model with itself is refused, which also catches the same entry chosen
            // in both lists.
            if (Data_Model1 == Data_Model2)
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please select two different models.");
                cbModel2.Focus();
                return false;
            }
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
            cbModel1 = new ComboBox() { Name = "cbModel1", DropDownStyle = ComboBoxStyle.DropDownList };
            cbModel2 = new ComboBox() { Name = "cbModel2", DropDownStyle = ComboBoxStyle.DropDownList };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            FormLayout.ShowLoadedModelsAsText(cbModel1);
            FormLayout.ShowLoadedModelsAsText(cbModel2);
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&First model:", cbModel1, ref y);
            FormLayout.AddRow(this, "&Second model:", cbModel2, ref y);
            FormLayout.FinishDialog(this, "Compare Models", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("ModelCompare"));
            buOk.Click += buOk_Click;
            Name = "DlgModelCompare";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
