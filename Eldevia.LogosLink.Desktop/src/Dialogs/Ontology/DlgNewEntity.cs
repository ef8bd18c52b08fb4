/*
 * Collects a category and a name for a new entity on top of the inherited new-element dialog. A
 * subclass calls SetUp to fill the controls. ValidateData decides whether the dialog may close,
 * and callers then read the choices through Data_Type and Data_Name. When the dialog is shown, an
 * application setting decides where focus starts.
 */
using System.Drawing;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

#nullable disable

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>Dialog for the definition of a new entity.</summary>
    internal class DlgNewEntity : DlgNewOntologyElement
    {
        private System.ComponentModel.IContainer components;
        private ItemPicker itpkType;
        private TextBox txName;
        private Label label3;
        private Label label4;

        /// <summary>Instantiates a new object of type DlgNewEntity.</summary>
        public DlgNewEntity()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(this.txName);
        }

        /// <summary>Initialises user interface settings.</summary>
        /// <param name="lon">Loaded ontology.</param>
        /// <param name="caType">Type.</param>
        /// <param name="strName">Name.</param>
        protected void SetUp(LoadedOntology lon, Category caType, string strName)
        {
            // The inherited SetUp runs first with the same ontology; the type picker is then
            // offered every category of that ontology, with caType preselected.
            this.SetUp(lon);
            this.itpkType.SetUp(lon, true, lon.Ontology.Categories, caType);
            this.txName.Text = strName;
        }

        /// <summary>Data read from the dialog: type.</summary>
        internal Category Data_Type => this.itpkType.SelectedItem as Category;

        /// <summary>Data read from the dialog: name.</summary>
        internal string Data_Name => this.txName.Text.Trim();

        /// <summary>Validates data input in the dialog before closing it.</summary>
        /// <returns>True if data are valid; false otherwise.</returns>
        protected override bool ValidateData()
        {
            // Checks stop at the first failure, so problems in the inherited fields are reported
            // before Type, and Type before Name.
            if (!base.ValidateData())
            {
                return false;
            }

            if (!this.itpkType.ValidatePicker("Type", true))
            {
                return false;
            }

            // The name must be between 1 and 128 characters long.
            if (!this.txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }

            return true;
        }

        private void DlgNewEntity_Shown(object sender, System.EventArgs e)
        {
            // Focus is set in Shown rather than in the constructor because a control can only take
            // focus once the form is visible; with automatic identifiers the name box gets it,
            // otherwise the inherited identifier box does.
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                this.txName.Focus();
            }
            else
            {
                this.idtxIdentifier.Focus();
            }
        }

        /// <summary>Cleans up any resources being used.</summary>
        /// <param name="disposing">True if managed resources should be disposed; false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.itpkType = new ItemPicker();
            this.txName = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.paMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.itpkType);
            this.paMain.Controls.Add(this.txName);
            this.paMain.Controls.Add(this.label4);
            this.paMain.Controls.Add(this.label3);
            // 
            // itpkType
            // 
            this.itpkType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkType.Location = new Point(100, 12);
            this.itpkType.Name = "itpkType";
            this.itpkType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkType.Properties.NullText = "(none)";
            this.itpkType.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkType.Size = new Size(414, 20);
            this.itpkType.TabIndex = 3;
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
            this.label4.Size = new Size(34, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "&Type:";
            // 
            // DlgNewEntity
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 217);
            this.Name = "DlgNewEntity";
            this.Text = "(DlgNewEntity)";
            this.Shown += new System.EventHandler(this.DlgNewEntity_Shown);
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
