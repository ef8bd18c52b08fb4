using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// A user-determined comment on a dataset element.
/// </summary>
public class Comment : ElementReference
{
private string m_strLastEditedByName;
private string m_strText;
private Comment? m_comSource;
private readonly bool m_bIsLoading;

/// <summary>
/// The comments responding to this one.
/// </summary>
public ItemCollection<Comment> RespondingComments
{
get;
}
= [];

/// <summary>
/// Initializes a new instance of the <see cref="Comment"/> class.
/// </summary>
/// <param name="bIsLoading">
/// True if this comment is loading and false otherwise.
/// </param>
/// <param name="dsOwner">
/// The owner dataset.
/// </param>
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
internal Comment (bool bIsLoading, Dataset dsOwner, int iId, string strCreatorName, DateTime dtCreation, string strLastEditedByName,
DateTime dtLastEdit, Element eTarget, string strText, Comment? comSource = null) : base(dsOwner, iId, strCreatorName, dtCreation, eTarget)
{
m_bIsLoading = bIsLoading;

Text = strText;
LastEditedByName = strLastEditedByName;
LastEditTime = dtLastEdit;
SourceComment = comSource;

// Loading mode applies only inside the constructor; every later Text assignment enforces the
// creator check.
m_bIsLoading = false;
}

/// <summary>
/// The time of last modification of this comment by its creator or another user.
/// </summary>
public DateTime LastEditTime
{
get;
private set;
}

/// <summary>
/// The user name by which the last modification has been carried out.
/// </summary>
public string LastEditedByName
{
get
{
return m_strLastEditedByName;
}
private set
{
PropertyValidator.ValidatePropertyString("LastEditedByName", value, 1, Globals.NameMaxLength);

m_strLastEditedByName = value;
}
}

/// <summary>
/// The text of this comment.
/// </summary>
public string Text
{
get
{
return m_strText;
}
set
{
PropertyValidator.ValidatePropertyString("Text", value, 1, int.MaxValue);

// Loaded comments skip the creator check because stored comments may belong to users other than
// the session user.
if (!m_bIsLoading)
Owner.EnsureIsSessionUser(CreatorName); // only the creator can edit the text of the comment

m_strText = value;

// Each text assignment, including the one from the constructor, overwrites the editor and time;
// the constructor then restores the given values by setting them afterwards.
LastEditedByName = Owner.Session.UserName;
LastEditTime = DateTime.UtcNow;
}
}

/// <summary>
/// The key used for sorting comments based on their dependency structure.
/// </summary>
public string DependencySortKey
{
get
{
// Builds a path of ids from root to this comment, for example "3/8/15" for comment 15 answering 8
// answering 3, so replies sort under their thread.
if (SourceComment is null)
return Id.ToString();

return SourceComment.DependencySortKey + "/" + Id.ToString();
}
}

/// <inheritdoc/>
public override string SimpleText
{
get
{
return CreatorName + ": " + Text;
}
}

/// <summary>
/// The comment to which this comment responds, if any, or null otherwise.
/// </summary>
public Comment? SourceComment
{
get
{
return m_comSource;
}
private set
{
// The source must be null or a member of the owner's comment list.
Validation.ValidatePropertyItem("SourceComment", value, true, Owner.Comments);

// Rejects self-reference and cycles, so the ancestor walks and recursive properties always
// terminate.
if (value is not null)
if (value == this || value.IsDescendantOf(this))
throw new SemanticsException("The provided comment cannot be source of this one because it is already its descendant.");

m_comSource = value;
}
}

/// <summary>
/// Deletes this comment from the owning dataset, as well as all comments based on this one.
/// </summary>
public void Delete ()
{
if (!Owner.RaiseItemDeleting(this))
return;

// A copy is iterated because each child's Delete changes the collection; children are removed
// before the parent.
RespondingComments.ToList().ForEach(com =>
{
com.Delete();
});

// The comment is removed from its source's RespondingComments as well as from the owner's list.
SourceComment?.RespondingComments.Remove(this);
Owner.Comments.Remove(this);

Owner.RaiseItemDeleted(this);
}

/// <summary>
/// The topmost ancestor of this comment.
/// </summary>
public Comment RootAncestor
{
get
{
// Recursion depth equals the thread depth.
if (SourceComment is not null)
return SourceComment.RootAncestor; // recursive call

return this;
}
}

/// <summary>
/// Returns all ancestors of this comment.
/// </summary>
/// <returns>
/// A sequence containing all ancestors.
/// </returns>
public IEnumerable<Comment> GetAncestors ()
{
List<Comment> lstResult = [];

// The nearest ancestor comes first and the root comes last.
Comment? com = SourceComment;
while (com is not null)
{
lstResult.Add(com);
com = com.SourceComment;
}

return lstResult;
}

/// <summary>
/// Returns all descendants of this comment.
/// </summary>
/// <returns>
/// A sequence containing all descendants.
/// </returns>
public IEnumerable<Comment> GetDescendants ()
{
List<Comment> lstResult = [];
foreach (Comment com in RespondingComments)
{
lstResult.Add(com);
// Depth-first pre-order: each reply is followed immediately by its own replies.
lstResult.AddRange(com.GetDescendants());
}

return lstResult;
}

/// <summary>
/// Returns true if the provided comment is ancestor of this one and false otherwise.
/// </summary>
/// <param name="comTarget">
/// The target comment.
/// </param>
/// <returns>
/// True if the provided comment is ancestor of this one and false otherwise.
/// </returns>
public bool IsAncestorOf (Comment comTarget)
{
return comTarget.GetAncestors().Contains(this);
}

/// <summary>
/// Returns true if the provided comment is descedant of this one and false otherwise.
/// </summary>
/// <param name="comTarget">
/// The target comment.
/// </param>
/// <returns>
/// True if the provided comment is descedant of this one and false otherwise.
/// </returns>
public bool IsDescendantOf (Comment comTarget)
{
return GetAncestors().Contains(comTarget);
}
}
