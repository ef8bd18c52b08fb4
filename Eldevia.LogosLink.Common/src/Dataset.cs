/*
 * Base for every kind of dataset. It holds identity and creation/save metadata, the id counter,
 * the session whose user the per-user views follow, and the option lists, bookmarks and comments
 * attached to elements. Subclasses supply the kind, the elements and the identifiers. They attach
 * a session with CreateDefaultSession and then, for a new dataset, call RecordCreationDetails; the
 * per-user views and the short add overloads read Session.UserName and depend on that order. New
 * items take an id from GetNewId, join their collection and are announced through ItemCreated,
 * while Load methods reuse stored ids and raise no event.
 */
using static Eldevia.LogosLink.Common.BetterEnums;

using Eldevia.Basics.DataProcessing;



namespace Eldevia.LogosLink.Common;


/// <summary>
/// New option lists, bookmarks and comments all draw ids from the one counter in GetNewId, so ids
/// created here do not repeat across the three collections of a dataset.
/// </summary>
public abstract class Dataset : ProgressReportingBase
{
    /// <summary>
    /// Fresh dataset: a new Guid, an empty description and the counter at 0, so the first GetNewId
    /// returns 1. The name passes through the validating setter with the range 1 to
    /// Globals.NameMaxLength. Creator and save fields stay null until RecordCreationDetails or
    /// ChangeCreationAndLastSaveData sets them.
    /// </summary>
    protected Dataset(
            string strName,
            EmbeddedDatasetOwnerInfo edsoi = null)
    {
        Guid = Guid.NewGuid();
        Name = strName;
        Description = string.Empty;
        LastAssignedId = 0;
        EmbeddedOwnerInfo = edsoi;
    }

    /// <summary>
    /// Rebuilds a dataset from stored details. The chained constructor first makes a throwaway Guid
    /// and validates the name; the body then overwrites the Guid and copies the rest, putting
    /// CreatorName, LastSavedByName and Description through their validating setters. Restoring
    /// LastAssignedId keeps new ids after the stored ones: 42 in the details makes the next
    /// GetNewId return 43.
    /// </summary>
    protected Dataset(
            DatasetDetails dsd,
            EmbeddedDatasetOwnerInfo edsoi = null) :
        this(dsd.Name, edsoi)
    {
        Guid = dsd.Guid;
        CreatorName = dsd.CreatorName;
        CreationTime = dsd.CreationTime;
        LastSavedByName = dsd.LastSavedByName;
        LastSaveTime = dsd.LastSaveTime;
        Description = dsd.Description;
        LastAssignedId = dsd.LastAssignedId;
    }



    public abstract DatasetKind Kind
    {
        get;
    }



    public event EventHandler? Saved;

    public void RaiseSaved()
    {
        this.Saved?.Invoke(this, EventArgs.Empty);
    }

    
    public event ItemEventHandler? ItemCreated;

    public void RaiseItemCreated(Item it)
    {
        this.ItemCreated?.Invoke(
          this,
          new ItemEventArgs(it));
    }

    
    public event CancelItemEventHandler? ItemDeleting;

    /// <summary>
    /// Lets handlers veto a deletion. With no subscriber it returns true. Otherwise every handler
    /// gets the same args, and the result is the negation of Cancel as the last handler left it, so
    /// a later handler can undo an earlier veto.
    /// </summary>
    public bool RaiseItemDeleting(Item it)
    {
        if (this.ItemDeleting != null)
        {
            var e = new CancelItemEventArgs(it);
            this.ItemDeleting?.Invoke(this, e);
            return !e.Cancel;
        }
        else
            return true;
    }


    public event ItemEventHandler? ItemDeleted;

    public void RaiseItemDeleted(Item it)
    {
        this.ItemDeleted?.Invoke(this, new ItemEventArgs(it));
    }

    
    public event CancelItemMergeEventHandler? ItemsMerging;

