namespace Eldevia.LogosLink.ArgumentationEngine;

using Common;

/// <summary>
/// General-purpose collection class for ArgumentationModelElement items.
/// </summary>
public class OrderedArgumentationModelElementCollection<T> : OrderedElementCollection<T>
	where T : ArgumentationModelElement
{
	#region Constructors and cloner

	//**********************************************************
	/// <summary>
	/// Initializes a new instance of class
	/// OrderedArgumentationModelElementCollection.
	/// </summary>
	internal OrderedArgumentationModelElementCollection () : base () { }

	//**********************************************************
	/// <summary>
	/// Initializes a new instance of class
	/// OrderedArgumentationModelElementCollection.
	/// </summary>
	internal OrderedArgumentationModelElementCollection (int iCapacity) : base (iCapacity) { }

	//**********************************************************
	/// <summary>
	/// Initializes a new instance of class
	/// OrderedArgumentationModelElementCollection.
	/// </summary>
	internal OrderedArgumentationModelElementCollection (IEnumerable<T> es) : base (es) { }

	#endregion
	#region Public methods

	//**********************************************************
	/// <summary>
	/// Adds an item to the collection at a given index.
	/// </summary>
	internal new void Add (T e, int iIndex)
	{
		// Each method here hides the base member with the same signature and only forwards to it.
		// Callers typed as this class therefore get the base behaviour through internal members.
		base.Add (e, iIndex);
	}

	//**********************************************************
	/// <summary>
	/// Sets an item of the collection at a given index.
	/// </summary>
	internal new void Set (T e, int iIndex)
	{
		base.Set (e, iIndex);
	}

	//**********************************************************
	/// <summary>
	/// Removes an item from the collection.
	/// </summary>
	internal new void Remove (int iId)
	{
		// Its parameter is named as an id, not a position. Remove(T) is the overload that takes
		// the element itself.
		base.Remove (iId);
	}

	//**********************************************************
	/// <summary>
	/// Removes the first occurrence of a given item from the 
	/// collection.
	/// </summary>
	internal new void Remove (T e)
	{
		base.Remove (e);
	}

	//**********************************************************
	/// <summary>
	/// Clears the collection and resets the index for the next item
	/// to be added.
	/// </summary>
	internal new void Clear ()
	{
		base.Clear ();
	}

	//**********************************************************
	/// <summary>
	/// Moves an element from its current index to a new index.
	/// </summary>
	internal new void MoveElement (int iCurrentIndex, int iNewIndex)
	{
		// Both arguments are positions in the ordered collection, not element ids.
		base.MoveElement (iCurrentIndex, iNewIndex);
	}

	#endregion
}
