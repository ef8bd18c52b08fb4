namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Represents a node of a tree (or forest) data structure, of a specific
/// type of content.
/// </summary>
public class TreeNode<T>
{
    // Invariant: m_tnosChildren should not contain any null references.
    // If AddNode() is called with null as the content, this should
    // be correctly encoded via the content member of TreeNode.
    private readonly List<TreeNode<T>> m_tnosChildren = new();

    // Invariant: m_tnosChildren is never null



    /// <summary>
    /// Create a node with no content as the specified parent.
    /// </summary>
    /// <param name="tnoParent">Parent of this node.</param>
    /// <param name="content">Content of this node.</param>
    internal TreeNode(TreeNode<T>? tnoParent, T content)
    {
        // The constructor is internal, so nodes come only from AddNode, which keeps this parent
        // link and the parent's child list in step.
        Parent   = tnoParent;
        Content  = content;
    }


    /// <summary>
    /// Counts only direct children, not all descendants.
    /// </summary>
    public override string ToString()
        => $"{Content}, {Children.Count} child node(s)";



    /// <summary>
    /// Whether this node is one of the root nodes.
    /// </summary>
    public bool IsRoot =>
        (Parent is null);

    /// <summary>
    /// Whether this node is a leaf node, i.e. it has no children.
    /// </summary>
    public bool IsLeaf =>
        (Children.Count == 0);

    /// <summary>
    /// The depth of this node within the tree. Root nodes are assigned a depth
    /// of zero, and each level of children has a higher depth.
    /// </summary>
    public int Depth =>
        (Parent is null)?
            0:              // This node is a root node
            Parent.Depth+1; // Depth is parent's depth plus 1

    /// <summary>
    /// Full text of the name of this node. The name of a node is computed from
    /// the content of that node by applying the <tt>ToString</tt> method over.
    /// If it's null, an empty string is used.
    /// </summary>
    public string SimpleText =>
        Content?.ToString()??string.Empty;

    /// <summary>
    /// The simple text of this node is indented as many spaces as levels of depth
    /// in the tree this node is---that is, many times the <see cref="Depth"/>
    /// of this node.
    /// </summary>
    public string IndentedSimpleText =>
        new string(' ', 4*Depth) + SimpleText;

    /// <summary>
    /// The text of this node and all its ancestors.
    /// </summary>
    public string SimpleFullText
    {
        // The recursion goes one level per ancestor. A null content adds an empty segment, so root
        // "a", null child and grandchild "c" give "a//c".
        get
        {
            // Since the full text is just the name of the node plus those
            // of all its ancestors, the easiest thing to do is just do a
            // recursive call, since the structure is already recursive
            // like that: if the node is not a root node, just get the
            // text of the parent and then append a slash plus the text
            // of this node.

            if (!IsRoot)
                return Parent!.SimpleFullText + Tree<T>.FullNameSeparator + SimpleText;
            else
                return SimpleText; // No parent, no need to add it
        }
    }
        


    /// <summary>
    /// Tree node one level up in the tree hierarchy. Modifying the value of this
    /// member by hand directly does <em>not</em> modify the collection of children
    /// of either nodes. In most cases it is more desirable to remove the node that
    /// one wants to reparent from the previous parent and then add it as a child of
    /// the new parent.
    /// </summary>
    public TreeNode<T>? Parent
    {
        get;
        // The setter is internal, so outside code cannot reparent a node. Only the delete and
        // clear methods reset it to null.
        internal set;
    }

    /// <summary>
    /// Tree nodes one level below in the tree hierarchy.
    /// </summary>
    public IReadOnlyList<TreeNode<T>> Children =>
        m_tnosChildren;

    /// <summary>
    /// Value stored by this node.
    /// </summary>
    public T? Content
    {
        get;
        set;
    }

    /// <summary>
    /// All nodes up the tree, in increasing order of tree depth.
    /// An empty list is returned if the node has no parents, i.e.
    /// is a root node.
    /// </summary>
    public IReadOnlyList<TreeNode<T>> Ancestors
    {
        get
        {
            // Walk parent links upward: the nearest parent comes first and the root last. The loop
            // ends at the first node with a null parent.
            List<TreeNode<T>> lstAncestors = new();

            for (TreeNode<T>? tnoParentNow = Parent; tnoParentNow is not null; tnoParentNow = tnoParentNow.Parent)
                lstAncestors.Add(tnoParentNow);

            return lstAncestors;
        }
    }

    /// <summary>
    /// All nodes down the tree, recursively. The first elements correspond to the
    /// child nodes of this node, in order. Each node is then immediately followed
    /// by all its children.
    /// </summary>
    public IReadOnlyList<TreeNode<T>> Descendants
    {
        get
        {
            // Pre-order: for children a (with child a1) and b, the list is a, a1, b. The recursion
            // is as deep as the subtree is tall.
            List<TreeNode<T>> lstAncestors = new();

            foreach (TreeNode<T> tno in Children)
            {
                lstAncestors.Add(tno);
                lstAncestors.AddRange(tno.Descendants);
            }

            return lstAncestors;
        }
    }




