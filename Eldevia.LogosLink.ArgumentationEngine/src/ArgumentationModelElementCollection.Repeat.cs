using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.ArgumentationEngine;


/// <summary>
/// The generic class from which all ArgumentationModel collections obtain their basic functionality.
/// </summary>
/// <typeparam name="T">The type of element in the collection.</typeparam>
public class ArgumentationModelElementCollection<T> : ElementCollection<T> 
        where T : ArgumentationModelElement {
    #region CONSTRUCTORS

    /// <summary>
    /// The constructor for an ArgumentationModelElementCollection.
    /// </summary>
    internal ArgumentationModelElementCollection() : base() {
    }


    /// <summary>
    /// The constructor for an ArgumentationModelElementCollection.
    /// </summary>
    internal ArgumentationModelElementCollection(int iCapacity) : base(iCapacity) {
    }


    /// <summary>
    /// The constructor for an ArgumentationModelElementCollection.
    /// </summary>
    internal ArgumentationModelElementCollection(IEnumerable<T> es) : base (es) {
    }


    #endregion


    #region METHODS

    /// <summary>
    /// Adds an element to the collection.
    /// </summary>
    internal void Add(T e) {
        // These wrappers are internal so that code outside the engine assembly can read the
        // collection but cannot add, remove or clear elements.
        base.Add(e);
    }


    /// <summary>
    /// Adds a group of elements to the collection.
    /// </summary>
    internal void Add(IEnumerable<T> es) {
        base.Add(es);
    }


    /// <summary>
    /// Removes an element from the collection.
    /// </summary>
    /// <param name="iId">The id of the element.</param>
    internal void Remove(int iId) {
        // Removal by id lets the engine drop an element without holding a reference to it; what
        // happens for an id not in the collection is decided by ElementCollection.
        base.Remove(iId);
    }


    /// <summary>
    /// Removes an element from the collection.
    /// </summary>
    internal void Remove(T e) {
        base.Remove(e);
    }


    /// <summary>
    /// Clears the elements from the list.
    /// </summary>
    internal void Clear() {
        // Clear empties the collection only; the removed elements keep their Owner, so they still
        // report the model they were created in.
        base.Clear();
    }


    #endregion
}