    /// <summary>
    /// Same veto pattern as RaiseItemDeleting, applied to merging the sources into the target.
    /// </summary>
    public bool RaiseItemsMerging(
                    IEnumerable<Item> itsSources,
                    Item itTarget)
    {
        if (this.ItemsMerging != null)
        {
            var e = new CancelItemMergeEventArgs(itsSources, itTarget);
            this.ItemsMerging?.Invoke(this, e);
            return !e.Cancel;
        }
        else
            return true;
    }


    public event ItemMergeEventHandler? ItemsMerged;

    public void RaiseItemsMerged(
                    IEnumerable<Item> itsSources,
                    Item itTarget)
    {
        this.ItemsMerged?.Invoke(
          this,
          new ItemMergeEventArgs(itsSources, itTarget));
    }



    internal List<Item> ItemsWithSuppressedDeleteEvents { get; } =
            [];

    public ItemCollection<OptionList> OptionLists { get; } =
            [];

    public ItemCollection<Bookmark> Bookmarks { get; } =
            [];

    public ItemCollection<Comment> Comments { get; } =
            [];



    /// <summary>
    /// Generator behind GetNewIdentifier, one per dataset instance.
    /// </summary>
    private readonly RandomStringGenerator m_rstrg =
            new RandomStringGenerator(Globals.AutoIdentifierLength);



    public override string ToString()
    {
        // Builds the kind's display text, the name in single quotes and the Guid as text. For
        // example, a dataset named Demo gives its kind text, then 'Demo', then its Guid.
        return @$"{DatasetKindEnum.AllItems[this.Kind].Text} '{this.Name}' {DataConversion.GuidToText(this.Guid)}";
    }



    #region IEquatable<Dataset> Members and equivalent

    /// <summary>
    /// Hashes only the Guid, matching Equals. ChangeGuid alters the hash, so the Guid must not
    /// change while the dataset is a key in a hash-based collection.
    /// </summary>
    public override int GetHashCode()
    {
        return HashCode.Combine(Guid);
    }

    public override bool Equals(object? obj)
    {
        Dataset? e = obj as Dataset;
        return this.Equals(e);
    }

    /// <summary>
    /// Equal only for the same runtime type and Guid. Two different subclasses that share a Guid
    /// stay unequal, and Name and the other properties are ignored.
    /// </summary>
    public bool Equals(Dataset? ds)
    {
        if (ds is null)
            return false;
        if (ds.GetType() != this.GetType())
            return false;
        return this.Guid == ds.Guid;
    }

    /// <summary>
    /// Two nulls are equal and one null is not; otherwise Equals decides.
    /// </summary>
    public static bool operator ==(
                            Dataset? ds1,
                            Dataset? ds2)
    {
        if (ds1 is null && ds2 is null)
            return true;
        if (ds1 is null || ds2 is null)
            return false;
        return ds1.Equals(ds2);
    }

    public static bool operator !=(
                            Dataset? ds1,
                            Dataset? ds2)
    {
        return !(ds1 == ds2);
    }

    #endregion



    public abstract ElementCollection<Element> Elements { get; }

    protected internal abstract IEnumerable<string> AllIdentifiers { get; }

    /// <summary>
    /// Assigned only in the constructors and in ChangeGuid.
    /// </summary>
    public Guid Guid { get; private set; }

    private string m_strName;

    public string Name
    {
        get
        {
            return this.m_strName;
        }

        set
        {
            // The validator gets the range 1 to Globals.NameMaxLength, so an empty name is out of
            // range.
            PropertyValidator.ValidatePropertyString(
                "Name", value, 1, Globals.NameMaxLength);
            this.m_strName = value;
        }
    }

    private string m_strCreatorName;

    public string CreatorName
    {
        get
        {
            return this.m_strCreatorName;
        }

        private set
        {
            PropertyValidator.ValidatePropertyString(
                "CreatorName", value, 1, Globals.NameMaxLength);
            this.m_strCreatorName = value;
        }
    }

