/*
 * Adds an owner-theme picker and a multi-line statement box below the identifier row. Callers use
 * the two-argument SetUp, which runs the base SetUp first and then fills the picker from the
 * context's themes with the given owner preselected.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.Context
{
    /// <summary>
    /// Gets the identifier, owner theme and statement of a new position.
    /// </summary>
    internal class DlgNewPosition : DlgNewContextElement
    {
        private Label label1;
        private ItemPicker itpkOwnerTheme;
        private Label label2;
        private TextBox txStatement;

        public DlgNewPosition()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txStatement);
        }

        internal void SetUp(LoadedContext lcx, Theme thOwner)
        {
            SetUp(lcx);
            itpkOwnerTheme.SetUp(lcx, false, lcx.Context.Themes, thOwner);
        }

        /// <summary>
        /// The picker is filled from lcx.Context.Themes in SetUp, so the cast expects a Theme; a
        /// null selection casts to null.
        /// </summary>
        internal Theme Data_OwnerTheme => (Theme)itpkOwnerTheme.SelectedItem;

        internal string Data_Statement => txStatement.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            // Checks run in screen order (identifier, theme, then statement) and stop at the first
            // failure.
            if (!itpkOwnerTheme.ValidatePicker("Theme", false))
            {
                return false;
            }
            if (!txStatement.ValidateTextBox("Statement", 1, 1024, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same focus rule as the issue dialog applies: the identifier is skipped when it is
        /// generated automatically.
        /// </summary>
        private void DlgNewPosition_Shown(object sender, EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txStatement.Focus();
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
            this.txStatement = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerTheme.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 154);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 154);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 154);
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
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Statement:";
            // 
            // txStatement
            // 
            this.txStatement.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txStatement.Location = new Point(100, 67);
            this.txStatement.Multiline = true;
            this.txStatement.Name = "txStatement";
            this.txStatement.ScrollBars = ScrollBars.Vertical;
            this.txStatement.Size = new Size(414, 69);
            this.txStatement.TabIndex = 5;
            // 
            // DlgNewPosition
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 189);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkOwnerTheme);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txStatement);
            this.Name = "DlgNewPosition";
            this.Text = "Add New Position";
            this.Shown += new EventHandler(this.DlgNewPosition_Shown);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkOwnerTheme, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txStatement, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerTheme.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
