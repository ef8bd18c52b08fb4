/*
 * Collects the questioning type for a new questioning, on top of the anchor locution and content
 * proposition that the base dialog handles. A caller constructs the dialog and calls SetUp with
 * the loaded model, the anchor and the content. Once ValidateData passes, the caller reads
 * Data_Type. SetUp hands its arguments to the base set-up first, and only then fills and
 * preselects the type combo. ValidateData runs the base checks before it checks the type.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using Eldevia.LogosLink.ArgumentationEngine;
    using Eldevia.LogosLink.Desktop.Controls;
    using System.Windows.Forms;

    /// <summary>
    /// Adds a questioning anchored on a locution. The base dialog supplies the anchor and content;
    /// this class adds only the questioning type.
    /// </summary>
    internal class DlgNewQuestioning : DlgNewLocutionAnchoredIllocutionaryForce
    {
        //---------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the questioning type choice; Data_Type reads its selection and ValidateData checks
        /// that it is filled.
        /// </summary>
        private WizardEnumComboBox wecbType;
        private Label label3;

        //---------------------------------------------------------------

        public DlgNewQuestioning()
        {
            InitializeComponent();
        }
        
        //---------------------------------------------------------------

        internal void SetUp(LoadedArgumentationModel larm, Locution locAnchor, Proposition propContent)
        {
            base.SetUp(larm, locAnchor, propContent);

            // Fills the combo with the QuestioningType values from BetterEnums.QuestioningTypeEnum
            // and passes the resource entry as the second argument.
            wecbType.SetUp<QuestioningType>(BetterEnums.QuestioningTypeEnum, Properties.Resources.DK_ar_QuestioningType);
            // Preselect Pure so the dialog opens with a valid type already chosen.
            wecbType.SelectedEnumItem = QuestioningType.Pure;
        }

        //---------------------------------------------------------------

        internal QuestioningType Data_Type
        {
            // Read this only after ValidateData has passed. Unboxing a null selection into the
            // enum throws.
            get { return (QuestioningType)wecbType.SelectedEnumItem; }
        }

        //---------------------------------------------------------------

        protected override bool ValidateData()
        {
            // The base checks run first and the first failure returns at once, so the user sees
            // one problem at a time.
            if (!base.ValidateData())
            {
                return false;
            }
            if (!wecbType.ValidateListControl("Type", false))
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: components is released only on an explicit Dispose, and
            // only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, so the base dialog can release what it owns.
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.wecbType = new WizardEnumComboBox();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 110);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 110);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 110);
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
            // DlgNewQuestioning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 145);
            this.Controls.Add(this.wecbType);
            this.Controls.Add(this.label3);
            this.Name = "DlgNewQuestioning";
            this.Text = "Add New Questioning";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.wecbType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
