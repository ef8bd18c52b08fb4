using System.Reflection;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// A container for hierarchically organized elements for the Web Language Profiler. This class
/// is abstract, see <see cref="WebDataset"/> and <see cref="EmbeddedDataset"/> for instantiable
/// subclasses.
/// </summary>
public abstract class Dataset : ProgressReportingBase
{
/// <summary>
/// The string fields are set through validating setters. CreatorName and LastSavedByName stay null
/// until they are recorded or loaded.
/// </summary>
private string m_strName;
private string m_strCreatorName;
private string m_strLastSavedByName;
private string m_strDescription;
/// <summary>
/// Identifiers come from a generator with parameter 12, separate from the numeric id counter.
/// </summary>
private readonly RandomStringGenerator m_rstrg = new(12);

/// <summary>
/// The kind of this dataset.
/// </summary>
public abstract DatasetKind Kind
{
get;
}

/// <summary>
/// The listing of all elements.
/// </summary>
public abstract ElementCollection<Element> Elements
{
get;
}

/// <summary>
/// The listing of all option lists.
/// </summary>
public ItemCollection<OptionList> OptionLists
{
get;
}
= [];

/// <summary>
/// The listing of all bookmarks.
/// </summary>
public ItemCollection<Bookmark> Bookmarks
{
get;
}
= [];

/// <summary>
/// The listing of all comments.
/// </summary>
public ItemCollection<Comment> Comments
{
get;
}
= [];

/// <summary>
/// An internal list of items for which subscription to the Deleting event has been suppressed.
/// </summary>
internal List<Item> ItemsWithSuppressedDeleteEvents
{
get;
}
= [];

/// <summary>
/// Initializes a new instance of the <see cref="Dataset"/> class.
/// </summary>
/// <param name="strName">
/// The name of the dataset.
/// </param>
/// <param name="edsoi">
/// The owner info, if this is an embedded dataset.
/// </param>
protected Dataset (string strName, EmbeddedDatasetOwnerInfo? edsoi = null)
{
// Both constructors start here; the details constructor then overwrites the guid and the other
// values.
Guid = Guid.NewGuid();
Name = strName;
Description = string.Empty;
LastAssignedId = 0;

OwnerInfo = edsoi;
}

/// <summary>
/// Initializes a new instance of the <see cref="Dataset"/> class.
/// </summary>
/// <param name="dsd">
/// The details of this dataset.
/// </param>
/// <param name="edsoi">
/// The owner info, if this is an embedded dataset.
/// </param>
protected Dataset (DatasetDetails dsd, EmbeddedDatasetOwnerInfo? edsoi = null) : this(dsd.Name, edsoi)
{
Guid = dsd.Guid;
CreatorName = dsd.CreatorName;
CreationTime = dsd.CreationTime;
LastSavedByName = dsd.LastSavedByName;
LastSaveTime = dsd.LastSaveTime;
Description = dsd.Description;
// The counter is restored from the details so new ids continue after the stored ones rather than
// reusing them.
LastAssignedId = dsd.LastAssignedId;
}

/// <summary>
/// An event notifying that a new item has been created.
/// </summary>
public event ItemEventHandler? ItemCreated;

/// <summary>
/// Raises <see cref="ItemCreated"/>.
/// </summary>
/// <param name="it">
/// The source item.
/// </param>
public void RaiseItemCreated (Item it)
{
// Not raised by the Load methods, so loading from storage produces no creation events.
ItemCreated?.Invoke(this, new(it));
}

/// <summary>
/// An event notifying that an item is about to be deleted.
/// </summary>
public event CancelItemEventHandler? ItemDeleting;

/// <summary>
/// Raises <see cref="ItemDeleting"/>, return true to continue with the removal process and false otherwise.
/// </summary>
/// <param name="it">
/// The source item.
/// </param>
/// <returns>
/// True to continue with the removal process and false otherwise.
/// </returns>
public bool RaiseItemDeleting (Item it)
{
// With no subscribers, deletion always proceeds.
if (ItemDeleting is null)
return true;

CancelItemEventArgs e = new(it);
// Every subscriber sees the same args object, so any one handler setting Cancel vetoes the
// deletion, and a later handler can clear it again.
ItemDeleting.Invoke(this, e);
return !e.Cancel;
}

/// <summary>
/// An event notifying that an item has been deleted.
/// </summary>
public event ItemEventHandler? ItemDeleted;

/// <summary>
/// Raises <see cref="ItemDeleted"/>.
/// </summary>
/// <param name="it">
/// The source item.
/// </param>
public void RaiseItemDeleted (Item it)
{
ItemDeleted?.Invoke(this, new(it));
}

/// <summary>
/// An event notifying that an import instruction involving items is about to be executed, return true to carry out the import and false otherwise.
/// </summary>
public event CancelItemMergeEventHandler? ItemsMerging;

/// <summary>
/// Raises <see cref="ItemsMerging"/>, return true to carry out the import and false otherwise.
/// </summary>
/// <param name="itsSources">
/// The source items, cannot be empty.
/// </param>
/// <param name="itTarget">
/// The target item.
/// </param>
/// <returns>
/// True to carry out the import and false otherwise.
/// </returns>
public bool RaiseItemsMerging (IEnumerable<Item> itsSources, Item itTarget)
{
// As with deleting, no subscribers means the merge is approved.
if (ItemsMerging is null)
return true;

CancelItemMergeEventArgs e = new(itsSources, itTarget);
ItemsMerging.Invoke(this, e);
return !e.Cancel;
}

/// <summary>
/// An event notifying that an import instruction involving items has been carried out.
/// </summary>
public event ItemMergeEventHandler? ItemsMerged;

/// <summary>
/// Raises <see cref="ItemsMerged"/>.
/// </summary>
/// <param name="itsSources">
/// The source items.
/// </param>
/// <param name="itTarget">
/// The target item.
/// </param>
public void RaiseItemsMerged (IEnumerable<Item> itsSources, Item itTarget)
{
ItemsMerged?.Invoke(this, new(itsSources, itTarget));
}

/// <inheritdoc/>
public override string ToString ()
{
return $"{GetType().Name} [{Guid}] {Name}";
}

/// <inheritdoc/>
public override int GetHashCode ()
{
// Hashes only the guid, matching Equals.
return HashCode.Combine(Guid);
}

/// <inheritdoc/>
public override bool Equals (object? obj)
{
return Equals(obj as Dataset);
}

/// <summary>
/// Checks for equality with another dataset.
/// </summary>
/// <param name="ds">
/// The tested dataset.
/// </param>
/// <returns>
/// True if the datasets are equal and false otherwise.
/// </returns>
public bool Equals (Dataset? ds)
{
if (ds is null)
return false;

// Datasets of different concrete types never compare equal, even with the same guid.
if (ds.GetType() != GetType())
return false;

return Guid == ds.Guid;
}

/// <summary>
/// Checks for equality of two datasets.
/// </summary>
/// <param name="ds1">
/// The first dataset.
/// </param>
/// <param name="ds2">
/// The second dataset.
/// </param>
/// <returns>
/// True if the datasets are equal, false otherwise.
/// </returns>
public static bool operator == (Dataset? ds1, Dataset? ds2)
{
// Null checks are done without == so the operator does not recurse into itself.
if (ds1 is null && ds2 is null)
return true;

if (ds1 is null || ds2 is null)
return false;

return ds1.Equals(ds2);
}

/// <summary>
/// Checks for inequality of two datasets.
/// </summary>
/// <param name="ds1">
/// The first dataset.
/// </param>
/// <param name="ds2">
/// The second dataset.
/// </param>
/// <returns>
/// False if the datasets are equal, true otherwise.
/// </returns>
public static bool operator != (Dataset? ds1, Dataset? ds2)
{
return !(ds1 == ds2);
}

/// <summary>
/// The unique id of this dataset.
/// </summary>
public Guid Guid
{
get;
private set;
}

/// <summary>
/// The name of this dataset.
/// </summary>
public string Name
{
get
{
return m_strName;
}
set
{
PropertyValidator.ValidatePropertyString("Name", value, 1, 128);

m_strName = value;
}
}

/// <summary>
/// The name of the user who has originally created this dataset.
/// </summary>
public string CreatorName
{
get
{
return m_strCreatorName;
}
private set
{
PropertyValidator.ValidatePropertyString("CreatorName", value, 1, 128);

m_strCreatorName = value;
}
}

/// <summary>
/// The time this dataset has been created.
/// </summary>
public DateTime CreationTime
{
get;
private set;
}

/// <summary>
/// The name of the user who has carried out the last saving operation of this dataset.
/// </summary>
public string LastSavedByName
{
get
{
return m_strLastSavedByName;
}
internal set
{
PropertyValidator.ValidatePropertyString("LastSavedByName", value, 1, 128);

m_strLastSavedByName = value;
}
}

/// <summary>
/// The time of the last saving operation of this dataset.
/// </summary>
public DateTime LastSaveTime
{
get;
internal set;
}

/// <summary>
/// The description of this dataset.
/// </summary>
public string Description
{
get
{
return m_strDescription;
}
set
{
PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);

m_strDescription = value;
}
}

