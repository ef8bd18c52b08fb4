/*
 * Collects the owner package and the multilingual name, description and comments of a new package.
 * SetUp lists the type model's packages sorted by fully qualified name, with a none choice, and
 * preselects the owner the caller passed. The caller reads the Data_ properties after an OK. Only
 * the name is validated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the owner package, name, description and comments of a new package.
    /// </summary>
    internal class DlgAddNewPackage : Form
    {
        private TypeModel m_tmo;

        private ModelElementComboBox mecbOwner;
        private MultilingualTextBox mltxName;
        private MultilingualTextBox mltxDescription;
        private MultilingualTextBox mltxComments;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewPackage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pkgOwner may be null, for a package at the top of the model.
        /// </summary>
        internal void SetUp(TypeModel tmo, Package pkgOwner)
        {
            m_tmo = tmo;
            mecbOwner.UseNone = true;
            // Sorting by fully qualified name keeps packages that share a prefix next to each
            // other.
            mecbOwner.SetUp(m_tmo.Packages.OrderBy(pkg => pkg.FullyQualifiedName), me => UIHelpers.GetModelElementAsFullText(me));
            mecbOwner.SelectedModelElement = pkgOwner;
            mltxName.SetUp(m_tmo, null);
            mltxDescription.SetUp(m_tmo, null);
            mltxComments.SetUp(m_tmo, null);
        }

        #region data

        internal Package Data_Owner
        {
            // The as cast turns any selection that is not a Package into null, matching the null
            // owner that SetUp accepts.
            get { return mecbOwner.SelectedModelElement as Package; }
        }

        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        internal MultilingualString Data_DescriptionML
        {
            get { return mltxDescription.TextML; }
        }

        internal MultilingualString Data_CommentsML
        {
            get { return mltxComments.TextML; }
        }

        #endregion

        private bool ValidateData()
        {
            // Description and comments are optional; the name is checked with bounds 1 and 256.
            return Validator.ValidateFieldText("Name", mltxName, 1, 256);
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #region designer

        /// <summary>
        /// Rows stack from y = 12, each AddRow moving y down. Focus moves to the name once the form
        /// is shown, because a hidden control cannot take focus.
        /// </summary>
        private void InitializeComponent()
        {
            mecbOwner = new ModelElementComboBox() { Name = "mecbOwner" };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            mltxDescription = new MultilingualTextBox() { Name = "mltxDescription", Title = "Description" };
            mltxComments = new MultilingualTextBox() { Name = "mltxComments", Title = "Comments" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Owner package:", mecbOwner, ref y);
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "&Description:", mltxDescription, ref y);
            FormLayout.AddRow(this, "&Comments:", mltxComments, ref y);
            FormLayout.FinishDialog(this, "Add New Package", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewPackage"));
            buOk.Click += buOk_Click;
            Shown += (s, e) => mltxName.Focus();
            Name = "DlgAddNewPackage";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
