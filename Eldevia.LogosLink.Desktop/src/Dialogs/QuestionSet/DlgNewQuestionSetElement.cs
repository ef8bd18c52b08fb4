/*
 * Base dialog for adding an element to a question set: it puts an identifier row above the derived
 * dialog's fields and adds an identifier check after the inherited validation. SetUp must run
 * before the dialog is shown. It binds the identifier editor to the loaded question set and fills
 * in generated text when the app setting asks for it.
 */
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Base of the dialogs that add an element to a question set. Every question set element has an
    /// identifier, so the base shows the identifier row at the top of the dialog.
    /// </summary>
    internal class DlgNewQuestionSetElement : DlgNewElement
    {
        protected LoadedQuestionSet m_lqst;
        protected IdentifierEditor idtxIdentifier;
        private Label laIdentifier;

        public DlgNewQuestionSetElement()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedQuestionSet lqst)
        {
            m_lqst = lqst;
            idtxIdentifier.SetUp(lqst);
            // Auto text is filled in only when the app setting is on; otherwise the identifier box
            // starts empty.
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                idtxIdentifier.SetAutoText();
            }
        }

        /// <summary>
        /// Trimmed, so spaces typed around the identifier are never returned to the caller.
        /// </summary>
        internal string Data_Identifier => idtxIdentifier.Text.Trim();

        protected override bool ValidateData()
        {
            // The inherited checks run first, and the identifier is checked only once they have
            // passed.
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
            // DlgNewQuestionSetElement
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.idtxIdentifier);
            this.Controls.Add(this.laIdentifier);
            this.Name = "DlgNewQuestionSetElement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
