namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Represents a tree data structure (potentially, a forest, as multiple root nodes are allowed)
/// of a specific type of content.
/// </summary>
public class Tree<T>
{
    /// <summary>
    /// Joins node texts in TreeNode.SimpleFullText. A root "a" with child "b" yields "a/b".
    /// Changing this changes every full text produced.
    /// </summary>
    public const string FullNameSeparator = "/";


    // Invariant: m_tnosRoot should not contain any null references.
    // If AddNode() is called with null as the content, this should
    // be correctly encoded via the content member of TreeNode.
    private readonly List<TreeNode<T>> m_tnosRoot = new();

    // Invariant: m_tnosRoot is never null




    /// <summary>
    /// Create a tree.
    /// </summary>
    public Tree()
    {}


    /// <summary>
    /// Counts only the root nodes, not their descendants.
    /// </summary>
    public override string ToString()
        => $"{RootNodes.Count} root node(s)";



    /// <summary>
    /// The root nodes of the tree.
    /// </summary>
    public IReadOnlyList<TreeNode<T>> RootNodes =>
        m_tnosRoot;

    /// <summary>
    /// All nodes of the tree.
    /// </summary>
    public IReadOnlyList<TreeNode<T>> AllNodes
    {
        get
        {
            // A new list is built on each access. The result is a snapshot that later additions do
            // not update, and each read walks the whole forest.
            List<TreeNode<T>> lstAllNodes = new();

            foreach (TreeNode<T> tno in RootNodes)
            {
                // Each root is followed immediately by its own descendants, giving a depth-first
                // pre-order across the forest.
                lstAllNodes.Add(tno);
                lstAllNodes.AddRange(tno.Descendants);
            }

            return lstAllNodes;
        }
    }




    /// <summary>
    /// Searches for a specific content among the root nodes or all nodes of this tree.
    /// </summary>
    /// <param name="content">Content to search for.</param>
    /// <param name="bSearchAllNodes">Whether to search among all nodes or only the root nodes.</param>
    /// <returns>The first node that has the provided content, or null if none.</returns>
    /// <remarks>
    /// Note that two nodes may have non-null references but be deemed equal according
    /// to the type's <see cref="object.Equals(object)"/> method.
    /// </remarks>
    public TreeNode<T> FindNode(T content, bool bSearchAllNodes)
    {
        // Find the first node that has the content that we are
        // looking for, where a node is considered a match iff:
        //  (a) its content isn't null; and
        //  (b) its content is <tt>Equal</tt> to the content
        //      being searched for

        if (bSearchAllNodes)
            return AllNodes.FirstOrDefault(no =>
            {
                // A node whose content is null never matches, even when null is searched for.
                // Equality is decided by the node content's Equals.
                T? contentNo = no.Content;

                return (contentNo is null)?
                    false: contentNo.Equals(content);
            });
        else

            return RootNodes.FirstOrDefault(no =>
            {
                T? contentNo = no.Content;

                return (contentNo is null)?
                    false: contentNo.Equals(content);
            });
    }

    /// <summary>
    /// Adds a node with the specified content to this tree as a root node.
    /// </summary>
    /// <param name="content">
    /// Content of the new node. Note that null is a valid
    /// value and a valid node will be created for it.
    /// </param>
    /// <returns>The node that has just been created.</returns>
    public TreeNode<T> AddNode(T content)
    {
        // A null parent is what marks the node as a root, and IsRoot, Depth and SimpleFullText
        // rely on it.
        TreeNode<T> no = new(null, content);

        m_tnosRoot.Add(no);

        return no;
    }

    /// <summary>
    /// Adds a node with the specified content to this tree as the child
    /// node of the specified node. If <paramref name="noParent"/> is null,
    /// the new node is added as a root node.
    /// </summary>
    /// <param name="content">The content of the node to add.</param>
    /// <param name="noParent">
    /// The parent from which to add the node as a child. If null the node is added
    /// as a root node.
    /// </param>
    /// <returns>The node that has just been created.</returns>
    public TreeNode<T> AddNode(T content, TreeNode<T>? noParent)
    {
        // A null parent routes to the root overload, so the node lands in this tree's root list
        // and not in any node.
        if (noParent is null)
            return AddNode(content);
        else
            return noParent.AddNode(content);
    }

