using System;
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.ArgumentationEngine;


/// <summary>
///  The base class of all of the ArgumentationModel classes (like Fallacy).
/// </summary>
public abstract class ArgumentationModelElement : Element {
    /// <summary>
    /// This is the constructor for ArgumentationModelElement.
    /// </summary>
    /// <param name="amOwner">The ArgumentationModel the element is a member of.</param>
    /// <param name="iId">The Id of the element.</param>
    private protected ArgumentationModelElement(ArgumentationModel amOwner, int iId) :
            base (amOwner, iId) {
    }


    /// <summary>
    /// Defines the kind of object (like ArgumentationFlow).
    /// </summary>
    public virtual ArgumentationModelElementKind ElementKind {
        // Subclasses override this to report their own kind; only an element that does not
        // override it reports the base kind.
        get {
            return ArgumentationModelElementKind.ArgumentationModelElement;
        }
    }


    /// <summary>
    /// The parent of the ArgumentationModelElement.
    /// </summary>
    public override ArgumentationModel Owner {
        get {
            // The cast assumes the owner passed to the constructor was an ArgumentationModel; the
            // constructor only accepts one, so the cast holds for every element built through it.
            return (ArgumentationModel)(base.Owner);
        }
    }


    /// <summary>
    /// Gets the key used when sorting elements.
    /// </summary>
    public abstract string SortKey { get; }


    /// <summary>
    /// Gets the current sort index of the current ArgumentationModelElement.
    /// </summary>
    public abstract int Index { get; }


    /// <summary>
    /// The SortKey for an unknown value.
    /// </summary>
    private protected static string UnknownSortKey = "_unknown";
}