/// <summary>
/// The last assigned element or option list id.
/// </summary>
public int LastAssignedId
{
get;
protected set;
}

/// <summary>
/// The ownership information for this dataset, or null if this is a web dataset.
/// </summary>
public EmbeddedDatasetOwnerInfo? OwnerInfo
{
get;
}

/// <summary>
/// The editor/viewer session on this dataset.
/// </summary>
public virtual Session Session
{
get;
private set;
}

/// <summary>
/// The current user's bookmarks.
/// </summary>
public ItemCollection<Bookmark> BookmarksOfCurrent
{
// A new filtered collection is built on every access, so changes to it do not affect Bookmarks.
get
{
// User names are compared case-sensitively here, while EnsureIsSessionUser ignores case.
return new(Bookmarks.Where(bmk => bmk.CreatorName == Session.UserName));
}
}

/// <summary>
/// The comments having no ancestors.
/// </summary>
public ItemCollection<Comment> RootComments
{
get
{
return new(Comments.Where(com => com.SourceComment is null));
}
}

/// <summary>
/// The comments having no descendants.
/// </summary>
public ItemCollection<Comment> LeafComments
{
get
{
return new(Comments.Where(com => com.RespondingComments.Count == 0));
}
}

/// <summary>
/// The current user's comments.
/// </summary>
public ItemCollection<Comment> CommentsOfCurrent
{
get
{
return new(Comments.Where(com => com.CreatorName == Session.UserName));
}
}

