using System.Collections.Generic;
using System.Linq;
using System;

namespace Eldevia.Basics.DataTypes {
    // Basic tree class supporting both a root node and a set of child nodes.
    public class Tree<T> {
        // Constant for full name separator
        public const string FullNameSeparator = "/";

        #region CONSTRUCTORS

        // Basic constructor taking nothing
        public Tree() {
        }

        #endregion // CONSTRUCTORS

        #region METHODS

        // Returns a simple string representation of the current object
        public override string ToString() {
            return $"Rooted on {RootNode}";
        }

        #endregion // METHODS

        #region PROPERTIES

        // The root node
        public TreeNode<T> RootNode {
            get;
            private set;
        }

        // All nodes
        public IReadOnlyList<TreeNode<T>> AllNodes {
            // Builds a new array on every call, in pre-order: the root first, then each child
            // followed by its whole subtree. An empty tree gives an empty array.
            get =>
                RootNode == null ? new TreeNode<T>[] {} :
                new TreeNode<T>[] {RootNode}
                .Concat(RootNode.Descendants)
                .ToArray();
            }

        #endregion // PROPERTIES

        #region PUBLIC FUNCTIONS

        // Gets the first node within this tree with a content that matches the specified content.
        public TreeNode<T> FindNode(T content) {
            // Nodes whose content is null never match, even when the search content is null.
            return AllNodes.FirstOrDefault(no => no.Content?.Equals(content) == true);
            }

        // Adds a new root node to this tree
        public TreeNode<T> AddRootNode(T content) {
            // Check whether the tree already has some content
            if (RootNode != null) {
                // A tree holds at most one root. Call DeleteRootNode before adding another.
                throw new InvalidOperationException("The tree already has a root node.");
                }

            // If we're still here, add a new root node and return it
            return RootNode = new(null, content);
            }

        // Adds a node under the specified parent; if no node is specified, adds a new root node
        public TreeNode<T> AddNode(T content, TreeNode<T> noParent) =>
            noParent == null ? AddRootNode(content) : noParent.AddNode(content);

        // Adds the specified values as nodes underneath the specified node
        public void AddNodes(IEnumerable<T> contents, TreeNode<T> noParent) =>
            noParent.AddNodes(contents);

        // Adds all of a tree's root node and descendant nodes into this tree as its root. The other tree is
        // untouched.
        public void AddNodesFromTree(Tree<T> trSource) {
            // Check whether the tree already has some content
            if (trSource.RootNode == null) {
                // This check runs first, so an empty source fails even when this tree already has
                // a root. With a non-empty source, AddRootNode then throws if this tree has a
                // root.
                throw new InvalidOperationException("The source tree is empty.");
                }

            // Assume that our root node is null.  If our root node isn't null, and we don't have a node to add our 
            // source nodes to, that's a problem.
            var noThisRoot = AddRootNode(trSource.RootNode.Content);
            
            // Now, we don't want to add the root node of the source.  We just want to add its descendants.  Cycle
            // through all of them, adding as we go
            AddNodesRecurse(trSource.RootNode.Children, noThisRoot);
            }

        // Adds all of the root node and descendant nodes of a tree to this node as descendants.  The other tree
        // is return unchanged.
        public void AddNodesFromTree(Tree<T> tr, TreeNode<T> noParent) {
            // Throws NullReferenceException when noParent is null, unlike AddNode, which falls
            // back to adding a root.
            noParent.AddNodesFromTree(tr);
            }

        // Deletes the root node of this tree
        public void DeleteRootNode() {
            // Check whether the tree already has some content
            if (RootNode == null) {
                // The removed root keeps its own children and parent links. They are only
                // unreachable from this tree.
                throw new InvalidOperationException("The tree is empty.");
                }

            // Set the root node to null
            RootNode = null;
            }
        #endregion // PUBLIC FUNCTIONS

        #region INTERNAL FUNCTIONS
        // Recurses to add nodes to the other tree
        internal static void AddNodesRecurse(IReadOnlyList<TreeNode<T>> nosToAdd, TreeNode<T> noParent) {
            foreach (var noToAdd in nosToAdd) {
                // Each copy is created under its new parent before its own children are visited.
                // This keeps the source's shape and child order while building new nodes.
                AddNodesRecurse(noToAdd.Children, noParent.AddNode(noToAdd.Content));
                }
            }
        #endregion // INTERNAL FUNCTIONS
        }
    }
