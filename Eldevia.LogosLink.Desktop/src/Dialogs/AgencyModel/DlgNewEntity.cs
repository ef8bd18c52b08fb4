/*
 * Adds an entity list picker and a name box to the new-element dialog for agency models. SetUp
 * fills the picker from the embedded question set, wrapped as a loaded question set, and
 * preselects the given owner. ValidateData checks the base, the picker and then the name, stopping
 * at the first failure, after which the Data_ properties give the results.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel
{
    /// <summary>
    /// Gets the entity list and name of a new entity of an agency model. The lists are those of
    /// the embedded question set.
    /// </summary>
    internal class DlgNewEntity : DlgNewAgencyModelElement
    {
        private Label label1;
        private ItemPicker itpkOwnerEntityList;
        private Label label2;
        private TextBox txName;

        public DlgNewEntity()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        internal void SetUp(LoadedAgencyModel laym, EntityList enlOwner, string strName)
        {
            // The base SetUp runs first, before the dialog's own pickers are filled.
            SetUp(laym);
            itpkOwnerEntityList.SetUp(LoadedQuestionSet.FromEmbedded(laym.AgencyModel.EmbeddedQuestionSet), false, laym.AgencyModel.EmbeddedQuestionSet.EntityLists, enlOwner);
            txName.Text = strName;
        }

        internal EntityList Data_OwnerEntityList => (EntityList)itpkOwnerEntityList.SelectedItem;

        /// <summary>
        /// Trimmed, so surrounding spaces never become part of the new entity's name.
        /// </summary>
        internal string Data_Name => txName.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkOwnerEntityList.ValidatePicker("Entity List", false))
            {
                return false;
            }
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.itpkOwnerEntityList = new ItemPicker();
            this.label2 = new Label();
            this.txName = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerEntityList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 81);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 81);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 81);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Entity list:";
            // 
            // itpkOwnerEntityList
            // 
            this.itpkOwnerEntityList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkOwnerEntityList.Location = new Point(100, 12);
            this.itpkOwnerEntityList.Name = "itpkOwnerEntityList";
            this.itpkOwnerEntityList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOwnerEntityList.Properties.NullText = "(none)";
            this.itpkOwnerEntityList.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkOwnerEntityList.Size = new Size(414, 20);
            this.itpkOwnerEntityList.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(42, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(100, 38);
            this.txName.Name = "txName";
            this.txName.Size = new Size(414, 23);
            this.txName.TabIndex = 3;
            // 
            // DlgNewEntity
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 116);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkOwnerEntityList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txName);
            this.Name = "DlgNewEntity";
            this.Text = "Add New Entity";
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkOwnerEntityList, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerEntityList.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
