/*
 * Collects the owner category and name of a new property, below the identifier row from the base
 * dialog. SetUp runs the base setup, fills the owner picker with all categories with caOwner
 * preselected, and puts the given name into the text box. ValidateData checks base, owner, then
 * name, and on show the focus goes to whichever field the user most likely types first.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>Dialog for the definition of a new property of a category.</summary>
    internal class DlgNewProperty : DlgNewOntologyElement
    {
        private ItemPicker itpkOwner;
        private TextBox txName;
        private Label label3;
        private Label label4;

        public DlgNewProperty()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(this.txName);
        }

        internal void SetUp(LoadedOntology lon, Category caOwner, string? strName)
        {
            this.SetUp(lon);
            // The false flag matches the owner check in ValidateData, where an owner is needed;
            // Data_Owner casts without a null check.
            this.itpkOwner.SetUp(lon, false, lon.Ontology.Categories, caOwner);
            // A null strName leaves the name box empty.
            this.txName.Text = strName;
        }

        /// <summary>Data read from the dialog: owner category.</summary>
        internal Category Data_Owner => (Category)this.itpkOwner.SelectedItem!;

        /// <summary>Data read from the dialog: name.</summary>
        internal string Data_Name => this.txName.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }

            if (!this.itpkOwner.ValidatePicker("Owner", false))
            {
                return false;
            }

            // The name is checked against the bounds 1 and 128; Data_Name returns the trimmed
            // text.
            if (!this.txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// With automatic identifiers, base SetUp has already filled the identifier, so focus goes
        /// to the name; otherwise the identifier comes first.
        /// </summary>
        private void DlgNewProperty_Shown(object sender, EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                this.txName.Focus();
            }
            else
            {
                this.idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.itpkOwner = new ItemPicker();
            this.txName = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.paMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwner.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.itpkOwner);
            this.paMain.Controls.Add(this.txName);
            this.paMain.Controls.Add(this.label4);
            this.paMain.Controls.Add(this.label3);
            this.paMain.Size = new Size(526, 73);
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 114);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 114);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 114);
            // 
            // itpkOwner
            // 
            this.itpkOwner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkOwner.Location = new Point(100, 12);
            this.itpkOwner.Name = "itpkOwner";
            this.itpkOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOwner.Properties.NullText = "(none)";
            this.itpkOwner.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkOwner.Size = new Size(414, 20);
            this.itpkOwner.TabIndex = 3;
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(100, 38);
            this.txName.Name = "txName";
            this.txName.Size = new Size(414, 23);
            this.txName.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 41);
            this.label3.Name = "label3";
            this.label3.Size = new Size(42, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Name:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "&Owner:";
            // 
            // DlgNewProperty
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 149);
            this.Name = "DlgNewProperty";
            this.Text = "Add New Property";
            this.Shown += new EventHandler(this.DlgNewProperty_Shown);
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwner.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
