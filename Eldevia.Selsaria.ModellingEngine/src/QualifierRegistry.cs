using System;
using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Counts the number objects related (by qualification) to each model element with deletion-preventing semantics. 
	/// Note that the dictionary uses shallow object comparison.
	/// </summary>
	internal class QualifierRegistry
	{
		/// <summary>
		/// Object keys use the object's own equality and hashing as shown in the summary; the count
		/// is always at least one while a key is present.
		/// </summary>
		private Dictionary<Object, int> m_dic;

		internal QualifierRegistry()
		{
			m_dic = new Dictionary<Object, int>();
		}

		/// <summary>
		/// Adds hit count for a given object.
		/// </summary>
		/// <param name="ob">The object.</param>
		internal void AddObjectUsageCount(Object ob)
		{
			if (ob == null)
				return;
			if (!m_dic.ContainsKey(ob))
				m_dic.Add(ob, 0);
			// A first registration starts at 0 and is raised to 1.
			m_dic[ob]++;
		}

		/// <summary>
		/// Removes hit count for a given object.
		/// </summary>
		/// <param name="ob">The object.</param>
		internal void RemoveObjectUsageCount(Object ob)
		{
			if (ob == null)
				return;
			// Removing an unregistered object is an error rather than a silent no-op, so
			// unbalanced releases show up.
			if (!m_dic.ContainsKey(ob))
				throw new InvalidOperationException("The provided object is not registered.");
			m_dic[ob]--;
			// The entry is removed at zero, so registration means the count is at least one.
			if (m_dic[ob] == 0)
				m_dic.Remove(ob);
		}

		/// <summary>
		/// Removes hit count for a given enumeration of <see cref="Object"/>.
		/// </summary>
		/// <param name="obs">The objects.</param>
		internal void RemoveObjectUsageCount(IEnumerable<Object> obs)
		{
			foreach (Object ob in obs)
			{
				// One release per element; an unregistered element throws partway, leaving earlier
				// releases applied.
				RemoveObjectUsageCount(ob);
			}
		}

		/// <summary>
		/// Determines whether a given object is registered.
		/// </summary>
		/// <param name="ob">The object.</param>
		/// <returns>True if registered, false otherwise.</returns>
		internal bool IsObjectRegistered(Object ob)
		{
			// A null argument is not skipped here, unlike the add and remove methods; Dictionary
			// throws on a null key.
			return m_dic.ContainsKey(ob);
		}
	}
}
