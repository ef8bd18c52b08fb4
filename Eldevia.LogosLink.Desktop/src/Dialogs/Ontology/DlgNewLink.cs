/*
 * Collects an association type and, for each side of the link, an identifier and an owner entity.
 * SetUp fills the type picker, narrowing it to the associations that can involve a given owner's
 * category. LoadOwners then fills the primary and secondary owner pickers from the instances of
 * the chosen association's two owner categories, and the same reload runs whenever the type
 * selection changes. ValidateData decides whether the dialog may close, and callers read the
 * results through the Data_ properties.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

#nullable disable

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>Dialog for the definition of a new link.</summary>
    internal class DlgNewLink : DlgNewOntologyElement
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpSecondary;
        private IdentifierEditor idtxSecondaryIdentifier;
        private ItemPicker itpkSecondaryOwner;
        private Label label5;
        private Label label6;
        private GroupBox grpPrimary;
        private ItemPicker itpkPrimaryOwner;
        private IdentifierEditor idtxPrimaryIdentifier;
        private Label label3;
        private Label label2;
        private ItemPicker itpkType;
        private Label label4;

        /// <summary>Instantiates a new object of type DlgNewLink.</summary>
        public DlgNewLink()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(this.itpkPrimaryOwner);
            UiUtils.SetPrincipalTextColour(this.itpkSecondaryOwner);
        }

        /// <summary>Initialises user interface.</summary>
        /// <param name="lon">Loaded ontology.</param>
        /// <param name="anType">Type.</param>
        /// <param name="enOwner">If the link is generated from a feature, the owner of 
        /// this feature must be passed to this parameter, even when it is not selected to be the primary or
        /// the secondary owner.</param>
        internal void SetUp(LoadedOntology lon, Association anType, Entity enOwner)
        {
            this.SetUp(lon);
            this.idtxPrimaryIdentifier.SetUp(lon);
            this.idtxSecondaryIdentifier.SetUp(lon);
            // The owner pickers start empty with nothing selected; LoadOwners at the end of SetUp
            // gives them items once a type is chosen.
            this.itpkPrimaryOwner.SetUp(lon, false, System.Array.Empty<Item>(), null);
            this.itpkSecondaryOwner.SetUp(lon, false, System.Array.Empty<Item>(), null);

            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                this.idtxPrimaryIdentifier.SetAutoText();
                this.idtxSecondaryIdentifier.SetAutoText();
            }

            // Without an owner that has a type, every association is offered and anType is
            // preselected. With one, anType is ignored and the first matching association is
            // preselected, or none if nothing matches.
            if (enOwner == null || enOwner.Type == null)
            {
                this.itpkType.SetUp(this.m_lon, false, this.m_lon.Ontology.Associations, anType);
            }
            else
            {
                Category caOwnerType = enOwner.Type;
                // An association matches when either connection's owner category is the owner's
                // type or one of its ancestors. For example, with owner type B descending from A,
                // an association with owners A and C is kept, while one with C on both sides is
                // dropped.
                var associs = from an in this.m_lon.Ontology.Associations where an.PrimaryConnection.OwnerCategory == caOwnerType || an.SecondaryConnection.OwnerCategory == caOwnerType || caOwnerType.IsDescendantOf(an.PrimaryConnection.OwnerCategory) || caOwnerType.IsDescendantOf(an.SecondaryConnection.OwnerCategory) select an;
                // associs is a deferred LINQ query, so FirstOrDefault runs the filter again on its
                // own.
                this.itpkType.SetUp(this.m_lon, false, associs, associs.FirstOrDefault());
            }

            // This runs last because it reads the type selection made just above.
            this.LoadOwners();
        }

        /// <summary>Data read from the dialog: type.</summary>
        internal Association Data_Type => this.itpkType.SelectedItem as Association;

        /// <summary>Data read from the dialog: primary identifier.</summary>
        internal string Data_PrimaryIdentifier => this.idtxPrimaryIdentifier.Text.Trim();

        /// <summary>Data read from the dialog: primary owner.</summary>
        internal Entity Data_PrimaryOwner => this.itpkPrimaryOwner.SelectedItem as Entity;

        /// <summary>Data read from the dialog: secondary identifier.</summary>
        internal string Data_SecondaryIdentifier => this.idtxSecondaryIdentifier.Text.Trim();

        /// <summary>Data read from the dialog: secondary owner.</summary>
        internal Entity Data_SecondaryOwner => this.itpkSecondaryOwner.SelectedItem as Entity;

        private void LoadOwners()
        {
            // With no type selected, the owner pickers keep whatever items and selection they
            // already had.
            if (this.Data_Type != null)
            {
                OntologyElementCollection<Entity> lsPrimInstances = this.Data_Type.PrimaryConnection.OwnerCategory.AllInstances;
                this.itpkPrimaryOwner.Items = lsPrimInstances;
                // ElementAtOrDefault yields null for a category without instances, which leaves
                // nothing selected.
                this.itpkPrimaryOwner.SelectedItem = lsPrimInstances.ElementAtOrDefault(0);

                OntologyElementCollection<Entity> lsSecundInstances = this.Data_Type.SecondaryConnection.OwnerCategory.AllInstances;
                this.itpkSecondaryOwner.Items = lsSecundInstances;
                this.itpkSecondaryOwner.SelectedItem = lsSecundInstances.ElementAtOrDefault(0);
            }
        }

        /// <summary>Validates data input in the dialog before closing it.</summary>
        /// <returns>True if data are valid; false otherwise.</returns>
        protected override bool ValidateData()
        {
            // Checks run in screen order and stop at the first failure: the inherited fields, the
            // type, the primary identifier and owner, then the secondary ones.
            if (!base.ValidateData())
            {
                return false;
            }

            if (!this.itpkType.ValidatePicker("Type", false))
            {
                return false;
            }

            if (!this.idtxPrimaryIdentifier.ValidateTextBox("Primary Identifier"))
            {
                return false;
            }

            if (!this.itpkPrimaryOwner.ValidatePicker("Primary Owner", false))
            {
                return false;
            }

            if (!this.idtxSecondaryIdentifier.ValidateTextBox("Secondary Identifier"))
            {
                return false;
            }

            if (!this.itpkSecondaryOwner.ValidatePicker("Secondary Owner", false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Changing the type replaces both owner lists and resets each selection to the first
        /// instance, so earlier owner choices are lost.
        /// </summary>
        private void itpkType_EditValueChanged(object sender, System.EventArgs e)
        {
            this.LoadOwners();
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

        /// <summary>
        /// Besides laying out the two reference groups, this enlarges the inherited main panel and
        /// moves the inherited buttons down to fit. It also wires the type picker's
        /// EditValueChanged to the owner reload.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSecondary = new GroupBox();
            this.idtxSecondaryIdentifier = new IdentifierEditor();
            this.itpkSecondaryOwner = new ItemPicker();
            this.label5 = new Label();
            this.label6 = new Label();
            this.grpPrimary = new GroupBox();
            this.itpkPrimaryOwner = new ItemPicker();
            this.idtxPrimaryIdentifier = new IdentifierEditor();
            this.label3 = new Label();
            this.label2 = new Label();
            this.itpkType = new ItemPicker();
            this.label4 = new Label();
            this.paMain.SuspendLayout();
            this.grpSecondary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSecondaryOwner.Properties)).BeginInit();
            this.grpPrimary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkPrimaryOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.itpkType);
            this.paMain.Controls.Add(this.grpSecondary);
            this.paMain.Controls.Add(this.label4);
            this.paMain.Controls.Add(this.grpPrimary);
            this.paMain.Size = new Size(526, 208);
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 249);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 249);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 249);
            // 
            // grpSecondary
            // 
            this.grpSecondary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSecondary.Controls.Add(this.idtxSecondaryIdentifier);
            this.grpSecondary.Controls.Add(this.itpkSecondaryOwner);
            this.grpSecondary.Controls.Add(this.label5);
            this.grpSecondary.Controls.Add(this.label6);
            this.grpSecondary.Location = new Point(12, 121);
            this.grpSecondary.Name = "grpSecondary";
            this.grpSecondary.Size = new Size(502, 77);
            this.grpSecondary.TabIndex = 5;
            this.grpSecondary.TabStop = false;
            this.grpSecondary.Text = "Secondary reference";
            // 
            // idtxSecondaryIdentifier
            // 
            this.idtxSecondaryIdentifier.Location = new Point(88, 22);
            this.idtxSecondaryIdentifier.Name = "idtxSecondaryIdentifier";
            this.idtxSecondaryIdentifier.Size = new Size(279, 23);
            this.idtxSecondaryIdentifier.TabIndex = 1;
            // 
            // itpkSecondaryOwner
            // 
            this.itpkSecondaryOwner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkSecondaryOwner.Location = new Point(88, 51);
            this.itpkSecondaryOwner.Name = "itpkSecondaryOwner";
            this.itpkSecondaryOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSecondaryOwner.Properties.NullText = "(none)";
            this.itpkSecondaryOwner.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkSecondaryOwner.Size = new Size(408, 20);
            this.itpkSecondaryOwner.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(57, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Identi&fier:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 54);
            this.label6.Name = "label6";
            this.label6.Size = new Size(45, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "O&wner:";
            // 
            // grpPrimary
            // 
            this.grpPrimary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpPrimary.Controls.Add(this.itpkPrimaryOwner);
            this.grpPrimary.Controls.Add(this.idtxPrimaryIdentifier);
            this.grpPrimary.Controls.Add(this.label3);
            this.grpPrimary.Controls.Add(this.label2);
            this.grpPrimary.Location = new Point(12, 38);
            this.grpPrimary.Name = "grpPrimary";
            this.grpPrimary.Size = new Size(502, 77);
            this.grpPrimary.TabIndex = 4;
            this.grpPrimary.TabStop = false;
            this.grpPrimary.Text = "Primary reference";
            // 
            // itpkPrimaryOwner
            // 
            this.itpkPrimaryOwner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkPrimaryOwner.Location = new Point(88, 51);
            this.itpkPrimaryOwner.Name = "itpkPrimaryOwner";
            this.itpkPrimaryOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkPrimaryOwner.Properties.NullText = "(none)";
            this.itpkPrimaryOwner.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkPrimaryOwner.Size = new Size(408, 20);
            this.itpkPrimaryOwner.TabIndex = 3;
            // 
            // idtxPrimaryIdentifier
            // 
            this.idtxPrimaryIdentifier.Location = new Point(88, 22);
            this.idtxPrimaryIdentifier.Name = "idtxPrimaryIdentifier";
            this.idtxPrimaryIdentifier.Size = new Size(279, 23);
            this.idtxPrimaryIdentifier.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(45, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "&Owner:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "I&dentifier:";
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
            this.itpkType.EditValueChanged += new System.EventHandler(this.itpkType_EditValueChanged);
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
            // DlgNewLink
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 284);
            this.Name = "DlgNewLink";
            this.Text = "DlgNewLink";
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            this.grpSecondary.ResumeLayout(false);
            this.grpSecondary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSecondaryOwner.Properties)).EndInit();
            this.grpPrimary.ResumeLayout(false);
            this.grpPrimary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkPrimaryOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
