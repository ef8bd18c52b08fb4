/*
 * Collects the data for a new association between two classes: a primary semi-association on the
 * owner class and a secondary one on an opposite class. A caller constructs the dialog, calls
 * SetUp with the owner class, shows it modally, and after an OK result reads the Data_ properties,
 * which read straight from the controls. The OK handler closes the dialog only once ValidateData
 * passes; Cancel closes without validation. Checking the symmetric box disables the secondary
 * group, sets the opposite class to the owner, clears every secondary field, and makes validation
 * skip that side. On each side, constant and temporal cannot both be checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using System.Linq;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
	/// <summary>
	/// Summary description for DlgAddNewAssociation.
	/// </summary>
	internal class DlgAddNewAssociation : Form
	{
		/// <summary>
		/// Model of the owner class, set only by SetUp; the symmetric handler reads it to build
		/// empty multilingual strings, so SetUp must run before the dialog is shown.
		/// </summary>
		private TypeModel    m_tmo;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkPrimaryIsSubjective;
		private System.Windows.Forms.CheckBox chkPrimaryIsTemporal;
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buOk;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
        /// <summary>
        /// Class on the secondary side; while the symmetric box is checked, the handlers keep it
        /// equal to the owner class.
        /// </summary>
        private ModelElementComboBox mecbOppositeClass;
        private CardinalityBox ctxPrimaryCardinality;
        private GroupBox grpPrimary;
        private GroupBox grpSecondary;
        private CheckBox chkIsSymmetricUnary;
        private Label label7;
        private CheckBox chkPrimaryIsStrong;
        private CheckBox chkPrimaryIsWhole;
        private CheckBox chkSecondaryIsStrong;
        private CheckBox chkSecondaryIsWhole;
        private CardinalityBox ctxSecondaryCardinality;
        private CheckBox chkSecondaryIsTemporal;
        private Label label8;
        private Label label9;
        private CheckBox chkSecondaryIsSubjective;
        private Label label10;
        private Label label11;
        private Label label12;
        private MultilingualTextBox mltxPrimaryName;
        private MultilingualTextBox mltxPrimaryRole;
        private MultilingualTextBox mltxPrimaryDefinition;
        private MultilingualTextBox mltxPrimaryComments;
        private MultilingualTextBox mltxSecondaryName;
        private MultilingualTextBox mltxSecondaryDefinition;
        private MultilingualTextBox mltxSecondaryRole;
        private MultilingualTextBox mltxSecondaryComments;
        private CheckBox chkPrimaryIsConstant;
        private CheckBox chkSecondaryIsConstant;
        /// <summary>
        /// Owner class on the primary side; its SelectedIndexChanged handler mirrors the choice
        /// into the opposite class while symmetric is checked.
        /// </summary>
        private ModelElementComboBox mecbClass;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgAddNewAssociation()
		{
			// Builds the controls and wires the handlers; the combo boxes stay empty until SetUp
			// fills them.
			InitializeComponent();
		}

		/// <summary>
		/// Requires a non-null owner, which is dereferenced at once; fills both class lists from
		/// the owner's model and binds every multilingual box to that model.
		/// </summary>
		public void SetUp(Class clOwner)
		{
			m_tmo = clOwner.OwnerModel;

            // Both lists hold only the model's classes, sorted by fully qualified name, so the
            // display lambda can cast each element back to Class.
            mecbClass.SetUp(m_tmo.Classes.OrderBy(cl => cl.FullyQualifiedName),
                            (ModelElement me) => UIHelpers.GetModelElementAsFullText((Class)me));
            // This can raise SelectedIndexChanged, but the symmetric box starts unchecked, so the
            // handler changes nothing here.
            mecbClass.SelectedModelElement = clOwner;
            // No opposite class is preselected, so the user must pick one unless symmetric is
            // checked.
            mecbOppositeClass.SetUp(m_tmo.Classes.OrderBy(cl => cl.FullyQualifiedName),
                            (ModelElement me) => UIHelpers.GetModelElementAsFullText((Class)me));

            // The designer leaves TextML null on all eight boxes; each is given the same model
            // here.
            mltxPrimaryName.SetUp(m_tmo);
            mltxPrimaryRole.SetUp(m_tmo);
            mltxPrimaryDefinition.SetUp(m_tmo);
            mltxPrimaryComments.SetUp(m_tmo);
            mltxSecondaryName.SetUp(m_tmo);
            mltxSecondaryRole.SetUp(m_tmo);
            mltxSecondaryDefinition.SetUp(m_tmo);
            mltxSecondaryComments.SetUp(m_tmo);
        }

        // data to be retrieved after closing
        #region Public Data

        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal Class Data_Owner
        {
            // The as-cast yields null when nothing is selected, so callers should read this only
            // after an OK result.
            get { return mecbClass.SelectedModelElement as Class; }
            set { mecbClass.SelectedModelElement = value; }
        }

        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_PrimaryNameML
        {
            // Read-only, like the other multilingual results: these texts are entered in the box
            // and cannot be preset through the dialog.
            get { return mltxPrimaryName.TextML; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal Cardinality Data_PrimaryCardinality
        {
            // Cardinality and the sorted flag both live in the same CardinalityBox, so this and
            // Data_PrimaryIsSorted read one control.
            get { return ctxPrimaryCardinality.Cardinality; }
            set { ctxPrimaryCardinality.Cardinality = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_PrimaryIsSorted
        {
            get { return ctxPrimaryCardinality.IsSorted; }
            set { ctxPrimaryCardinality.IsSorted = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_PrimaryRoleML
        {
            get { return mltxPrimaryRole.TextML; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_PrimaryIsSubjective
        {
            get { return chkPrimaryIsSubjective.Checked; }
            set { chkPrimaryIsSubjective.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_PrimaryIsConstant
        {
            get { return chkPrimaryIsConstant.Checked; }
            set { chkPrimaryIsConstant.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_PrimaryIsTemporal
        {
            get { return chkPrimaryIsTemporal.Checked; }
            set { chkPrimaryIsTemporal.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_PrimaryIsWhole
        {
            get { return chkPrimaryIsWhole.Checked; }
            set { chkPrimaryIsWhole.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_PrimaryIsStrong
        {
            get { return chkPrimaryIsStrong.Checked; }
            set { chkPrimaryIsStrong.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_PrimaryDefinitionML
        {
            get { return mltxPrimaryDefinition.TextML; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_PrimaryCommentsML
        {
            get { return mltxPrimaryComments.TextML; }
        }

        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_IsSymmetricUnary
        {
            // Setting this raises CheckedChanged, so assigning true also disables and clears the
            // secondary side and sets the opposite class to the owner.
            get { return chkIsSymmetricUnary.Checked; }
            set { chkIsSymmetricUnary.Checked = value; }
        }

        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal Class Data_OppositeClass
        {
            // Unlike Data_Owner this uses a direct cast: an empty selection still gives null, but
            // a selected element that is not a Class would throw.
            get { return (Class)mecbOppositeClass.SelectedModelElement; }
            set { mecbOppositeClass.SelectedModelElement = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_SecondaryNameML
        {
            get { return mltxSecondaryName.TextML; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal Cardinality Data_SecondaryCardinality
        {
            // When symmetric is checked, this returns Cardinality.Empty, as set by the symmetric
            // handler.
            get { return ctxSecondaryCardinality.Cardinality; }
            set { ctxSecondaryCardinality.Cardinality = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_SecondaryIsSorted
        {
            get { return ctxSecondaryCardinality.IsSorted; }
            set { ctxSecondaryCardinality.IsSorted = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_SecondaryRoleML
        {
            get { return mltxSecondaryRole.TextML; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_SecondaryIsSubjective
        {
            get { return chkSecondaryIsSubjective.Checked; }
            set { chkSecondaryIsSubjective.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_SecondaryIsConstant
        {
            get { return chkSecondaryIsConstant.Checked; }
            set { chkSecondaryIsConstant.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_SecondaryIsTemporal
        {
            get { return chkSecondaryIsTemporal.Checked; }
            set { chkSecondaryIsTemporal.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_SecondaryIsWhole
        {
            get { return chkSecondaryIsWhole.Checked; }
            set { chkSecondaryIsWhole.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal bool Data_SecondaryIsStrong
        {
            get { return chkSecondaryIsStrong.Checked; }
            set { chkSecondaryIsStrong.Checked = value; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_SecondaryDefinitionML
        {
            get { return mltxSecondaryDefinition.TextML; }
        }
        /// <summary>
        /// close with OK to retrieve value
        /// </summary>
        internal MultilingualString Data_SecondaryCommentsML
        {
            get { return mltxSecondaryComments.TextML; }
        }

        #endregion // Public Data
        #region Helper Functions

        // handle help requests
        private void ShowDialogHelp()
        {
            // The title-bar help button and F1 both end here and open the same help topic key.
            Facade.ShowContextHelpDialog("AddNewAssociation");
        }

        // validate data entry
        private bool ValidateData()
		{
  			// Primary name
			if (!Validator.ValidateFieldText("Primary Name",mltxPrimaryName,1,256))
				return false;
			// Primary role
			if (!Validator.ValidateFieldText("Primary Role",mltxPrimaryRole,0,256))
				return false;
            // Primary cardinality
            if (!Validator.ValidateFieldCardinality("Primary Cardinality",ctxPrimaryCardinality,false))
				return false;
			// Checks run in order and the first failure returns false. Names need 1 to 256
			// characters; roles allow 0, so they are optional. In symmetric mode the secondary
			// fields are skipped, since the handler has already cleared them and set the opposite
			// class.
			if (!chkIsSymmetricUnary.Checked)
			{
				// Opposite class
				if (!Validator.ValidateFieldComboBox("Opposite Class",mecbOppositeClass,false))
					return false;
				// Secondary name
				if (!Validator.ValidateFieldText("Secondary Name",mltxSecondaryName,1,256))
					return false;
				// Secondary role
				if (!Validator.ValidateFieldText("Secondary Role",mltxSecondaryRole,0,256))
					return false;
				// Secondary cardinality
				if (!Validator.ValidateFieldCardinality("Secondary Cardinality",ctxSecondaryCardinality,false))
					return false;
			}

			// Reached only when every applicable check passed; buOk_Click then sets the OK result.
			return true;
		}

		#endregion // Helper Functions

		private void DlgAddNewAssociation_Shown(object sender, System.EventArgs e)
		{
			// Shown fires after the form first appears, so focus goes to the primary name field
			// that validation checks first.
			mltxPrimaryName.Focus();
		}

		/// <summary>
		/// Shows help for the title-bar question-mark button.
		/// </summary>
		private void DlgAddNewAssociation_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ShowDialogHelp();
		}

		/// <summary>
		/// Shows help for F1 presses.
		/// </summary>
		private void DlgAddNewAssociation_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowDialogHelp();
		}

        /// <summary>
        /// Keeps a symmetric association pointing at itself when the user changes the owner class;
        /// Data_Owner reads the new selection from mecbClass.
        /// </summary>
        private void mecbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkIsSymmetricUnary.Checked)
                mecbOppositeClass.SelectedModelElement = Data_Owner;
        }

        /// <summary>
        /// Unchecking only re-enables the group; the values cleared when it was checked are not
        /// restored, so the user must enter them again.
        /// </summary>
        private void chkIsSymmetricUnary_CheckedChanged(object sender, EventArgs e)
        {
            grpSecondary.Enabled = !chkIsSymmetricUnary.Checked;
            if (chkIsSymmetricUnary.Checked)
            {
                // The secondary class is forced to the owner, so both ends of the association
                // point at the same class.
                mecbOppositeClass.SelectedModelElement = Data_Owner;
                // Fresh empty strings come from m_tmo, which is null if SetUp was never called.
                mltxSecondaryName.TextML = MultilingualString.FromEmpty(m_tmo);
                // Cardinality is set to Empty and sorting is turned off, so the secondary side's
                // results are reset.
                ctxSecondaryCardinality.Cardinality = Cardinality.Empty;
                ctxSecondaryCardinality.IsSorted = false;
                mltxSecondaryRole.TextML = MultilingualString.FromEmpty(m_tmo);
                chkSecondaryIsWhole.Checked = false;
                chkSecondaryIsStrong.Checked = false;
                chkSecondaryIsSubjective.Checked = false;
                chkSecondaryIsConstant.Checked = false;
                chkSecondaryIsTemporal.Checked = false;
                mltxSecondaryDefinition.TextML = MultilingualString.FromEmpty(m_tmo);
                mltxSecondaryComments.TextML = MultilingualString.FromEmpty(m_tmo);
            }
        }

        /// <summary>
        /// Keeps constant and temporal exclusive on the primary side. Example: with temporal
        /// checked, checking constant unchecks temporal; that raises the temporal handler, which
        /// sees false and stops, so the handlers never loop.
        /// </summary>
        private void chkPrimaryIsConstant_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPrimaryIsConstant.Checked)
                chkPrimaryIsTemporal.Checked = false;
        }

        /// <summary>
        /// Mirror of the constant handler; checking temporal clears constant.
        /// </summary>
        private void chkPrimaryIsTemporal_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPrimaryIsTemporal.Checked)
                chkPrimaryIsConstant.Checked = false;
        }

        /// <summary>
        /// Same rule for the secondary side: checking constant clears temporal.
        /// </summary>
        private void chkSecondaryIsConstant_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSecondaryIsConstant.Checked)
                chkSecondaryIsTemporal.Checked = false;
        }

        /// <summary>
        /// Checking secondary temporal clears secondary constant; the other handler then sees false
        /// and does nothing.
        /// </summary>
        private void chkSecondaryIsTemporal_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSecondaryIsTemporal.Checked)
                chkSecondaryIsConstant.Checked = false;
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so a failed validation leaves the modal
        /// dialog open for correction.
        /// </summary>
        private void buOk_Click(object sender, System.EventArgs e)
		{
			// A validation failure returns here, and no result is set.
			if (!ValidateData())
				return;
			// Assigning a result closes a modal dialog and returns OK to the caller, who may then
			// read the Data_ properties.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases designer components only on explicit disposal, then lets the base form dispose
		/// its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, whether called from Dispose or finalization, so the base form can
			// release its own resources.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.buCancel = new System.Windows.Forms.Button();
			this.buOk = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.chkPrimaryIsSubjective = new System.Windows.Forms.CheckBox();
			this.chkPrimaryIsTemporal = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.ctxPrimaryCardinality = new Eldevia.Selsaria.ModelDesigner.Controls.CardinalityBox();
			this.mecbOppositeClass = new Eldevia.Selsaria.ModelDesigner.Controls.ModelElementComboBox();
			this.grpPrimary = new System.Windows.Forms.GroupBox();
			this.mecbClass = new Eldevia.Selsaria.ModelDesigner.Controls.ModelElementComboBox();
			this.chkPrimaryIsConstant = new System.Windows.Forms.CheckBox();
			this.mltxPrimaryComments = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.mltxPrimaryDefinition = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.mltxPrimaryRole = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.mltxPrimaryName = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.chkPrimaryIsStrong = new System.Windows.Forms.CheckBox();
			this.chkPrimaryIsWhole = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.grpSecondary = new System.Windows.Forms.GroupBox();
			this.chkSecondaryIsConstant = new System.Windows.Forms.CheckBox();
			this.mltxSecondaryComments = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.chkSecondaryIsStrong = new System.Windows.Forms.CheckBox();
			this.mltxSecondaryDefinition = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.chkSecondaryIsWhole = new System.Windows.Forms.CheckBox();
			this.mltxSecondaryRole = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.ctxSecondaryCardinality = new Eldevia.Selsaria.ModelDesigner.Controls.CardinalityBox();
			this.mltxSecondaryName = new Eldevia.Selsaria.ModelDesigner.Controls.MultilingualTextBox();
			this.chkSecondaryIsTemporal = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.chkSecondaryIsSubjective = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.chkIsSymmetricUnary = new System.Windows.Forms.CheckBox();
			this.grpPrimary.SuspendLayout();
			this.grpSecondary.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 22);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Class:";
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(748, 306);
			this.buCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(75, 23);
			this.buCancel.TabIndex = 1002;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buOk.Location = new System.Drawing.Point(669, 306);
			this.buOk.Margin = new System.Windows.Forms.Padding(2);
			this.buOk.Name = "buOk";
			this.buOk.Size = new System.Drawing.Size(75, 23);
			this.buOk.TabIndex = 1001;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new System.EventHandler(this.buOk_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 231);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "Comments:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 171);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "Definition:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 48);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Name:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 75);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Cardinality:";
			// 
			// chkPrimaryIsSubjective
			// 
			this.chkPrimaryIsSubjective.AutoSize = true;
			this.chkPrimaryIsSubjective.Location = new System.Drawing.Point(218, 123);
			this.chkPrimaryIsSubjective.Margin = new System.Windows.Forms.Padding(2);
			this.chkPrimaryIsSubjective.Name = "chkPrimaryIsSubjective";
			this.chkPrimaryIsSubjective.Size = new System.Drawing.Size(85, 17);
			this.chkPrimaryIsSubjective.TabIndex = 10;
			this.chkPrimaryIsSubjective.Text = "Is subjective";
			this.chkPrimaryIsSubjective.UseVisualStyleBackColor = true;
			// 
			// chkPrimaryIsTemporal
			// 
			this.chkPrimaryIsTemporal.AutoSize = true;
			this.chkPrimaryIsTemporal.Location = new System.Drawing.Point(108, 143);
			this.chkPrimaryIsTemporal.Margin = new System.Windows.Forms.Padding(2);
			this.chkPrimaryIsTemporal.Name = "chkPrimaryIsTemporal";
			this.chkPrimaryIsTemporal.Size = new System.Drawing.Size(77, 17);
			this.chkPrimaryIsTemporal.TabIndex = 9;
			this.chkPrimaryIsTemporal.Text = "Is temporal";
			this.chkPrimaryIsTemporal.UseVisualStyleBackColor = true;
			this.chkPrimaryIsTemporal.CheckedChanged += new System.EventHandler(this.chkPrimaryIsTemporal_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 22);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(35, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Class:";
			// 
			// ctxPrimaryCardinality
			// 
			this.ctxPrimaryCardinality.Location = new System.Drawing.Point(108, 71);
			this.ctxPrimaryCardinality.Name = "ctxPrimaryCardinality";
			this.ctxPrimaryCardinality.Size = new System.Drawing.Size(105, 20);
			this.ctxPrimaryCardinality.TabIndex = 5;
			// 
			// mecbOppositeClass
			// 
			this.mecbOppositeClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mecbOppositeClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mecbOppositeClass.FormattingEnabled = true;
			this.mecbOppositeClass.Location = new System.Drawing.Point(109, 19);
			this.mecbOppositeClass.Margin = new System.Windows.Forms.Padding(2);
			this.mecbOppositeClass.Name = "mecbOppositeClass";
			this.mecbOppositeClass.SelectedModelElement = null;
			this.mecbOppositeClass.Size = new System.Drawing.Size(286, 21);
			this.mecbOppositeClass.TabIndex = 1;
			// 
			// grpPrimary
			// 
			this.grpPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpPrimary.Controls.Add(this.mecbClass);
			this.grpPrimary.Controls.Add(this.chkPrimaryIsConstant);
			this.grpPrimary.Controls.Add(this.mltxPrimaryComments);
			this.grpPrimary.Controls.Add(this.mltxPrimaryDefinition);
			this.grpPrimary.Controls.Add(this.mltxPrimaryRole);
			this.grpPrimary.Controls.Add(this.mltxPrimaryName);
			this.grpPrimary.Controls.Add(this.chkPrimaryIsStrong);
			this.grpPrimary.Controls.Add(this.chkPrimaryIsWhole);
			this.grpPrimary.Controls.Add(this.label1);
			this.grpPrimary.Controls.Add(this.ctxPrimaryCardinality);
			this.grpPrimary.Controls.Add(this.chkPrimaryIsTemporal);
			this.grpPrimary.Controls.Add(this.label7);
			this.grpPrimary.Controls.Add(this.label3);
			this.grpPrimary.Controls.Add(this.chkPrimaryIsSubjective);
			this.grpPrimary.Controls.Add(this.label2);
			this.grpPrimary.Controls.Add(this.label4);
			this.grpPrimary.Controls.Add(this.label5);
			this.grpPrimary.Location = new System.Drawing.Point(12, 12);
			this.grpPrimary.Name = "grpPrimary";
			this.grpPrimary.Size = new System.Drawing.Size(400, 289);
			this.grpPrimary.TabIndex = 0;
			this.grpPrimary.TabStop = false;
			this.grpPrimary.Text = "Primary semi-association";
			// 
			// mecbClass
			// 
			this.mecbClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mecbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mecbClass.FormattingEnabled = true;
			this.mecbClass.Location = new System.Drawing.Point(108, 19);
			this.mecbClass.Name = "mecbClass";
			this.mecbClass.SelectedModelElement = null;
			this.mecbClass.Size = new System.Drawing.Size(286, 21);
			this.mecbClass.TabIndex = 1;
			this.mecbClass.SelectedIndexChanged += new System.EventHandler(this.mecbClass_SelectedIndexChanged);
			// 
			// chkPrimaryIsConstant
			// 
			this.chkPrimaryIsConstant.AutoSize = true;
			this.chkPrimaryIsConstant.Location = new System.Drawing.Point(108, 123);
			this.chkPrimaryIsConstant.Margin = new System.Windows.Forms.Padding(2);
			this.chkPrimaryIsConstant.Name = "chkPrimaryIsConstant";
			this.chkPrimaryIsConstant.Size = new System.Drawing.Size(78, 17);
			this.chkPrimaryIsConstant.TabIndex = 8;
			this.chkPrimaryIsConstant.Text = "Is constant";
			this.chkPrimaryIsConstant.UseVisualStyleBackColor = true;
			this.chkPrimaryIsConstant.CheckedChanged += new System.EventHandler(this.chkPrimaryIsConstant_CheckedChanged);
			// 
			// mltxPrimaryComments
			// 
			this.mltxPrimaryComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mltxPrimaryComments.Location = new System.Drawing.Point(108, 227);
			this.mltxPrimaryComments.Multiline = true;
			this.mltxPrimaryComments.Name = "mltxPrimaryComments";
			this.mltxPrimaryComments.Size = new System.Drawing.Size(286, 52);
			this.mltxPrimaryComments.TabIndex = 16;
			this.mltxPrimaryComments.TextML = null;
			this.mltxPrimaryComments.Title = "Primary Semi-Association Comments";
			// 
			// mltxPrimaryDefinition
			// 
			this.mltxPrimaryDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mltxPrimaryDefinition.Location = new System.Drawing.Point(108, 169);
			this.mltxPrimaryDefinition.Multiline = true;
			this.mltxPrimaryDefinition.Name = "mltxPrimaryDefinition";
			this.mltxPrimaryDefinition.Size = new System.Drawing.Size(286, 52);
			this.mltxPrimaryDefinition.TabIndex = 14;
			this.mltxPrimaryDefinition.TextML = null;
			this.mltxPrimaryDefinition.Title = "Primary Semi-Association Definition";
			// 
			// mltxPrimaryRole
			// 
			this.mltxPrimaryRole.Location = new System.Drawing.Point(108, 97);
			this.mltxPrimaryRole.Name = "mltxPrimaryRole";
			this.mltxPrimaryRole.Size = new System.Drawing.Size(286, 20);
			this.mltxPrimaryRole.TabIndex = 7;
			this.mltxPrimaryRole.TextML = null;
			this.mltxPrimaryRole.Title = "Primary Semi-Association Role";
			// 
			// mltxPrimaryName
			// 
			this.mltxPrimaryName.Location = new System.Drawing.Point(108, 45);
			this.mltxPrimaryName.Name = "mltxPrimaryName";
			this.mltxPrimaryName.Size = new System.Drawing.Size(286, 20);
			this.mltxPrimaryName.TabIndex = 3;
			this.mltxPrimaryName.TextML = null;
			this.mltxPrimaryName.Title = "Primary Semi-Association Name";
			// 
			// chkPrimaryIsStrong
			// 
			this.chkPrimaryIsStrong.AutoSize = true;
			this.chkPrimaryIsStrong.Location = new System.Drawing.Point(328, 143);
			this.chkPrimaryIsStrong.Name = "chkPrimaryIsStrong";
			this.chkPrimaryIsStrong.Size = new System.Drawing.Size(66, 17);
			this.chkPrimaryIsStrong.TabIndex = 12;
			this.chkPrimaryIsStrong.Text = "Is strong";
			this.chkPrimaryIsStrong.UseVisualStyleBackColor = true;
			// 
			// chkPrimaryIsWhole
			// 
			this.chkPrimaryIsWhole.AutoSize = true;
			this.chkPrimaryIsWhole.Location = new System.Drawing.Point(218, 143);
			this.chkPrimaryIsWhole.Name = "chkPrimaryIsWhole";
			this.chkPrimaryIsWhole.Size = new System.Drawing.Size(65, 17);
			this.chkPrimaryIsWhole.TabIndex = 11;
			this.chkPrimaryIsWhole.Text = "Is whole";
			this.chkPrimaryIsWhole.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 100);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Role:";
			// 
			// grpSecondary
			// 
			this.grpSecondary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSecondary.Controls.Add(this.chkSecondaryIsConstant);
			this.grpSecondary.Controls.Add(this.mltxSecondaryComments);
			this.grpSecondary.Controls.Add(this.chkSecondaryIsStrong);
			this.grpSecondary.Controls.Add(this.mltxSecondaryDefinition);
			this.grpSecondary.Controls.Add(this.chkSecondaryIsWhole);
			this.grpSecondary.Controls.Add(this.mltxSecondaryRole);
			this.grpSecondary.Controls.Add(this.ctxSecondaryCardinality);
			this.grpSecondary.Controls.Add(this.mltxSecondaryName);
			this.grpSecondary.Controls.Add(this.chkSecondaryIsTemporal);
			this.grpSecondary.Controls.Add(this.label8);
			this.grpSecondary.Controls.Add(this.label9);
			this.grpSecondary.Controls.Add(this.chkSecondaryIsSubjective);
			this.grpSecondary.Controls.Add(this.label10);
			this.grpSecondary.Controls.Add(this.label11);
			this.grpSecondary.Controls.Add(this.label12);
			this.grpSecondary.Controls.Add(this.mecbOppositeClass);
			this.grpSecondary.Controls.Add(this.label6);
			this.grpSecondary.Location = new System.Drawing.Point(423, 12);
			this.grpSecondary.Name = "grpSecondary";
			this.grpSecondary.Size = new System.Drawing.Size(400, 289);
			this.grpSecondary.TabIndex = 3;
			this.grpSecondary.TabStop = false;
			this.grpSecondary.Text = "Secondary semi-association";
			// 
			// chkSecondaryIsConstant
			// 
			this.chkSecondaryIsConstant.AutoSize = true;
			this.chkSecondaryIsConstant.Location = new System.Drawing.Point(109, 123);
			this.chkSecondaryIsConstant.Margin = new System.Windows.Forms.Padding(2);
			this.chkSecondaryIsConstant.Name = "chkSecondaryIsConstant";
			this.chkSecondaryIsConstant.Size = new System.Drawing.Size(78, 17);
			this.chkSecondaryIsConstant.TabIndex = 8;
			this.chkSecondaryIsConstant.Text = "Is constant";
			this.chkSecondaryIsConstant.UseVisualStyleBackColor = true;
			this.chkSecondaryIsConstant.CheckedChanged += new System.EventHandler(this.chkSecondaryIsConstant_CheckedChanged);
			// 
			// mltxSecondaryComments
			// 
			this.mltxSecondaryComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mltxSecondaryComments.Location = new System.Drawing.Point(109, 227);
			this.mltxSecondaryComments.Multiline = true;
			this.mltxSecondaryComments.Name = "mltxSecondaryComments";
			this.mltxSecondaryComments.Size = new System.Drawing.Size(286, 52);
			this.mltxSecondaryComments.TabIndex = 16;
			this.mltxSecondaryComments.TextML = null;
			this.mltxSecondaryComments.Title = "Secondary Semi-Association Comments";
			// 
			// chkSecondaryIsStrong
			// 
			this.chkSecondaryIsStrong.AutoSize = true;
			this.chkSecondaryIsStrong.Location = new System.Drawing.Point(328, 143);
			this.chkSecondaryIsStrong.Name = "chkSecondaryIsStrong";
			this.chkSecondaryIsStrong.Size = new System.Drawing.Size(66, 17);
			this.chkSecondaryIsStrong.TabIndex = 12;
			this.chkSecondaryIsStrong.Text = "Is strong";
			this.chkSecondaryIsStrong.UseVisualStyleBackColor = true;
			// 
			// mltxSecondaryDefinition
			// 
			this.mltxSecondaryDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mltxSecondaryDefinition.Location = new System.Drawing.Point(109, 168);
			this.mltxSecondaryDefinition.Multiline = true;
			this.mltxSecondaryDefinition.Name = "mltxSecondaryDefinition";
			this.mltxSecondaryDefinition.Size = new System.Drawing.Size(286, 52);
			this.mltxSecondaryDefinition.TabIndex = 14;
			this.mltxSecondaryDefinition.TextML = null;
			this.mltxSecondaryDefinition.Title = "Secondary Semi-Association Definition";
			// 
			// chkSecondaryIsWhole
			// 
			this.chkSecondaryIsWhole.AutoSize = true;
			this.chkSecondaryIsWhole.Location = new System.Drawing.Point(218, 143);
			this.chkSecondaryIsWhole.Name = "chkSecondaryIsWhole";
			this.chkSecondaryIsWhole.Size = new System.Drawing.Size(65, 17);
			this.chkSecondaryIsWhole.TabIndex = 11;
			this.chkSecondaryIsWhole.Text = "Is whole";
			this.chkSecondaryIsWhole.UseVisualStyleBackColor = true;
			// 
			// mltxSecondaryRole
			// 
			this.mltxSecondaryRole.Location = new System.Drawing.Point(109, 97);
			this.mltxSecondaryRole.Name = "mltxSecondaryRole";
			this.mltxSecondaryRole.Size = new System.Drawing.Size(283, 20);
			this.mltxSecondaryRole.TabIndex = 7;
			this.mltxSecondaryRole.TextML = null;
			this.mltxSecondaryRole.Title = "Secondary Semi-Association Role";
			// 
			// ctxSecondaryCardinality
			// 
			this.ctxSecondaryCardinality.Location = new System.Drawing.Point(109, 71);
			this.ctxSecondaryCardinality.Name = "ctxSecondaryCardinality";
			this.ctxSecondaryCardinality.Size = new System.Drawing.Size(105, 20);
			this.ctxSecondaryCardinality.TabIndex = 5;
			// 
			// mltxSecondaryName
			// 
			this.mltxSecondaryName.Location = new System.Drawing.Point(109, 45);
			this.mltxSecondaryName.Name = "mltxSecondaryName";
			this.mltxSecondaryName.Size = new System.Drawing.Size(283, 20);
			this.mltxSecondaryName.TabIndex = 3;
			this.mltxSecondaryName.TextML = null;
			this.mltxSecondaryName.Title = "Secondary Semi-Association Name";
			// 
			// chkSecondaryIsTemporal
			// 
			this.chkSecondaryIsTemporal.AutoSize = true;
			this.chkSecondaryIsTemporal.Location = new System.Drawing.Point(109, 143);
			this.chkSecondaryIsTemporal.Margin = new System.Windows.Forms.Padding(2);
			this.chkSecondaryIsTemporal.Name = "chkSecondaryIsTemporal";
			this.chkSecondaryIsTemporal.Size = new System.Drawing.Size(77, 17);
			this.chkSecondaryIsTemporal.TabIndex = 9;
			this.chkSecondaryIsTemporal.Text = "Is temporal";
			this.chkSecondaryIsTemporal.UseVisualStyleBackColor = true;
			this.chkSecondaryIsTemporal.CheckedChanged += new System.EventHandler(this.chkSecondaryIsTemporal_CheckedChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 100);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 13);
			this.label8.TabIndex = 6;
			this.label8.Text = "Role:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 48);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 13);
			this.label9.TabIndex = 2;
			this.label9.Text = "Name:";
			// 
			// chkSecondaryIsSubjective
			// 
			this.chkSecondaryIsSubjective.AutoSize = true;
			this.chkSecondaryIsSubjective.Location = new System.Drawing.Point(218, 123);
			this.chkSecondaryIsSubjective.Margin = new System.Windows.Forms.Padding(2);
			this.chkSecondaryIsSubjective.Name = "chkSecondaryIsSubjective";
			this.chkSecondaryIsSubjective.Size = new System.Drawing.Size(85, 17);
			this.chkSecondaryIsSubjective.TabIndex = 10;
			this.chkSecondaryIsSubjective.Text = "Is subjective";
			this.chkSecondaryIsSubjective.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(5, 74);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 13);
			this.label10.TabIndex = 4;
			this.label10.Text = "Cardinality:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(5, 231);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 13);
			this.label11.TabIndex = 15;
			this.label11.Text = "Comments:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(5, 171);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 13);
			this.label12.TabIndex = 13;
			this.label12.Text = "Definition:";
			// 
			// chkIsSymmetricUnary
			// 
			this.chkIsSymmetricUnary.AutoSize = true;
			this.chkIsSymmetricUnary.Location = new System.Drawing.Point(741, 10);
			this.chkIsSymmetricUnary.Name = "chkIsSymmetricUnary";
			this.chkIsSymmetricUnary.Size = new System.Drawing.Size(74, 17);
			this.chkIsSymmetricUnary.TabIndex = 1;
			this.chkIsSymmetricUnary.Text = "Symmetric";
			this.chkIsSymmetricUnary.UseVisualStyleBackColor = true;
			this.chkIsSymmetricUnary.CheckedChanged += new System.EventHandler(this.chkIsSymmetricUnary_CheckedChanged);
			// 
			// DlgAddNewAssociation
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(834, 340);
			this.Controls.Add(this.chkIsSymmetricUnary);
			this.Controls.Add(this.grpSecondary);
			this.Controls.Add(this.grpPrimary);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgAddNewAssociation";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add New Association";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAddNewAssociation_HelpButtonClicked);
			this.Shown += new System.EventHandler(this.DlgAddNewAssociation_Shown);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAddNewAssociation_HelpRequested);
			this.grpPrimary.ResumeLayout(false);
			this.grpPrimary.PerformLayout();
			this.grpSecondary.ResumeLayout(false);
			this.grpSecondary.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
