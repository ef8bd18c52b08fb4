/*
 * Extends TreeView to show arbitrary entity objects, one node per entity, with the entity in the
 * node's Tag and a key from a configurable function in the node's Name. Every lookup, update and
 * removal of an entity finds its node again by that key with a recursive Nodes.Find. Folder nodes
 * carry no entity; they are tracked in a set and switch between closed and open images as they
 * collapse and expand. A double-click flag set in OnMouseDown is consumed by the next expand or
 * collapse, which CollapseOrExpandOnDoubleClickMode can then cancel or hand to event handlers. The
 * public add, select and remove methods clear that flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.WinForms.Controls;

[Description("A TreeView with some extra nice features.")]
[DefaultEvent(nameof(TreeView.NodeMouseClick))]
[ToolboxItem(true)]
public class BetterTreeView : TreeView
	{
	#region Constants

	/// <summary>
	/// Default for DisableDoubleClick: double-clicks reach the base control.
	/// </summary>
	private const bool km_bDisableDoubleClick = false;
	private const CollapseOrExpandOnDoubleClickMode km_cedcmDefaultCollapseOrExpandOnDoubleClick = CollapseOrExpandOnDoubleClickMode.All;

	private const bool km_bDefaultHorizontalScroll = true;

	#endregion // Constants

	#region Class Variables

	/// <summary>
	/// Set by OnMouseDown from the click count and cleared by the next OnBeforeExpand or
	/// OnBeforeCollapse, so it only filters the expand or collapse that follows a double-click.
	/// </summary>
	private bool m_bDoubleClick;
	/// <summary>
	/// Holds only nodes created by AddFolder; the expand, collapse and mouse-down handlers use it
	/// to tell folders from entity nodes.
	/// </summary>
	private readonly HashSet<object> m_hshFolderNodes = new();
	/// <summary>
	/// Empty until PrepareForFolders sets the two folder image keys.
	/// </summary>
	private string m_strClosedFolderImageKey = "";
	private string m_strOpenFolderImageKey = "";

	// Entity properties functions.
	private Func<object, string> m_funcGetKey;
	private Func<object, string> m_funcGetText;
	/// <summary>
	/// A null function leaves the matching node property at its default.
	/// </summary>
	private Func<object, string> m_funcGetImageKey;
	private Func<object, string> m_funcGetStateImageKey;
	private Func<object, Color> m_funcGetTextColour;
	private Func<object, Color> m_funcGetBackColour;

	#endregion // Class Variables

	#region Public Constructors

	public BetterTreeView()
		: base()
		{
		// Keeps the selected node highlighted when the control loses focus.
		HideSelection = false;

		DisableDoubleClick = km_bDisableDoubleClick;
		CollapseOrExpandOnDoubleClickMode = km_cedcmDefaultCollapseOrExpandOnDoubleClick;

		HorizontalScroll = km_bDefaultHorizontalScroll;

		// Create a default entity key function.
		m_funcGetKey = entity => entity.GetHashCode().ToString();

		// Create a default entity text function.
		m_funcGetText = entity => (entity?.ToString() ?? string.Empty);

		m_funcGetImageKey = null;
		m_funcGetStateImageKey = null;
		}

	#endregion // Public Constructors

	#region Public Events

	[Description("Indicates that a node is expanding after double click, and the client code must decide whether this should be cancelled.")]
	public event CancellableTreeNodeEventHandler NodeDoubleClickExpanding;

	[Description("Indicates that a node is collapsing after double click, and the client code must decide whether this should be cancelled.")]
	public event CancellableTreeNodeEventHandler NodeDoubleClickCollapsing;

	#endregion // Public Events

	#region Properties

	[Description("Gets or sets whether double click is disabled.")]
	[Browsable(true)]
	[DefaultValue(km_bDisableDoubleClick)]
	public bool DisableDoubleClick
		{
		get;
		set;
		}

	[Description("Gets or sets what nodes expand and collapse on double click.")]
	[Browsable(true)]
	[DefaultValue(km_cedcmDefaultCollapseOrExpandOnDoubleClick)]
	public CollapseOrExpandOnDoubleClickMode CollapseOrExpandOnDoubleClickMode
		{
		get;
		set;
		}

	[Description("Gets or sets whether the control shows a horizontal scroll bar when its width is too small.")]
	[Browsable(true)]
	[DefaultValue(km_bDefaultHorizontalScroll)]
	public bool HorizontalScroll
		{
		get;
		set;
		}

	#endregion // Properties

	#region Public Methods

	/// <summary>
	/// Wraps each given function in a cast from object to T, so calling it with an entity of
	/// another type throws InvalidCastException. A null argument keeps the previous function. Call
	/// this before adding entities: node names are set from the key function at add time, so
	/// changing it later makes FindEntity miss existing nodes.
	/// </summary>
	public void PrepareForEntities<T>(
		Func<T, string> funcGetKey = null,
		Func<T, string> funcGetText = null,
		Func<T, string> funcGetImageKey = null,
		Func<T, string> funcGetStateImageKey = null,
		Func<T, Color> funcGetTextColour = null,
		Func<T, Color> funcGetBackColour = null
		)
		where T : class
		{
		if (funcGetKey != null)
			{ m_funcGetKey = entity => funcGetKey((T)entity); }

		if (funcGetText != null)
			{ m_funcGetText = entity => funcGetText((T)entity); }

		if (funcGetImageKey != null)
			{ m_funcGetImageKey = entity => funcGetImageKey((T)entity); }

		if (funcGetStateImageKey != null)
			{ m_funcGetStateImageKey = entity => funcGetStateImageKey((T)entity); }

		if (funcGetTextColour != null)
			{ m_funcGetTextColour = entity => funcGetTextColour((T)entity); }

		if (funcGetBackColour != null)
			{ m_funcGetBackColour = entity => funcGetBackColour((T)entity); }
		}

	/// <summary>
	/// Clears the folder set without touching the tree, so existing folder nodes stay but stop
	/// being handled as folders.
	/// </summary>
	public void PrepareForFolders(string strClosedFolderImageKey, string strOpenFolderImageKey)
		{
		m_hshFolderNodes.Clear();

		m_strClosedFolderImageKey = strClosedFolderImageKey;
		m_strOpenFolderImageKey = strOpenFolderImageKey;
		}

	/// <summary>
	/// Folder nodes have a null Tag and fail the type test, so only entity nodes of type T are
	/// returned.
	/// </summary>
	public IEnumerable<T> GetEntities<T>()
		{
		return
			Nodes.Flatten().
			Where(tno => tno.Tag is T).
			Select(tno => tno.Tag).
			Cast<T>();
		}

	public TreeNode AddEntity<T>(T entity, TreeNode tnoParent = null)
		where T : class
		{
		m_bDoubleClick = false;

		var tnos = (tnoParent == null) ? Nodes : tnoParent.Nodes;

		return AddEntityImpl(entity, tnos);
		}

	public IEnumerable<TreeNode> AddEntities<T>(IEnumerable<T> entities, TreeNode tnoParent = null)
		where T : class
		{
		m_bDoubleClick = false;

		var tnos = (tnoParent == null) ? Nodes : tnoParent.Nodes;
		// Count() goes through the sequence once before the loop, only to size the list.
		var tnos2 = new List<TreeNode>(entities.Count());

		foreach (var entity in entities)
			{
			var tno = AddEntityImpl(entity, tnos);

			tnos2.Add(tno);
			}

		return tnos2;
		}

	public IEnumerable<TreeNode> AddEntities<T>(Tree<T> tre, TreeNode tnoParent = null)
		where T : class
		{
		return AddEntities<T>(tre.RootNodes, tnoParent);
		}

	/// <summary>
	/// Returns nodes in depth-first preorder: for a root A whose children are B (with child D) and
	/// C, the result is A, B, D, C.
	/// </summary>
	public IEnumerable<TreeNode> AddEntities<T>(IEnumerable<TreeNode<T>> nos, TreeNode tnoParent = null)
		where T : class
		{
		m_bDoubleClick = false;

		var tnos = (tnoParent == null) ? Nodes : tnoParent.Nodes;
		var tnos2 = new List<TreeNode>(nos.Count());

		foreach (var no in nos)
			{
			var tno = AddEntityImpl(no.Content, tnos);

			tnos2.Add(tno);

			var tnos3 = AddEntities<T>(no.Children, tno);

			tnos2.AddRange(tnos3);
			}

		return tnos2;
		}

	/// <summary>
	/// The node is found by the entity's current key, so the key must not have changed since the
	/// entity was added; only text and visuals are refreshed.
	/// </summary>
	public void NotifyEntityChanged<T>(T entity)
		where T : class
		{
		var tno = FindEntity(entity);

		if (tno == null)
			{ return; }

		tno.Text = m_funcGetText(entity);

		SetNodeVisuals(entity, tno);
		}

	private TreeNode AddEntityImpl<T>(T entity, TreeNodeCollection tnosParent)
		where T : class
		{
		var tno = tnosParent.Add(m_funcGetText(entity));

		tno.Tag = entity;
		// Nodes.Find searches by Name, which is what makes FindEntity work.
		tno.Name = m_funcGetKey(entity);

		SetNodeVisuals(entity, tno);

		return tno;
		}

	private void SetNodeVisuals<T>(T entity, TreeNode tno)
		where T : class
		{
		// IndexOfKey gives -1 for an unknown key; ImageList (or StateImageList below) must be
		// assigned whenever the matching key function is set.
		if (m_funcGetImageKey != null)
			{ tno.ImageIndex = tno.SelectedImageIndex = ImageList.Images.IndexOfKey(m_funcGetImageKey(entity)); }

		if (m_funcGetStateImageKey != null)
			{ tno.StateImageIndex = StateImageList.Images.IndexOfKey(m_funcGetStateImageKey(entity)); }

		if (m_funcGetTextColour != null)
			{ tno.ForeColor = m_funcGetTextColour(entity); }

		if (m_funcGetBackColour != null)
			{ tno.BackColor = m_funcGetBackColour(entity); }
		}

	/// <summary>
	/// The folder node gets no Tag, so GetEntities skips it and GetSelectedEntity returns null
	/// while it is selected.
	/// </summary>
	public TreeNode AddFolder(string strKey, string strText, TreeNode tnoParent = null)
		{
		m_bDoubleClick = false;

		var tnos = (tnoParent == null) ? Nodes : tnoParent.Nodes;

		var tno = tnos.Add(strText);

		tno.Name = strKey;
		tno.ImageKey = tno.SelectedImageKey = m_strClosedFolderImageKey;

		m_hshFolderNodes.Add(tno);

		return tno;
		}

	public T GetSelectedEntity<T>()
		where T : class
		{
		// Also returns null when the selected node's entity is not a T.
		if (SelectedNode?.Tag == null)
			{ return default(T); }

		return SelectedNode.Tag as T;
		}

	public IEnumerable<TreeNode> FindEntities<T>(IEnumerable<T> entities)
		where T : class
		{
		// Lazy: each enumeration of the result searches the tree again.
		return entities.Select(entity => FindEntity(entity));
		}

	public TreeNode FindEntity<T>(T entity)
		where T : class
		{
		if (entity == null)
			{ return null; }

		// Searches all levels and takes the first node with the key.
		return
			Nodes.Find(m_funcGetKey(entity), true).
			FirstOrDefault();
		}

	/// <summary>
	/// Returns true for any non-null entity, found or not; when it is not found, SelectedNode
	/// becomes null.
	/// </summary>
	public bool SetSelectedEntity<T>(T entity)
		where T : class
		{
		m_bDoubleClick = false;

		if (entity == null)
			{
			SelectedNode = null;
			return false;
			}

		SelectedNode = FindEntity(entity);

		SelectedNode?.EnsureVisible();

		return true;
		}

	public void RemoveEntity<T>(T entity)
		where T : class
		{
		m_bDoubleClick = false;

		var tno = FindEntity(entity);

		if (tno == null)
			{ return; }

		tno.Remove();
		}

	public void RemoveFolder(string strKey)
		{
		m_bDoubleClick = false;

		var tnos = Nodes.Find(strKey, true);

		if (tnos.Length == 0)
			{ return; }

		m_hshFolderNodes.Remove(tnos[0]);

		tnos[0].Remove();
		}

	public void ClearNodes()
		{
		m_bDoubleClick = false;

		m_hshFolderNodes.Clear();

		Nodes.Clear();
		}

	public void EnsureVisible<T>(T entity)
		where T : class
		{
		m_bDoubleClick = false;

		var tno = FindEntity(entity);

		if (tno == null)
			{ return; }

		tno.EnsureVisible();
		}

	#endregion

	#region Windows Messages

	/// <summary>
	/// The left-button double-click message is swallowed before the base control sees it, so
	/// neither the double-click events nor its expand or collapse happen.
	/// </summary>
	protected override void WndProc(ref Message m)
		{
		const int WM_LBUTTONDBLCLK = 0x0203;

		if (DisableDoubleClick && (m.Msg == WM_LBUTTONDBLCLK))
			{
			m.Result = IntPtr.Zero;
			return;
			}

		const int WM_DESTROY = 0x0002;

		// Under Mono the selection is lost with the handle: it is kept so that a dialog's caller still
		// reads it after the dialog has closed.
		var tnoSelected = SelectedNode;

		base.WndProc(ref m);

		if ((m.Msg == WM_DESTROY) && !IsHandleCreated)
			{ SelectedNode = tnoSelected; }
		}

	/// <summary>
	/// TVS_NOHSCROLL is added to the window style when HorizontalScroll is off. CreateParams is
	/// read when the handle is created, so changing HorizontalScroll afterwards only takes effect
	/// if the handle is recreated.
	/// </summary>
	protected override CreateParams CreateParams
		{
		get
			{
			var cp = base.CreateParams;

			const int TVS_NOHSCROLL = 0x8000;

			if (!HorizontalScroll)
				{ cp.Style |= TVS_NOHSCROLL; }

			return cp;
			}
		}

	#endregion // Windows Messages

	#region Events

	/// <summary>
	/// Handlers set Cancel on the shared args; the value left after all of them have run decides
	/// the outcome.
	/// </summary>
	private bool RaiseNodeDoubleClickExpanding(TreeNode tno)
		{
		var e = new CancellableTreeNodeEventArgs(tno);

		NodeDoubleClickExpanding?.Invoke(this, e);

		return e.Cancel;
		}

	private bool RaiseNodeDoubleClickCollapsing(TreeNode tno)
		{
		var e = new CancellableTreeNodeEventArgs(tno);

		NodeDoubleClickCollapsing?.Invoke(this, e);

		return e.Cancel;
		}

	protected override void OnMouseDown(MouseEventArgs e)
		{
		// With no selection or a folder selected, the flag keeps its previous value. The base call
		// is always made: under Mono it is what selects the clicked node.
		if ((SelectedNode != null) && !m_hshFolderNodes.Contains(SelectedNode))
			{ m_bDoubleClick = (e.Clicks >= 2); }

		base.OnMouseDown(e);
		}

	/// <summary>
	/// A null node returns without calling the base, so no BeforeExpand event is raised for it.
	/// </summary>
	protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
		if (e.Node == null)
			{ return; }

		if (m_bDoubleClick)
			{
			// Cleared before the mode is applied, so that a cancelled double-click does not filter
			// a later expand by keyboard or plus glyph.
			m_bDoubleClick = false;

			// OnlyFolders cancels unless the node is a folder, Some lets handlers of
			// NodeDoubleClickExpanding decide, None always cancels and All lets every node expand.
			switch (CollapseOrExpandOnDoubleClickMode)
				{
				case CollapseOrExpandOnDoubleClickMode.OnlyFolders:
					{
					if (!m_hshFolderNodes.Contains(e.Node))
						{
						e.Cancel = true;
						return;
						}
					}
					break;

				case CollapseOrExpandOnDoubleClickMode.Some:
					{
					bool bCancel = RaiseNodeDoubleClickExpanding(e.Node);

					if (bCancel)
						{
						e.Cancel = true;
						return;
						}
					}
					break;

				case CollapseOrExpandOnDoubleClickMode.None:
					{
					e.Cancel = true;
					return;
					}

				case CollapseOrExpandOnDoubleClickMode.All:
					{ }
					break;

				default:
					{ throw new InvalidOperationException("Unknown collapse or expand double-click mode: " + CollapseOrExpandOnDoubleClickMode); }
				}
			}

		// Reached when no double-click is pending or the mode allowed it; the base raises
		// BeforeExpand.
		base.OnBeforeExpand(e);
		}

	/// <summary>
	/// Shows the open-folder image on expanded folder nodes; entity nodes keep the images set by
	/// SetNodeVisuals.
	/// </summary>
	protected override void OnAfterExpand(TreeViewEventArgs e)
		{
		if ((e.Node != null) && m_hshFolderNodes.Contains(e.Node))
			{ e.Node.ImageKey = e.Node.SelectedImageKey = m_strOpenFolderImageKey; }

		base.OnAfterExpand(e);
		}

	/// <summary>
	/// Mirrors OnBeforeExpand with the same modes, asking NodeDoubleClickCollapsing handlers in
	/// Some mode.
	/// </summary>
	protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
		{
		if (e.Node == null)
			{ return; }

		if (m_bDoubleClick)
			{
			// Same rule as for expanding: cleared whether or not the collapse is cancelled.
			m_bDoubleClick = false;

			switch (CollapseOrExpandOnDoubleClickMode)
				{
				case CollapseOrExpandOnDoubleClickMode.OnlyFolders:
					{
					if (!m_hshFolderNodes.Contains(e.Node))
						{
						e.Cancel = true;
						return;
						}
					}
					break;

				case CollapseOrExpandOnDoubleClickMode.Some:
					{
					bool bCancel = RaiseNodeDoubleClickCollapsing(e.Node);

					if (bCancel)
						{
						e.Cancel = true;
						return;
						}
					}
					break;

				case CollapseOrExpandOnDoubleClickMode.None:
					{
					e.Cancel = true;
					return;
					}

				case CollapseOrExpandOnDoubleClickMode.All:
					{ }
					break;

				default:
					{ throw new InvalidOperationException("Unknown collapse or expand double-click mode: " + CollapseOrExpandOnDoubleClickMode); }
				}
			}

		base.OnBeforeCollapse(e);
		}

	/// <summary>
	/// Puts the closed-folder image back on a folder node once it has collapsed.
	/// </summary>
	protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
		if ((e.Node != null) && m_hshFolderNodes.Contains(e.Node))
			{ e.Node.ImageKey = e.Node.SelectedImageKey = m_strClosedFolderImageKey; }

		base.OnAfterCollapse(e);
		}

	#endregion // Events
	}
