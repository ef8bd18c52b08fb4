/*
 * Wraps a list of items of one type and exposes it as an enumerable with add, remove, lookup and
 * indexed read. The list keeps order and duplicates, but equality and the hash code treat the
 * contents as a set, so two collections with the same distinct items in any order compare equal.
 * Instances are created only inside the engine, either empty or from an item sequence, and AddOne
 * gives reflection a single-item adder.
 */
using System.Collections;

namespace Eldevia.CustomProperties.Engine
{
    public class ContentCollection<T> : IEnumerable<T>
    {
        internal ContentCollection()
        {
            m_list = new List<T>();
        }

        internal ContentCollection(IEnumerable<T> items) : this()
        {
            foreach (var item in items)
                Add(item);
        }

        public override string ToString()
            => string.Join(", ", m_list.Select(ob => CustomValue.FormatForDisplay(ob, true)));

        public override int GetHashCode()
        {
            // The hash sums the hashes of the distinct non-null items, starting from 17, so it
            // agrees with the set-based equality: for the ints 1, 2, 2 it is 17 + 1 + 2 = 20, the
            // same as for 2, 1.
            var ret = 17;
            foreach (var tThis in new HashSet<T>(m_list))
                if (tThis != null)
                    ret += tThis.GetHashCode();
            return ret;
        }

        public override bool Equals(object? ob)
        {
            var ccAnother = ob as ContentCollection<T>;
            if (ccAnother is null)
                return false;
            return Equals(ccAnother);
        }

        public bool Equals(ContentCollection<T> ccAnother)
        {
            var hsThis = new HashSet<T>(this);
            return hsThis.SetEquals(ccAnother);
        }

        public static bool operator==(ContentCollection<T>? ccA, ContentCollection<T>? ccB)
        {
            // Two nulls are equal, and a null is never equal to a collection.
            if (ccA is null && ccB is null)
                return true;
            if (ccA is null || ccB is null)
                return false;
            return ccA.Equals(ccB);
        }

        public static bool operator!=(ContentCollection<T>? ccA, ContentCollection<T>? ccB)
            => !(ccA == ccB);

        public int Count => m_list.Count;
        public T this[int iIndex] => m_list[iIndex];

        public void Add(params T[] items)
            => m_list.AddRange(items);

        public int AddIfNotIncluded(params T[] items)
        {
            var iAdded = 0;
            // Each item is checked against the list as it grows, so a repeat within one call is
            // added once: adding 3, 3 to an empty collection returns 1.
            foreach (var item in items)
                if (!m_list.Contains(item))
                {
                    m_list.Add(item);
                    ++iAdded;
                }
            return iAdded;
        }

        public void SetTo(params T[] items)
        {
            m_list.Clear();
            m_list.AddRange(items);
        }

        public void Remove(params T[] items)
        {
            // Only the first occurrence of each given item is removed, and items that aren't
            // present are ignored.
            foreach (var item in items)
                m_list.Remove(item);
        }

        public void RemoveAt(int iIndex)
            => m_list.RemoveAt(iIndex);

        public void Clear()
            => m_list.Clear();

        public bool Contains(T item)
            => m_list.Contains(item);

        #region Private members and IEnumerable<T> interface implementation

        internal void AddOne(T item)
            => Add(item);

        private readonly List<T> m_list;

        public IEnumerator<T> GetEnumerator()
            => m_list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
            => m_list.GetEnumerator();

        #endregion
    }
}
