// Stand-in for DevExpress.XtraBars.Navigation: an accordion whose element headers are buttons that
// expand and collapse the elements beneath them and their content containers.
using System.Collections;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Default, Item }
    public enum HeaderElementType { Image, Text, ContextButtons, Indicator }

    public class HeaderElementInfo
    {
        private readonly HeaderElementType m_hetType;
        public HeaderElementInfo(HeaderElementType type) { m_hetType = type; }
    }

    public class AccordionContentContainer : Panel
    {
    }

    public class AccordionControlElementCollection : IEnumerable<AccordionControlElement>
    {
        private readonly List<AccordionControlElement> m_aces = [];
        private readonly Action m_acChanged;

        internal AccordionControlElementCollection(Action acChanged) { m_acChanged = acChanged; }

        public void AddRange(AccordionControlElement[] aces)
        {
            m_aces.AddRange(aces);
            m_acChanged();
        }

        public IEnumerator<AccordionControlElement> GetEnumerator() => m_aces.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AccordionControlElement
    {
        private bool m_bExpanded;

        public AccordionControlElement() { Elements = new AccordionControlElementCollection(() => Owner?.ArrangeElements()); }

        public string Name { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;
        public ElementStyle Style { get; set; }
        public AccordionContentContainer ContentContainer { get; set; }
        public ImageOptions ImageOptions { get; } = new();
        public AccordionControlElementCollection Elements { get; }
        public List<HeaderElementInfo> HeaderTemplate { get; } = [];
        internal AccordionControl Owner { get; set; }

        public bool Expanded
        {
            get => m_bExpanded;
            set { m_bExpanded = value; Owner?.ArrangeElements(); }
        }
    }

    /// <summary>Stacks the element headers and, under each expanded element, its children or its
    /// content container.</summary>
    public class AccordionControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() => ArrangeElements();

        private readonly List<Button> m_bus = [];

        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection(ArrangeElements);
            AutoScroll = true;
        }

        public AccordionControlElementCollection Elements { get; }
        public DefaultBoolean ScaleImages { get; set; }

        internal void ArrangeElements()
        {
            foreach(Button bu in m_bus)
                bu.Dispose();
            m_bus.Clear();
            foreach(AccordionContentContainer acc in Controls.OfType<AccordionContentContainer>())
                acc.Visible = false;
            int y = AutoScrollPosition.Y;
            Arrange(Elements, 0, ref y);
        }

        private void Arrange(IEnumerable<AccordionControlElement> aces, int iLevel, ref int y)
        {
            int iWidth = ClientSize.Width;
            foreach(AccordionControlElement ace in aces)
            {
                ace.Owner = this;
                Button bu = new()
                {
                    Text = (ace.Expanded ? "\u25be " : "\u25b8 ") + ace.Text, Image = ace.ImageOptions.Image, ImageAlign = ContentAlignment.MiddleLeft,
                    TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat,
                    Bounds = new Rectangle(iLevel * 12, y, Math.Max(50, iWidth - iLevel * 12), 26),
                };
                bu.Click += (_, _) => ace.Expanded = !ace.Expanded;
                m_bus.Add(bu);
                Controls.Add(bu);
                y += bu.Height;
                if(!ace.Expanded)
                    continue;
                if(ace.ContentContainer != null)
                {
                    ace.ContentContainer.Bounds = new Rectangle(iLevel * 12, y, Math.Max(50, iWidth - iLevel * 12), ace.ContentContainer.Height);
                    ace.ContentContainer.Visible = true;
                    y += ace.ContentContainer.Height;
                }
                Arrange(ace.Elements, iLevel + 1, ref y);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ArrangeElements();
        }
    }
}
