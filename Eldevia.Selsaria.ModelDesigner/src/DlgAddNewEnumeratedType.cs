/*
 * Collects the owning package, an optional generalized enumerated type and the multilingual name,
 * definition and comments for a new enumerated type. The constructor builds and lays out the
 * controls. The caller must then call SetUp to fill the package and enumerated-type lists from the
 * type model before showing the form. After an OK, the caller reads the Data_ properties, which
 * read the controls' current state directly. The OK button keeps the form open until the name
 * passes validation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the package, the generalized enumerated type (if any), name, definition and
    /// comments of a new enumerated type.
    /// </summary>
    internal class DlgAddNewEnumeratedType : Form
    {
        private TypeModel m_tmo;

        private ModelElementComboBox mecbPackage;
        private ModelElementComboBox mecbGeneralized;
        private MultilingualTextBox mltxName;
        private MultilingualTextBox mltxDefinition;
        private MultilingualTextBox mltxComments;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewEnumeratedType()
        {
            InitializeComponent();
        }

        internal void SetUp(TypeModel tmo, Package pkgOwner)
        {
            m_tmo = tmo;
            mecbPackage.UseNone = true;
            // Packages are sorted by fully qualified name, so packages sharing a prefix sit
            // together in the list.
            mecbPackage.SetUp(m_tmo.Packages.OrderBy(pkg => pkg.FullyQualifiedName), me => UIHelpers.GetModelElementAsFullText(me));
            // Preselects the package the caller passed in.
            mecbPackage.SelectedModelElement = pkgOwner;
            mecbGeneralized.UseNone = true;
            // Every enumerated type in the model is offered as a possible parent, ordered the same
            // way as the packages.
            mecbGeneralized.SetUp(m_tmo.EnumeratedTypes.OrderBy(ety => ety.FullyQualifiedName), me => UIHelpers.GetModelElementAsFullText(me));
            // The null second argument gives each text box no starting text.
            mltxName.SetUp(m_tmo, null);
            mltxDefinition.SetUp(m_tmo, null);
            mltxComments.SetUp(m_tmo, null);
        }

        #region data

        internal Package Data_Package
        {
            // The as cast turns any selection that is not a Package into null instead of throwing.
            get { return mecbPackage.SelectedModelElement as Package; }
        }

        internal EnumeratedType Data_Generalized
        {
            get { return mecbGeneralized.SelectedModelElement as EnumeratedType; }
        }

        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        internal MultilingualString Data_DefinitionML
        {
            get { return mltxDefinition.TextML; }
        }

        internal MultilingualString Data_CommentsML
        {
            get { return mltxComments.TextML; }
        }

        #endregion

        private bool ValidateData()
        {
            // Only the name is checked, with bounds 1 and 256, so definition and comments may stay
            // empty.
            return Validator.ValidateFieldText("Name", mltxName, 1, 256);
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // On failure the method returns without setting DialogResult, so the form stays open.
            // Setting it to OK closes the modal form.
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #region designer

        /// <summary>
        /// Rows stack from y = 12, each AddRow moving y down, and the final y goes to FinishDialog
        /// with the buttons and title. Focus moves to the name on Shown because a hidden control
        /// cannot take focus.
        /// </summary>
        private void InitializeComponent()
        {
            mecbPackage = new ModelElementComboBox() { Name = "mecbPackage" };
            mecbGeneralized = new ModelElementComboBox() { Name = "mecbGeneralized" };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            mltxDefinition = new MultilingualTextBox() { Name = "mltxDefinition", Title = "Definition" };
            mltxComments = new MultilingualTextBox() { Name = "mltxComments", Title = "Comments" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Package:", mecbPackage, ref y);
            FormLayout.AddRow(this, "&Generalized type:", mecbGeneralized, ref y);
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "&Definition:", mltxDefinition, ref y);
            FormLayout.AddRow(this, "&Comments:", mltxComments, ref y);
            FormLayout.FinishDialog(this, "Add New Enumerated Type", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewEnumeratedType"));
            buOk.Click += buOk_Click;
            Shown += (s, e) => mltxName.Focus();
            Name = "DlgAddNewEnumeratedType";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
