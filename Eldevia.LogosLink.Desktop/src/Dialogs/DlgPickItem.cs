/*
 * Lets the user pick one item from a list given to SetUp, where the caller also says whether an
 * empty pick is allowed. SetUp keeps that flag, and ValidateData hands it to the picker's check
 * when OK is pressed; only a passing check closes the dialog with OK, after which Data_Item gives
 * the pick.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
    /// <summary>
    /// A dialog for selecting one item from a list, such as an agent, a label or an option item.
    /// </summary>
    internal class DlgPickItem : Form
    {
        private Label laMessage;
        private ItemPicker itpkMain;
        private Button buOk;
        private Button buCancel;
        /// <summary>
        /// Set by SetUp and read by ValidateData, so an empty pick passes only when the caller
        /// allowed it.
        /// </summary>
        private bool m_bAllowNull;

        public DlgPickItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// itSelected is preselected; when null and no empty pick is allowed, the first item is.
        /// </summary>
        internal void SetUp<T>(string strTitle, string strMessage, LoadedDataset lds, IEnumerable<T> its, bool bAllowNull = false, T? itSelected = null) where T : Item
        {
            Text = strTitle;
            laMessage.Text = strMessage;
            m_bAllowNull = bAllowNull;
            // With bAllowNull false and itSelected null, the first of its is preselected; with
            // bAllowNull true the picker starts empty, and an empty its gives null either way.
            itpkMain.SetUp(lds, bAllowNull, its, itSelected ?? (bAllowNull ? null : its.FirstOrDefault()));
        }

        /// <summary>
        /// Null only when an empty pick is allowed and nothing was picked.
        /// </summary>
        internal Item? Data_Item => itpkMain.SelectedItem;

        private bool ValidateData()
        {
            if (!itpkMain.ValidatePicker("Item", m_bAllowNull))
            {
                return false;
            }
            return true;
        }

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
            this.itpkMain = new ItemPicker();
            this.buOk = new Button();
            this.buCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.itpkMain.Properties)).BeginInit();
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
            // itpkMain
            // 
            this.itpkMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkMain.Location = new Point(12, 42);
            this.itpkMain.Name = "itpkMain";
            this.itpkMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkMain.Properties.NullText = "(none)";
            this.itpkMain.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkMain.Size = new Size(360, 20);
            this.itpkMain.TabIndex = 1;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(216, 80);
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
            this.buCancel.Location = new Point(297, 80);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgPickItem
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(384, 115);
            this.Controls.Add(this.laMessage);
            this.Controls.Add(this.itpkMain);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPickItem";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgPickItem)";
            ((System.ComponentModel.ISupportInitialize)(this.itpkMain.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
