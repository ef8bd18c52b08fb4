using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies text-based properties that can be targeted in search criteria.
/// </summary>
public enum TextCriterionProperty : byte {
    /// <summary>
    /// Corpus document's key.
    /// </summary>
    [BetterEnumItemInfo(Text = "Key")]
    Key = 1,
    /// <summary>
    /// Document's or source's title.
    /// </summary>
    [BetterEnumItemInfo(Text = "Title")]
    Title,
    /// <summary>
    /// Source's identifier.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source Id")]
    SourceId,
    /// <summary>
    /// Source's details.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source Details")]
    SourceDetails,
    /// <summary>
    /// Source's URL.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source URL")]
    SourceURL,
    /// <summary>
    /// Source's DOI.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source DOI")]
    SourceDOI,
    /// <summary>
    /// Document's description.
    /// </summary>
    [BetterEnumItemInfo(Text = "Description")]
    Description,
    /// <summary>
    /// Document's main text file (text-, argumender-, agencer-, or questionnaire text file).
    /// </summary>
    [BetterEnumItemInfo(Text = "Content")]
    Content,
    /// <summary>
    /// Document folder's name.
    /// </summary>
    [BetterEnumItemInfo(Text = "Folder Name")]
    FolderName,
    /// <summary>
    /// Document folder's relative path.
    /// </summary>
    [BetterEnumItemInfo(Text = "Folder Relative Path")]
    FolderRelativePath,
    /// <summary>
    /// Document folder's description.
    /// </summary>
    [BetterEnumItemInfo(Text = "Folder Description")]
    FolderDescription,
    /// <summary>
    /// Assigned document label's name.
    /// </summary>
    [BetterEnumItemInfo(Text = "Label Name")]
    LabelName,
    /// <summary>
    /// Assigned document label's description.
    /// </summary>
    [BetterEnumItemInfo(Text = "Label Description")]
    LabelDescription,
    /// <summary>
    /// Assigned document topic's name.
    /// </summary>
    [BetterEnumItemInfo(Text = "Topic Name")]
    TopicName,
    /// <summary>
    /// Assigned document topic's full name.
    /// </summary>
    [BetterEnumItemInfo(Text = "Topic Full Name")]
    TopicFullName,
    /// <summary>
    /// Assigned document topic's description.
    /// </summary>
    [BetterEnumItemInfo(Text = "Topic Description")]
    TopicDescription,
    /// <summary>
    /// Given name of one of the source's authors.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Given Name")]
    AuthorGivenName,
    /// <summary>
    /// Family name of one of the source's authors.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Family Name")]
    AuthorFamilyName,
    /// <summary>
    /// Full name of one of the source's authors.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Full Name")]
    AuthorFullName,
    /// <summary>
    /// Nickname of one of the source's authors.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Nickname")]
    AuthorNickname,
    /// <summary>
    /// Organisation that's an author of the source.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Organisation")]
    AuthorOrganisation,
    /// <summary>
    /// Description of one of the source's authors.
    /// </summary>
    [BetterEnumItemInfo(Text = "Author Description")]
    AuthorDescription,
}
