/*
 * Holds the identifier row, the main panel and the loaded ontology shared by the element dialogs.
 * Derived dialogs call SetUp(lon) from their own SetUp before filling their controls, because it
 * stores m_lon and prepares the identifier editor. The flag m_bShowIdentifier ties layout to
 * validation: hiding the row also drops the identifier check from ValidateData, which every
 * derived ValidateData calls first.
 */
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Base of the dialogs that add an element to an ontology: an identifier row at the top and a
    /// main panel below it that the concrete dialogs fill. Dialogs for elements without an
    /// identifier hide the row with LayOutIdentifierPanel(false).
    /// </summary>
    internal class DlgNewOntologyElement : DlgNewElement
    {
        protected LoadedOntology m_lon;
        protected IdentifierEditor idtxIdentifier;
        protected Panel paMain;
        private Panel paIdentifier;
        private Label laIdentifier;
        private bool m_bShowIdentifier = true;

        public DlgNewOntologyElement()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedOntology lon)
        {
            m_lon = lon;
            idtxIdentifier.SetUp(lon);
            // When automatic identifiers are on, the editor is prefilled, so the user need not
            // type an identifier.
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                idtxIdentifier.SetAutoText();
            }
        }

        /// <summary>
        /// Surrounding whitespace is trimmed from the identifier.
        /// </summary>
        internal string Data_Identifier => idtxIdentifier.Text.Trim();

        /// <summary>
        /// Shows or hides the identifier row. When hidden, the main panel takes its room and the
        /// identifier is not validated.
        /// </summary>
        protected void LayOutIdentifierPanel(bool bShowIdentifier)
        {
            // The early return keeps a repeated call from moving paMain a second time.
            if (m_bShowIdentifier == bShowIdentifier)
            {
                return;
            }
            m_bShowIdentifier = bShowIdentifier;
            paIdentifier.Visible = bShowIdentifier;
            // Example with the designer sizes: paMain spans 35 to 176. Hiding sets Top to 0 and
            // Height to 176; showing again sets Top to paIdentifier.Bottom, 35, and Height to 141.
            int iTop = bShowIdentifier ? paIdentifier.Bottom : 0;
            // The bottom edge is read before Top changes, so the panel grows or shrinks upward
            // while its bottom stays fixed.
            int iBottom = paMain.Bottom;
            paMain.Top = iTop;
            paMain.Height = iBottom - iTop;
        }

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (m_bShowIdentifier && !idtxIdentifier.ValidateTextBox("Identifier"))
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.paIdentifier = new Panel();
            this.laIdentifier = new Label();
            this.idtxIdentifier = new IdentifierEditor();
            this.paMain = new Panel();
            this.paIdentifier.SuspendLayout();
            this.SuspendLayout();
            // 
            // paIdentifier
            // 
            this.paIdentifier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.paIdentifier.Controls.Add(this.idtxIdentifier);
            this.paIdentifier.Controls.Add(this.laIdentifier);
            this.paIdentifier.Location = new Point(0, 0);
            this.paIdentifier.Name = "paIdentifier";
            this.paIdentifier.Size = new Size(526, 35);
            this.paIdentifier.TabIndex = 0;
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
            // paMain
            // 
            this.paMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paMain.Location = new Point(0, 35);
            this.paMain.Name = "paMain";
            this.paMain.Size = new Size(526, 141);
            this.paMain.TabIndex = 2;
            // 
            // DlgNewOntologyElement
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.paMain);
            this.Controls.Add(this.paIdentifier);
            this.Name = "DlgNewOntologyElement";
            this.paIdentifier.ResumeLayout(false);
            this.paIdentifier.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
