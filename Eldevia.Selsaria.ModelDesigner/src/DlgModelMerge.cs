/*
 * Picks a source type model, and optionally one of its packages, to merge into a given destination
 * model. SetUp lists every other open type model, selects the first one and fills the package
 * list. Whenever the source selection changes, the package list is rebuilt for the new source. OK
 * requires only a source.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the open type model whose elements are merged into this one, and optionally for
    /// one of its packages to merge alone.
    /// </summary>
    internal class DlgModelMerge : Form
    {
        private TypeModel m_tmoDestination;

        private TextBox txDestination;
        private ComboBox cbSource;
        private ModelElementComboBox mecbPackage;
        private Button buOk;
        private Button buCancel;

        public DlgModelMerge()
        {
            InitializeComponent();
        }

        internal void SetUp(TypeModel tmoDestination)
        {
            m_tmoDestination = tmoDestination;
            txDestination.Text = tmoDestination.AsText;
            // The destination is left out of the source list, so it cannot be chosen as its own
            // source.
            foreach (var lmo in Facade.GetLoadedModels<TypeModel>().Where(lmo => lmo.Model != tmoDestination))
                cbSource.Items.Add(lmo);
            // With no other open type model the source stays empty, and validation refuses OK.
            if (cbSource.Items.Count > 0)
                cbSource.SelectedIndex = 0;
            // This explicit call covers the case where no source was selected, since then no
            // selection-change event rebuilt the list.
            ShowPackages();
        }

        internal LoadedModel Data_SourceLoadedModel
        {
            get { return cbSource.SelectedItem as LoadedModel; }
        }

        /// <summary>
        /// Null merges the whole source model.
        /// </summary>
        internal Package Data_SourceSelectedPackage
        {
            get { return mecbPackage.SelectedModelElement as Package; }
        }

        private void ShowPackages()
        {
            var tmo = Data_SourceLoadedModel?.Model as TypeModel;
            // UseNone is set before every rebuild; with no source model the list gets no packages.
            mecbPackage.UseNone = true;
            mecbPackage.SetUp(tmo == null ? Enumerable.Empty<ModelElement>() : tmo.Packages.OrderBy(pkg => pkg.FullyQualifiedName),
                me => UIHelpers.GetModelElementAsFullText(me));
        }

        private bool ValidateData()
        {
            return Validator.ValidateFieldComboBox("Source model", cbSource, false);
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            txDestination = new TextBox() { Name = "txDestination", ReadOnly = true };
            cbSource = new ComboBox() { Name = "cbSource", DropDownStyle = ComboBoxStyle.DropDownList };
            mecbPackage = new ModelElementComboBox() { Name = "mecbPackage" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            FormLayout.ShowLoadedModelsAsText(cbSource);
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "Merge into:", txDestination, ref y);
            FormLayout.AddRow(this, "&Source model:", cbSource, ref y);
            FormLayout.AddRow(this, "Source &package:", mecbPackage, ref y);
            FormLayout.FinishDialog(this, "Merge Model Elements", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("ModelMerge"));
            buOk.Click += buOk_Click;
            cbSource.SelectedIndexChanged += (s, e) => ShowPackages();
            Name = "DlgModelMerge";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
