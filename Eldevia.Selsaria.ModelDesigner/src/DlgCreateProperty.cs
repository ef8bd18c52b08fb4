/*
 * Collects the settings of one property and hands them back through the Data_ properties. A caller
 * constructs the dialog, calls SetUp with a mode and an owner class, may then overwrite Data_
 * values from a template, and shows it. The Load handler redisplays the texts, and OK closes the
 * dialog only after ValidateData passes. Derived dialogs change the title word through FeatureKind
 * and add rows through AddTypeRows. InitializeComponent uses both of these while the base
 * constructor runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the owner class, name, cardinality, flags, definition and comments of a new or
    /// redefining property. Callers may fill the Data_ values from a template before showing it.
    /// DlgCreateAttribute adds the data type rows.
    /// </summary>
    internal class DlgCreateProperty : Form
    {
        /// <summary>
        /// Mode and type model come from SetUp; they are protected so derived dialogs can read them
        /// once setup is done.
        /// </summary>
        protected CreateMode m_cmo;
        protected TypeModel m_tmo;

        protected ModelElementComboBox mecbOwner;
        protected MultilingualTextBox mltxName;
        protected CardinalityBox ctxCardinality;
        protected CheckBox chkIsSubjective;
        protected CheckBox chkIsConstant;
        protected CheckBox chkIsTemporal;
        protected MultilingualTextBox mltxDefinition;
        protected MultilingualTextBox mltxComments;
        protected Button buOk;
        protected Button buCancel;

        public DlgCreateProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In Redefine mode the owner is fixed to clOwner, the class that redefines.
        /// </summary>
        internal virtual void SetUp(CreateMode cmo, Class clOwner)
        {
            m_cmo = cmo;
            m_tmo = clOwner.OwnerModel;
            // The owner choices are all classes of the owner's model, sorted by fully qualified
            // name and shown as full text.
            mecbOwner.SetUp(m_tmo.Classes.OrderBy(cl => cl.FullyQualifiedName), me => UIHelpers.GetModelElementAsFullText(me));
            mecbOwner.SelectedModelElement = clOwner;
            // Only AddNew lets the user pick another owner; any other mode leaves the combo fixed
            // on clOwner.
            mecbOwner.Enabled = cmo == CreateMode.AddNew;
            mltxName.SetUp(m_tmo, null);
            mltxDefinition.SetUp(m_tmo, null);
            mltxComments.SetUp(m_tmo, null);
            // Every SetUp starts from cardinality One, so a caller sets Data_Cardinality
            // afterwards to change it.
            ctxCardinality.Cardinality = Cardinality.One;
            // Replaces the title that InitializeComponent set; for example, Redefine with the base
            // FeatureKind gives "Redefine Property".
            Text = (cmo == CreateMode.AddNew ? "Add New " : "Redefine ") + FeatureKind;
        }

        protected virtual string FeatureKind
        {
            // The word used in both titles and in the help topic name, so the base dialog asks for
            // the help topic "CreateProperty".
            get { return "Property"; }
        }

        #region data

        internal Class Data_Owner
        {
            get { return mecbOwner.SelectedModelElement as Class; }
        }

        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        internal Cardinality Data_Cardinality
        {
            get { return ctxCardinality.Cardinality; }
            set { ctxCardinality.Cardinality = value; }
        }

        internal bool Data_IsSorted
        {
            get { return ctxCardinality.IsSorted; }
            set { ctxCardinality.IsSorted = value; }
        }

        internal MultilingualString Data_DefinitionML
        {
            get { return mltxDefinition.TextML; }
        }

        internal MultilingualString Data_CommentsML
        {
            get { return mltxComments.TextML; }
        }

        internal bool Data_IsSubjective
        {
            get { return chkIsSubjective.Checked; }
            set { chkIsSubjective.Checked = value; }
        }

        internal bool Data_IsConstant
        {
            get { return chkIsConstant.Checked; }
            set { chkIsConstant.Checked = value; }
        }

        internal bool Data_IsTemporal
        {
            get { return chkIsTemporal.Checked; }
            set { chkIsTemporal.Checked = value; }
        }

        #endregion

        #region support

        /// <summary>
        /// Checks the owner, then a name of 1 to 256 characters, then the cardinality, and returns
        /// false at the first field that fails.
        /// </summary>
        protected virtual bool ValidateData()
        {
            if (!Validator.ValidateFieldComboBox("Class", mecbOwner, false))
                return false;
            if (!Validator.ValidateFieldText("Name", mltxName, 1, 256))
                return false;
            if (!Validator.ValidateFieldCardinality("Cardinality", ctxCardinality, false))
                return false;
            return true;
        }

        /// <summary>
        /// Extra rows that a derived dialog puts under the cardinality.
        /// </summary>
        protected virtual void AddTypeRows(ref int y)
        {
        }

        /// <summary>
        /// Leaving DialogResult unset when validation fails keeps the dialog open for correction.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Callers assign template texts straight into the Data_ strings, so the boxes are shown
        /// again from them before the dialog appears.
        /// </summary>
        private void DlgCreateProperty_Load(object sender, EventArgs e)
        {
            mltxName.TextML = mltxName.TextML;
            mltxDefinition.TextML = mltxDefinition.TextML;
            mltxComments.TextML = mltxComments.TextML;
        }

        #endregion

        #region designer

        /// <summary>
        /// Rows are stacked from the top starting at y = 12, and each AddRow advances y.
        /// AddTypeRows gets the same y, so derived rows sit between cardinality and the flags. This
        /// method runs from the base constructor, so an override of AddTypeRows runs before the
        /// derived constructor body.
        /// </summary>
        private void InitializeComponent()
        {
            mecbOwner = new ModelElementComboBox() { Name = "mecbOwner" };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            ctxCardinality = new CardinalityBox() { Name = "ctxCardinality" };
            chkIsSubjective = new CheckBox() { Name = "chkIsSubjective", Text = "&Subjective" };
            chkIsConstant = new CheckBox() { Name = "chkIsConstant", Text = "C&onstant" };
            chkIsTemporal = new CheckBox() { Name = "chkIsTemporal", Text = "&Temporal" };
            mltxDefinition = new MultilingualTextBox() { Name = "mltxDefinition", Title = "Definition" };
            mltxComments = new MultilingualTextBox() { Name = "mltxComments", Title = "Comments" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "C&lass:", mecbOwner, ref y);
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "C&ardinality:", ctxCardinality, ref y);
            AddTypeRows(ref y);
            FormLayout.AddRow(this, null, chkIsSubjective, ref y);
            FormLayout.AddRow(this, null, chkIsConstant, ref y);
            FormLayout.AddRow(this, null, chkIsTemporal, ref y);
            FormLayout.AddRow(this, "&Definition:", mltxDefinition, ref y);
            FormLayout.AddRow(this, "&Comments:", mltxComments, ref y);
            FormLayout.FinishDialog(this, "Add New " + FeatureKind, buOk, buCancel, y, () => Facade.ShowContextHelpDialog("Create" + FeatureKind));
            buOk.Click += buOk_Click;
            // Constant and temporal exclude each other, as in the association dialog.
            chkIsConstant.CheckedChanged += (s, e) => { if (chkIsConstant.Checked) chkIsTemporal.Checked = false; };
            chkIsTemporal.CheckedChanged += (s, e) => { if (chkIsTemporal.Checked) chkIsConstant.Checked = false; };
            Load += DlgCreateProperty_Load;
            Shown += (s, e) => mltxName.Focus();
            Name = GetType().Name;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
