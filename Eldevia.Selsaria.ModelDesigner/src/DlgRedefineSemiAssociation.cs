/*
 * A modal dialog that collects the values of a semi-association that a class redefines. The caller
 * first calls SetUp with the class and the original semi-association. SetUp fills the read-only
 * texts and limits the opposite-class choices. The caller then fills the Data_ properties, shows
 * the dialog and reads the same properties back after OK. The Load handler reassigns the
 * multilingual texts so that values supplied before showing appear in their boxes. OK closes the
 * form only when ValidateData accepts the fields, and the Constant and Temporal check boxes are
 * kept from both being checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the values of a semi-association that a class redefines. The caller fills the
    /// Data_ values from the original before showing it.
    /// </summary>
    internal class DlgRedefineSemiAssociation : Form
    {
        private Class m_cl;
        private SemiAssociation m_sasoOriginal;

        private TextBox txClass;
        private TextBox txOriginal;
        private MultilingualTextBox mltxName;
        private CardinalityBox ctxCardinality;
        private MultilingualTextBox mltxRole;
        private ModelElementComboBox mecbOppositeClass;
        private CheckBox chkIsWhole;
        private CheckBox chkIsStrong;
        private CheckBox chkIsSubjective;
        private CheckBox chkIsConstant;
        private CheckBox chkIsTemporal;
        private MultilingualTextBox mltxDefinition;
        private MultilingualTextBox mltxComments;
        private Button buOk;
        private Button buCancel;

        public DlgRedefineSemiAssociation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The opposite class may be the original's opposite class or one of its descendants.
        /// </summary>
        internal void SetUp(Class cl, SemiAssociation sasoOriginal)
        {
            m_cl = cl;
            m_sasoOriginal = sasoOriginal;
            // The owner model of the redefining class supplies the candidate opposite classes and
            // is handed to every multilingual box.
            var tmo = cl.OwnerModel;
            txClass.Text = UIHelpers.GetModelElementAsFullText(cl);
            txOriginal.Text = UIHelpers.GetModelElementAsFullText(sasoOriginal);
            var clOpposite = sasoOriginal.OppositeClass;
            // Only the original's opposite class and its descendants are offered, sorted by fully
            // qualified name. For an original pointing to Vehicle, Vehicle and its subclasses Car
            // and Truck are listed, but a sibling of Vehicle is not.
            mecbOppositeClass.SetUp(tmo.Classes.Where(clEach => clEach == clOpposite || clEach.IsDescendantOf(clOpposite)).OrderBy(clEach => clEach.FullyQualifiedName),
                me => UIHelpers.GetModelElementAsFullText(me));
            // The boxes get the model and no text here. Their texts are supplied through the Data_
            // strings afterwards.
            mltxName.SetUp(tmo, null);
            mltxRole.SetUp(tmo, null);
            mltxDefinition.SetUp(tmo, null);
            mltxComments.SetUp(tmo, null);
        }

        #region data

        /// <summary>
        /// There is no setter, so the name cannot be assigned to this property. It reaches the box
        /// through the returned string.
        /// </summary>
        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        /// <summary>
        /// Cardinality and the sorted flag below both live in the one CardinalityBox, which
        /// ValidateData checks as a whole.
        /// </summary>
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

        internal MultilingualString Data_RoleML
        {
            get { return mltxRole.TextML; }
        }

        internal Class Data_OppositeClass
        {
            // This is null when nothing is selected or the selection is not a Class.
            get { return mecbOppositeClass.SelectedModelElement as Class; }
            set { mecbOppositeClass.SelectedModelElement = value; }
        }

        internal bool Data_IsWhole
        {
            get { return chkIsWhole.Checked; }
            set { chkIsWhole.Checked = value; }
        }

        internal bool Data_IsStrong
        {
            get { return chkIsStrong.Checked; }
            set { chkIsStrong.Checked = value; }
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

        /// <summary>
        /// Setting Constant or Temporal to true fires a CheckedChanged handler that clears the
        /// other. Setting IsConstant to true and then IsTemporal to true leaves only Temporal
        /// checked.
        /// </summary>
        internal bool Data_IsTemporal
        {
            get { return chkIsTemporal.Checked; }
            set { chkIsTemporal.Checked = value; }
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

        #region support

        /// <summary>
        /// The fields are checked in screen order, and the method returns false at the first
        /// failure. The name has bounds 1 and 256, while the role has a lower bound of 0, so an
        /// empty role passes.
        /// </summary>
        private bool ValidateData()
        {
            if (!Validator.ValidateFieldText("Name", mltxName, 1, 256))
                return false;
            if (!Validator.ValidateFieldText("Role", mltxRole, 0, 256))
                return false;
            if (!Validator.ValidateFieldCardinality("Cardinality", ctxCardinality, false))
                return false;
            if (!Validator.ValidateFieldComboBox("Opposite class", mecbOppositeClass, false))
                return false;
            return true;
        }

        /// <summary>
        /// Setting DialogResult closes the modal form. When validation fails it is left unset, so
        /// the form stays open for correction.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The caller assigns the original's texts straight into the Data_ strings, so the boxes
        /// are shown again from them.
        /// </summary>
        private void DlgRedefineSemiAssociation_Load(object sender, EventArgs e)
        {
            mltxName.TextML = mltxName.TextML;
            mltxRole.TextML = mltxRole.TextML;
            mltxDefinition.TextML = mltxDefinition.TextML;
            mltxComments.TextML = mltxComments.TextML;
        }

        #endregion

        #region designer

        /// <summary>
        /// Rows are stacked from y = 12, and each AddRow advances y by ref, so the order of the
        /// calls is the order on screen. The ampersands in the captions give access keys. After the
        /// form is shown, focus goes to the name box.
        /// </summary>
        private void InitializeComponent()
        {
            txClass = new TextBox() { Name = "txClass", ReadOnly = true };
            txOriginal = new TextBox() { Name = "txOriginal", ReadOnly = true };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            ctxCardinality = new CardinalityBox() { Name = "ctxCardinality" };
            mltxRole = new MultilingualTextBox() { Name = "mltxRole", Title = "Role" };
            mecbOppositeClass = new ModelElementComboBox() { Name = "mecbOppositeClass" };
            chkIsWhole = new CheckBox() { Name = "chkIsWhole", Text = "&Whole" };
            chkIsStrong = new CheckBox() { Name = "chkIsStrong", Text = "St&rong" };
            chkIsSubjective = new CheckBox() { Name = "chkIsSubjective", Text = "&Subjective" };
            chkIsConstant = new CheckBox() { Name = "chkIsConstant", Text = "C&onstant" };
            chkIsTemporal = new CheckBox() { Name = "chkIsTemporal", Text = "&Temporal" };
            mltxDefinition = new MultilingualTextBox() { Name = "mltxDefinition", Title = "Definition" };
            mltxComments = new MultilingualTextBox() { Name = "mltxComments", Title = "Comments" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "Class:", txClass, ref y);
            FormLayout.AddRow(this, "Redefined:", txOriginal, ref y);
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "C&ardinality:", ctxCardinality, ref y);
            FormLayout.AddRow(this, "Ro&le:", mltxRole, ref y);
            FormLayout.AddRow(this, "O&pposite class:", mecbOppositeClass, ref y);
            FormLayout.AddRow(this, null, chkIsWhole, ref y);
            FormLayout.AddRow(this, null, chkIsStrong, ref y);
            FormLayout.AddRow(this, null, chkIsSubjective, ref y);
            FormLayout.AddRow(this, null, chkIsConstant, ref y);
            FormLayout.AddRow(this, null, chkIsTemporal, ref y);
            FormLayout.AddRow(this, "&Definition:", mltxDefinition, ref y);
            FormLayout.AddRow(this, "&Comments:", mltxComments, ref y);
            FormLayout.FinishDialog(this, "Redefine Semi-association", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("RedefineSemiAssociation"));
            buOk.Click += buOk_Click;
            chkIsConstant.CheckedChanged += (s, e) => { if (chkIsConstant.Checked) chkIsTemporal.Checked = false; };
            chkIsTemporal.CheckedChanged += (s, e) => { if (chkIsTemporal.Checked) chkIsConstant.Checked = false; };
            Load += DlgRedefineSemiAssociation_Load;
            Shown += (s, e) => mltxName.Focus();
            Name = "DlgRedefineSemiAssociation";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