    /// <summary>
    /// Searches for a specific content among the child nodes or all descendant
    /// nodes in this (parent) node.
    /// </summary>
    /// <param name="content">Content to search for.</param>
    /// <param name="bSearchAllNodes">
    /// Whether to search among all descendant nodes or only the child nodes.
    /// </param>
    /// <returns>The first node that has the provided content, or null if none.</returns>
    /// <remarks>
    /// Note that two nodes may have non-null references but be deemed equal according
    /// to the type's <see cref="object.Equals(object)"/> method.
    /// </remarks>
    public TreeNode<T>? FindNode(T content, bool bSearchAllNodes)
    {
        // Find the first node that has the content that we are
        // looking for, where a node is considered a match iff:
        //  (c) its content isn't null; and
        //  (d) its content is <tt>Equal</tt> to the content
        //      being searched for

        if (bSearchAllNodes)
            return Descendants.FirstOrDefault(no =>
            {
                // Same matching rule as the tree: null content never matches, and the content's
                // own Equals decides.
                T? contentNo = no.Content;

                return (contentNo is null)?
                    false: contentNo.Equals(content);
            });
        else

            return Children.FirstOrDefault(no =>
            {
                T? contentNo = no.Content;

                return (contentNo is null)?
                    false: contentNo.Equals(content);
            });
    }

    /// <summary>
    /// Adds the provided node as the child of this node.
    /// </summary>
    /// <param name="content">
    /// Content of the new node. Note that null is a valid
    /// value and a valid node will be created for it.
    /// </param>
    /// <returns>The node that has just been created.</returns>
    public TreeNode<T> AddNode(T content)
    {
        // The child is created with this node as its parent, which keeps Depth and Ancestors
        // consistent with Children.
        TreeNode<T> noChild = new(this, content);

        m_tnosChildren.Add(noChild);

        return noChild;
    }

    /// <summary>
    /// Adds child nodes as many as elements to the provided list of contents.
    /// The contents are directly enumerated from the argument that is provided.
    /// </summary>
    public void AddNodes(IEnumerable<T> contents)
    {
        // The sequence is enumerated once. Children are appended in its order.
        foreach (T content in contents)
            AddNode(content);
    }

    /// <summary>
    /// Adds copies of all the root nodes of a tree, with their descendants, as children of this
    /// node. The other tree is left unchanged.
    /// </summary>
    public void AddNodesFromTree(Tree<T> trSource)
    {
        if (trSource.RootNodes.Count == 0)
            throw new InvalidOperationException("The source tree is empty.");

        foreach (TreeNode<T> tno in trSource.RootNodes)
            Tree<T>.AddNodesRecurse(tno.Children, AddNode(tno.Content!));
    }

    /// <summary>
    /// Deletes the specified node from this node's child nodes.
    /// </summary>
    /// <param name="tno">
    /// The child node to be deleted. It <i>must</i> be one of the nodes in <see cref="Children"/>.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The provided node is not a child node of this node.
    /// </exception>
    public void DeleteNode(TreeNode<T> tno)
    {
        // Double-check the node is actually a child of this node
        if (!m_tnosChildren.Contains(tno))
            throw new ArgumentOutOfRangeException(
                nameof(tno), "The provided node is not a child of this node.");


        // Get rid of the node
        tno.Parent = null;
        // The detached child becomes a root-like node that keeps its own descendants.
        m_tnosChildren.Remove(tno);
    }

    /// <summary>
    /// Deletes the child node of this node at the provided index.
    /// </summary>
    /// <param name="iIndex">Index of the child node to remove.</param>
    public void DeleteNode(int iIndex)
    {
        // Indices at or beyond the number of children are rejected here.
        if (iIndex >= m_tnosChildren.Count)
            throw new ArgumentOutOfRangeException(nameof(iIndex));


        // Delete the child node
        TreeNode<T> noToDelete = m_tnosChildren[iIndex];

        noToDelete.Parent = null;
        // Removal matches this exact node reference, since TreeNode keeps reference equality.
        m_tnosChildren.Remove(noToDelete);
    }

    /// <summary>
    /// Removes all the nodes in this child node's children. This also removes any
    /// descendant nodes.
    /// </summary>
    public void ClearNodes()
    {
        // No cycles can exist, as these would imply that one node
        // is a child of itself. Therefore, the removal process just
        // removes all references to parents, and all that's needed
        // to remove children nodes is to clear the list of children nodes

        m_tnosChildren.ForEach(tno => tno.Parent = null);

        // Only direct children are detached. Each keeps its own subtree.
        m_tnosChildren.Clear();
    }
}
