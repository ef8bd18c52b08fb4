using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a collection of <see cref="ObjectProxy"/> instances and provides methods to search them for meeting certain criteria.
	/// This implementation is just a wrapper around a dictionary.
	/// </summary>
	public class ObjectProxyCollection : IEnumerable<ObjectProxy>
	{
		/// <summary>
		/// Creates a new <see cref="ObjectProxyCollection"/> and adds a given set of objects all viewed from a given single class.
		/// </summary>
		/// <param name="clDeclaredType">The class to take as declared type of the proxies.</param>
		/// <param name="obs">The set of objects to include in the new collection.</param>
		/// <returns>The new collection.</returns>
		public static ObjectProxyCollection FromObjects(Class clDeclaredType, IEnumerable<Object> obs)
		{
			// Each object gets its own proxy under the same declared class; duplicate object keys
			// make Add throw.
			ObjectProxyCollection oxcoll = new ObjectProxyCollection();
			foreach (Object ob in obs)
			{
				oxcoll.Add(ob.GetProxy(clDeclaredType));
			}
			return oxcoll;
		}

		// The underlying dictionary object
		protected Dictionary<string, ObjectProxy> m_dic;

		internal ObjectProxyCollection()
		{
			// Keys match case-insensitively, so keys differing only by case collide.
			m_dic = new Dictionary<string, ObjectProxy>(StringComparer.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Gets the number of elements in the collection.
		/// </summary>
		public int Count { get { return m_dic.Count(); } }

		/// <summary>
		/// Gets, through a given key string, the element having that string as key.
		/// </summary>
		/// <param name="strKey">The key of the element to retrieve.</param>
		/// <returns>The element.</returns>
		public ObjectProxy this[string strKey]
		{
			get { return m_dic[strKey]; }
		}

		/// <summary>
		/// Gets, through a given key integer index, the element having that integer index as index.
		/// </summary>
		/// <param name="iIndex">The index of the element to retrieve.</param>
		/// <returns>The element.</returns>
		public ObjectProxy this[int iIndex]
		{
			// ElementAt walks the dictionary each time, so indexing is linear; the order is the
			// dictionary's enumeration order.
			get { return m_dic.ElementAt(iIndex).Value; }
		}

		/// <summary>
		/// Determines whether this collection contains a given key.
		/// </summary>
		/// <param name="strKey">The key.</param>
		/// <returns>True if the key is contained, false otherwise.</returns>
		public bool Contains(string strKey)
		{
			return m_dic.Keys.Contains(strKey);
		}

		public ObjectProxy FindObjectProxy(string strIdentifier)
		{
			// Identifiers must be 1 to 256 characters before the search runs.
			SemanticsChecker.ValidateIdentifierProperty(strIdentifier, 1, 256);
			// Linear scan on the identifier rather than the key; a proxy with a null object would
			// throw here.
			return m_dic.Values.FirstOrDefault(ox => ox.Object.Identifier.Equals(strIdentifier, StringComparison.InvariantCultureIgnoreCase));
		}

		internal void Add(ObjectProxy ox)
		{
			// The key comes from the proxied object, so the proxy must hold an object when added.
			m_dic.Add(ox.Object.Key, ox);
		}

		internal void Add(IEnumerable<ObjectProxy> oxs)
		{
			foreach (ObjectProxy ox in oxs)
			{
				this.Add(ox);
			}
		}

		internal void Remove(string strKey)
		{
			// Removing a missing key does nothing.
			m_dic.Remove(strKey);
		}

		internal void Clear()
		{
			this.m_dic.Clear();
		}

		#region IEnumerable<ObjectProxy> Members

		IEnumerator<ObjectProxy> IEnumerable<ObjectProxy>.GetEnumerator()
		{
			return m_dic.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_dic.Values.GetEnumerator();
		}

		#endregion
	}
}
