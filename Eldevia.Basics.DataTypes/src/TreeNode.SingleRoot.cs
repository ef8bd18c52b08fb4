using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Basics.DataTypes {
    // Basic tree node class supporting both a content value and a set of child nodes.
    public class TreeNode<T> {
        // Table of child tree nodes
        private readonly List<TreeNode<T>> m_tnosChildren = new List<TreeNode<T>>();

        #region CONSTRUCTORS
        // Constructor taking the parent node and the content
        internal TreeNode(TreeNode<T> tnoParent, T content) {
            // Assign properties
            Parent = tnoParent;
            Content = content;
            }

        #endregion // Constructors

        #region METHODS

        // Returns a simple string representation of the current object
        public override string ToString() {
            return $"{Content}, {Children.Count} child node(s)";
            }

        #endregion // METHODS

        #region PROPERTIES

        // Indicates whether or not this node is a root node
        public bool IsRoot {
            get => Parent == null;
            }

        // Indicates whether or not this node is a leaf node
        public bool IsLeaf {
            get => Children.Count == 0;
            }

        // Indicates the current depth of the node in the tree hierarchy
        public int Depth {
            // Walks up to the root on every call, so the cost grows with depth. A root, or a node
            // detached by DeleteNode or ClearNodes, has depth 0.
            get => Parent == null ? 0 : Parent.Depth + 1;
            }

        // Returns a simple string representation of the content of the current node
        public string SimpleText {
            get => (Content?.ToString() ?? string.Empty);
            }

        // Returns an indented simple text representation of the node content
        public string IndentedSimpleText {
            // Four spaces per level: a node at depth 2 is prefixed with 8 spaces.
            get => new string(' ', Depth * 4) + SimpleText;
            }

        // Returns the full hierarchical name of this node based on its parents
        public string SimpleFullText {
            // The separator is a const, so Tree<int> yields the same value as Tree<T>. For root
            // "a", child "b" and grandchild "c", the grandchild gives "a/b/c". A detached node
            // restarts the path at itself.
            get => IsRoot ? SimpleText : Parent.SimpleFullText + Tree<int>.FullNameSeparator + SimpleText;
            }

        // The parent node
        public TreeNode<T> Parent {
            get;
            internal set;
            }
        
        // The child nodes
        public IReadOnlyList<TreeNode<T>> Children {
            get => m_tnosChildren;
            }

        // This node's content
        public T Content {
            get;
            set;
            }

        // The collection of all parent nodes above this node in the tree hierarchy
        public IReadOnlyList<TreeNode<T>> Ancestors {
            get {
                List<TreeNode<T>> noParents = new();
                // Ordered nearest first: parent, grandparent, and so on up to the root.
                for (TreeNode<T> noParent = Parent; noParent != null; noParent = noParent.Parent) {
                    noParents.Add(noParent);
                    }
                
                return noParents;
                }
            }

        // The collection of all the recursive descendants of this node in the tree hierarchy
        public IReadOnlyList<TreeNode<T>> Descendants {
            get {
                // Recomputed on every call by recursing through each child's Descendants, in
                // pre-order.
                List<TreeNode<T>> tnosDescendants = new();

                // Recurse for each child
                foreach (var noChild in Children) {
                    // Add the child
                    tnosDescendants.Add(noChild);

                    // Add the descendants of that child
                    tnosDescendants.AddRange(noChild.Descendants);
                    }

                // Return the list
                return tnosDescendants;
                }
            }

        #endregion // PROPERTIES

        #region PUBLIC FUNCTIONS

        // Gets the first node among this node's children, or among all its descendants, with a content that
        // matches the specified content.
        public TreeNode<T> FindNode(T content, bool bSearchAllNodes) {
            // The search never includes this node itself. Null contents never match.
            return (bSearchAllNodes ? this.Descendants : Children)
                .FirstOrDefault(no => no.Content?.Equals(content) == true);
            }

        // Adds a node under this node, using the supplied content
        public TreeNode<T> AddNode(T content) {
            // The constructor is internal, so nodes are only made here or as a tree root. This
            // keeps every child's Parent pointing at the node whose list holds it.
            var noNew = new TreeNode<T>(this, content);
            m_tnosChildren.Add(noNew);
            return noNew;
            }

        // Adds the specified values as nodes underneath this node
        public void AddNodes(IEnumerable<T> contents) {
            foreach (var content in contents) {
                AddNode(content);
                }
            }

        // Adds all the root node and descendant nodes of a tree to this node as descendants.  The other tree
        // is return unchanged.
        public void AddNodesFromTree(Tree<T> trSource) {
            // Check whether the tree already has some content
            if (trSource.RootNode == null) {
                throw new InvalidOperationException("The source tree is empty.");
                }

            // Add the source's root node as a child of this node
            var noThisRoot = AddNode(trSource.RootNode.Content);
            
            // Now, we don't want to add the root node of the source.  We just want to add its descendants.  Cycle
            // through all of them, adding as we go
            Tree<T>.AddNodesRecurse(trSource.RootNode.Children, noThisRoot);
            }

        // Deletes the specified node from this one's collection of children
        public void DeleteNode(TreeNode<T> tno) {
            // Check whether the node is one of our children
            if (!m_tnosChildren.Contains(tno)) {
                // List.Contains uses reference equality here, because TreeNode does not override
                // Equals.
                throw new ArgumentOutOfRangeException(nameof(tno), 
                    "The provided node is not a child of this node.");
                }

            // Set the node's parent to null
            tno.Parent = null;

            // Remove it from the list of children
            m_tnosChildren.Remove(tno);
            }


        // Deletes the child node at the specified index
        public void DeleteNode(int iIndex) {
            // Check the index
            ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(iIndex, m_tnosChildren.Count, nameof(iIndex));

            // Get the node
            var noReturn = m_tnosChildren[iIndex];
            
            // Set the node's parent to null
            noReturn.Parent = null;

            // Remove it from the list of children
            m_tnosChildren.Remove(noReturn);
            }

        // Clears all the nodes in the child collection
        public void ClearNodes() {
            // Parents are cleared before the list is emptied, so removed nodes no longer point
            // back here.
            m_tnosChildren.ForEach(tno => tno.Parent = null);
            m_tnosChildren.Clear();
            }

        #endregion // PUBLIC FUNCTIONS
        }
    }
