/*
 * Base for dataset elements, each identified by a key made of a type prefix plus its id. Bookmark
 * and comment status is queried from the owning dataset. Delete does not remove the element. It
 * clears the element's bookmark and comments, runs subclass cleanup and sets a deleted flag, with
 * events around it.
 */
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

public abstract class Element : Item
{
    protected Element(Dataset dsOwner, int iId) : base(dsOwner, iId) => IsDeleted = false;

    public override string ToString() =>
        $"{GetType().Name} [{Key}] {SimpleText}" + (IsDeleted ? " (deleted)" : string.Empty);

    /// <summary>
    /// For example, prefix "T" and id 12 give "T12".
    /// </summary>
    public string Key => TypePrefix + Id;

    public abstract string TypePrefix { get; }

    public bool IsBookmarkedByCurrent => Owner.GetBookmarkOfCurrentFor(this) is not null;

    public bool IsBookmarked => Owner.GetBookmarksFor(this).Any();

    public bool IsCommentedByCurrent => Owner.GetCommentsOfCurrentFor(this).Any();

    public bool IsCommented => Owner.GetCommentsFor(this).Any();

    public bool IsDeleted { get; protected set; }

    /// <summary>
    /// The key is matched case-insensitively, so searching for a key finds its element.
    /// </summary>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) =>
        base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
        Key.Contains(strText, StringComparison.OrdinalIgnoreCase);

    public void DeleteElementReferences()
    {
        Owner.DeleteBookmarkOfCurrentFor(this);
        Owner.DeleteCommentsFor(this);
    }

    public void Delete()
    {
        if (IsDeleted)
            return;

        // For elements in the suppressed set, the CanDelete check and both events are skipped, but
        // references are still removed.
        bool bSuppressEvents = Owner.ItemsWithSuppressedDeleteEvents.Contains(this);

        if (!bSuppressEvents)
        {
            Exception? exc = CanDelete();

            if (exc is not null)
                throw exc;

            // If the deleting event reports false, the deletion is cancelled with nothing changed.
            if (!Owner.RaiseItemDeleting(this))
                return;
        }

        DeleteElementReferences();
        DeleteImpl();

        // The flag is set only after DeleteImpl succeeds. Once set, later Delete calls return at
        // once.
        IsDeleted = true;

        if (!bSuppressEvents)
            Owner.RaiseItemDeleted(this);
    }

    protected virtual Exception? CanDelete() => null;

    protected virtual void DeleteImpl() { }

    /// <summary>
    /// Subclasses call this to reject operations on a deleted element.
    /// </summary>
    protected void EnsureIsNotDeleted()
    {
        if (IsDeleted)
            throw new InvalidOperationException("The element " + Key + " has been deleted.");
    }
}