    /// <summary>
    /// Adds as many root nodes as elements to the provided list of contents.
    /// The contents are directly enumerated from the argument that is provided.
    /// </summary>
    public void AddNodes(IEnumerable<T> contents)
    {
        // The sequence is enumerated exactly once, here. Nodes are appended in enumeration order,
        // and an exception midway leaves the earlier nodes added.
        foreach (T content in contents)
            AddNode(content);
    }

    /// <summary>
    /// Adds as child nodes of the specified node as many child nodes as there
    /// are elements to the provided list of contents.
    /// If <paramref name="noParent"/> is null, the new nodes are added as root
    /// nodes.
    /// </summary>
    /// <param name="contents">List of contents to add.</param>
    /// <param name="noParent">
    /// The parent from which to add all nodes as children. If null, all of the
    /// new nodes are added as root nodes.
    /// </param>
    public void AddNodes(IEnumerable<T> contents, TreeNode<T>? noParent)
    {
        if (noParent is null)
            AddNodes(contents);
        else
            noParent.AddNodes(contents);
    }

    /// <summary>
    /// Deletes the specified node from this tree.
    /// </summary>
    /// <param name="tno">
    /// The node to be deleted. It <i>must</i> be one of the root nodes in <see cref="RootNodes"/>.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The provided node is not a root node.
    /// </exception>
    public void DeleteNode(TreeNode<T> tno)
    {
        // Double-check the node is actually a root node
        if (!m_tnosRoot.Contains(tno))
            throw new ArgumentOutOfRangeException(
                nameof(tno), "The provided node is not a root node in the tree.");


        // Get rid of the node
        tno.Parent = null;
        // Parent is cleared so the detached node reports itself as a root. Its own children stay
        // attached to it.
        m_tnosRoot.Remove(tno);
    }

    /// <summary>
    /// Deletes the root node of the tree at the provided index.
    /// </summary>
    /// <param name="iIndex">Index of the root node to remove.</param>
    public void DeleteNode(int iIndex)
    {
        // Indices at or beyond the number of roots are rejected here.
        if (iIndex >= m_tnosRoot.Count)
            throw new ArgumentOutOfRangeException(nameof(iIndex));


        // Delete the root node
        TreeNode<T> noToDelete = m_tnosRoot[iIndex];

        noToDelete.Parent = null;
        // TreeNode does not override Equals, so removal matches this exact node reference.
        m_tnosRoot.Remove(noToDelete);
    }

    /// <summary>
    /// Removes all the nodes in this tree. This also removes any child nodes
    /// within the root nodes.
    /// </summary>
    public void ClearNodes()
    {
        // No cycles can exist, as these would imply that one node
        // is a child of itself. Therefore, the removal process just
        // removes all references to parents, and all that's needed
        // to remove child nodes from within the root nodes is to clear
        // the list of root nodes

        m_tnosRoot.ForEach(tno => tno.Parent = null);

        // Only the roots are detached. Each detached root keeps its own subtree, which becomes
        // unreachable from this tree.
        m_tnosRoot.Clear();
    }

    /// <summary>
    /// Searches for a specific content among all nodes of this tree.
    /// </summary>
    public TreeNode<T> FindNode(T content)
        => FindNode(content, true);

    /// <summary>
    /// Adds copies of all the root nodes of another tree, with their descendants, as new root
    /// nodes of this tree. The other tree is left unchanged.
    /// </summary>
    public void AddNodesFromTree(Tree<T> trSource)
    {
        if (trSource.RootNodes.Count == 0)
            throw new InvalidOperationException("The source tree is empty.");

        foreach (TreeNode<T> tno in trSource.RootNodes)
            AddNodesRecurse(tno.Children, AddNode(tno.Content!));
    }

    /// <summary>
    /// Adds copies of all the nodes of another tree under the specified node. If
    /// <paramref name="noParent"/> is null, they are added as root nodes.
    /// </summary>
    public void AddNodesFromTree(Tree<T> tr, TreeNode<T>? noParent)
    {
        if (noParent is null)
            AddNodesFromTree(tr);
        else
            noParent.AddNodesFromTree(tr);
    }

    /// <summary>
    /// Copies each node under its new parent before its own children, keeping the source's shape
    /// and child order.
    /// </summary>
    internal static void AddNodesRecurse(IReadOnlyList<TreeNode<T>> nosToAdd, TreeNode<T> noParent)
    {
        foreach (TreeNode<T> noToAdd in nosToAdd)
            AddNodesRecurse(noToAdd.Children, noParent.AddNode(noToAdd.Content!));
    }
}
