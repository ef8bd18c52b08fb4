using System.Collections;

namespace Eldevia.LogosLink.Common;

/// <summary>A strictly ordered and strongly typed collection of elements.</summary>
/// <typeparam name="T">The type of the elements.</typeparam>
public class OrderedElementCollection<T>: ElementCollection<T>, IEnumerable<T> where T: Element
{
	/// <summary>Initialises a new instance of the Common.ElementCollections.OrderedElementCollection` 1 class that is empty and has the default initial capacity.</summary>
	public OrderedElementCollection(): base()
	{ }
		
	/// <summary>Initialises a new instance of the Common.ElementCollections.OrderedElementCollection`1 class that is empty and has the specified initial capacity.</summary>
	/// <param name="iCapacity">The number of elements that the new list can initially store.</param>
	public OrderedElementCollection(int iCapacity): base(iCapacity)
	{ }
		
	/// <summary>Initialises a new instance of the Common.ElementCollections.OrderedElementCollection`1 class that contains elements copied from the specified collection.</summary>
	/// <param name="es">The collection whose elements are copied to the new list.</param>
	public OrderedElementCollection(IEnumerable<T> es): base(es)
	{ }
		
	/// <summary>Gets the 1-based index of a given element in this collection.</summary>
	/// <param name="e">The element.</param>
	public int GetIndexOf(T e)
	{
		// 1-based. An element not in the list yields 0, since IndexOf returns -1.
		return this.m_list.IndexOf(e) + 1;
	}

	/// <summary>Gets the element at a given 1-based index.</summary>
	/// <param name="iIndex">The index.</param>
	public T GetByIndex(int iIndex)
	{
		return this.m_list[iIndex - 1];
	}

	protected internal override void Add(T e)
	{
		base.Add(e);
		this.m_list.Add(e);
	}

	/// <summary>
	/// An index of 0 appends. Otherwise the element goes to that 1-based position; e.g. 1 puts it
	/// first and shifts the rest back.
	/// </summary>
	protected internal void Add(T e, int iIndex)
	{
		base.Add(e);
		if(iIndex == 0)
			this.m_list.Add(e);
		else
			this.m_list.Insert(iIndex - 1, e);
	}

	/// <summary>
	/// Overwrites the slot at iIndex. Precondition: e is not already in the list elsewhere, since
	/// no other position is cleared.
	/// </summary>
	protected internal void Set(T e, int iIndex)
	{
		//remove the element at that position and element with same id (if any) from the items collection
		base.Remove(this.m_list[iIndex - 1]);
		base.Remove(e);
		//add element to items collection
		base.Add(e);
		//replace element in list collection by index
		this.m_list[iIndex - 1] = e;
	}

	protected internal override void Remove(int iId)
	{
		//get the element to remove
		this.Remove(this[iId]);
	}

	protected internal override void Remove(T e)
	{
		//remove it from the collection
		base.Remove(e);
		this.m_list.Remove(e);
	}

	protected internal override void Clear()
	{
		base.Clear();
		this.m_list.Clear();
	}

	/// <summary>Moves an element to a different index in the collection.</summary>
	/// <param name="iCurrentIndex">The current 1-based position of the element to move.</param>
	/// <param name="iNewIndex">The new 1-based position of the element to move.</param>
	protected void MoveElement(int iCurrentIndex, int iNewIndex)
	{
		//get element to be moved
		T e = this.m_list[iCurrentIndex - 1];
		//remove element at current position
		this.m_list.Remove(e);
		//insert element at new position
		this.m_list.Insert(iNewIndex - 1, e);
	}

	/// <summary>
	/// Enumerates in list order, not in the base collection's order.
	/// </summary>
	public override IEnumerator<T> GetEnumerator()
	{
		return this.m_list.GetEnumerator();
	}

	/// <summary>
	/// Holds the order. Every add or remove must update both this list and the base collection so
	/// they hold the same elements.
	/// </summary>
	private readonly List<T> m_list = [ ];
}