/// <summary>
/// The root comments of the current user.
/// </summary>
public ItemCollection<Comment> RootCommentsOfCurrent
{
get
{
// Filters the already per-user collection, so both conditions apply.
return new(CommentsOfCurrent.Where(com => com.SourceComment is null));
}
}

/// <summary>
/// The leaf comments of the current user.
/// </summary>
public ItemCollection<Comment> LeafCommentsOfCurrent
{
get
{
return new(CommentsOfCurrent.Where(com => com.RespondingComments.Count == 0));
}
}

/// <summary>
/// The complete list of all occurring element and option list identifiers of this dataset.
/// </summary>
protected internal abstract IEnumerable<string> AllIdentifiers
{
get;
}

/// <summary>
/// Returns a new unique id for this dataset.
/// </summary>
/// <returns>
/// A new unique id.
/// </returns>
public int GetNewId ()
{
// Ids are shared by bookmarks, comments, option lists and elements, and are never reused after
// deletion. The counter is not synchronized, and incrementing past int.MaxValue gives negative ids
// unless the project checks overflow.
LastAssignedId++;
return LastAssignedId;
}

/// <summary>
/// Returns a new unique identifier for this dataset.
/// </summary>
/// <returns>
/// A new unique identifier.
/// </returns>
public string GetNewIdentifier ()
{
// The generator's output is not checked against AllIdentifiers here.
return m_rstrg.GetNewString();
}

