using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Represents a tree of nodes of the parametrised type <typeparam name="T">T</typeparam>.
	/// 
	/// May be hierarchical and contain zero or more root nodes.
	/// </summary>
	public class DataTree<T>
	{
		/// <inheritdoc />
		public override string ToString()
		{
			return $"{RootNodes.Count} root node(s)";
		}

		/// <summary>
		/// The delimiter for creating a full node name out of sequences of <see cref="DataTreeNode{T}.SimpleText"/> property values.
		/// </summary>
		public const string FullNameSeparator = "/";

		/// <summary>
		/// Gets the root nodes of the tree.
		/// </summary>
		public IReadOnlyList<DataTreeNode<T>> RootNodes => m_tnosRoot;

		/// <summary>
		/// Gets all nodes in the tree.
		/// </summary>
		public IReadOnlyList<DataTreeNode<T>> AllNodes
		{
			get
			{
				// A new list is built on every access, ordered depth-first: each root followed by
				// all its descendants. Later changes to the tree are not reflected in it.
				var tnos = new List<DataTreeNode<T>>();

				foreach (var tno in RootNodes)
				{
					tnos.Add(tno);
					tnos.AddRange(tno.Descendants);
				}

				return tnos;
			}
		}

		/// <summary>
		/// Convenience method: finds the first node whose content has the provided value.
		/// </summary>
		public DataTreeNode<T>? FindNode(T content, bool bSearchAllNodes)
		{
			if (bSearchAllNodes)
			{
				// Nodes with null content never match. The first match in depth-first order wins.
				return AllNodes.FirstOrDefault(no => no.Content?.Equals(content) == true);
			}
			else
			{
				return RootNodes.FirstOrDefault(no => no.Content?.Equals(content) == true);
			}
		}

		/// <summary>
		/// Convenience method: adds a new root node with the provided value..
		/// </summary>
		public DataTreeNode<T> AddNode(T content)
		{
			// A null parent marks the node as a root.
			var tno = new DataTreeNode<T>(null, content);
			
			m_tnosRoot.Add(tno);

			return tno;
		}

		/// <summary>
		/// Convenience method: adds a new node with the provided value as child of the provided parent node.
		/// </summary>
		public DataTreeNode<T> AddNode(T content, DataTreeNode<T>? noParent)
		{
			if (noParent == null)
				return AddNode(content);
			else
				return noParent.AddNode(content);
		}

		/// <summary>
		/// Convenience method: adds new root nodes for the provided values.
		/// </summary>
		public void AddNodes(IEnumerable<T> contents)
		{
			foreach (var content in contents)
				AddNode(content);
		}

		/// <summary>
		/// Convenience method: adds new nodes with the provided value as children of the provided parent node.
		/// </summary>
		public void AddNodes(IEnumerable<T> contents, DataTreeNode<T>? noParent)
		{
			if (noParent == null)
				AddNodes(contents);
			else
				noParent.AddNodes(contents);
		}

		/// <summary>
		/// Convenience method: adds a tree to the tree, with its root nodes getting added
		/// as new root nodes together with their descendants.
		/// </summary>
		public void AddTree(DataTree<T> tr)
		{
			foreach (var tno in tr.RootNodes)
			{
				// Each source node is copied into a new node, so the given tree is left unchanged
				// and shares no nodes with this one. Content values are assigned as they are.
				var noNew = AddNode(tno.Content);

				DataTree<T>.AddNodesRecurse(tno.Children, noNew);
			}
		}

		/// <summary>
		/// Convenience method: adds a tree to the tree, with its root nodes getting added
		/// as children of the provided parent node; including their descendants.
		/// </summary>
		public void AddTree(DataTree<T> tr, DataTreeNode<T>? noParent)
		{
			if (noParent == null)
				AddTree(tr);
			else
				noParent.AddTree(tr);
		}

		/// <summary>
		/// Deletes a root node and its descendants.
		/// </summary>
		public void DeleteNode(DataTreeNode<T> tno)
		{
			// Only direct root nodes are accepted. Deeper nodes are deleted through their parent
			// node.
			if (!m_tnosRoot.Contains(tno))
				throw new ArgumentOutOfRangeException(nameof(tno), "The provided node is not a root node in the tree.");

			// The detached node keeps its children, so its subtree stays intact and now reports
			// itself as a root with depth 0.
			tno.Parent = null;
			m_tnosRoot.Remove(tno);
		}
		
		/// <summary>
		/// Deletes a root node and its descendants.
		/// </summary>
		public void DeleteNode(int iIndex)
		{
			// Only the upper bound is checked here. A negative index throws from the list indexer.
			ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(iIndex, m_tnosRoot.Count);

			var tno = m_tnosRoot[iIndex];

			tno.Parent = null;
			m_tnosRoot.Remove(tno);
		}

		/// <summary>
		/// Removes all root nodes and therefore their descendants nodes .
		/// </summary>
		public void ClearNodes()
		{
			// Parents are cleared first so that removed nodes no longer point back into this tree.
			m_tnosRoot.ForEach(tno => tno.Parent = null);

			m_tnosRoot.Clear();
		}

		/// <summary>
		/// Recursion depth follows the depth of the copied tree.
		/// </summary>
		internal static void AddNodesRecurse(IReadOnlyList<DataTreeNode<T>> nosToAdd, DataTreeNode<T> noParent)
		{
			foreach (var noToAdd in nosToAdd)
			{
				var noNew = noParent.AddNode(noToAdd.Content);

				DataTree<T>.AddNodesRecurse(noToAdd.Children, noNew);
			}
		}

		private readonly List<DataTreeNode<T>> m_tnosRoot = [];
	}

	/// <summary>
	/// Represents a node in a <see cref="DataTree{T}"/>.
	/// 
	/// May have a parent node and zero or more children nodes.
	/// </summary>
	public class DataTreeNode<T>
	{
		/// <inheritdoc />
		public override string ToString() => $"{Content}, {Children.Count} child node(s)";

		/// <summary>
		/// Internal so that nodes are only created through AddNode, which also puts them into the
		/// parent's child list and keeps Parent and Children consistent.
		/// </summary>
		internal DataTreeNode(DataTreeNode<T>? tnoParent, T content)
		{
			Parent = tnoParent;
			Content = content;
		}

		/// <summary>
		/// Returns <c>true</c> if the node is a root node (i.e. <see cref="Parent"/> is <c>null</c>), otherwise <c>false</c>.
		/// </summary>
		public bool IsRoot => Parent == null;

		/// <summary>
		/// Returns <c>true</c> if the node is a leaf node (i.e. <see cref="Children"/>.<c>Count</c> is <c>0</c>), otherwise <c>false</c>.
		/// </summary>
		public bool IsLeaf => Children.Count == 0;

		/// <summary>
		/// Returns the node depth in the tree (0 if the node is a root node, otherwise increased accordingly to its distance from its root node).
		/// </summary>
		public int Depth => (Parent != null) ? Parent.Depth + 1 : 0;

		/// <summary>
		/// Gets a text that correspond to <c>ToString()</c> on all values in <see cref="Content"/> property.
		/// </summary>
		public string SimpleText => Content?.ToString() ?? string.Empty;

		/// <summary>
		/// Gets a text that corresponds to <see cref="SimpleText"/> and indented according to the node's depth.
		/// </summary>
		public string IndentedSimpleText => new string(' ', 4 * Depth) + SimpleText;

		/// <summary>
		/// Gets a text that corresponds to a full would-be path corresponding to the node in its hierarchy from root to leaf nodes,
		/// using the root node's <see cref="SimpleText"/> and all descendant nodes' <see cref="SimpleText"/>, separated by <see cref="DataTree{T}.FullNameSeparator"/>.
		/// </summary>
		public string SimpleFullText => !IsRoot ? Parent!.SimpleFullText + DataTree<T>.FullNameSeparator + SimpleText : SimpleText;

		/// <summary>
		/// Gets the parent node of the node (<c>null</c> if the node is a root node).
		/// </summary>
		public DataTreeNode<T>? Parent { get; internal set; }

		/// <summary>
		/// Gets a list of the children nodes (the collection count is <c>0</c> if the node is a leaf node).
		/// </summary>
		public IReadOnlyList<DataTreeNode<T>> Children => m_tnosChildren;

		/// <summary>
		/// Gets or sets the content of the node.
		/// </summary>
		public T Content { get; set; }

		/// <summary>
		/// Get a list of all ancestors (parent, parent-of-parent, etc., i.e. recursively going up the tree from the current node to the root node).
		/// </summary>
		public IReadOnlyList<DataTreeNode<T>> Ancestors
		{
			get
			{
				var tnos = new List<DataTreeNode<T>>();
				
				// Nearest first: parent, then grandparent, with the root last. Empty for a root
				// node.
				for (var tnoNext = this.Parent; tnoNext != null; tnoNext = tnoNext.Parent)
				{
					tnos.Add(tnoNext);
				}

				return tnos;
			}
		}

		/// <summary>
		/// Gets a list of all descendants (child nodes, grandchildren nodes, etc., i.e. recursively going down the tree from the current node to the lead nodes).
		/// </summary>
		public IReadOnlyList<DataTreeNode<T>> Descendants
		{
			get
			{
				// Built anew on each access by recursion over the children, in depth-first order.
				// The node itself is not included.
				var tnos = new List<DataTreeNode<T>>();

				foreach (var tno in Children)
				{
					tnos.Add(tno);
					tnos.AddRange(tno.Descendants);
				}

				return tnos;
			}
		}

		/// <summary>
		/// Convenience method: finds the first child node (or descendant node, if <c>bSearchAllNodes</c> is <c>true</c>)
		/// whose content has the provided value.
		/// </summary>
		public DataTreeNode<T>? FindNode(T content, bool bSearchAllNodes)
		{
			if (bSearchAllNodes)
			{
				// Only descendants are searched, never this node itself.
				return Descendants.FirstOrDefault(no => no.Content?.Equals(content) == true);
			}
			else
			{
				return Children.FirstOrDefault(no => no.Content?.Equals(content) == true);
			}
		}

		/// <summary>
		/// Convenience method: adds a new child node with the provided value..
		/// </summary>
		public DataTreeNode<T> AddNode(T content)
		{
			var tno = new DataTreeNode<T>(this, content);

			m_tnosChildren.Add(tno);

			return tno;
		}

		/// <summary>
		/// Convenience method: adds new child nodes for the provided values.
		/// </summary>
		public void AddNodes(IEnumerable<T> contents)
		{
			foreach (var content in contents)
				AddNode(content);
		}

		/// <summary>
		/// Convenience method: adds a tree as children to the node, with its root node's content getting added
		/// as a new child node together with its descendants.
		/// </summary>
		public void AddTree(DataTree<T> tr)
		{
			foreach (var tno in tr.RootNodes)
			{
				// Copies nodes as in DataTree.AddTree, so the given tree is not changed.
				var noNew = AddNode(tno.Content);

				DataTree<T>.AddNodesRecurse(tno.Children, noNew);
			}
		}

		/// <summary>
		/// Deletes a child node and its descendants.
		/// </summary>
		public void DeleteNode(DataTreeNode<T> tno)
		{
			if (!m_tnosChildren.Contains(tno))
				throw new ArgumentOutOfRangeException(nameof(tno), "The provided node is not a child of this node.");

			// The removed child keeps its own subtree and becomes a root.
			tno.Parent = null;
			m_tnosChildren.Remove(tno);
		}

		/// <summary>
		/// Deletes a child node and its descendants.
		/// </summary>
		public void DeleteNode(int iIndex)
		{
			// A negative index throws from the list indexer rather than here.
			ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(iIndex, m_tnosChildren.Count);

			var tno = m_tnosChildren[iIndex];

			tno.Parent = null;
			m_tnosChildren.Remove(tno);
		}

		/// <summary>
		/// Removes all child nodes and therefore all descendant node.
		/// </summary>
		public void ClearNodes()
		{
			// Parents are cleared first so removed children no longer point to this node.
			m_tnosChildren.ForEach(tno => tno.Parent = null);

			m_tnosChildren.Clear();
		}

		private readonly List<DataTreeNode<T>> m_tnosChildren = [];
	}
}
