/*
 * Collects the owner theme, optional parent agent and name of a new agent on top of the base
 * dialog's fields. The parent list only ever holds the agents of the selected theme.
 * LoadParentAgents rebuilds that list whenever the theme changes and clears a parent from another
 * theme. When the dialog is shown, focus goes to the name if identifiers are generated
 * automatically, otherwise to the identifier box.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.Context
{
    /// <summary>
    /// Gets the identifier, owner theme, parent agent and name of a new agent. The parent agent
    /// must belong to the owner theme, so the parent list follows the chosen theme.
    /// </summary>
    internal class DlgNewAgent : DlgNewContextElement
    {
        private Label label1;
        private ItemPicker itpkOwnerTheme;
        private Label label2;
        private ItemPicker itpkParentAgent;
        private Label label3;
        private TextBox txName;

        public DlgNewAgent()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txName);
        }

        internal void SetUp(LoadedContext lcx, Theme thOwner, Agent agParent)
        {
            SetUp(lcx);
            // The parent picker starts with no items and is set up before the theme picker, whose
            // change handler refills it.
            itpkParentAgent.SetUp(lcx, true, Array.Empty<Item>(), null);
            // With no theme given, the parent agent's own theme is preselected; if both are null,
            // no theme is selected.
            itpkOwnerTheme.SetUp(lcx, false, lcx.Context.Themes, thOwner ?? agParent?.OwnerTheme);
            LoadParentAgents(agParent);
        }

        internal Theme Data_OwnerTheme => (Theme)itpkOwnerTheme.SelectedItem;

        internal Agent Data_ParentAgent => itpkParentAgent.SelectedItem as Agent;

        internal string Data_Name => txName.Text.Trim();

        private void LoadParentAgents(Agent agParent)
        {
            // With no theme selected, the parent list is empty.
            itpkParentAgent.Items = (IEnumerable<Item>?)Data_OwnerTheme?.Agents ?? Array.Empty<Item>();
            // Keeps the parent only if it belongs to the selected theme. For example, switching
            // from theme A to theme B drops a parent from A.
            itpkParentAgent.SelectedItem = agParent?.OwnerTheme == Data_OwnerTheme ? agParent : null;
        }

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkOwnerTheme.ValidatePicker("Theme", false))
            {
                return false;
            }
            // Unlike the theme, the parent is read with "as" and may be left empty.
            if (!itpkParentAgent.ValidatePicker("Parent Agent", true))
            {
                return false;
            }
            // The name must be 1 to 128 characters long.
            if (!txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }
            return true;
        }

        private void itpkOwnerTheme_EditValueChanged(object sender, EventArgs e)
        {
            // Passes the current parent so it stays selected only when it belongs to the newly
            // chosen theme.
            LoadParentAgents(Data_ParentAgent);
        }

        private void DlgNewAgent_Shown(object sender, EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txName.Focus();
            }
            else
            {
                idtxIdentifier.Focus();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.itpkOwnerTheme = new ItemPicker();
            this.label2 = new Label();
            this.itpkParentAgent = new ItemPicker();
            this.label3 = new Label();
            this.txName = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerTheme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkParentAgent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 149);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 149);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 149);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Theme:";
            // 
            // itpkOwnerTheme
            // 
            this.itpkOwnerTheme.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkOwnerTheme.Location = new Point(100, 41);
            this.itpkOwnerTheme.Name = "itpkOwnerTheme";
            this.itpkOwnerTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOwnerTheme.Properties.NullText = "(none)";
            this.itpkOwnerTheme.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkOwnerTheme.Size = new Size(414, 20);
            this.itpkOwnerTheme.TabIndex = 3;
            this.itpkOwnerTheme.EditValueChanged += new EventHandler(this.itpkOwnerTheme_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Parent agent:";
            // 
            // itpkParentAgent
            // 
            this.itpkParentAgent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkParentAgent.Location = new Point(100, 67);
            this.itpkParentAgent.Name = "itpkParentAgent";
            this.itpkParentAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkParentAgent.Properties.NullText = "(none)";
            this.itpkParentAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkParentAgent.Size = new Size(414, 20);
            this.itpkParentAgent.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 96);
            this.label3.Name = "label3";
            this.label3.Size = new Size(42, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Name:";
            // 
            // txName
            // 
            this.txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txName.Location = new Point(100, 93);
            this.txName.Name = "txName";
            this.txName.Size = new Size(414, 23);
            this.txName.TabIndex = 7;
            // 
            // DlgNewAgent
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 184);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkOwnerTheme);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.itpkParentAgent);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txName);
            this.Name = "DlgNewAgent";
            this.Text = "Add New Agent";
            this.Shown += new EventHandler(this.DlgNewAgent_Shown);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkOwnerTheme, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.itpkParentAgent, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerTheme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkParentAgent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