    public DateTime CreationTime { get; private set; }

    private string m_strLastSavedByName;

    public string LastSavedByName
    {
        get
        {
            return m_strLastSavedByName;
        }

        internal set
        {
            PropertyValidator.ValidatePropertyString(
                "LastSavedByName", value, 1, Globals.NameMaxLength);
            this.m_strLastSavedByName = value;
        }
    }

    public DateTime LastSaveTime { get; internal set; }

    private string m_strDescription;

    public string Description
    {
        get
        {
            return this.m_strDescription;
        }

        set
        {
            // The minimum is 0 here, unlike the name fields, so the constructor's string.Empty is
            // in range.
            PropertyValidator.ValidatePropertyString(
                "Description", value, 0, Globals.DescriptionMaxLength);
            this.m_strDescription = value;
        }
    }

    /// <summary>
    /// Counter behind GetNewId. The Load methods do not advance it, so it must already be at least
    /// the largest loaded id before new items are created.
    /// </summary>
    public int LastAssignedId { get; protected set; }

    public EmbeddedDatasetOwnerInfo? EmbeddedOwnerInfo
    {
        get;
    }

    /// <summary>
    /// Unless a subclass overrides it, this is null until CreateDefaultSession runs, and any member
    /// that reads Session.UserName before then throws a NullReferenceException.
    /// </summary>
    public virtual Session Session { get; private set; } = null!;

    /// <summary>
    /// Rebuilt on every read: the bookmarks whose creator matches the session user, ignoring case,
    /// so a creator 'Reader' matches the user 'READER'.
    /// </summary>
    public ItemCollection<Bookmark> BookmarksOfCurrent
    {
        get
        {
            return
                [.. from bmk in this.Bookmarks
                    where bmk.CreatorName.Equals(
                                  this.Session.UserName,
                                  StringComparison.OrdinalIgnoreCase)
                    select bmk,
                ];
        }
    }

    /// <summary>
    /// Comments that answer no other comment; rebuilt on every read.
    /// </summary>
    public ItemCollection<Comment> RootComments
    {
        get
        {
            return
                [.. from com in this.Comments
                    where com.SourceComment is null
                    select com,
                ];
        }
    }

    /// <summary>
    /// Comments with no replies yet, including roots that nobody answered; rebuilt on every read.
    /// </summary>
    public ItemCollection<Comment> LeafComments
    {
        get
        {
            return
                [.. from com in this.Comments
                    where com.RespondingComments.Count == 0
                    select com,
                ];
        }
    }

    public ItemCollection<Comment> CommentsOfCurrent
    {
        get
        {
            return
                [.. from com in this.Comments
                    where com.CreatorName.Equals(
                                  this.Session.UserName,
                                  StringComparison.OrdinalIgnoreCase)
                    select com,
                ];
        }
    }

    /// <summary>
    /// The current user's comments that open a thread; a reply by this user to someone else's
    /// comment is excluded.
    /// </summary>
    public ItemCollection<Comment> RootCommentsOfCurrent
    {
        get
        {
            return
                [.. from com in this.CommentsOfCurrent
                    where com.SourceComment is null
                    select com,
                ];
        }
    }

    public ItemCollection<Comment> LeafCommentsOfCurrent
    {
        get
        {
            return
                [.. from com in this.CommentsOfCurrent
                    where com.RespondingComments.Count == 0
                    select com,
                ];
        }
    }



    /// <summary>
    /// Increments before returning, so ids start at 1 and the returned value equals LastAssignedId
    /// afterwards.
    /// </summary>
    public int GetNewId()
    {
        this.LastAssignedId++;
        return this.LastAssignedId;
    }

    public string GetNewIdentifier()
    {
        return m_rstrg.GetNewString();
    }

