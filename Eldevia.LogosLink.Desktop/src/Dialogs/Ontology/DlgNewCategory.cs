/*
 * Adds an optional super type to the entity dialog. SetUp first runs the base setup, then loads
 * every category of the ontology into the super type picker with caSuperType preselected.
 * ValidateData runs the base checks before the picker check, so the first failure stops it.
 */
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

#nullable disable

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>Dialog for the definition of a new category: an entity with an optional super type.</summary>
    internal class DlgNewCategory : DlgNewEntity
    {
        private ItemPicker itpkSuperType;
        private Label label5;

        public DlgNewCategory()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedOntology lon, Category caType, Category caSuperType, string strName)
        {
            base.SetUp(lon, caType, strName);
            // The super type list is the ontology's full category collection, and caSuperType may
            // be null, which leaves the picker showing "(none)".
            this.itpkSuperType.SetUp(lon, true, lon.Ontology.Categories, caSuperType);
        }

        /// <summary>Data read from the dialog: super type, or null for none.</summary>
        internal Category Data_SuperType => this.itpkSuperType.SelectedItem as Category;

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }

            // The true flag matches the one passed to the picker's SetUp, and the super type may
            // stay empty; Data_SuperType then yields null.
            if (!this.itpkSuperType.ValidatePicker("Super Type", true))
            {
                return false;
            }

            return true;
        }

        private void InitializeComponent()
        {
            this.itpkSuperType = new ItemPicker();
            this.label5 = new Label();
            this.paMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSuperType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.itpkSuperType);
            this.paMain.Controls.Add(this.label5);
            // 
            // itpkSuperType
            // 
            this.itpkSuperType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkSuperType.Location = new Point(100, 67);
            this.itpkSuperType.Name = "itpkSuperType";
            this.itpkSuperType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSuperType.Properties.NullText = "(none)";
            this.itpkSuperType.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkSuperType.Size = new Size(414, 20);
            this.itpkSuperType.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 70);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "&Super type:";
            // 
            // DlgNewCategory
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DlgNewCategory";
            this.Text = "Add New Category";
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSuperType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
