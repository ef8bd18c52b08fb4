// Stand-in for DevExpress.XtraBars.Docking: dock panels are Windows Forms panels docked to their
// form's side, with a caption bar and a close button; a tabbed panel shows one child at a time.
using System.ComponentModel;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelEventArgs : EventArgs
    {
    }

    public class DockPanelOptions
    {
        private readonly Action m_acChanged;
        private bool m_bShowCloseButton = true;

        internal DockPanelOptions(Action acChanged) { m_acChanged = acChanged; }

        public bool AllowDockAsTabbedDocument { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowMinimizeButton { get; set; } = true;

        public bool ShowCloseButton
        {
            get => m_bShowCloseButton;
            set { m_bShowCloseButton = value; m_acChanged(); }
        }
    }

    /// <summary>Holds the content of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>A panel docked to a side of its form, or filling a tabbed parent panel.</summary>
    public class DockPanel : Panel
    {
        private readonly Panel m_pnlCaption = new() { Dock = DockStyle.Top, Height = 22, BackColor = SystemColors.ActiveCaption };
        private readonly Label m_lblCaption = new() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ActiveCaptionText };
        private readonly Button m_buClose = new() { Dock = DockStyle.Right, Width = 22, Text = "\u00d7", FlatStyle = FlatStyle.Flat };
        private readonly ToolStrip m_tsTabs = new() { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        private DockingStyle m_dsDock = DockingStyle.Float;
        private DockVisibility m_dvVisibility = DockVisibility.Visible;
        private DockPanel m_dopaActiveChild;
        private bool m_bTabbed;

        public DockPanel()
        {
            Options = new DockPanelOptions(() => m_buClose.Visible = Options.ShowCloseButton);
            m_pnlCaption.Controls.Add(m_lblCaption);
            m_pnlCaption.Controls.Add(m_buClose);
            m_buClose.Click += (_, _) => Close();
            Controls.Add(m_tsTabs);
            Controls.Add(m_pnlCaption);
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public DockPanelOptions Options { get; }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; m_lblCaption.Text = value; ParentPanel?.ShowTabs(); }
        }

        public new DockingStyle Dock
        {
            get => m_dsDock;
            set
            {
                m_dsDock = value;
                base.Dock = value switch
                {
                    DockingStyle.Bottom => DockStyle.Bottom,
                    DockingStyle.Left => DockStyle.Left,
                    DockingStyle.Right => DockStyle.Right,
                    DockingStyle.Fill => DockStyle.Fill,
                    _ => DockStyle.None,
                };
            }
        }

        public DockVisibility Visibility
        {
            get => m_dvVisibility;
            set
            {
                m_dvVisibility = value;
                if(ParentPanel != null)
                {
                    if(value == DockVisibility.Visible)
                        ParentPanel.m_dopaActiveChild = this;
                    ParentPanel.ShowTabs();
                }
                else
                    Visible = value == DockVisibility.Visible;
            }
        }

        /// <summary>Child panels are shown one at a time behind tabs.</summary>
        public bool Tabbed
        {
            get => m_bTabbed;
            set { m_bTabbed = value; ShowTabs(); }
        }

        public DockPanel ActiveChild
        {
            get => m_dopaActiveChild;
            set { m_dopaActiveChild = value; ShowTabs(); }
        }

        private DockPanel ParentPanel => Parent as DockPanel;

        public event DockPanelEventHandler ClosedPanel;

        internal void Close()
        {
            Visibility = DockVisibility.Hidden;
            ClosedPanel?.Invoke(this, new DockPanelEventArgs());
        }

        public new void Show() => Visibility = DockVisibility.Visible;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docked after the caption in z-order, so the caption stays above the content.
            if(e.Control is DockPanel || e.Control is ControlContainer)
                e.Control.BringToFront();
            if(e.Control is DockPanel)
                ShowTabs();
        }

        private IEnumerable<DockPanel> ChildPanels => Controls.OfType<DockPanel>().Reverse();

        /// <summary>Shows the visible children: only the active one when tabbed, with a tab
        /// button for each. A parent whose children are all hidden hides too.</summary>
        internal void ShowTabs()
        {
            if(!ChildPanels.Any())
                return;
            var dopas = ChildPanels.Where(dopa => dopa.m_dvVisibility == DockVisibility.Visible).ToList();
            Visible = dopas.Count > 0 && m_dvVisibility == DockVisibility.Visible;
            m_pnlCaption.Visible = !m_bTabbed;
            if(m_dopaActiveChild == null || !dopas.Contains(m_dopaActiveChild))
                m_dopaActiveChild = dopas.FirstOrDefault();
            foreach(DockPanel dopa in ChildPanels)
                dopa.Visible = dopa.m_dvVisibility == DockVisibility.Visible && (!m_bTabbed || dopa == m_dopaActiveChild);
            foreach(ToolStripItem tsi in m_tsTabs.Items.Cast<ToolStripItem>().ToArray())
                tsi.Dispose();
            m_tsTabs.Items.Clear();
            m_tsTabs.Visible = m_bTabbed;
            if(!m_bTabbed)
                return;
            foreach(DockPanel dopa in dopas)
            {
                ToolStripButton tsb = new(dopa.Text) { Checked = dopa == m_dopaActiveChild };
                tsb.Click += (_, _) => ActiveChild = dopa;
                m_tsTabs.Items.Add(tsb);
            }
        }
    }

    public class DockPanelCollection
    {
        private readonly List<DockPanel> m_dopas = [];
        public void AddRange(DockPanel[] dopas) => m_dopas.AddRange(dopas);
    }

    /// <summary>Knows the dock panels of a form and which one is active.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }

        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new();
        public List<string> TopZIndexControls { get; } = [];

        /// <summary>The panel that holds the form's active control; setting it shows and focuses the panel.</summary>
        public DockPanel ActivePanel
        {
            get
            {
                Control c = Form?.ActiveControl;
                while(c != null && c is not DockPanel)
                    c = c.Parent;
                return (DockPanel)c;
            }
            set
            {
                if(value == null)
                    return;
                value.Show();
                value.Focus();
            }
        }

        public void ForceInitialize() { }
    }
}
