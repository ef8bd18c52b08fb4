/*
 * Supplies the frame for dialogs that set options for an embedded dataset. SetUp records the
 * dataset and the display item for the embedded kind, then writes the title and the message.
 * Derived dialogs add their options and override ValidateData; OK closes the dialog only when it
 * returns true.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Base of the dialogs that get the options for creating or propagating an embedded dataset:
    /// a message at the top, the options of the concrete dialog below it, OK and Cancel.
    /// </summary>
    internal class DlgGetEmbeddedOptions : Form
    {
        protected LoadedDataset m_lds;
        /// <summary>
        /// Kept for derived dialogs; its Text is the kind name shown in the title.
        /// </summary>
        protected BetterEnumItem<DatasetKind> m_beiEmbeddedKind;

        protected Label laMessage;
        protected Button buOk;
        protected Button buCancel;

        public DlgGetEmbeddedOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strVerb names the operation, such as "Create" or "Propagate", and goes into the title
        /// together with the kind of the embedded dataset.
        /// </summary>
        internal void SetUp(LoadedDataset lds, string strMessage, DatasetKind dskEmbedded, string strVerb)
        {
            m_lds = lds;
            m_beiEmbeddedKind = global::Eldevia.LogosLink.Common.BetterEnums.DatasetKindEnum.AllItems[dskEmbedded];
            // With strVerb "Create", the title reads "Create Embedded " followed by the kind's
            // display text.
            Text = $"{strVerb} Embedded {m_beiEmbeddedKind.Text}";
            laMessage.Text = strMessage;
        }

        /// <summary>
        /// Accepts everything by default, so a dialog without its own options closes on the first
        /// OK.
        /// </summary>
        protected virtual bool ValidateData() => true;

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.laMessage = new Label();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // laMessage
            // 
            this.laMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laMessage.Location = new Point(12, 9);
            this.laMessage.Name = "laMessage";
            this.laMessage.Size = new Size(360, 30);
            this.laMessage.TabIndex = 0;
            this.laMessage.Text = "(laMessage)";
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(216, 55);
            this.buOk.Name = "buOk";
            this.buOk.Size = new Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(297, 55);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgGetEmbeddedOptions
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(384, 90);
            this.Controls.Add(this.laMessage);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgGetEmbeddedOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgGetEmbeddedOptions)";
            this.ResumeLayout(false);
        }
    }
}