/// <summary>
/// Ensures that a dataset item with the specified id exists, throwing an exception otherwise.
/// </summary>
/// <typeparam name="T">
/// The type of items.
/// </typeparam>
/// <param name="iId">
/// The id to be tested.
/// </param>
/// <param name="its">
/// The collection of items.
/// </param>
/// <exception cref="InvalidOperationException">
/// The item with the specified id cannot be found.
/// </exception>
public static void EnsureIdExists<T> (int iId, ItemCollection<T> its) where T : Item
{
if (!its.Contains(iId))
throw new InvalidOperationException($"The provided id {iId} cannot be found.");
}

/// <summary>
/// Ensures that the operation is carried out by the user with the specified name, throwing an exception otherwise.
/// </summary>
/// <param name="strUserName">
/// The user name.
/// </param>
/// <exception cref="InvalidOperationException">
/// The operation is not carried out by the user with the specified name.
/// </exception>
public void EnsureIsSessionUser (string strUserName)
{
// Case-insensitive, so "Ana" and "ana" count as the same user.
if (!Session.UserName.Equals(strUserName, StringComparison.OrdinalIgnoreCase))
throw new InvalidOperationException("Only " + strUserName + " can carry out this operation.");
}

/// <summary>
/// Returns a collection of the embedded datasets that consitute ownership ancestors.
/// </summary>
/// <returns>
/// A collection of embedded datasets.
/// </returns>
public IEnumerable<EmbeddedDatasetOwnerInfo> GetOwnershipAncestors ()
{
List<EmbeddedDatasetOwnerInfo> lstResult = [];

EmbeddedDatasetOwnerInfo? edoi = OwnerInfo;
while (edoi is not null)
{
lstResult.Add(edoi);

// Walks owner chains upward with the nearest owner first. The walk only ends if the chain has no
// cycle.
edoi = edoi.OwnerDataset.OwnerInfo;
}

return lstResult;
}

/// <summary>
/// Returns the bookmark of the current user targeting the specified element, or null if it cannot be found.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
/// <returns>
/// The bookmark of the current user targeting the specified element, or null if it cannot be found.
/// </returns>
public Bookmark? GetBookmarkOfCurrentFor (Element e)
{
return BookmarksOfCurrent.FirstOrDefault(bmk => bmk.TargetElement == e);
}

/// <summary>
/// Returns all bookmarks targeting the specified element.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
/// <returns>
/// All bookmarks targeting the specified element.
/// </returns>
public IEnumerable<Bookmark> GetBookmarksFor (Element e)
{
return Bookmarks.Where(bmk => bmk.TargetElement == e);
}

/// <summary>
/// Creates a new bookmark of the current user on the specified element, returning to the existing bookmark instead if one already exists.
/// </summary>
/// <param name="eTarget">
/// The element to be bookmarked.
/// </param>
/// <returns>
/// The materialized bookmark.
/// </returns>
public Bookmark AddNewBookmark (Element eTarget)
{
Validation.ValidatePropertyItem("eTarget", eTarget, false, Elements);

// At most one bookmark per user and element; a repeated call returns the existing one without
// consuming an id or raising an event.
Bookmark? bmk = BookmarksOfCurrent.FirstOrDefault(bmk => bmk.TargetElement == eTarget);
if (bmk is not null)
return bmk;

DateTime dtNow = DateTime.UtcNow;
// The id is taken only after the duplicate check, so a duplicate request leaves LastAssignedId
// unchanged.
bmk = new(this, GetNewId(), Session.UserName, dtNow, eTarget);
Bookmarks.Add(bmk);

RaiseItemCreated(bmk);

return bmk;
}

/// <summary>
/// Loads a ready-made bookmark, typically from an external storage.
/// </summary>
/// <param name="iId">
/// The id of the materialised bookmark.
/// </param>
/// <param name="strCreatorName">
/// The user name by which this bookmark has been created.
/// </param>
/// <param name="dtCreation">
/// The creation time of this bookmark.
/// </param>
/// <param name="cxeTarget">
/// The targeted element.
/// </param>
/// <returns>
/// The materialized bookmark.
/// </returns>
internal Bookmark LoadBookmark (int iId, string strCreatorName, DateTime dtCreation, Element cxeTarget)
{
// Unlike AddNewBookmark, there is no duplicate check, no event and no update of LastAssignedId;
// the stored counter must already cover iId.
Bookmark bmk = new(this, iId, strCreatorName, dtCreation, cxeTarget);
Bookmarks.Add(bmk);

return bmk;
}

