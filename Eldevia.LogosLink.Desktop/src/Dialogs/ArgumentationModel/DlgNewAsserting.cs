/*
 * Extends the locution-anchored dialog with an asserting type combo box and two independent check
 * boxes. SetUp runs the base setup first, then fills the combo box from the asserting type enum
 * and preselects Literal. ValidateData adds a type check after the base checks, and the Data_
 * properties read the three values once validation has passed.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using Eldevia.LogosLink.ArgumentationEngine;
    using Eldevia.LogosLink.Desktop.Controls;
    using System.Windows.Forms;

    /// <summary>
    /// Adds an asserting anchored on a locution. The base dialog supplies the anchor and content;
    /// this class adds the asserting type and the ironic and metaphorical flags.
    /// </summary>
    internal class DlgNewAsserting : DlgNewLocutionAnchoredIllocutionaryForce
    {
        //---------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds AssertingType values; SelectedEnumItem is read back and cast in Data_Type.
        /// </summary>
        private WizardEnumComboBox wecbType;
        private Label label3;
        private CheckBox chkIsIronic;
        private CheckBox chkIsMetaphorical;

        //---------------------------------------------------------------

        public DlgNewAsserting()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------

        internal void SetUp(LoadedArgumentationModel larm, Locution locAnchor, Proposition propContent)
        {
            // Runs first, so the anchor and content are in place before the type list is built.
            base.SetUp(larm, locAnchor, propContent);

            // Fills the combo box from the asserting type enum, with a resource passed alongside
            // it.
            wecbType.SetUp<AssertingType>(BetterEnums.AssertingTypeEnum, Properties.Resources.DK_ar_AssertingType);
            // Preselect Literal so the dialog opens with a valid type already chosen.
            wecbType.SelectedEnumItem = AssertingType.Literal;
        }

        //---------------------------------------------------------------

        internal AssertingType Data_Type
        {
            // Read this only after ValidateData has passed.
            get { return (AssertingType)wecbType.SelectedEnumItem; }
        }

        /// <summary>
        /// The two flags are not exclusive; both can be true at the same time.
        /// </summary>
        internal bool Data_IsIronic => chkIsIronic.Checked;

        internal bool Data_IsMetaphorical => chkIsMetaphorical.Checked;

        //---------------------------------------------------------------

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            // The false flag is passed here as in the other pickers' required checks.
            if (!wecbType.ValidateListControl("Type", false))
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it was created and only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.wecbType = new WizardEnumComboBox();
            this.label3 = new Label();
            this.chkIsIronic = new CheckBox();
            this.chkIsMetaphorical = new CheckBox();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 135);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 135);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 135);
            // 
            // wecbType
            // 
            this.wecbType.Location = new System.Drawing.Point(135, 64);
            this.wecbType.Name = "wecbType";
            this.wecbType.Size = new System.Drawing.Size(150, 23);
            this.wecbType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Typ&e:";
            // 
            // chkIsIronic
            // 
            this.chkIsIronic.AutoSize = true;
            this.chkIsIronic.Location = new System.Drawing.Point(135, 93);
            this.chkIsIronic.Name = "chkIsIronic";
            this.chkIsIronic.Size = new System.Drawing.Size(66, 19);
            this.chkIsIronic.TabIndex = 6;
            this.chkIsIronic.Text = "&Ironic";
            this.chkIsIronic.UseVisualStyleBackColor = true;
            // 
            // chkIsMetaphorical
            // 
            this.chkIsMetaphorical.AutoSize = true;
            this.chkIsMetaphorical.Location = new System.Drawing.Point(220, 93);
            this.chkIsMetaphorical.Name = "chkIsMetaphorical";
            this.chkIsMetaphorical.Size = new System.Drawing.Size(97, 19);
            this.chkIsMetaphorical.TabIndex = 7;
            this.chkIsMetaphorical.Text = "&Metaphorical";
            this.chkIsMetaphorical.UseVisualStyleBackColor = true;
            // 
            // DlgNewAsserting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 170);
            this.Controls.Add(this.wecbType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkIsIronic);
            this.Controls.Add(this.chkIsMetaphorical);
            this.Name = "DlgNewAsserting";
            this.Text = "Add New Asserting";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.wecbType, 0);
            this.Controls.SetChildIndex(this.chkIsIronic, 0);
            this.Controls.SetChildIndex(this.chkIsMetaphorical, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
