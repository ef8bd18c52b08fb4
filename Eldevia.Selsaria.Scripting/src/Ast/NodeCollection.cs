/*
 * Growable, index-addressable list of syntax nodes that enumerates in insertion order and supports
 * removal by position.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class NodeCollection<T> : IEnumerable<T> where T : Node {
		protected List<T> m_li;

		internal NodeCollection() {
			this.m_li = new List<T>();
		}
		internal int Count => this.m_li.Count;
		/// <summary>
		/// ElementAt on a List goes through its indexer, so an out-of-range index throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal T this[int iIndex] => this.m_li.ElementAt(iIndex);
		internal void Add(T item) {
			this.m_li.Add(item);
		}
		/// <summary>
		/// Adds the items one at a time in enumeration order.
		/// </summary>
		internal void Add(IEnumerable<T> items) {
			foreach (T s in items) {
				this.Add(s);
			}
		}
		internal void Remove(int iIndex) {
			this.m_li.RemoveAt(iIndex);
		}
		internal void Clear() {
			this.m_li.Clear();
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator() {
			return this.m_li.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return this.m_li.GetEnumerator();
		}
	}
}
