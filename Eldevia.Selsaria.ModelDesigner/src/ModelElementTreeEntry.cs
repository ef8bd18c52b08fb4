/*
 * Groups the tree nodes that show one model element: a single primary node and any number of
 * secondary nodes. AllNodes builds a fresh list on each read with the primary node first, so
 * changing that list does not affect the entry. ToString reads PrimaryNode.FullPath, so it needs
 * PrimaryNode to be set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    class ModelElementTreeEntry
    {
        internal ModelElementTreeEntry()
        {
            SecondaryNodes = new List<TreeNode>();
        }

        public override string ToString()
        {
            return string.Format("Primary: {0}; Secondary: {1}",
                PrimaryNode.FullPath,
                string.Join(", ", SecondaryNodes.Select((TreeNode tno) => tno.FullPath)));
        }

        internal TreeNode PrimaryNode
        {
            get;
            set;
        }

        internal List<TreeNode> SecondaryNodes
        {
            get;
        }

        internal List<TreeNode> AllNodes
        {
            get
            {
                var li = new List<TreeNode>()
                {
                    PrimaryNode
                };
                li.AddRange(SecondaryNodes);
                return li;
            }
        }
    }
}
