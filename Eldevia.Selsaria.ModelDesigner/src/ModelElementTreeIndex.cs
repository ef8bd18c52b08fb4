/*
 * Maps each model element to the tree nodes that display it: at most one primary node plus any
 * number of secondary nodes. The Add methods create an entry on demand. RemoveSecondary drops the
 * entry once it holds neither a primary nor a secondary node, while Remove and Clear drop entries
 * outright.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    class ModelElementTreeIndex
    {
        Dictionary<ModelElement, ModelElementTreeEntry> m_dic = null;

        internal ModelElementTreeIndex()
        {
            m_dic = new Dictionary<ModelElement, ModelElementTreeEntry>();
        }

        /// <summary>
        /// Throws KeyNotFoundException for an element never added or already removed, so check
        /// Contains first when unsure.
        /// </summary>
        internal ModelElementTreeEntry this[ModelElement me]
        {
            get { return m_dic[me]; }
        }

        internal void AddPrimary(ModelElement me, TreeNode tno)
        {
            // If the ModelElement does not yet exist, add it to the index.
            if (!m_dic.ContainsKey(me))
            {
                m_dic.Add(me, new ModelElementTreeEntry());
            }

            // A second call for the same element replaces the earlier primary node instead of
            // keeping both.
            m_dic[me].PrimaryNode = tno;
        }

        internal void AddSecondary(ModelElement me, TreeNode tno)
        {
            // If the ModelElement does not yet exist, add it to the index.
            if (!m_dic.ContainsKey(me))
            {
                m_dic.Add(me, new ModelElementTreeEntry());
            }

            // Secondary nodes accumulate per element, and the entry's primary node is left
            // untouched.
            m_dic[me].SecondaryNodes.Add(tno);
        }

        internal void AddPrimaryOrSecondary(ModelElement me, TreeNode tno, bool bPrimaryCondition)
        {
            if (bPrimaryCondition == true)
            {
                AddPrimary(me, tno);
            }
            else
            {
                AddSecondary(me, tno);
            }
        }

        internal void RemoveSecondary(ModelElement me, TreeNode tno)
        {
            // Throws if the element has no entry.
            m_dic[me].SecondaryNodes.Remove(tno);

            // The entry goes only when nothing else refers to it, e.g. primary node null and the
            // last secondary node just removed.
            if ((m_dic[me].PrimaryNode == null) && (m_dic[me].SecondaryNodes.Count == 0))
            {
                m_dic.Remove(me);
            }
        }

        internal void Remove(ModelElement me)
        {
            // Discards the primary and every secondary node at once; an element that is not
            // indexed is ignored.
            m_dic.Remove(me);
        }

        internal void Clear()
        {
            m_dic.Clear();
        }

        internal bool Contains(ModelElement me)
        {
            return m_dic.ContainsKey(me);
        }
    }
}
