// Stand-in for DevExpress.XtraTreeList: a tree list is a Windows Forms tree view whose nodes hold
// one value per column and show the visible columns' values side by side.
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        internal NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        internal FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
    }

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        internal GetCustomNodeCellStyleEventArgs(TreeListNode node) : base(node) { }
        public AppearanceObject Appearance { get; } = new();
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Only stored in this stub, so nodes are never edited in place, whereas DevExpress lets
        /// the user edit cells while this is true.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
    }

    /// <summary>A tree of nodes with column values. Each node is shown by a TreeNode.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private int m_iUpdateCount;
        private TreeListNode m_tlnoFocused;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            ListNodes = new TreeListNodes(this, null);
            HideSelection = false;
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new();
        public Utils.Menu.IDXMenuManager MenuManager { get; set; }
        /// <summary>
        /// A value that is not an ImageList leaves the tree without images in this stub, unlike
        /// DevExpress, which also accepts its own image collections here.
        /// </summary>
        public object StateImageList { get => ImageList; set => ImageList = value as ImageList; }
        internal TreeListNodes ListNodes { get; }

        /// <summary>The selected nodes: the focused one, as the view selects a single node.</summary>
        public IReadOnlyList<TreeListNode> Selection => m_tlnoFocused == null ? [] : [m_tlnoFocused];

        public TreeListNode FocusedNode
        {
            get => m_tlnoFocused;
            set
            {
                SelectedNode = value?.TreeNode;
                SetFocusedNode(value);
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode) => AppendNode((object)nodeData, parentNode);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            // Node data that is not an object array gives a node with no values here, whereas
            // DevExpress also takes values from a DataRow.
            TreeListNode tlno = new(this, nodeData as object[]);
            (parentNode?.Nodes ?? ListNodes).Add(tlno);
            return tlno;
        }

        public void ClearNodes() => ListNodes.Clear();

        /// <summary>All nodes, depth first, that match the predicate.</summary>
        public IReadOnlyList<TreeListNode> FindNodes(Predicate<TreeListNode> match)
            => ListNodes.Flatten().Where(tlno => match(tlno)).ToList();

        public new void BeginUpdate() { m_iUpdateCount++; base.BeginUpdate(); }

        public new void EndUpdate()
        {
            base.EndUpdate();
            if(m_iUpdateCount > 0 && --m_iUpdateCount == 0)
                RefreshNodes();
        }

        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, which resizes the columns to fit their
        /// contents.
        /// </summary>
        public void BestFitColumns() { }
        public void BeginInit() { }
        public void EndInit() => RefreshNodes();

        internal bool IsUpdating => m_iUpdateCount > 0;

        /// <summary>Shows each node's current values and style.</summary>
        internal void RefreshNodes()
        {
            foreach(TreeListNode tlno in ListNodes.Flatten())
                tlno.RefreshText();
        }

        /// <summary>Lets the handlers of NodeCellStyle colour the node.</summary>
        internal void OnNodeShown(TreeListNode tlno)
        {
            if(NodeCellStyle == null)
                return;
            // Raised once per node, with no column, and applied to the whole row here, whereas
            // DevExpress raises NodeCellStyle for each cell and passes its column.
            GetCustomNodeCellStyleEventArgs e = new(tlno);
            NodeCellStyle(this, e);
            if(!e.Appearance.ForeColor.IsEmpty)
                tlno.TreeNode.ForeColor = e.Appearance.ForeColor;
            if(!e.Appearance.BackColor.IsEmpty)
                tlno.TreeNode.BackColor = e.Appearance.BackColor;
            if(e.Appearance.Font != null)
                tlno.TreeNode.NodeFont = e.Appearance.Font;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SetFocusedNode(e.Node?.Tag as TreeListNode);
        }

        /// <summary>Raises the focus and selection events when the focused node changes.</summary>
        private void SetFocusedNode(TreeListNode tlno)
        {
            if(m_tlnoFocused == tlno)
                return;
            m_tlnoFocused = tlno;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(tlno));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right click focuses the node under the mouse as well.
            if(e.Button == MouseButtons.Right && GetNodeAt(e.Location) is TreeNode tn)
                SelectedNode = tn;
            base.OnMouseDown(e);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            // The tree view toggles the node itself; this toggles it back when that is not wanted.
            if(!OptionsBehavior.AllowExpandOnDblClick)
                e.Node.Toggle();
        }

        internal void OnNodeRemoved(TreeListNode tlno)
        {
            if(m_tlnoFocused != null && (m_tlnoFocused == tlno || m_tlnoFocused.HasAsParent(tlno)))
                SetFocusedNode(SelectedNode is TreeNode tn && tn.TreeView == this ? tn.Tag as TreeListNode : null);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: its values, tag and children.</summary>
    public class TreeListNode
    {
        private object[] m_oValues;
        private readonly TreeList m_tl;

        internal TreeListNode(TreeList tl, object[] values)
        {
            m_tl = tl;
            m_oValues = values ?? [];
            TreeNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(tl, this);
        }

        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get; internal set; }
        public object Tag { get; set; }
        internal TreeNode TreeNode { get; }

        public int StateImageIndex
        {
            get => TreeNode.ImageIndex;
            set { TreeNode.ImageIndex = value; TreeNode.SelectedImageIndex = value; }
        }

        internal object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < m_oValues.Length ? m_oValues[columnIndex] : null;

        public void SetValue(TreeListColumn column, object value)
        {
            int i = column.AbsoluteIndex;
            if(i < 0)
                return;
            if(i >= m_oValues.Length)
                Array.Resize(ref m_oValues, i + 1);
            m_oValues[i] = value;
            RefreshText();
        }

        internal bool HasAsParent(TreeListNode tlno)
        {
            for(TreeListNode p = ParentNode; p != null; p = p.ParentNode)
            {
                if(p == tlno)
                    return true;
            }
            return false;
        }

        /// <summary>Shows the visible columns' display texts, in their visible order.</summary>
        internal void RefreshText()
        {
            if(m_tl.IsUpdating)
                return;
            var cols = m_tl.Columns.VisibleColumns.ToList();
            TreeNode.Text = cols.Count == 0
                ? Convert.ToString(GetValue(0))
                : string.Join("   ", cols.Select(col => col.Format.GetDisplayText(GetValue(col.AbsoluteIndex))).Where(str => !string.IsNullOrEmpty(str)));
            m_tl.OnNodeShown(this);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> m_tlnos = [];
        private readonly TreeList m_tl;
        private readonly TreeListNode m_tlnoOwner;

        internal TreeListNodes(TreeList tl, TreeListNode tlnoOwner) { m_tl = tl; m_tlnoOwner = tlnoOwner; }

        private TreeNodeCollection TreeNodes => m_tlnoOwner?.TreeNode.Nodes ?? m_tl.Nodes;

        internal void Add(TreeListNode tlno)
        {
            tlno.ParentNode = m_tlnoOwner;
            m_tlnos.Add(tlno);
            TreeNodes.Add(tlno.TreeNode);
            tlno.RefreshText();
        }

        internal void Clear()
        {
            foreach(TreeListNode tlno in m_tlnos.ToArray())
            {
                m_tlnos.Remove(tlno);
                tlno.TreeNode.Remove();
                m_tl.OnNodeRemoved(tlno);
            }
        }

        /// <summary>These nodes and all their descendants, depth first.</summary>
        internal IEnumerable<TreeListNode> Flatten() => m_tlnos.SelectMany(tlno => new[] { tlno }.Concat(tlno.Nodes.Flatten()));

        public IEnumerator<TreeListNode> GetEnumerator() => m_tlnos.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private bool m_bVisible;
        private int m_iVisibleIndex = -1;

        public string Name { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public FormatInfo Format { get; } = new();
        /// <summary>
        /// Neither appearance, nor Caption, is used anywhere in this stub, which draws no headers
        /// or cell styles, unlike DevExpress.
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new();
        public AppearanceObject AppearanceHeader { get; } = new();
        internal TreeList TreeList { get; set; }
        internal int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;

        public bool Visible
        {
            get => m_bVisible;
            set
            {
                m_bVisible = value;
                if(value && m_iVisibleIndex < 0)
                    m_iVisibleIndex = TreeList?.Columns.VisibleColumns.Count() ?? 0;
                TreeList?.RefreshNodes();
            }
        }

        public int VisibleIndex
        {
            get => m_bVisible ? m_iVisibleIndex : -1;
            set
            {
                m_iVisibleIndex = value;
                m_bVisible = value >= 0;
                TreeList?.RefreshNodes();
            }
        }
    }

    public class TreeListColumnCollection
    {
        private readonly List<TreeListColumn> m_cols = [];
        private readonly TreeList m_tl;

        internal TreeListColumnCollection(TreeList tl) { m_tl = tl; }

        internal int IndexOf(TreeListColumn col) => m_cols.IndexOf(col);

        internal IEnumerable<TreeListColumn> VisibleColumns => m_cols.Where(col => col.Visible).OrderBy(col => col.VisibleIndex);

        public void AddRange(TreeListColumn[] cols)
        {
            foreach(TreeListColumn col in cols)
            {
                col.TreeList = m_tl;
                m_cols.Add(col);
            }
            m_tl.RefreshNodes();
        }
    }
}
