/*
 * Collects the data for a new class in a modal dialog and leaves creating the class to the caller.
 * SetUp must be called with the type model and the suggested owner package before the dialog is
 * shown. OK closes the dialog only when the name passes validation. The caller then reads the
 * Data_ properties, which read the controls directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the package, name, abstractness, aspect flags, definition and comments of a new
    /// class.
    /// </summary>
    internal class DlgAddNewClass : Form
    {
        /// <summary>
        /// Set by SetUp, which needs it to fill the package list and the text boxes and to see
        /// which aspect classes already exist.
        /// </summary>
        private TypeModel m_tmo;

        private ModelElementComboBox mecbPackage;
        private MultilingualTextBox mltxName;
        private CheckBox chkIsAbstract;
        private CheckBox chkIsSubjectiveAspect;
        private CheckBox chkIsTemporalAspect;
        private MultilingualTextBox mltxDefinition;
        private MultilingualTextBox mltxComments;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewClass()
        {
            InitializeComponent();
        }

        internal void SetUp(TypeModel tmo, Package pkgOwner)
        {
            m_tmo = tmo;
            mecbPackage.UseNone = true;
            // Packages are listed by fully qualified name, and each is shown with its full text.
            mecbPackage.SetUp(m_tmo.Packages.OrderBy(pkg => pkg.FullyQualifiedName), me => UIHelpers.GetModelElementAsFullText(me));
            // Preselects the owner package the caller passed in.
            mecbPackage.SelectedModelElement = pkgOwner;
            mltxName.SetUp(m_tmo, null);
            mltxDefinition.SetUp(m_tmo, null);
            mltxComments.SetUp(m_tmo, null);
            // A model has at most one class for each aspect.
            chkIsSubjectiveAspect.Enabled = m_tmo.SubjectiveAspect == null;
            // A disabled box stays unchecked, so Data_IsTemporalAspect is false when the model
            // already has a temporal aspect.
            chkIsTemporalAspect.Enabled = m_tmo.TemporalAspect == null;
        }

        #region data

        internal Package Data_Package
        {
            // Returns null when nothing, or something other than a Package, is selected.
            get { return mecbPackage.SelectedModelElement as Package; }
        }

        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        internal bool Data_IsAbstract
        {
            get { return chkIsAbstract.Checked; }
        }

        internal bool Data_IsSubjectiveAspect
        {
            get { return chkIsSubjectiveAspect.Checked; }
        }

        internal bool Data_IsTemporalAspect
        {
            get { return chkIsTemporalAspect.Checked; }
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
            // Only the name is checked, with the bounds 1 and 256; definition and comments may be
            // empty.
            return Validator.ValidateFieldText("Name", mltxName, 1, 256);
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // On a failed check the dialog stays open so the user can correct the name.
            if (!ValidateData())
                return;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        #region designer

        private void InitializeComponent()
        {
            mecbPackage = new ModelElementComboBox() { Name = "mecbPackage" };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            chkIsAbstract = new CheckBox() { Name = "chkIsAbstract", Text = "&Abstract" };
            chkIsSubjectiveAspect = new CheckBox() { Name = "chkIsSubjectiveAspect", Text = "&Subjective aspect" };
            chkIsTemporalAspect = new CheckBox() { Name = "chkIsTemporalAspect", Text = "&Temporal aspect" };
            mltxDefinition = new MultilingualTextBox() { Name = "mltxDefinition", Title = "Definition" };
            mltxComments = new MultilingualTextBox() { Name = "mltxComments", Title = "Comments" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Package:", mecbPackage, ref y);
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, null, chkIsAbstract, ref y);
            FormLayout.AddRow(this, null, chkIsSubjectiveAspect, ref y);
            FormLayout.AddRow(this, null, chkIsTemporalAspect, ref y);
            FormLayout.AddRow(this, "&Definition:", mltxDefinition, ref y);
            FormLayout.AddRow(this, "&Comments:", mltxComments, ref y);
            FormLayout.FinishDialog(this, "Add New Class", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewClass"));
            buOk.Click += buOk_Click;
            Shown += (s, e) => mltxName.Focus();
            Name = "DlgAddNewClass";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
