/*
 * Wraps a List<T> that callers outside the assembly can only count, index and enumerate, since
 * Add, Remove and Clear are internal. MessageCollection is this wrapper for diagnostic messages.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;


namespace Eldevia.Selsaria.Scripting
{
	public abstract class CollectionBase<T> : IEnumerable<T>
	{
		protected List<T>	m_li;
		
		internal CollectionBase()
		{
			m_li = new List<T>();
		}
		
		internal CollectionBase(IEnumerable<T> items) : this()
		{
			this.Add(items);
		}

		/// <summary>
		/// The number of elements in the collection.
		/// </summary>
		public int Count
		{
			get { return m_li.Count; }
		}
		
		/// <summary>
		/// The element at the index.
		/// </summary>
		public T this[int iIndex]
		{
			// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
			get { return m_li.ElementAt(iIndex); }
		}

		internal void Add(T item)
		{
			m_li.Add(item);
		}

		internal void Add(IEnumerable<T> items)
		{
			foreach (T item in items)
				this.Add(item);
		}

		/// <summary>
		/// Removes only the first equal item and does nothing if none matches.
		/// </summary>
		internal void Remove(T item)
		{
			m_li.Remove(item);
		}
		
		internal void Remove(int iIndex)
		{
			m_li.RemoveAt(iIndex);
		}

		internal void Clear()
		{
			m_li.Clear();
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			return m_li.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_li.GetEnumerator(); ;
		}
		
	}
	
	/// <summary>
	/// A strongly-typed collection of diagnostic messages.
	/// </summary>
	public class MessageCollection : CollectionBase<Message>
	{
		public MessageCollection() : base()
		{
		}
	}
}