/// <summary>
/// Deletes the bookmark with the specified id.
/// </summary>
/// <param name="iId">
/// The bookmark id.
/// </param>
/// <exception cref="InvalidOperationException">
/// The id does not refer to an existing bookmark.
/// </exception>
public void DeleteBookmark (int iId)
{
EnsureIdExists(iId, Bookmarks);

Bookmarks[iId].Delete();
}

/// <summary>
/// Deletes the bookmark of the current user for the specified element, if it exists.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
public void DeleteBookmarkOfCurrentFor (Element e)
{
BookmarksOfCurrent.FirstOrDefault(bmk => bmk.TargetElement == e)?.Delete();
}

/// <summary>
/// Deletes all bookmarks of the current user.
/// </summary>
public void DeleteAllBookmarksOfCurrent ()
{
// Iterates a fresh filtered collection, so removing from Bookmarks during the loop is allowed.
BookmarksOfCurrent.ForEach(bmk => bmk.Delete());
}

/// <summary>
/// Deletes all bookmarks.
/// </summary>
public void DeleteAllBookmarks ()
{
// Copied first because each Delete removes from Bookmarks.
Bookmarks.ToList().ForEach(bmk => bmk.Delete());
}

/// <summary>
/// Returns all comments of the current user targeting the specified element.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
/// <returns>
/// All comments of the current user targeting the specified element.
/// </returns>
public IEnumerable<Comment> GetCommentsOfCurrentFor (Element e)
{
return CommentsOfCurrent.Where(bmk => bmk.TargetElement == e);
}

/// <summary>
/// Returns all comments targeting the specified element.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
/// <returns>
/// All comments targeting the specified element.
/// </returns>
public IEnumerable<Comment> GetCommentsFor (Element e)
{
return Comments.Where(bmk => bmk.TargetElement == e);
}

/// <summary>
/// Creates a new comment of the current user on the specified element.
/// </summary>
/// <param name="eTarget">
/// The element to be commented on.
/// </param>
/// <param name="strText">
/// The comment text.
/// </param>
/// <returns>
/// The materialized comment.
/// </returns>
public Comment AddNewComment (Element eTarget, string strText)
{
Validation.ValidatePropertyItem("eTarget", eTarget, false, Elements);

DateTime dtNow = DateTime.UtcNow;
Comment comRet = new(false, this, GetNewId(), Session.UserName, dtNow, Session.UserName, dtNow, eTarget, strText);
Comments.Add(comRet);

RaiseItemCreated(comRet);

return comRet;
}

/// <summary>
/// Creates a new comment of the current user responding to the specified comment.
/// </summary>
/// <param name="comSource">
/// The comment to which the new one responds.
/// </param>
/// <param name="strText">
/// The comment text.
/// </param>
/// <returns>
/// The materialized comment.
/// </returns>
public Comment AddNewComment (Comment comSource, string strText)
{
Validation.ValidatePropertyItem("comSource", comSource, false, Comments);

DateTime dtNow = DateTime.UtcNow;
// A reply always targets the same element as its source, whatever element the caller had in mind.
Comment comRet = new(false, this, GetNewId(), Session.UserName, dtNow, Session.UserName, dtNow, comSource.TargetElement, strText, comSource);
Comments.Add(comRet);
// Registered as a response so that deleting the source also deletes this reply.
comSource.RespondingComments.Add(comRet);

RaiseItemCreated(comRet);

return comRet;
}

