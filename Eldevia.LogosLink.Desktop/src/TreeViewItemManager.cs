/*
 * Tracks, for each item, one main tree node plus any further nodes that show the same item, so
 * callers can find every node for an item.
 */
namespace Eldevia.LogosLink.Desktop;

using System.Collections.Generic;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;

internal class TreeViewItemManager<T>
    where T : Item
{
    internal (TreeNode MainNode, IEnumerable<TreeNode> SecondaryNodes) this[T item]
    {
        get
        {
            // An unknown item yields the default tuple, so both MainNode and SecondaryNodes come
            // back null instead of throwing.
            var e = m_dic.GetValueOrDefault(item);
            return (e.MainNode, e.SecondaryNodes);
        }
    }

    internal bool ContainsItem(T item) => m_dic.ContainsKey(item);

    internal void AddItem(T item, TreeNode tnoMain)
    {
        // Adding a known item again only swaps its main node and keeps the secondary nodes
        // gathered so far.
        if (m_dic.TryGetValue(item, out var e))
        {
            m_dic[item] = (tnoMain, e.SecondaryNodes);
            return;
        }

        m_dic.Add(item, (tnoMain, []));
    }

    internal void RemoveItem(T item) => _ = m_dic.Remove(item);

    internal void ClearItems() => m_dic.Clear();

    internal void AddSecondaryNode(T item, TreeNode tnoSecondary)
    {
        // For an unknown item the secondary node also becomes its main node.
        if (!m_dic.ContainsKey(item))
        {
            AddItem(item, tnoSecondary);
        }

        m_dic[item].SecondaryNodes.Add(tnoSecondary);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an item never added; a node not in the list is ignored.
    /// </summary>
    internal void RemoveSecondaryNode(T item, TreeNode tnoSecondary) =>
        _ = m_dic[item].SecondaryNodes.Remove(tnoSecondary);

    private readonly Dictionary<T, (TreeNode MainNode, List<TreeNode> SecondaryNodes)> m_dic = [];
}
