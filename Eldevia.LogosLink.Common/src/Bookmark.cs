namespace Eldevia.LogosLink.Common;

/// <summary>
/// A user-determined bookmark referring persistently to a dataset element.
/// </summary>
public class Bookmark : ElementReference
{
/// <summary>
/// Initializes a new instance of the <see cref="Bookmark"/> class.
/// </summary>
/// <param name="dsOwner">
/// The owner dataset.
/// </param>
/// <param name="iId">
/// The id of the materialised bookmark.
/// </param>
/// <param name="strCreatorName">
/// The user name by which this bookmark has been created.
/// </param>
/// <param name="dtCreation">
/// The creation time of this bookmark.
/// </param>
/// <param name="eTarget">
/// The referred element.
/// </param>
internal Bookmark (Dataset dsOwner, int iId, string strCreatorName, DateTime dtCreation, Element eTarget): base(dsOwner, iId, strCreatorName, dtCreation, eTarget)
{
}

/// <inheritdoc/>
public override string SimpleText
{
get
{
return "-> " + TargetElement.SimpleText;
}
}

/// <summary>
/// Deletes this bookmark from the owning dataset.
/// </summary>
public void Delete ()
{
// A handler that cancels ItemDeleting leaves the bookmark in the collection and suppresses
// ItemDeleted.
if (!Owner.RaiseItemDeleting(this))
return;

Owner.Bookmarks.Remove(this);

// Raised only after removal, so handlers already see the collection without this bookmark.
Owner.RaiseItemDeleted(this);
}
}
