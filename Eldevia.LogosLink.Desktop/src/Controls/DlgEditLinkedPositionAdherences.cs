/*
 * A modal editor for a working list of adherences. SetUp must run before the dialog is shown. It
 * stores the context, the owner and the identifier flag that the add and edit dialogs need, copies
 * the given adherences into m_ads, and fills the list box. Each toolbar action changes m_ads first
 * and then rebuilds the whole list through ShowData, so a list box index always points at the same
 * position in m_ads.
 */
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Controls
{
    /// <summary>
    /// Edits a list of linked position adherences: adherences are added, re-rated and removed
    /// through DlgLinkedPositionAdherence. Nothing is stored; the caller reads
    /// Data_PositionAdherences after OK.
    /// </summary>
    internal class DlgEditLinkedPositionAdherences : Form
    {
        private Context m_cx;
        private string m_strOwner;
        private bool m_bShowIdentifiers;
        /// <summary>
        /// SetUp appends to this list instead of replacing it.
        /// </summary>
        private readonly List<Adherence> m_ads = [];

        private ToolStrip tsMain;
        private ToolStripButton tsbuAdd;
        private ToolStripButton tsbuEdit;
        private ToolStripButton tsbuRemove;
        private ListBox lbMain;
        private Panel paButtons;
        private Button buOk;
        private Button buCancel;

        public DlgEditLinkedPositionAdherences()
        {
            InitializeComponent();
        }

        internal void SetUp(Context cx, string strOwner, bool bShowIdentifiers, IEnumerable<Adherence> ads)
        {
            m_cx = cx;
            m_strOwner = strOwner;
            m_bShowIdentifiers = bShowIdentifiers;
            m_ads.AddRange(ads);
            Text = "Linked Position Adherences of " + strOwner;
            ShowData();
        }

        /// <summary>
        /// ToList returns a new list, so later changes in this dialog do not alter what the caller
        /// has already read.
        /// </summary>
        internal IEnumerable<Adherence> Data_PositionAdherences => m_ads.ToList();

        private void ShowData()
        {
            lbMain.BeginUpdate();
            lbMain.Items.Clear();
            m_ads.ForEach(ad => lbMain.Items.Add(UiUtils.PositionAdherenceToDisplay(ad, m_bShowIdentifiers)));
            lbMain.EndUpdate();
            RefreshUI();
        }

        private void RefreshUI()
        {
            // Edit and Remove need a selection. After a removal nothing is reselected, so both
            // buttons stay disabled until the user picks an item.
            tsbuEdit.Enabled = lbMain.SelectedIndex >= 0;
            tsbuRemove.Enabled = lbMain.SelectedIndex >= 0;
        }

        private void tsbuAdd_Click(object sender, EventArgs e)
        {
            DlgLinkedPositionAdherence dlg = new DlgLinkedPositionAdherence();
            dlg.SetUp(m_cx, DialogMode.AddNew, m_strOwner, m_bShowIdentifiers, m_ads, null);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            m_ads.Add(new Adherence(dlg.Data_Position, dlg.Data_Degree));
            ShowData();
            // The new adherence is last in m_ads and therefore last in the rebuilt list, so index
            // Count - 1 selects it.
            lbMain.SelectedIndex = m_ads.Count - 1;
        }

        private void tsbuEdit_Click(object sender, EventArgs e)
        {
            int iIndex = lbMain.SelectedIndex;
            DlgLinkedPositionAdherence dlg = new DlgLinkedPositionAdherence();
            dlg.SetUp(m_cx, DialogMode.Edit, m_strOwner, m_bShowIdentifiers, m_ads, m_ads[iIndex]);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            // Only the degree can change; the position stays.
            m_ads[iIndex] = new Adherence(m_ads[iIndex].Position, dlg.Data_Degree);
            ShowData();
            // Setting the same index again keeps the edited item selected after ShowData rebuilds
            // the list.
            lbMain.SelectedIndex = iIndex;
        }

        private void tsbuRemove_Click(object sender, EventArgs e)
        {
            // The list box index is valid for m_ads because ShowData lists m_ads in order, and
            // Remove is enabled only when an item is selected.
            m_ads.RemoveAt(lbMain.SelectedIndex);
            ShowData();
        }

        private void lbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void lbMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-click uses the Edit button's enabled state, so it does nothing when no item
            // is selected.
            if (tsbuEdit.Enabled)
                tsbuEdit.PerformClick();
        }

        private void InitializeComponent()
        {
            this.tsMain = new ToolStrip();
            this.tsbuAdd = new ToolStripButton();
            this.tsbuEdit = new ToolStripButton();
            this.tsbuRemove = new ToolStripButton();
            this.lbMain = new ListBox();
            this.paButtons = new Panel();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.tsMain.SuspendLayout();
            this.paButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange([this.tsbuAdd, this.tsbuEdit, this.tsbuRemove]);
            this.tsMain.Name = "tsMain";
            // 
            // tsbuAdd
            // 
            this.tsbuAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuAdd.Image = Desktop.Properties.Resources.Add;
            this.tsbuAdd.Name = "tsbuAdd";
            this.tsbuAdd.ToolTipText = "Add a linked position adherence";
            this.tsbuAdd.Click += tsbuAdd_Click;
            // 
            // tsbuEdit
            // 
            this.tsbuEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuEdit.Image = Desktop.Properties.Resources.Properties;
            this.tsbuEdit.Name = "tsbuEdit";
            this.tsbuEdit.ToolTipText = "Edit the selected linked position adherence";
            this.tsbuEdit.Click += tsbuEdit_Click;
            // 
            // tsbuRemove
            // 
            this.tsbuRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuRemove.Image = Desktop.Properties.Resources.Remove;
            this.tsbuRemove.Name = "tsbuRemove";
            this.tsbuRemove.ToolTipText = "Remove the selected linked position adherence";
            this.tsbuRemove.Click += tsbuRemove_Click;
            // 
            // lbMain
            // 
            this.lbMain.Dock = DockStyle.Fill;
            this.lbMain.IntegralHeight = false;
            this.lbMain.Name = "lbMain";
            this.lbMain.TabIndex = 1;
            this.lbMain.SelectedIndexChanged += lbMain_SelectedIndexChanged;
            this.lbMain.DoubleClick += lbMain_DoubleClick;
            // 
            // paButtons
            // 
            this.paButtons.Controls.Add(this.buOk);
            this.paButtons.Controls.Add(this.buCancel);
            this.paButtons.Dock = DockStyle.Bottom;
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new Size(400, 40);
            this.paButtons.TabIndex = 2;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buOk.DialogResult = DialogResult.OK;
            this.buOk.Location = new Point(232, 8);
            this.buOk.Name = "buOk";
            this.buOk.Size = new Size(75, 25);
            this.buOk.TabIndex = 0;
            this.buOk.Text = "OK";
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(313, 8);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 25);
            this.buCancel.TabIndex = 1;
            this.buCancel.Text = "Cancel";
            // 
            // DlgEditLinkedPositionAdherences
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.lbMain);
            this.Controls.Add(this.paButtons);
            this.Controls.Add(this.tsMain);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "DlgEditLinkedPositionAdherences";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.paButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
