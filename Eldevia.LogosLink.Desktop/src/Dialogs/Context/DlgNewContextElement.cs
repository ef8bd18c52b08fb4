/*
 * Forms the shared identifier row at the top of the dialogs that add a context element, above
 * whatever a derived dialog adds. SetUp must run before the dialog is shown, because it hands the
 * loaded context to the identifier editor and asks the editor for automatic text when the setting
 * to auto-generate identifiers is on. Derived ValidateData overrides call this one first.
 */
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.Context
{
    /// <summary>
    /// Base of the dialogs that add an element to a context. Every context element has an
    /// identifier, so the base shows the identifier row at the top of the dialog.
    /// </summary>
    internal class DlgNewContextElement : DlgNewElement
    {
        protected LoadedContext m_lcx;
        protected IdentifierEditor idtxIdentifier;
        private Label laIdentifier;

        public DlgNewContextElement()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedContext lcx)
        {
            m_lcx = lcx;
            idtxIdentifier.SetUp(lcx);
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                idtxIdentifier.SetAutoText();
            }
        }

        /// <summary>
        /// Surrounding whitespace is dropped, so "  A1 " gives "A1".
        /// </summary>
        internal string Data_Identifier => idtxIdentifier.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!idtxIdentifier.ValidateTextBox("Identifier"))
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.laIdentifier = new Label();
            this.idtxIdentifier = new IdentifierEditor();
            this.SuspendLayout();
            // 
            // laIdentifier
            // 
            this.laIdentifier.AutoSize = true;
            this.laIdentifier.Location = new Point(12, 15);
            this.laIdentifier.Name = "laIdentifier";
            this.laIdentifier.Size = new Size(59, 15);
            this.laIdentifier.TabIndex = 0;
            this.laIdentifier.Text = "&Identifier:";
            // 
            // idtxIdentifier
            // 
            this.idtxIdentifier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.idtxIdentifier.Location = new Point(100, 12);
            this.idtxIdentifier.Name = "idtxIdentifier";
            this.idtxIdentifier.Size = new Size(414, 23);
            this.idtxIdentifier.TabIndex = 1;
            // 
            // DlgNewContextElement
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.idtxIdentifier);
            this.Controls.Add(this.laIdentifier);
            this.Name = "DlgNewContextElement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
