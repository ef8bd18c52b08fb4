/*
 * A modal dialog that gathers what is needed to add a link from a given primary object: a
 * semi-association of its type, an opposite class and object (or an "unknown" flag), a certainty,
 * and perspective and phase qualifiers. SetUp must run before the dialog is shown, because it
 * stores the primary object that ShowData and the event handlers read. Picking a semi-association
 * or toggling Unknown runs ShowData, which rebuilds the opposite-type list and sets which controls
 * are enabled. Picking a type refills the object list. OK sets DialogResult only when ValidateData
 * passes, and the caller then reads the Data_ properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal class DlgAddNewLink : Form
	{
		private Object m_obPrimary;

		private IContainer components;
		private Button buCancel;
		private Button buOk;
		private Label label3;
		protected CheckBox chkSetToUnknown;
		private TextBox txPrimaryObject;
		private Label label1;
		private GroupBox groupBox1;
		private ModelElementComboBox mecbOppositeObject;
		private ModelElementComboBox mecbOppositeType;
		private Label label2;
		private Label label4;
		private GroupBox groupBox2;
		private Label label6;
		private Label label5;
		private ModelElementComboBox mecbSemiAssociation;
		private TemporalQualifierPicker pspPhase;
		private SubjectiveQualifierPicker pspPerspective;
		protected ComboBox cbCertainty;
		protected Label label7;

		public DlgAddNewLink()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Fills the controls from the primary object. When rfset is given, its type becomes the
		/// preselected semi-association. Qualifiers from the caller are applied only after the
		/// first ShowData, and only where the chosen association is subjective or temporal.
		/// ShowData then runs again with the final state.
		/// </summary>
		public virtual void SetUp(Object obPrimary, ReferenceSet rfset, Object obPerspectiveQualifier, Object obPhaseQualifier)
		{
			// Setup
			m_obPrimary = obPrimary;
			txPrimaryObject.Text = obPrimary.AsText;

			mecbSemiAssociation.SetUp(m_obPrimary.Type.AllSemiAssociations.OrderBy(saso => saso.Name), 
				me => UIHelpers.GetSemiAssociationAsText((SemiAssociation)me, true));

			// With a null rfset nothing is preselected, so ShowData disables the opposite-side
			// controls until the user picks a semi-association.
			if (rfset != null)
				this.mecbSemiAssociation.SelectedModelElement = rfset.Type;


			// Certainty combobox
			UIHelpers.LoadEnumComboBox(cbCertainty, typeof(DegreeOfCertainty), true);

			// Qualifier picker
			this.pspPerspective.SetUp(this.m_obPrimary.OwnerModel);
			this.pspPhase.SetUp(this.m_obPrimary.OwnerModel);

			// Load data into controls
			ShowData();

			// Finish setup
			if (this.Data_SemiAssociation != null)
			{
				if (this.Data_SemiAssociation.Association.IsSubjective)
					this.pspPerspective.Qualifier = obPerspectiveQualifier;

				if (this.Data_SemiAssociation.Association.IsTemporal)
					this.pspPhase.Qualifier = obPhaseQualifier;

				ShowData();
			}
		}



		/// <summary>
		/// The caller reads these after OK. Each one casts the matching combo's selection, so a
		/// null selection stays null.
		/// </summary>
		internal SemiAssociation Data_SemiAssociation
		{
			get { return (SemiAssociation)this.mecbSemiAssociation.SelectedModelElement; }
		}

		internal Class Data_OppositeType
		{
			get { return (Class)this.mecbOppositeType.SelectedModelElement; }
		}

		internal Object Data_OppositeObject
		{
			get { return (Object)this.mecbOppositeObject.SelectedModelElement; }
		}

		public bool Data_SetToUnknown
		{
			get { return this.chkSetToUnknown.Checked; }
		}

		internal DegreeOfCertainty? Data_Certainty
		{
			get { return UIHelpers.GetEnumComboBoxSelection<DegreeOfCertainty>(cbCertainty); }
		}

		internal Object Data_PerspectiveQualifier
		{
			get { return this.pspPerspective.Qualifier; }
		}

		internal Object Data_PhaseQualifier
		{
			get { return this.pspPhase.Qualifier; }
		}


		private void ShowDialogHelp()
		{
			Facade.ShowContextHelpDialog("AddNewLink");
		}

		#region Data exchange 

		private SemiAssociation GetSelectedSemiAssociation()
		{
			return (SemiAssociation)this.mecbSemiAssociation.SelectedModelElement;
		}

		// Redraws
		protected void ShowData()
		{
			// With no semi-association selected, the three opposite-side controls are disabled and
			// the method returns early, which leaves the qualifier pickers' enabled state
			// unchanged.
			SemiAssociation saso = this.GetSelectedSemiAssociation();
			this.mecbOppositeType.Enabled = saso != null;
			this.mecbOppositeObject.Enabled = saso != null;
			this.chkSetToUnknown.Enabled = saso != null;

			
			if (saso == null)
				return;

			// Enable controls
			this.mecbOppositeType.Enabled = true;

			var clOpposite = saso.OppositeClass;
			// The candidates are the semi-association's opposite class plus every class that
			// descends from it. For example, if the opposite class is Person and Employee derives
			// from Person, both are listed, sorted by fully qualified name.
			IEnumerable<Class> classes = this.m_obPrimary.OwnerModel.TypeModel.Classes.Where(cl => cl == clOpposite ||
				cl.IsDescendantOf(clOpposite));

			this.mecbOppositeType.SetUp(classes.OrderBy(cl => cl.FullyQualifiedName),
				me => UIHelpers.GetModelElementAsFullText((Class)me));
			// Each run resets the type selection to the base opposite class, so a subclass the
			// user picked earlier is replaced.
			this.mecbOppositeType.SelectedModelElement = clOpposite;

			// If 'Set unspecified' checked: Set both opposite type and object to null/unspecified, and
			// then disable controls
			if (this.chkSetToUnknown.Checked == true)
			{
				this.mecbOppositeType.Enabled = false;
				this.mecbOppositeObject.Enabled = false;
				this.mecbOppositeType.SelectedModelElement = null;
				this.mecbOppositeObject.SelectedModelElement = null;
			}
			else
			{
				// Enable controls again
				this.mecbOppositeType.Enabled = true;
				this.mecbOppositeObject.Enabled = true;

				this.mecbOppositeType.SelectedModelElement = clOpposite;
			}

			this.pspPerspective.Enabled = saso.Association.IsSubjective;
			this.pspPhase.Enabled = saso.Association.IsTemporal;
		}

		/// <summary>
		/// Stops at the first failing field. The semi-association is always required. Type and
		/// object are required only when Unknown is unchecked, and qualifiers only when the
		/// association is subjective or temporal.
		/// </summary>
		protected bool ValidateData()
		{
			if (!Validator.ValidateFieldComboBox("Semi-association", this.mecbSemiAssociation))
				return false;
			if (!this.chkSetToUnknown.Checked)
			{
				if (!Validator.ValidateFieldComboBox("Type", this.mecbOppositeType))
					return false;

				if (!Validator.ValidateFieldComboBox("Object", this.mecbOppositeObject))
					return false;
			}

			// This dereference relies on the semi-association check above having passed.
			SemiAssociation saso = this.GetSelectedSemiAssociation();
			if (saso.Association.IsSubjective)
				if (!Validator.ValidateFieldQualifierPicker("Perspective", this.pspPerspective))
					return false;

			if (saso.Association.IsTemporal)
				if (!Validator.ValidateFieldQualifierPicker("Phase", this.pspPhase))
					return false;

			return true;
		}
		#endregion

		#region Control events

		private void DlgAddNewLink_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			this.ShowDialogHelp();
		}

		private void DlgAddNewLink_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.ShowDialogHelp();
		}

		/// <summary>
		/// Clears any qualifier the newly chosen association does not use, so the Data_ qualifier
		/// properties never return a value left over from an earlier choice.
		/// </summary>
		private void mecbSemiAssociation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.Data_SemiAssociation.Association.IsSubjective)
				this.pspPerspective.Qualifier = null;

			if (!this.Data_SemiAssociation.Association.IsTemporal)
				this.pspPhase.Qualifier = null;

			this.ShowData();
		}

		/// <summary>
		/// Offers only objects of the selected class from the primary object's owner model, sorted
		/// by fully qualified name.
		/// </summary>
		private void mecbOppositeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Set selectable objects
			this.mecbOppositeObject.SetUp(this.m_obPrimary.OwnerModel.GetObjectsOfClass((Class)this.mecbOppositeType.SelectedModelElement).OrderBy(ob => ob.FullyQualifiedName),
				me => UIHelpers.GetModelElementAsFullText((Object)me));
		}

		private void chkSetToUnknown_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowData();
		}

		/// <summary>
		/// Cancel closes the dialog through its own DialogResult. OK leaves the dialog open when
		/// validation fails, so the user can correct the input.
		/// </summary>
		private void buOk_Click(object sender, EventArgs e)
		{
			if (!this.ValidateData())
				return;

			this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buCancel = new Button();
			this.buOk = new Button();
			this.label3 = new Label();
			this.chkSetToUnknown = new CheckBox();
			this.txPrimaryObject = new TextBox();
			this.label1 = new Label();
			this.groupBox1 = new GroupBox();
			this.mecbOppositeObject = new ModelElementComboBox();
			this.mecbOppositeType = new ModelElementComboBox();
			this.label2 = new Label();
			this.label4 = new Label();
			this.groupBox2 = new GroupBox();
			this.pspPerspective = new SubjectiveQualifierPicker();
			this.pspPhase = new TemporalQualifierPicker();
			this.label6 = new Label();
			this.label5 = new Label();
			this.mecbSemiAssociation = new ModelElementComboBox();
			this.cbCertainty = new ComboBox();
			this.label7 = new Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buCancel
			// 
			this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buCancel.DialogResult = DialogResult.Cancel;
			this.buCancel.Location = new Point(370, 299);
			this.buCancel.Margin = new Padding(2);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new Size(75, 23);
			this.buCancel.TabIndex = 1004;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buOk.Location = new Point(291, 299);
			this.buOk.Margin = new Padding(2);
			this.buOk.Name = "buOk";
			this.buOk.Size = new Size(75, 23);
			this.buOk.TabIndex = 1003;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new EventHandler(this.buOk_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 41);
			this.label3.Name = "label3";
			this.label3.Size = new Size(89, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Semi-association:";
			// 
			// chkSetToUnknown
			// 
			this.chkSetToUnknown.AutoSize = true;
			this.chkSetToUnknown.Location = new Point(112, 73);
			this.chkSetToUnknown.Name = "chkSetToUnknown";
			this.chkSetToUnknown.Size = new Size(72, 17);
			this.chkSetToUnknown.TabIndex = 4;
			this.chkSetToUnknown.Text = "Unknown";
			this.chkSetToUnknown.UseVisualStyleBackColor = true;
			this.chkSetToUnknown.CheckedChanged += new EventHandler(this.chkSetToUnknown_CheckedChanged);
			// 
			// txPrimaryObject
			// 
			this.txPrimaryObject.Location = new Point(124, 12);
			this.txPrimaryObject.Name = "txPrimaryObject";
			this.txPrimaryObject.ReadOnly = true;
			this.txPrimaryObject.Size = new Size(268, 20);
			this.txPrimaryObject.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(76, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Primary object:";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.mecbOppositeObject);
			this.groupBox1.Controls.Add(this.mecbOppositeType);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.chkSetToUnknown);
			this.groupBox1.Location = new Point(12, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(432, 100);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Secondary object";
			// 
			// mecbOppositeObject
			// 
			this.mecbOppositeObject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mecbOppositeObject.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mecbOppositeObject.FormattingEnabled = true;
			this.mecbOppositeObject.Location = new Point(112, 46);
			this.mecbOppositeObject.Name = "mecbOppositeObject";
			this.mecbOppositeObject.SelectedModelElement = null;
			this.mecbOppositeObject.Size = new Size(286, 21);
			this.mecbOppositeObject.TabIndex = 3;
			// 
			// mecbOppositeType
			// 
			this.mecbOppositeType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mecbOppositeType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mecbOppositeType.FormattingEnabled = true;
			this.mecbOppositeType.Location = new Point(112, 19);
			this.mecbOppositeType.Name = "mecbOppositeType";
			this.mecbOppositeType.SelectedModelElement = null;
			this.mecbOppositeType.Size = new Size(286, 21);
			this.mecbOppositeType.TabIndex = 1;
			this.mecbOppositeType.SelectedIndexChanged += new EventHandler(this.mecbOppositeType_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(6, 49);
			this.label2.Name = "label2";
			this.label2.Size = new Size(41, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "&Object:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 22);
			this.label4.Name = "label4";
			this.label4.Size = new Size(34, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "&Type:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.pspPerspective);
			this.groupBox2.Controls.Add(this.pspPhase);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new Point(12, 202);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(432, 79);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Qualifiers";
			// 
			// pspPerspective
			// 
			this.pspPerspective.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pspPerspective.Location = new Point(112, 19);
			this.pspPerspective.Name = "pspPerspective";
			this.pspPerspective.Qualifier = null;
			this.pspPerspective.Size = new Size(314, 20);
			this.pspPerspective.TabIndex = 1;
			// 
			// pspPhase
			// 
			this.pspPhase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pspPhase.Location = new Point(112, 45);
			this.pspPhase.Name = "pspPhase";
			this.pspPhase.Qualifier = null;
			this.pspPhase.Size = new Size(314, 20);
			this.pspPhase.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(6, 48);
			this.label6.Name = "label6";
			this.label6.Size = new Size(40, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Phase:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(6, 22);
			this.label5.Name = "label5";
			this.label5.Size = new Size(66, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Perspective:";
			// 
			// mecbSemiAssociation
			// 
			this.mecbSemiAssociation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mecbSemiAssociation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mecbSemiAssociation.FormattingEnabled = true;
			this.mecbSemiAssociation.Location = new Point(124, 38);
			this.mecbSemiAssociation.Name = "mecbSemiAssociation";
			this.mecbSemiAssociation.SelectedModelElement = null;
			this.mecbSemiAssociation.Size = new Size(286, 21);
			this.mecbSemiAssociation.TabIndex = 3;
			this.mecbSemiAssociation.SelectedIndexChanged += new EventHandler(this.mecbSemiAssociation_SelectedIndexChanged);
			// 
			// cbCertainty
			// 
			this.cbCertainty.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCertainty.FormattingEnabled = true;
			this.cbCertainty.Location = new Point(124, 170);
			this.cbCertainty.Name = "cbCertainty";
			this.cbCertainty.Size = new Size(161, 21);
			this.cbCertainty.TabIndex = 6;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(12, 173);
			this.label7.Name = "label7";
			this.label7.Size = new Size(106, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Predication c&ertainty:";
			// 
			// DlgAddNewLink
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new Size(456, 333);
			this.Controls.Add(this.cbCertainty);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.mecbSemiAssociation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txPrimaryObject);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(472, 344);
			this.Name = "DlgAddNewLink";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add New Link";
			this.HelpButtonClicked += new CancelEventHandler(this.DlgAddNewLink_HelpButtonClicked);
			this.HelpRequested += new HelpEventHandler(this.DlgAddNewLink_HelpRequested);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
