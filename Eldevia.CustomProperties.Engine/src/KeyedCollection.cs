/*
 * Wraps a string-keyed dictionary so values can be read by key or by position. A value's position
 * is taken from the dictionary's enumeration order. Sort and MoveItem change that order by
 * rebuilding the dictionary, and all mutation is internal to the assembly.
 */
namespace Eldevia.CustomProperties.Engine;

public class KeyedCollection<T> : IEnumerable<T>, System.Collections.IEnumerable
{
	private Dictionary<string, T> m_dic;

	internal List<T> ValueList => (from kvpEntry in m_dic
		select kvpEntry.Value).ToList();

	public int Count => m_dic.Count;

	public T this[string strKey] => m_dic[strKey];

	/// <summary>
	/// Walks the values up to iIndex, so cost grows with position; an out-of-range index throws
	/// from ElementAt.
	/// </summary>
	public T this[int iIndex] => (from kvpEntry in m_dic.Values
		select kvpEntry).ElementAt(iIndex);

	internal KeyedCollection()
	{
		m_dic = new Dictionary<string, T>();
	}

	internal KeyedCollection(IDictionary<string, T> items)
		: this()
	{
		foreach (KeyValuePair<string, T> item in items)
		{
			Add(item.Key, item.Value);
		}
	}

	/// <summary>
	/// A duplicate key throws from Dictionary.Add.
	/// </summary>
	internal void Add(string strKey, T item)
	{
		m_dic.Add(strKey, item);
	}

	internal void Remove(string strKey)
	{
		m_dic.Remove(strKey);
	}

	internal void Clear()
	{
		m_dic.Clear();
	}

	internal int GetIndex(string strKey)
	{
		return m_dic.Keys.ToList().IndexOf(strKey);
	}

	internal void Sort()
	{
		m_dic = (from kvp in m_dic
			orderby kvp.Key
			select kvp).ToDictionary((KeyValuePair<string, T> kvp) => kvp.Key, (KeyValuePair<string, T> kvp) => kvp.Value);
	}

	internal void MoveUp(T item)
	{
		MoveItem(item, -1);
	}

	internal void MoveDown(T item)
	{
		MoveItem(item, 1);
	}

	/// <summary>
	/// Returns the new index, or -1 if the move would leave the range. Example: with values a, b,
	/// c, MoveDown(b) gives target 2. b is removed, leaving a, c, then inserted at 2, giving a, c,
	/// b. Moving the first item up gives -1 and changes nothing.
	/// </summary>
	private int MoveItem(T item, int iDirection)
	{
		string key = m_dic.FirstOrDefault((KeyValuePair<string, T> kvp) => kvp.Value.Equals(item)).Key;
		int num = m_dic.Values.ToList().IndexOf(item) + iDirection;
		if (num < 0 || num >= Count)
		{
			return -1;
		}
		m_dic.Remove(key);
		List<(string, T)> list = (from kvp in m_dic
			select (kvp.Key, kvp.Value)).ToList();
		list.Insert(num, (key, item));
		m_dic = list.ToDictionary(((string iKey, T oValues) tu) => tu.iKey, ((string iKey, T oValues) tu) => tu.oValues);
		return num;
	}

	public bool Contains(string strKey)
	{
		return m_dic.ContainsKey(strKey);
	}

	public IEnumerator<T> GetEnumerator()
	{
		return m_dic.Values.GetEnumerator();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return m_dic.Values.GetEnumerator();
	}
}
