using System.ComponentModel;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// Edits a list of items picked from a set of candidates: items are added one at a time from the
/// candidates not yet listed, and the selected ones are removed. Nothing is stored; the host reads
/// the list with GetItems.
/// </summary>
public class ItemListEditor : UserControl
{
    #region Data members

    private IContainer components = null;
    private ToolStrip tsMain;
    private ToolStripButton tsbuAdd;
    private ToolStripButton tsbuRemove;
    private ToolStripLabel tslaCount;
    private BetterListView lvMain;
    private LoadedDataset m_lds;
    private ItemTypeName m_ityn = ItemTypeName.Empty;
    private IEnumerable<Item> m_itsAll = [];

    #endregion

    #region Constructors

    public ItemListEditor()
    {
        InitializeComponent();

        // Items are identified by their id, so one item is listed once at most.
        lvMain.PrepareForEntities<Item>(it => it.Id.ToString());
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised after the user added or removed items.
    /// </summary>
    public event EventHandler ItemListChanged;

    #endregion

    #region Properties

    /// <summary>
    /// The candidates that can be added.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal IEnumerable<Item> ItemsAll
    {
        get => m_itsAll;
        set
        {
            m_itsAll = value.ToList();
            RefreshUI();
        }
    }

    /// <summary>
    /// The items listed.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal IEnumerable<Item> ItemsShown
    {
        get => GetItems<Item>();
        set
        {
            lvMain.BeginUpdate();
            lvMain.ClearEntities();
            lvMain.AddEntities(value);
            lvMain.EndUpdate();
            RefreshUI();
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Sets the dataset, the name of the items, the candidates and the items listed at first.
    /// </summary>
    internal void SetUp(LoadedDataset lds, ItemTypeName ityn, IEnumerable<Item> itsAll, IEnumerable<Item>? itsShown = null)
    {
        m_lds = lds;
        m_ityn = ityn;
        ItemsAll = itsAll;
        ItemsShown = itsShown ?? [];
    }

    /// <summary>
    /// Adds a column showing funcGetText of each item, iWidth pixels wide. The list is sorted
    /// by the column given with isSorted, by funcSortBy or else by its text.
    /// </summary>
    internal void AddColumn<T>(string strName, int iWidth, Func<T, string> funcGetText, Func<T, IComparable>? funcSortBy = null, bool isSorted = false) where T : Item
    {
        ColumnHeader ch = lvMain.Columns.Add(strName, iWidth);
        lvMain.SetColumnDetails<T>(ch, funcGetText, funcSortBy);
        if (isSorted)
            lvMain.SortBy(ch);
    }

    internal IEnumerable<T> GetItems<T>() where T : Item
        => lvMain.GetEntities<T>().ToList();

    /// <summary>
    /// Shows a warning and returns false when the list is empty and empty is not allowed.
    /// </summary>
    internal bool ValidateItemList(string strName, bool bAllowEmpty)
    {
        if (!bAllowEmpty && lvMain.Items.Count == 0)
        {
            CommonDialogs.ShowDlgExclamation("Validation", $"Please add at least one item to {strName}.");
            lvMain.Focus();
            return false;
        }
        return true;
    }

    private IEnumerable<Item> GetItemsToAdd()
        => m_itsAll.Except(ItemsShown);

    private void RefreshUI()
    {
        tsbuAdd.Enabled = m_lds != null && GetItemsToAdd().Any();
        tsbuRemove.Enabled = lvMain.SelectedItems.Count > 0;
        tslaCount.Text = DataConversion.Int32ToTextCount(lvMain.Items.Count, m_ityn.SingularFull.ToLower(), m_ityn.PluralFull.ToLower());
    }

    #endregion

    #region Control event handlers

    private void tsbuAdd_Click(object sender, EventArgs e)
    {
        DlgPickItem frm = new DlgPickItem();
        frm.SetUp("Add " + m_ityn.SingularFull, $"Select the {m_ityn.SingularFull.ToLower()} to add:", m_lds, GetItemsToAdd());
        if (frm.ShowDialog() != DialogResult.OK || frm.Data_Item == null)
            return;

        lvMain.AddEntity(frm.Data_Item);
        RefreshUI();
        ItemListChanged?.Invoke(this, EventArgs.Empty);
    }

    private void tsbuRemove_Click(object sender, EventArgs e)
    {
        lvMain.GetSelectedEntities<Item>().ToList().ForEach(it => lvMain.RemoveEntity(it));
        RefreshUI();
        ItemListChanged?.Invoke(this, EventArgs.Empty);
    }

    private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshUI();
    }

    #endregion

    #region from Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tsMain = new ToolStrip();
        this.tsbuAdd = new ToolStripButton();
        this.tsbuRemove = new ToolStripButton();
        this.tslaCount = new ToolStripLabel();
        this.lvMain = new BetterListView();
        this.tsMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange([this.tsbuAdd, this.tsbuRemove, this.tslaCount]);
        this.tsMain.Location = new Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new Size(350, 25);
        this.tsMain.TabIndex = 0;
        // 
        // tsbuAdd
        // 
        this.tsbuAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuAdd.Image = Desktop.Properties.Resources.Add;
        this.tsbuAdd.ImageTransparentColor = Color.Magenta;
        this.tsbuAdd.Name = "tsbuAdd";
        this.tsbuAdd.Size = new Size(23, 22);
        this.tsbuAdd.ToolTipText = "Pick and add an item";
        this.tsbuAdd.Click += tsbuAdd_Click;
        // 
        // tsbuRemove
        // 
        this.tsbuRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuRemove.Image = Desktop.Properties.Resources.Remove;
        this.tsbuRemove.ImageTransparentColor = Color.Magenta;
        this.tsbuRemove.Name = "tsbuRemove";
        this.tsbuRemove.Size = new Size(23, 22);
        this.tsbuRemove.ToolTipText = "Remove the selected items";
        this.tsbuRemove.Click += tsbuRemove_Click;
        // 
        // tslaCount
        // 
        this.tslaCount.Alignment = ToolStripItemAlignment.Right;
        this.tslaCount.Name = "tslaCount";
        this.tslaCount.Size = new Size(66, 22);
        // 
        // lvMain
        // 
        this.lvMain.Dock = DockStyle.Fill;
        this.lvMain.FullRowSelect = true;
        this.lvMain.HideSelection = false;
        this.lvMain.Location = new Point(0, 25);
        this.lvMain.Name = "lvMain";
        this.lvMain.Size = new Size(350, 225);
        this.lvMain.TabIndex = 1;
        this.lvMain.UseCompatibleStateImageBehavior = false;
        this.lvMain.View = View.Details;
        this.lvMain.SelectedIndexChanged += lvMain_SelectedIndexChanged;
        // 
        // ItemListEditor
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lvMain);
        this.Controls.Add(this.tsMain);
        this.Name = "ItemListEditor";
        this.Size = new Size(350, 250);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