/// <summary>
/// Loads a ready-made comment, typically from an external storage.
/// </summary>
/// <param name="iId">
/// The id of the materialised comment.
/// </param>
/// <param name="strCreatorName">
/// The user name by which this comment has been created.
/// </param>
/// <param name="dtCreation">
/// The creation time of this comment.
/// </param>
/// <param name="strLastEditedByName">
/// The user name by which this comment has been last modified.
/// </param>
/// <param name="dtLastEdit">
/// The last modification time of this comment.
/// </param>
/// <param name="eTarget">
/// The referred element.
/// </param>
/// <param name="strText">
/// The comment text.
/// </param>
/// <param name="comSource">
/// The source comment, if present.
/// </param>
/// <returns>
/// The loaded comment.
/// </returns>
internal Comment LoadComment (int iId, string strCreatorName, DateTime dtCreation, string strLastEditedByName, DateTime dtLastEdit,
Element eTarget, string strText, Comment? comSource)
{
// The loading flag bypasses the creator check, and the source must already be loaded, so parents
// are loaded before replies.
Comment comRet = new(true, this, iId, strCreatorName, dtCreation, strLastEditedByName, dtLastEdit, eTarget, strText, comSource);
Comments.Add(comRet);
comSource?.RespondingComments.Add(comRet);

return comRet;
}

/// <summary>
/// Deletes the comment with the specified id.
/// </summary>
/// <param name="iId">
/// The comment id.
/// </param>
/// <exception cref="InvalidOperationException">
/// The id does not refer to an existing comment.
/// </exception>
public void DeleteComment (int iId)
{
EnsureIdExists(iId, Comments);

Comments[iId].Delete();
}

/// <summary>
/// Deletes all comments of the current user for the specified element, if they exist.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
public void DeleteCommentsOfCurrentFor (Element e)
{
// Each Delete also removes replies, which may include other users' comments.
CommentsOfCurrent.Where(com => com.TargetElement == e).ToList().ForEach(com => com.Delete());
}

/// <summary>
/// Deletes all comments for the specified element, if they exist.
/// </summary>
/// <param name="e">
/// The targeted element.
/// </param>
public void DeleteCommentsFor (Element e)
{
// Deleting a parent already removes its replies; a reply later in this snapshot is then deleted
// again, raising its events a second time.
Comments.Where(com => com.TargetElement == e).ToList().ForEach(com => com.Delete());
}

/// <summary>
/// Deletes all comments of the current user.
/// </summary>
public void DeleteAllCommentsOfCurrent ()
{
CommentsOfCurrent.ForEach(com => com.Delete());
}

/// <summary>
/// Deletes all comments.
/// </summary>
public void DeleteAllComments ()
{
// Deleting only the roots is enough, because each root's Delete cascades through every reply in
// its thread.
RootComments.ForEach(com => com.Delete());
}

/// <summary>
/// Changes the dataset guid to the provided one.
/// </summary>
/// <param name="guidNew">
/// The new guid.
/// </param>
protected void ChangeGuid (Guid guidNew)
{
Guid = guidNew;
}

/// <summary>
/// Changes the property value of the <see cref="LastAssignedId"/> property to the provided new id.
/// </summary>
/// <param name="iNewLastAssignedId">
/// The new last assigned id value.
/// </param>
protected void ChangeLastAssignedId (int iNewLastAssignedId)
{
// Setting the counter lower than an existing id lets GetNewId hand out duplicates.
LastAssignedId = iNewLastAssignedId;
}

/// <summary>
/// Changes the creation data to the provided one.
/// </summary>
/// <param name="strCreatorName">
/// The new creator name.
/// </param>
/// <param name="dtCreationTime">
/// The new creation time.
/// </param>
/// <param name="strLastSavedByName">
/// The new last saving name.
/// </param>
/// <param name="dtLastSaveTime">
/// The new lase save time.
/// </param>
protected void ChangeCreationAndLastSaveData (string strCreatorName, DateTime dtCreationTime, string strLastSavedByName, DateTime dtLastSaveTime)
{
CreatorName = strCreatorName;
CreationTime = dtCreationTime;
LastSavedByName = strLastSavedByName;
LastSaveTime = dtLastSaveTime;
}

/// <summary>
/// Creates the default editor/viewer session and returns it.
/// </summary>
/// <param name="strUserName">
/// The user name.
/// </param>
/// <returns>
/// The materialised session.
/// </returns>
protected Session CreateDefaultSession (string strUserName)
{
// Replaces any previous session; the user filters and permission checks use this session from now
// on.
Session sesRet = new(this, strUserName);
Session = sesRet;

return sesRet;
}