    /// <summary>
    /// Guard used before indexing a collection by id, so a missing id raises
    /// InvalidOperationException with the id in the message.
    /// </summary>
    public static void EnsureIdExists<T>(int iId, ItemCollection<T> its)
        where T : Item
    {
        if (! its.Contains(iId))
            throw new InvalidOperationException(
                    @$"The provided id {iId} cannot be found.");
    }

    /// <summary>
    /// Compares case-insensitively with the session user. The message names the required user, not
    /// the session user.
    /// </summary>
    public void EnsureIsSessionUser(string strUserName)
    {
        if (! this.Session.UserName.Equals(
                  strUserName, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException(
                    "Only " + strUserName + " can carry out this operation.");
        }
    }

    /// <summary>
    /// Follows owner links outward, nearest owner first. A dataset without EmbeddedOwnerInfo gives
    /// an empty list; C embedded in B embedded in A yields C's info, then B's.
    /// </summary>
    public IEnumerable<EmbeddedDatasetOwnerInfo>
                    GetOwnershipAncestors()
    {
        List<EmbeddedDatasetOwnerInfo> lst = [];

        for (var i = this.EmbeddedOwnerInfo; i != null;
                 i = i.OwnerDataset.EmbeddedOwnerInfo)
        {
            lst.Add(i);
        }

        return lst;
    }


    /// <summary>
    /// Returns null when the session user has no bookmark on e.
    /// </summary>
    public Bookmark? GetBookmarkOfCurrentFor(Element e)
    {
        return this.BookmarksOfCurrent.FirstOrDefault(
                                            bmk => bmk.TargetElement == e);
    }

    public IEnumerable<Bookmark> GetBookmarksFor(Element e)
    {
        return from bmk in this.Bookmarks
                   where bmk.TargetElement == e
                   select bmk;
    }

    /// <summary>
    /// Stamps the bookmark with the session user and the current UTC time.
    /// </summary>
    public Bookmark AddNewBookmark(Element eTarget)
    {
        return this.AddNewBookmark(this.Session.UserName, DateTime.UtcNow, eTarget);
    }

    /// <summary>
    /// The target must belong to Elements. If the session user already has a bookmark on it, that
    /// bookmark is returned and no event is raised. This check goes by the session user even when
    /// strCreatorName names someone else.
    /// </summary>
    public Bookmark AddNewBookmark(
                        string strCreatorName,
                        DateTime dtCreation,
                        Element eTarget)
    {
        Validation.ValidatePropertyItem(
            "eTarget", eTarget, false, this.Elements);

        Bookmark? bmk = this.BookmarksOfCurrent.FirstOrDefault(
                                             bmk2 => bmk2.TargetElement == eTarget);
        if (bmk != null)
            return bmk;

        // The id is taken only after the duplicate check, so returning an existing bookmark
        // consumes no id.
        bmk = new(
            this, this.GetNewId(), strCreatorName, dtCreation, eTarget);

        this.Bookmarks.Add(bmk);
        this.RaiseItemCreated(bmk);

        return bmk;
    }

    /// <summary>
    /// Restores a stored bookmark with its own id: no target validation, no duplicate check, no
    /// ItemCreated and no counter change.
    /// </summary>
    internal Bookmark LoadBookmark(
                        int iId,
                        string strCreatorName,
                        DateTime dtCreation,
                        Element cxeTarget)
    {
        Bookmark bmk = new(this, iId, strCreatorName, dtCreation, cxeTarget);

        this.Bookmarks.Add(bmk);

        return bmk;
    }

    /// <summary>
    /// Throws InvalidOperationException for an unknown id before the indexer is used.
    /// </summary>
    public void DeleteBookmark(int iId)
    {
        EnsureIdExists(iId, this.Bookmarks);
        this.Bookmarks[iId].Delete();
    }

    /// <summary>
    /// Does nothing when the session user has no bookmark on e.
    /// </summary>
    public void DeleteBookmarkOfCurrentFor(Element e)
    {
        this.BookmarksOfCurrent.FirstOrDefault(
                                    bmk => bmk.TargetElement == e)?.Delete();
    }

    public void DeleteAllBookmarksOfCurrent()
    {
        // BookmarksOfCurrent builds a new collection, so the loop does not run over Bookmarks
        // itself.
        this.BookmarksOfCurrent.ForEach(bmk => bmk.Delete());
    }

    public void DeleteAllBookmarks()
    {
        // ToList takes a copy, so the loop is unaffected if deleting changes Bookmarks.
        this.Bookmarks.ToList().ForEach(bmk => bmk.Delete());
    }


    public IEnumerable<Comment> GetCommentsOfCurrentFor(Element e)
    {
        return from com in this.CommentsOfCurrent
                   where com.TargetElement == e
                   select com;
    }

    public IEnumerable<Comment> GetCommentsFor(Element e)
    {
        return from com in this.Comments
                   where com.TargetElement == e
                   select com;
    }

    /// <summary>
    /// Top-level comment by the session user. The creation and last-edit stamps come from two
    /// separate UtcNow reads and can differ slightly.
    /// </summary>
    public Comment AddNewComment(Element eTarget, string strText)
    {
        return this.AddNewComment(
                        this.Session.UserName, DateTime.UtcNow,
                        this.Session.UserName, DateTime.UtcNow,
                        eTarget, strText,
                        null);
    }
    
    /// <summary>
    /// Reply on the same element as comSource. comSource must not be null, because its
    /// TargetElement is read.
    /// </summary>
    public Comment AddNewComment(
                        Comment comSource,
                        string strText)
    {
        return this.AddNewComment(
                        this.Session.UserName, DateTime.UtcNow, 
                        this.Session.UserName, DateTime.UtcNow,
                        comSource.TargetElement, strText,
                        comSource);
    }

    /// <summary>
    /// Main creation path: validates the target, takes a new id, builds the comment, adds it to
    /// Comments and, for a reply, to the source's responses, and only then announces it.
    /// </summary>
    public Comment AddNewComment(
                        string strCreatorName,
                        DateTime dtCreation,
                        string strLastEditedByName,
                        DateTime dtLastEdit,
                        Element eTarget,
                        string strText,
                        Comment? comSource)
    {
        Validation.ValidatePropertyItem(
            "eTarget", eTarget, false, this.Elements);

        Comment com = new(
            false, this, this.GetNewId(),
            strCreatorName, dtCreation,
            strLastEditedByName, dtLastEdit,
            eTarget, strText, comSource);
        
        this.Comments.Add(com);
        // Registered as a response, so that deleting the source also deletes this reply.
        comSource?.RespondingComments.Add(com);
        this.RaiseItemCreated(com);

        return com;
    }

    /// <summary>
    /// A stored comment keeps its id and is linked to its source like a new one. It gets no target
    /// validation, no ItemCreated event and no counter change.
    /// </summary>
    internal Comment LoadComment(
                        int iId,
                        string strCreatorName,
                        DateTime dtCreation,
                        string strLastEditedByName,
                        DateTime dtLastEdit,
                        Element cxeTarget,
                        string strText,
                        Comment? comSource)
    {
        Comment com = new(
            true, this, iId,
            strCreatorName, dtCreation,
            strLastEditedByName, dtLastEdit,
            cxeTarget, strText, comSource);

        this.Comments.Add(com);
        comSource?.RespondingComments.Add(com);

        return com;
    }

    public void DeleteComment(int iId)
    {
        EnsureIdExists(iId, this.Comments);
        this.Comments[iId].Delete();
    }

    public void DeleteCommentsOfCurrentFor(Element e)
    {
        // Where runs lazily, so ToList fixes the matching set before any deletion starts.
        this.CommentsOfCurrent.Where(com => com.TargetElement == e).ToList().ForEach(
            com => com.Delete());
    }

    public void DeleteCommentsFor(Element e)
    {
        this.Comments.Where(com => com.TargetElement == e).ToList().ForEach(
            com => com.Delete());
    }

    public void DeleteAllCommentsOfCurrent()
    {
        this.CommentsOfCurrent.ForEach(com => com.Delete());
    }

    public void DeleteAllComments()
    {
        // Deletes only the roots and relies on the cascade to replies described in AddNewComment.
        // RootComments is a fresh collection, so the loop does not run over Comments.
        this.RootComments.ForEach(com => com.Delete());
    }

    /// <summary>
    /// Changes identity, and with it equality and the hash code.
    /// </summary>
    protected void ChangeGuid(Guid guidNew)
    {
        this.Guid = guidNew;
    }
    
    /// <summary>
    /// For subclasses that restore the counter, for example after loading items whose ids the Load
    /// methods did not count.
    /// </summary>
    protected void ChangeLastAssignedId(int iNewLastAssignedId)
    {
        this.LastAssignedId = iNewLastAssignedId;
    }

    /// <summary>
    /// Both names go through the validating setters, so each must be 1 to Globals.NameMaxLength
    /// characters.
    /// </summary>
    protected void ChangeCreationAndLastSaveData(
                        string strCreatorName, DateTime dtCreationTime,
                        string strLastSavedByName, DateTime dtLastSaveTime)
    {
        this.CreatorName = strCreatorName;
        this.CreationTime = dtCreationTime;
        this.LastSavedByName = strLastSavedByName;
        this.LastSaveTime = dtLastSaveTime;
    }

    /// <summary>
    /// Binds a new session for the user to this dataset and makes it current. Call it before any
    /// member that reads Session.UserName.
    /// </summary>
    protected Session CreateDefaultSession(string strUserName)
    {
        Session sess = new(this, strUserName);
        this.Session = sess;
        return sess;
    }

    /// <summary>
    /// Needs Session to be set. A single UtcNow read makes the creation and last save times equal.
    /// </summary>
    protected void RecordCreationDetails()
    {
        this.CreatorName = this.Session.UserName;
        this.LastSavedByName = this.Session.UserName;
        DateTime dt = DateTime.UtcNow;
        this.CreationTime = dt;
        this.LastSaveTime = dt;
    }
    
    /// <summary>
    /// Matches names ignoring case and returns null when none matches.
    /// </summary>
    protected OptionList? FindOptionList(string strName)
    {
        return this.OptionLists.FirstOrDefault(opl =>
            opl.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The new list takes an id from GetNewId and raises ItemCreated, unlike LoadOptionList.
    /// </summary>
    protected OptionList AddNewOptionList(string strName)
    {
        OptionList opl = new(this, this.GetNewId(), strName);
        
        this.OptionLists.Add(opl);
        this.RaiseItemCreated(opl);

        return opl;
    }

    /// <summary>
    /// No event and no counter change; the stored id is reused.
    /// </summary>
    protected OptionList LoadOptionList(int iId, string strName)
    {
        OptionList opl = new(this, iId, strName);

        this.OptionLists.Add(opl);

        return opl;
    }

    protected void DeleteOptionList(int iId)
    {
        EnsureIdExists(iId, this.OptionLists);
        this.OptionLists[iId].Delete();
    }

    protected void DeleteAllOptionLists()
    {
        // ToList takes a copy, so the loop is unaffected if deleting changes OptionLists.
        this.OptionLists.ToList().ForEach(opl => opl.Delete());
    }

    /// <summary>
    /// Rejects an option list that is not in OptionLists. It then passes the list the property, a
    /// function that yields the elements to inspect and whether the property holds several values.
    /// </summary>
    protected void RegisterOptionListReferringProperty(
                                    OptionList opl,
                                    Func<IEnumerable<Element>> funcGetElements,
                                    System.Reflection.PropertyInfo ptyi,
                                    bool bIsMultivalued)
    {
        Validation.ValidatePropertyItem(
            "opl", opl, false, this.OptionLists);

        opl.AddReferringProperty(funcGetElements, ptyi, bIsMultivalued);
    }
}
