using Eldevia.LogosLink.Common;
using System.Collections.Generic;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// A common superclass for all kinds of elements in an <see cref="ArgumentationModel"/>.
/// </summary>
public abstract class ArgumentationModelElement : Element
{
    /// <summary>
    /// Fallback sort key for derived classes. Because it is private protected, only subclasses in
    /// this assembly can read it.
    /// </summary>
    private protected static string UnknownSortKey = "_unknown";

    /// <summary>
    /// Gets the sort key of this argumentation element.
    /// </summary>
    public abstract string SortKey { get; }

    /// <summary>
    /// Returns the kind of this argumentation element.
    /// </summary>
    public virtual ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.ArgumentationModelElement;

    /// <summary>
    /// Gets the index of this element among the locutions of the model.
    /// This number is one-based.
    /// </summary>
    public abstract int Index { get; }

    /// <summary>
    /// Gets the relative location of this argumentation model element in the framework of the model.
    /// The result is 0, when <see cref="Index"/> equals 1 (meaning the object to be at the very beginning),
    /// and 1 when <see cref="Index"/> equals the number of locutions of the argumentation model.
    /// </summary>
    public double Location
    {
        get
        {
            // With zero or one locution the denominator below would be zero or negative, so the
            // location is fixed at 0.
            if (Owner.Locutions.Count <= 1)
                return 0.0;
            // Maps Index 1..count linearly onto 0..1. For example, Index 3 of 5 locutions gives (3
            // - 1) / (5 - 1) = 0.5.
            return (double)(Index - 1) / (double)(Owner.Locutions.Count - 1);
        }
    }

    /// <summary>
    /// Gets the owner argumentation model of this model element.
    /// </summary>
    public new ArgumentationModel Owner => (ArgumentationModel)base.Owner;

    #region Construction

    /// <summary>
    /// Because this constructor is private protected, only classes in this assembly can derive from
    /// this element type.
    /// </summary>
    private protected ArgumentationModelElement(ArgumentationModel amOwner,int iId)
        :base(amOwner,iId)
    {
    }

    #endregion
}

/// <summary>
/// This is an element collection for argumetation elements. They contain a full-fledged indexer but no public modification methods.
/// The modification methods are internal, so only the argumentation engine can use them.
/// </summary>
public class ArgumentationModelElementCollection<T> : ElementCollection<T>
where T : ArgumentationModelElement
{
    #region Construction
    /// <summary>
    /// The internal constructors mean only code in this assembly can create these collections.
    /// </summary>
    internal ArgumentationModelElementCollection()
    {
    }

    internal ArgumentationModelElementCollection(int iCapacity)
    : base(iCapacity)
    {
    }

    internal ArgumentationModelElementCollection(IEnumerable<T> es)
    : base(es)
    {
    }

    #endregion

    #region Item Modification

    internal new void Add(T e)
    {
        base.Add(e);
    }

    internal new void Add(IEnumerable<T> es)
    {
        base.Add(es);
    }

    internal new void Remove(int iId)
    {
        base.Remove(iId);
    }

    internal new void Remove(T e)
    {
        base.Remove(e);
    }

    internal new void Clear()
    {
        base.Clear();
    }

    #endregion
}
