/*
 * Collects the class, identifier, degree of certainty and optional subjective and temporal
 * qualifiers for a new object in an instance model. SetUp filters the type model's classes,
 * optionally down to one class and its descendants, and prepares the certainty list and both
 * qualifier pickers. It must run before the form is shown. The automatic-identifier check box and
 * the identifier box are linked: checking the box disables the text box, and setting
 * Data_Identifier unchecks it. On OK, validation needs a class and, unless the identifier is
 * automatic, an identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the class, identifier, certainty and existential qualifiers of a new object.
    /// </summary>
    internal class DlgAddNewObject : Form
    {
        private InstanceModel m_imo;

        private ModelElementComboBox mecbType;
        private CheckBox chkIsAutoIdentifier;
        private TextBox txIdentifier;
        private ComboBox cbCertainty;
        private SubjectiveQualifierPicker pspSubjectiveQualifier;
        private TemporalQualifierPicker pspTemporalQualifier;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewObject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With bTypeRestrict the types offered are clType and its descendants; otherwise every
        /// class is offered and clType, if given, is selected. Abstract classes have no objects.
        /// </summary>
        internal void SetUp(InstanceModel imo, Class clType, bool bTypeRestrict)
        {
            m_imo = imo;
            // Abstract classes are dropped first, so they are never offered, even under a
            // restriction.
            IEnumerable<Class> cls = imo.TypeModel.Classes.Where(cl => !cl.IsAbstract);
            if (bTypeRestrict && clType != null)
                cls = cls.Where(cl => cl == clType || cl.IsDescendantOf(clType));
            mecbType.SetUp(cls.OrderBy(cl => cl.FullyQualifiedName), me => UIHelpers.GetModelElementAsFullText(me));
            // The Contains check covers an abstract clType: it was filtered out above, so no
            // selection is attempted.
            if (clType != null && mecbType.ModelElements.Contains(clType))
                mecbType.SelectedModelElement = clType;
            // Fills the certainty list from the DegreeOfCertainty enum. Data_Certainty reads and
            // writes it through the matching helper pair.
            UIHelpers.LoadEnumComboBox(cbCertainty, typeof(DegreeOfCertainty), true);
            pspSubjectiveQualifier.SetUp(imo);
            pspTemporalQualifier.SetUp(imo);
            pspSubjectiveQualifier.AllowNone = true;
            pspTemporalQualifier.AllowNone = true;
            // A picker is enabled only when the type model defines the matching aspect. The Data_
            // qualifier properties still return whatever the picker holds.
            pspSubjectiveQualifier.Enabled = imo.TypeModel.SubjectiveAspect != null;
            pspTemporalQualifier.Enabled = imo.TypeModel.TemporalAspect != null;
            // The box starts unchecked, so setting it here fires CheckedChanged, and the handler
            // disables the identifier text box.
            chkIsAutoIdentifier.Checked = true;
        }

        #region data

        internal Class Data_Type
        {
            get { return mecbType.SelectedModelElement as Class; }
        }

        internal bool Data_IsAutoIdentifier
        {
            get { return chkIsAutoIdentifier.Checked; }
        }

        /// <summary>
        /// Setting an identifier turns the automatic identifier off.
        /// </summary>
        internal string Data_Identifier
        {
            get { return txIdentifier.Text; }
            set
            {
                txIdentifier.Text = value;
                // Unchecking fires CheckedChanged, which re-enables the text box, so a preset
                // identifier stays editable and gets validated on OK.
                chkIsAutoIdentifier.Checked = false;
            }
        }

        internal DegreeOfCertainty? Data_Certainty
        {
            get { return UIHelpers.GetEnumComboBoxSelection<DegreeOfCertainty>(cbCertainty); }
            set { UIHelpers.SetEnumComboBoxSelection(cbCertainty, value); }
        }

        internal Object Data_SubjectiveQualifier
        {
            get { return pspSubjectiveQualifier.Qualifier; }
            set { pspSubjectiveQualifier.Qualifier = value; }
        }

        internal Object Data_TemporalQualifier
        {
            get { return pspTemporalQualifier.Qualifier; }
            set { pspTemporalQualifier.Qualifier = value; }
        }

        #endregion

        #region support

        private bool ValidateData()
        {
            if (!Validator.ValidateFieldComboBox("Type", mecbType, false))
                return false;
            // The identifier is checked only when the user supplies it. With the automatic
            // identifier on, the text box content is ignored here.
            if (!chkIsAutoIdentifier.Checked && !Validator.ValidateFieldText("Identifier", txIdentifier, 1, 256))
                return false;
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region designer

        /// <summary>
        /// The CheckedChanged handler wired below keeps txIdentifier enabled exactly when automatic
        /// identifiers are off.
        /// </summary>
        private void InitializeComponent()
        {
            mecbType = new ModelElementComboBox() { Name = "mecbType" };
            chkIsAutoIdentifier = new CheckBox() { Name = "chkIsAutoIdentifier", Text = "&Automatic identifier" };
            txIdentifier = new TextBox() { Name = "txIdentifier" };
            cbCertainty = new ComboBox() { Name = "cbCertainty", DropDownStyle = ComboBoxStyle.DropDownList };
            pspSubjectiveQualifier = new SubjectiveQualifierPicker() { Name = "pspSubjectiveQualifier" };
            pspTemporalQualifier = new TemporalQualifierPicker() { Name = "pspTemporalQualifier" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Type:", mecbType, ref y);
            FormLayout.AddRow(this, null, chkIsAutoIdentifier, ref y);
            FormLayout.AddRow(this, "&Identifier:", txIdentifier, ref y);
            FormLayout.AddRow(this, "C&ertainty:", cbCertainty, ref y);
            FormLayout.AddRow(this, "&Subjective qualifier:", pspSubjectiveQualifier, ref y);
            FormLayout.AddRow(this, "Tem&poral qualifier:", pspTemporalQualifier, ref y);
            FormLayout.FinishDialog(this, "Add New Object", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewObject"));
            buOk.Click += buOk_Click;
            chkIsAutoIdentifier.CheckedChanged += (s, e) => txIdentifier.Enabled = !chkIsAutoIdentifier.Checked;
            Name = "DlgAddNewObject";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