/// <summary>
/// Sets the current and last save user names and the creation and last save time to the current moment.
/// </summary>
protected void RecordCreationDetails ()
{
// Requires a session to exist already, so CreateDefaultSession must run first.
CreatorName = Session.UserName;
LastSavedByName = Session.UserName;

DateTime dtNow = DateTime.UtcNow;
CreationTime = dtNow;
LastSaveTime = dtNow;
}

/// <summary>
/// Finds an existing option list.
/// </summary>
/// <param name="strName">
/// The name of the option list.
/// </param>
/// <returns>
/// The target option list, if it exists, or null otherwise.
/// </returns>
protected OptionList? FindOptionList (string strName)
{
// Names match case-insensitively.
return OptionLists.FirstOrDefault(opl => opl.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
}

/// <summary>
/// Adds a new option list. Raises the <see cref="ItemCreated"/> event.
/// </summary>
/// <param name="strName">
/// The name of the option list.
/// </param>
/// <returns>
/// The materialized option list.
/// </returns>
protected OptionList AddNewOptionList (string strName)
{
OptionList oplRet = new(this, GetNewId(), strName);
OptionLists.Add(oplRet);

RaiseItemCreated(oplRet);

return oplRet;
}

/// <summary>
/// Loads a ready-made option list, typically from an external storage.
/// </summary>
/// <param name="iId">
/// The id of the option list.
/// </param>
/// <param name="strName">
/// The name of the option list.
/// </param>
/// <returns>
/// The loaded option list.
/// </returns>
protected OptionList LoadOptionList (int iId, string strName)
{
OptionList oplRet = new(this, iId, strName);
OptionLists.Add(oplRet);

return oplRet;
}

/// <summary>
/// Deletes the option list with the specified id.
/// </summary>
/// <param name="iId">
/// The id of the option list in question.
/// </param>
/// <exception cref="InvalidOperationException">
/// The id does not refer to an existing option list.
/// </exception>
protected void DeleteOptionList (int iId)
{
EnsureIdExists(iId, OptionLists);

// Delete on the option list is called directly; that method decides cancellation and events.
OptionLists[iId].Delete();
}

/// <summary>
/// Deletes all option lists.
/// </summary>
protected void DeleteAllOptionLists ()
{
OptionLists.ToList().ForEach(opl => opl.Delete());
}

/// <summary>
/// Registers the property of an element pointing to an option list.
/// </summary>
/// <param name="opl">
/// The option list, must belong to the owning dataset.
/// </param>
/// <param name="funcGetElements">
/// A delegate returning all elements to which the property belongs.
/// </param>
/// <param name="ptyi">
/// The property info object describing the property.
/// </param>
/// <param name="bIsMultivalued">
/// True if the property can assume multiple option values and false otherwise.
/// </param>
protected void RegisterOptionListReferringProperty (OptionList opl, Func<IEnumerable<Element>> funcGetElements, PropertyInfo ptyi, bool bIsMultivalued)
{
// The list must belong to this dataset before the property is registered.
Validation.ValidatePropertyItem("opl", opl, false, OptionLists);

opl.AddReferringProperty(funcGetElements, ptyi, bIsMultivalued);
}

/// <summary>
/// Ensures that a dataset item with the specified id exists, throwing an exception otherwise.
/// </summary>
/// <typeparam name="T">
/// The type of items.
/// </typeparam>
/// <param name="iId">
/// The id to be tested.
/// </param>
/// <param name="dic">
/// The collection of items.
/// </param>
/// <exception cref="ArgumentOutOfRangeException">
/// The item with the specified id cannot be found.
/// </exception>
internal static void EnsureIdExists<T> (int iId, IReadOnlyDictionary<int, T> dic) where T : Item
{
if (!dic.ContainsKey(iId))
throw new ArgumentOutOfRangeException($"The provided id {iId} cannot be found.", null as Exception);
}
}
