// Stand-in for DevExpress.XtraBars: bar items, their links and popup menus. Items are shown
// through Windows Forms tool strip items, and a click on one raises the item's ItemClick.
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarButtonStyle { Default, DropDown }
    /// <summary>
    /// This stub has only Always and Never, unlike DevExpress, which also has OnlyInCustomizing and
    /// OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }

    public class BarItemImageOptions : ImageOptions
    {
    }

    /// <summary>An item of a ribbon, a status bar or a popup menu.</summary>
    [DesignTimeVisible(false)]
    public class BarItem : Component
    {
        private string m_strCaption = string.Empty;
        private bool m_bEnabled = true;
        private BarItemVisibility m_bivVisibility;
        private readonly List<ToolStripItem> m_tsis = [];

        public BarItem() { }
        public BarItem(BarManager manager) { Manager = manager; }

        public string Name { get; set; } = string.Empty;
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new();
        public BarShortcut ItemShortcut { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        public string Caption
        {
            get => m_strCaption;
            set { m_strCaption = value ?? string.Empty; Refresh(); }
        }

        public bool Enabled
        {
            get => m_bEnabled;
            set { m_bEnabled = value; Refresh(); }
        }

        public BarItemVisibility Visibility
        {
            get => m_bivVisibility;
            set { m_bivVisibility = value; Refresh(); }
        }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        public void PerformClick() => OnClick();

        internal virtual void OnClick()
        {
            if(m_bEnabled)
                ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal void OnDoubleClick() => ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>Makes a tool strip item that shows this item and hands its clicks on.</summary>
        internal virtual ToolStripItem CreateToolStripItem(bool bMenu)
        {
            ToolStripItem tsi = bMenu ? new ToolStripMenuItem() : new ToolStripButton();
            tsi.Click += (_, _) => OnClick();
            tsi.DoubleClick += (_, _) => OnDoubleClick();
            return Register(tsi);
        }

        internal ToolStripItem Register(ToolStripItem tsi)
        {
            m_tsis.Add(tsi);
            tsi.Disposed += (_, _) => m_tsis.Remove(tsi);
            UpdateToolStripItem(tsi);
            return tsi;
        }

        internal virtual void UpdateToolStripItem(ToolStripItem tsi)
        {
            tsi.Text = m_strCaption;
            tsi.Image = ImageOptions.LargeImage ?? ImageOptions.Image;
            tsi.Enabled = m_bEnabled;
            tsi.Visible = m_bivVisibility == BarItemVisibility.Always;
            if(Alignment == BarItemLinkAlignment.Right)
                tsi.Alignment = ToolStripItemAlignment.Right;
        }

        /// <summary>Shows the current caption, state and image on every tool strip item.</summary>
        internal void Refresh()
        {
            foreach(ToolStripItem tsi in m_tsis.ToArray())
                UpdateToolStripItem(tsi);
        }
    }

    /// <summary>A button; with a drop-down control it opens that popup menu.</summary>
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager) { Caption = caption; }

        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }

        internal override ToolStripItem CreateToolStripItem(bool bMenu)
        {
            if(DropDownControl == null || ButtonStyle != BarButtonStyle.DropDown)
                return base.CreateToolStripItem(bMenu);

            ToolStripDropDownItem tsddi;
            if(bMenu)
                tsddi = new ToolStripMenuItem();
            else if(ActAsDropDown)
                tsddi = new ToolStripDropDownButton();
            else
            {
                ToolStripSplitButton tssb = new();
                tssb.ButtonClick += (_, _) => OnClick();
                tsddi = tssb;
            }
            // A placeholder lets the drop-down open; the popup's links replace it each time.
            tsddi.DropDownItems.Add(new ToolStripSeparator());
            tsddi.DropDownOpening += (_, _) => DropDownControl.Fill(tsddi.DropDownItems);
            return Register(tsddi);
        }
    }

    /// <summary>A button that keeps a checked state; a click toggles it.</summary>
    public class BarCheckItem : BarItem
    {
        private bool m_bChecked;

        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) : base(manager) { m_bChecked = check; }

        public bool Checked
        {
            get => m_bChecked;
            set
            {
                if(m_bChecked == value)
                    return;
                m_bChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick()
        {
            if(!Enabled)
                return;
            Checked = !Checked;
            base.OnClick();
        }

        internal override void UpdateToolStripItem(ToolStripItem tsi)
        {
            base.UpdateToolStripItem(tsi);
            if(tsi is ToolStripButton tsb)
                tsb.Checked = m_bChecked;
            else if(tsi is ToolStripMenuItem tsmi)
                tsmi.Checked = m_bChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem(bool bMenu)
        {
            ToolStripLabel tsl = new();
            tsl.DoubleClick += (_, _) => OnDoubleClick();
            return Register(tsl);
        }
    }

    /// <summary>An item that hosts an editor; a progress bar editor shows as a progress bar.</summary>
    public class BarEditItem : BarItem
    {
        private object m_oEditValue;

        /// <summary>
        /// Any editor other than a progress bar shows here as a read-only text box, unlike
        /// DevExpress, which shows the editor itself.
        /// </summary>
        public XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;

        public object EditValue
        {
            get => m_oEditValue;
            set { m_oEditValue = value; Refresh(); }
        }

        internal override ToolStripItem CreateToolStripItem(bool bMenu)
        {
            ToolStripItem tsi = Edit is XtraEditors.Repository.RepositoryItemProgressBar
                ? new ToolStripProgressBar()
                : new ToolStripTextBox { ReadOnly = true };
            tsi.Width = EditWidth;
            // Mono's control hosts dispose their control from the finalizer too, laying out a strip
            // whose font may be finalized already: a host that its form never disposed is left alone.
            GC.SuppressFinalize(tsi);
            GC.SuppressFinalize(((ToolStripControlHost)tsi).Control);
            return Register(tsi);
        }

        /// <summary>
        /// The Caption is not shown for an edit item in this stub, whereas DevExpress shows it
        /// beside the editor.
        /// </summary>
        internal override void UpdateToolStripItem(ToolStripItem tsi)
        {
            tsi.Enabled = Enabled;
            tsi.Visible = Visibility == BarItemVisibility.Always;
            if(Alignment == BarItemLinkAlignment.Right)
                tsi.Alignment = ToolStripItemAlignment.Right;
            if(tsi is ToolStripProgressBar tspb)
                tspb.Value = Math.Max(tspb.Minimum, Math.Min(tspb.Maximum, m_oEditValue == null ? 0 : Convert.ToInt32(m_oEditValue)));
            else
                tsi.Text = Convert.ToString(m_oEditValue);
        }
    }

    /// <summary>The place of an item in a group, status bar or menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> m_links = [];
        private readonly Action m_acChanged;

        internal BarItemLinkCollection(Action acChanged) { m_acChanged = acChanged; }

        public int Count => m_links.Count;

        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new(item) { BeginGroup = beginGroup };
            m_links.Add(link);
            m_acChanged?.Invoke();
            return link;
        }

        public void Clear()
        {
            m_links.Clear();
            m_acChanged?.Invoke();
        }

        public IEnumerator<BarItemLink> GetEnumerator() => m_links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Adds a tool strip item for each link, with a separator before each group.</summary>
        internal void Fill(ToolStripItemCollection tsic, bool bMenu)
        {
            foreach(BarItemLink link in m_links)
            {
                if(link.BeginGroup && tsic.Count > 0)
                    tsic.Add(new ToolStripSeparator());
                ToolStripItem tsi = link.Item.CreateToolStripItem(bMenu);
                tsi.Tag = link.Item;
                tsic.Add(tsi);
            }
        }
    }

    public class BarItems
    {
        private readonly List<BarItem> m_items = [];
        public void AddRange(BarItem[] items) => m_items.AddRange(items);

        /// <summary>The enabled, shown item whose shortcut is the keys, if any.</summary>
        internal BarItem FindByShortcut(Keys keys)
            => m_items.FirstOrDefault(item => item.ItemShortcut?.Key == keys && item.Enabled && item.Visibility == BarItemVisibility.Always);
    }

    /// <summary>Holds the bar items of a form.</summary>
    public class BarManager : Component, ISupportInitialize, Utils.Menu.IDXMenuManager
    {
        /// <summary>
        /// Init calls do nothing in this stub, and no bars are laid out on the form, unlike
        /// DevExpress, where the manager draws its bars through its dock controls.
        /// </summary>
        public BarManager(IContainer container) { container.Add(this); }
        public Control Form { get; set; }
        public List<BarDockControl> DockControls { get; } = [];
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A context menu of item links, shown through a ContextMenuStrip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        /// <summary>
        /// BeginInit and EndInit are empty in this stub, whereas DevExpress uses them to hold and
        /// then apply the menu's settings.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        private ContextMenuStrip m_cms;

        public PopupMenu() { ItemLinks = new BarItemLinkCollection(null); }
        public PopupMenu(IContainer container) : this() { container.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public string Name { get; set; } = string.Empty;
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; }

        public event CancelEventHandler BeforePopup;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        /// <summary>Raises BeforePopup and, unless cancelled, fills the strip with the links.</summary>
        internal bool Fill(ToolStripItemCollection tsic)
        {
            CancelEventArgs e = new();
            BeforePopup?.Invoke(this, e);
            foreach(ToolStripItem tsi in tsic.Cast<ToolStripItem>().ToArray())
                tsi.Dispose();
            tsic.Clear();
            if(e.Cancel)
                return false;
            ItemLinks.Fill(tsic, true);
            return true;
        }

        internal void ShowPopup(Point pt)
        {
            m_cms ??= new ContextMenuStrip();
            if(Fill(m_cms.Items))
                m_cms.Show(pt);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
                m_cms?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>A panel shown as a drop-down below a button.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        private ToolStripDropDown m_tsdd;

        public PopupControlContainer(IContainer container) { container.Add(this); }

        public BarManager Manager { get; set; }
        /// <summary>
        /// ShowCloseButton and BorderStyle are only stored in this stub; DevExpress draws the close
        /// button and border from them.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event EventHandler CloseUp;

        public void BeginInit() { }
        public void EndInit() { }

        internal void ShowPopup(Point pt)
        {
            if(m_tsdd == null)
            {
                Parent?.Controls.Remove(this);
                Visible = true;
                m_tsdd = new ToolStripDropDown();
                m_tsdd.Closed += (_, _) => CloseUp?.Invoke(this, EventArgs.Empty);
                m_tsdd.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size });
            }
            m_tsdd.Show(pt);
        }
    }
}
