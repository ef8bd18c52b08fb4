/*
 * Collects an attribute of an object, plus its perspective and phase qualifiers, for a new value
 * set. SetUp shows the object read-only, lists only the subjective or temporal attributes of its
 * type, and preloads both pickers from the caller's qualifiers. ShowData runs at the end of SetUp
 * and on every attribute change. It enables the perspective picker only for subjective attributes
 * and the phase picker only for temporal ones. The Data_ qualifier properties and validation
 * follow those enabled states, so a disabled picker never contributes a qualifier.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the attribute and the qualifiers of a new value set of an object. Only subjective
    /// or temporal attributes take extra value sets; the plain ones already have theirs.
    /// </summary>
    internal class DlgAddNewValueSet : Form
    {
        private Object m_ob;

        private TextBox txObject;
        private ModelElementComboBox mecbAttribute;
        private SubjectiveQualifierPicker pspPerspective;
        private TemporalQualifierPicker pspPhase;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewValueSet()
        {
            InitializeComponent();
        }

        internal void SetUp(Object ob, Object obPerspectiveQualifier, Object obPhaseQualifier)
        {
            m_ob = ob;
            txObject.Text = ob.AsText;
            // Attributes that are neither subjective nor temporal are left out of the list.
            mecbAttribute.SetUp(ob.Type.AllAttributes.Where(att => att.IsSubjective || att.IsTemporal).OrderBy(att => att.Name),
                me => UIHelpers.GetAttributeAsText((Attribute)me, true));
            pspPerspective.SetUp(ob.OwnerModel);
            pspPhase.SetUp(ob.OwnerModel);
            // Preset qualifiers stay in the pickers even when the chosen attribute disables one;
            // they are simply not reported.
            pspPerspective.Qualifier = obPerspectiveQualifier;
            pspPhase.Qualifier = obPhaseQualifier;
            ShowData();
        }

        #region data

        internal Attribute Data_Attribute
        {
            get { return mecbAttribute.SelectedModelElement as Attribute; }
        }

        /// <summary>
        /// Null unless the attribute is subjective.
        /// </summary>
        internal Object Data_PerspectiveQualifier
        {
            // Example: for an attribute that is temporal but not subjective, the picker may still
            // hold a preset perspective, yet this returns null.
            get { return pspPerspective.Enabled ? pspPerspective.Qualifier : null; }
        }

        /// <summary>
        /// Null unless the attribute is temporal.
        /// </summary>
        internal Object Data_PhaseQualifier
        {
            get { return pspPhase.Enabled ? pspPhase.Qualifier : null; }
        }

        #endregion

        #region support

        private void ShowData()
        {
            var att = Data_Attribute;
            // A null attribute, before any choice is made, disables both pickers.
            pspPerspective.Enabled = att != null && att.IsSubjective;
            pspPhase.Enabled = att != null && att.IsTemporal;
        }

        private bool ValidateData()
        {
            if (!Validator.ValidateFieldComboBox("Attribute", mecbAttribute, false))
                return false;
            // Disabled pickers are skipped, so a qualifier is required only where the attribute
            // uses it.
            if (pspPerspective.Enabled && !Validator.ValidateFieldQualifierPicker("Perspective", pspPerspective, false))
                return false;
            if (pspPhase.Enabled && !Validator.ValidateFieldQualifierPicker("Phase", pspPhase, false))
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

        private void InitializeComponent()
        {
            txObject = new TextBox() { Name = "txObject", ReadOnly = true };
            mecbAttribute = new ModelElementComboBox() { Name = "mecbAttribute" };
            pspPerspective = new SubjectiveQualifierPicker() { Name = "pspPerspective" };
            pspPhase = new TemporalQualifierPicker() { Name = "pspPhase" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "Object:", txObject, ref y);
            FormLayout.AddRow(this, "&Attribute:", mecbAttribute, ref y);
            FormLayout.AddRow(this, "&Perspective:", pspPerspective, ref y);
            FormLayout.AddRow(this, "P&hase:", pspPhase, ref y);
            FormLayout.FinishDialog(this, "Add New Value Set", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewValueSet"));
            buOk.Click += buOk_Click;
            mecbAttribute.SelectedIndexChanged += (s, e) => ShowData();
            Name = "DlgAddNewValueSet";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
