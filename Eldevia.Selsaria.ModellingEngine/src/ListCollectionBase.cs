/*
 * Wraps a private List so that any caller can count, index and enumerate it, while only code in
 * this assembly can add items or clear it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
	//Base class for collections with simple list semantics.
	public class ListCollectionBase<T> : IEnumerable<T>
	{
		public int Count
		{
			get
			{
				return m_li.Count;
			}
		}

		public T this[int iIndex]
		{
			get
			{
				// ElementAt uses the list's own indexer here, so access is direct and an
				// out-of-range index throws ArgumentOutOfRangeException.
				return m_li.ElementAt(iIndex);
			}
		}
		
		internal void Add(T item)
		{
			m_li.Add(item);
		}

		internal void Add(IEnumerable<T> items)
		{
			m_li.AddRange(items);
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
			return m_li.GetEnumerator();
		}

		public ListCollectionBase()
		{
			m_li = new List<T>();
		}
		
		//Fields
		private List<T> m_li;
	}
}
