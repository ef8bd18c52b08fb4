/*
 * Models an issue owned directly by a context, phrased as a question that must be unique across
 * the context's issues. Both text properties are validated in their setters before they are
 * stored. Text search looks at the question and, optionally, the description. Deletion only
 * removes the issue from its owner's list.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine;

public class Issue : ContextElement
{
    #region Constructor

    /// <summary>
    /// strName becomes the Question and passes through its uniqueness check and its length check of
    /// 1 to 128; Description starts empty.
    /// </summary>
    internal Issue(Context cxOwner, int iId, string strIdentifier, string strName)
        : base(cxOwner, iId, strIdentifier)
    {
        Question = strName;
        Description = string.Empty;
    }

    #endregion

    #region Public environment

    #region Direct properties

    public string Question
    {
        get => m_strQuestion;
        set
        {
            // Other issues' questions are compared, excluding this one, so reassigning the same
            // question passes; on failure m_strQuestion is left unchanged.
            PropertyValidator.ValidatePropertyStringUnique(
                nameof(Question), value, 1, 128,
                Owner.Issues.Where(isu => isu != this).Select(isu => isu.Question));
            m_strQuestion = value;
        }
    }

    public string Description
    {
        get => m_strDescription;
        set
        {
            PropertyValidator.ValidatePropertyString(
                nameof(Description), value, 0, Globals.DescriptionMaxLength);
            m_strDescription = value;
        }
    }

    #endregion

    #region Derived properties

    #region Implementation of abstract properties of parent class

    public override ContextElementKind ElementKind => ContextElementKind.Issue;
    public override string TypePrefix => "IS";
    public override string SimpleText => Question;
    public override string DependencySortKey => Key;
    /// <summary>
    /// Description is only searched when bIncludeAllProperties is set, because &amp;&amp; binds
    /// tighter than ||.
    /// </summary>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
            || Question.Contains(strText, StringComparison.OrdinalIgnoreCase)
            || bIncludeAllProperties
                && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    #endregion

    #endregion

    #region Helper methods

    #region Implementation of abstract methods of parent class

    protected override void DeleteImpl()
    {
        Owner.Issues.Remove(this);
    }

    #endregion

    #endregion

    #region Private data members

    #region Direct properties

    string m_strQuestion;
    string m_strDescription;

    #endregion

    #endregion
}
