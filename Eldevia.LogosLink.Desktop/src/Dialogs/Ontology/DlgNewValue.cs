/*
 * Collects an owner entity, an optional typing property and the content of a new value. The type
 * list depends on the owner: SetUp gives the type picker an empty list, sets the owner, then calls
 * LoadTypes to fill the list from the owner's type. Changing the owner later reruns LoadTypes
 * through EditValueChanged. ValidateData checks base, owner, type, then content, and on show the
 * focus goes to the content or the identifier.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Dialog for the definition of a new value of an entity. The property that types the value is
    /// optional and is chosen among the properties of the owner's type.
    /// </summary>
    internal class DlgNewValue : DlgNewOntologyElement
    {
        private ItemPicker itpkOwner;
        private ItemPicker itpkType;
        private TextBox txContent;
        private Label label2;
        private Label label3;
        private Label label4;

        public DlgNewValue()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(this.txContent);
        }

        internal void SetUp(LoadedOntology lon, Entity enOwner, string? strContent)
        {
            this.SetUp(lon);
            // The type picker is set up empty before the owner is set, so it is ready whenever
            // LoadTypes reads it; the explicit LoadTypes call below fills it even if setting the
            // owner raised no change event.
            this.itpkType.SetUp(lon, true, Array.Empty<Item>(), null);
            this.itpkOwner.SetUp(lon, false, lon.Ontology.Entities, enOwner);
            this.LoadTypes();
            this.txContent.Text = strContent;
        }

        /// <summary>Data read from the dialog: owner entity.</summary>
        internal Entity Data_Owner => (Entity)this.itpkOwner.SelectedItem!;

        /// <summary>Data read from the dialog: the typing property, or null for none.</summary>
        internal Property? Data_Type => this.itpkType.SelectedItem as Property;

        /// <summary>Data read from the dialog: content.</summary>
        internal string Data_Content => this.txContent.Text.Trim();

        /// <summary>
        /// The type list offers the properties of the owner's type, and is empty for an untyped
        /// owner.
        /// </summary>
        private void LoadTypes()
        {
            // The current choice is saved before the list is replaced, so it can be restored if it
            // still fits.
            Property? pyType = this.Data_Type;
            // If no Entity is selected or the entity has no type, the chain yields null and the
            // list becomes empty; the cast gives both sides of ?? the same type.
            this.itpkType.Items = (IEnumerable<Item>?)(this.itpkOwner.SelectedItem as Entity)?.Type?.AllProperties ?? Array.Empty<Item>();
            // Example: if the old property is not among the new owner's type properties, the
            // selection is cleared to null and the picker shows "(none)".
            this.itpkType.SelectedItem = this.itpkType.Items.Contains(pyType) ? pyType : null;
        }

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

            if (!this.itpkType.ValidatePicker("Type", true))
            {
                return false;
            }

            // The upper bound int.MaxValue sets no practical length limit; only an empty content
            // is refused.
            if (!this.txContent.ValidateTextBox("Content", 1, int.MaxValue, true))
            {
                return false;
            }

            return true;
        }

        private void itpkOwner_EditValueChanged(object sender, EventArgs e)
        {
            this.LoadTypes();
        }

        /// <summary>
        /// With automatic identifiers the identifier box is already filled, so focus goes to the
        /// content.
        /// </summary>
        private void DlgNewValue_Shown(object sender, EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                this.txContent.Focus();
            }
            else
            {
                this.idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.itpkOwner = new ItemPicker();
            this.itpkType = new ItemPicker();
            this.txContent = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.paMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.itpkOwner);
            this.paMain.Controls.Add(this.itpkType);
            this.paMain.Controls.Add(this.txContent);
            this.paMain.Controls.Add(this.label2);
            this.paMain.Controls.Add(this.label3);
            this.paMain.Controls.Add(this.label4);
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
            this.itpkOwner.EditValueChanged += new EventHandler(this.itpkOwner_EditValueChanged);
            // 
            // itpkType
            // 
            this.itpkType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkType.Location = new Point(100, 38);
            this.itpkType.Name = "itpkType";
            this.itpkType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkType.Properties.NullText = "(none)";
            this.itpkType.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkType.Size = new Size(414, 20);
            this.itpkType.TabIndex = 5;
            // 
            // txContent
            // 
            this.txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txContent.Location = new Point(100, 64);
            this.txContent.Multiline = true;
            this.txContent.Name = "txContent";
            this.txContent.ScrollBars = ScrollBars.Vertical;
            this.txContent.Size = new Size(414, 69);
            this.txContent.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Owner:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 41);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Type:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Content:";
            // 
            // DlgNewValue
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 217);
            this.Name = "DlgNewValue";
            this.Text = "Add New Value";
            this.Shown += new EventHandler(this.DlgNewValue_Shown);
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
