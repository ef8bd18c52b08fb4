using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides support for a collection of dataset items, with definable order.
	/// </summary>
	/// <typeparam name="T">The type of item collected.</typeparam>
	public class OrderedElementCollection<T>: ElementCollection<T> where T: Element
	{
		// Maintains a list additionally to the dictionary, so that we can set the order of items
		private readonly List<T> m_list = new List<T>();

		/// <summary>
		/// Initialises an empty instance.
		/// </summary>
		public OrderedElementCollection() { }

		/// <summary>
		/// Initialises an instance with a specific capacity.
		/// </summary>
		public OrderedElementCollection(int iCapacity): base(iCapacity) { }

		/// <summary>
		/// Initialises an instance filled with a list of items.
		/// </summary>
		public OrderedElementCollection(IEnumerable<T> es): base(es) { }

		/// <summary>
		/// Gets the index of a given item in the collection.
		/// </summary>
		public int GetIndexOf(T e)
		{
			// Adding 1 so that we can add an item at the end by no index position (and just let the caller decide if they want to append by adding after the item with 'GetIndexOf()')
			return m_list.IndexOf(e) + 1;
		}

		/// <summary>
		/// Gets the item at a given index.
		/// </summary>
		/// <param name="iIndex">Index position.</param>
		public T GetByIndex(int iIndex)
		{
			// Index is one-based, so 1 returns the first item; 0 throws.
			return m_list[iIndex - 1];
		}

		/// <summary>
		/// Adds an item to the collection at the end of the internal list.
		/// </summary>
		protected internal override void Add(T e)
		{
			base.Add(e);
			m_list.Add(e);
		}

		/// <summary>
		/// Adds an item to the collection at index postion <paramref name="iIndex"/>.
		/// </summary>
		protected internal void Add(T e, int iIndex)
		{
			// Index 0 appends; otherwise iIndex 1 inserts before the current first item.
			base.Add(e);
			if(iIndex == 0)
			{
				m_list.Add(e);
				return;
			}
			m_list.Insert(iIndex - 1, e);
		}

		/// <summary>
		/// Sets a value at a particular index position, overwriting any existing value stored.
		/// </summary>
		/// <param name="e">The value to be set.</param>
		/// <param name="iIndex">The index where the value is to be set. It must be <i>greater than 0</i>.</param>
		protected internal void Set(T e, int iIndex)
		{
			// The dictionary part is refreshed for e; whatever item stood at that position
			// is taken out of the dictionary.
			base.Remove(m_list[iIndex - 1]);
			base.Remove(e);
			base.Add(e);
			m_list[iIndex - 1] = e;
		}

		/// <summary>
		/// Removes an item from the collection and its underlying list, identified by its key.
		/// </summary>
		protected internal override void Remove(int iId)
		{
			Remove(this[iId]);
		}

		/// <summary>
		/// Removes an item from the collection and its underlying list.
		/// </summary>
		protected internal override void Remove(T e)
		{
			base.Remove(e);
			m_list.Remove(e);
		}

		/// <summary>
		/// Removes all elements from the collection and its underlying lists.
		/// </summary>
		protected internal override void Clear()
		{
			base.Clear();
			m_list.Clear();
		}

		/// <summary>
		/// Moves an element from the current index to a new one.
		/// </summary>
		protected void MoveElement(int iCurrentIndex, int iNewIndex)
		{
			// Both indexes are one-based; the new index is applied after removal, so moving from 1
			// to 3 in a list of four puts the item third.
			var e = m_list[iCurrentIndex - 1];
			m_list.Remove(e);
			m_list.Insert(iNewIndex - 1, e);
		}

		/// <summary>
		/// Returns an enumerator in the order of the collection.
		/// </summary>
		/// <returns>An enumerator ordered by the collection's settings.</returns>
		public override IEnumerator<T> GetEnumerator()
		{
			// Enumeration follows the list order, not the dictionary's, which is why both must
			// always be changed together.
			return m_list.GetEnumerator();
		}
	}
}
