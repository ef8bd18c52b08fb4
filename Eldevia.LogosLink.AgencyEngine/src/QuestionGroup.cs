/*
 * Keeps one node of a tree of question groups inside a question set: its code, name and
 * description, its place among its siblings, and the questions it holds. A group with no parent
 * lives in the owner's RootQuestionGroups, and any other group lives in its parent's SubGroups, so
 * checks, moves and index lookups always go through whichever of these two sibling collections
 * applies. Codes and names must be unique among siblings, and they are checked when set, when the
 * group is reparented, and when a deleted group's subgroups move up to the root. Full paths, depth
 * and the dependency sort key are built by recursing up the parent chain. Deleting a group deletes
 * its questions and promotes its subgroups to root level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine;


public class QuestionGroup : QuestionSetElement
{
    private string m_strCode;
    private string m_strName;
    private string m_strDescription;
    private QuestionGroup? m_qgParent;

    public OrderedQuestionSetElementCollection<QuestionGroup> SubGroups { get; } = new();

    public OrderedQuestionSetElementCollection<Question> Questions { get; } = new();

    internal QuestionGroup(QuestionSet qstOwner, int iId, string strIdentifier, string strCode, string strName, QuestionGroup? qgParent = null)
        : base(qstOwner, iId, strIdentifier)
    {
        // The future parent is set only while Code and Name are checked, so they are checked
        // against its subgroups, or against the root groups when there is no parent. The caller
        // then attaches the group.
        m_qgParent = qgParent;
        Code = strCode;
        Name = strName;
        Description = string.Empty;
        // Clearing the field again means that, when the caller's ParentQuestionGroup assignment
        // runs, the setter takes the root-level branch to detach before adding the group to the
        // new parent.
        m_qgParent = null;
    }

    #region hierarchy properties

    /// <summary>
    /// The position comes from looking the group up in its sibling collection each time, so it
    /// follows any reordering done through MoveElement.
    /// </summary>
    public int Index => IsRoot ? Owner.RootQuestionGroups.GetIndexOf(this) : ParentQuestionGroup!.SubGroups.GetIndexOf(this);

    /// <summary>
    /// The parent path comes first, then "/", then this group's own formatted index, so a group at
    /// position 3 under a root group at position 2 yields the two formatted indices joined as
    /// "2/3".
    /// </summary>
    public string FullIndex => (IsRoot ? string.Empty : $"{ParentQuestionGroup!.FullIndex}/") + Index.ToString(FullIndexFormat);

    public string Code
    {
        get { return m_strCode; }
        // Uniqueness is checked against the siblings other than this group, so setting the same
        // code again passes. The value is stored only after the 1 to 8 length rule, the uniqueness
        // rule and the "/" rule all pass.
        set
        {
            var others = ParentQuestionGroup == null ? Owner.RootQuestionGroups : ParentQuestionGroup.SubGroups;
            PropertyValidator.ValidatePropertyStringUnique("Code", value, 1, 8, others.Where(qg => qg != this).Select(qg => qg.Code));
            if (value.Contains("/")) throw new DataValidationException("Question group codes cannot contain the '/' character, which is reserved as a separator.");
            m_strCode = value;
        }
    }

    public string Name
    {
        get { return m_strName; }
        // This follows the same rules as Code but allows 1 to 128 characters. FullName joins names
        // with "/", which is why a name may not contain it.
        set
        {
            var others = ParentQuestionGroup == null ? Owner.RootQuestionGroups : ParentQuestionGroup.SubGroups;
            PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, others.Where(qg => qg != this).Select(qg => qg.Name));
            if (value.Contains("/")) throw new DataValidationException("Question group names cannot contain the '/' character, which is reserved as a separator.");
            m_strName = value;
        }
    }

    public bool IsRoot => ParentQuestionGroup == null;

    /// <summary>
    /// For example, a root group has depth 0, its child 1 and its grandchild 2.
    /// </summary>
    public int Depth => IsRoot ? 0 : 1 + ParentQuestionGroup!.Depth;

    /// <summary>
    /// A root "A" with child "B" gives "A.B". FullName joins the same chain with "/".
    /// </summary>
    public string FullCode => IsRoot ? Code : $"{ParentQuestionGroup!.FullCode}.{Code}";

    public string FullName => IsRoot ? Name : $"{ParentQuestionGroup!.FullName}/{Name}";

    public string Description
    {
        get { return m_strDescription; }
        set
        {
            PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
            m_strDescription = value;
        }
    }

    #endregion

    public override QuestionSetElementKind ElementKind => QuestionSetElementKind.QuestionGroup;

    public override string TypePrefix => "QG";

    public override string SimpleText => $"{FullCode} {FullName}";

    /// <summary>
    /// Each group's key is a prefix of all its descendants' keys, so sorting by this string places
    /// a parent before everything beneath it.
    /// </summary>
    public override string DependencySortKey => ParentQuestionGroup == null ? Key : $"{ParentQuestionGroup!.DependencySortKey}/{Key}";

    public QuestionGroup? ParentQuestionGroup
    {
        get { return m_qgParent; }
        // Every check runs before any collection is touched, so a failed assignment leaves the
        // tree unchanged. Rejecting this group and its descendants as the new parent keeps the
        // hierarchy free of cycles.
        set
        {
            Validation.ValidatePropertyItem("ParentQuestionGroup", value, true, Owner.QuestionGroups);

            if (value != null && (value == this || value.IsDescendantOf(this)))
                throw new SemanticsException($"The question group {value.Key} cannot be parent of {Key} because it is already its descendant.");

            // The code and name are checked against the destination siblings, because after the
            // move they must be unique there rather than where the group is now.
            var others = value == null ? Owner.RootQuestionGroups : value.SubGroups;
            PropertyValidator.ValidatePropertyStringUnique("Code", Code, 1, 8, others.Where(qg => qg != this).Select(qg => qg.Code));
            PropertyValidator.ValidatePropertyStringUnique("Name", Name, 1, 128, others.Where(qg => qg != this).Select(qg => qg.Name));

            // The group is removed from its old sibling collection before the field changes,
            // because which collection to remove it from depends on the old parent.
            if (m_qgParent != null)
                m_qgParent.SubGroups.Remove(this);
            else
                Owner.RootQuestionGroups.Remove(this);

            m_qgParent = value;

            if (m_qgParent != null)
                m_qgParent.SubGroups.Add(this);
            else
                Owner.RootQuestionGroups.Add(this);
        }
    }

    public QuestionSetElementCollection<TextQuestion> TextQuestions
    {
        get
        {
            // Each call builds a new collection filtered by runtime type, so adding to the result
            // does not change Questions.
            var result = new QuestionSetElementCollection<TextQuestion>();
            foreach (TextQuestion txtQuestion in Questions.OfType<TextQuestion>())
                result.Add(txtQuestion);
            return result;
        }
    }

    public QuestionSetElementCollection<ItemisedQuestion> ItemisedQuestions
    {
        get
        {
            var result = new QuestionSetElementCollection<ItemisedQuestion>();
            foreach (ItemisedQuestion itmidQuestion in Questions.OfType<ItemisedQuestion>())
                result.Add(itmidQuestion);
            return result;
        }
    }

    public QuestionSetElementCollection<OptionListQuestion> OptionListQuestions
    {
        get
        {
            var result = new QuestionSetElementCollection<OptionListQuestion>();
            foreach (OptionListQuestion optlstQuestion in Questions.OfType<OptionListQuestion>())
                result.Add(optlstQuestion);
            return result;
        }
    }

    public QuestionSetElementCollection<AgentQuestion> AgentQuestions
    {
        get
        {
            var result = new QuestionSetElementCollection<AgentQuestion>();
            foreach (AgentQuestion ageQuestion in Questions.OfType<AgentQuestion>())
                result.Add(ageQuestion);
            return result;
        }
    }

    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        // FullCode is searched rather than Code, so text that matches an ancestor's code also
        // matches this group.
        bool bMatch = base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                        FullCode.Contains(strText, StringComparison.OrdinalIgnoreCase) || Name.Contains(strText, StringComparison.OrdinalIgnoreCase);
        // Evaluation stops at the first match. Description is searched only with
        // bIncludeAllProperties, and the recursive search of subgroups and questions runs only
        // with bIncludeRelatedItems.
        bMatch = bMatch || (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase));
        bMatch = bMatch || (bIncludeRelatedItems && SubGroups.Any(thSub => thSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)));
        bMatch = bMatch || (bIncludeRelatedItems && Questions.Any(qu => qu.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)));
        return bMatch;
    }

    // Move question group Up or Down
    public void MoveUp()
    {
        // A step of -1 moves the group one place toward position 1.
        MoveUpDownImpl(Id, -1);
    }

    public void MoveDown()
    {
        MoveUpDownImpl(Id, +1);
    }

    public void MoveTo(int iIndex)
    {
        MoveToImpl(Id, iIndex);
    }

    #region child elements management

    public QuestionGroup AddNewSubQuestionGroup(string strCode, string strName)
    {
        QuestionGroup result = AddNewSubQuestionGroup(Owner.GetNewIdentifier(), strCode, strName);
        return result;
    }

    public QuestionGroup AddNewSubQuestionGroup(string strIdentifier, string strCode, string strName)
    {
        // The constructor checks code and name against this group's subgroups, and the object
        // initializer then attaches the new group here. The creation event is raised only once the
        // group is in place.
        var result = new QuestionGroup(Owner, Owner.GetNewId(), strIdentifier, strCode, strName, this) { ParentQuestionGroup = this };
        Owner.RaiseItemCreated(result);
        return result;
    }

    public void DeleteSubQuestionGroup(int iId)
    {
        // The id is confirmed among the direct subgroups first, so an id from elsewhere in the
        // tree is rejected rather than indexed.
        Dataset.EnsureIdExists(iId, SubGroups);
        SubGroups[iId].Delete();
    }

    public void DeleteAllSubQuestionGroups()
    {
        // The subgroups are copied to a list first so that the loop does not enumerate SubGroups
        // while each deletion changes it. Deleting a subgroup promotes that subgroup's own
        // children to root level rather than deleting them.
        SubGroups.ToList().ForEach(qg => qg.Delete());
    }

    public QuestionGroup RootAncestor => ParentQuestionGroup == null ? this : ParentQuestionGroup.RootAncestor;

    public IEnumerable<QuestionGroup> GetAncestors()
    {
        EnsureIsNotDeleted();
        var result = new List<QuestionGroup>();
        // Ancestors are listed nearest first, ending at the root. For a root group the list is
        // empty.
        for (QuestionGroup? qgCurrent = ParentQuestionGroup; qgCurrent != null; qgCurrent = qgCurrent.ParentQuestionGroup)
            result.Add(qgCurrent);
        return result;
    }

    public IEnumerable<QuestionGroup> GetDescendants()
    {
        EnsureIsNotDeleted();
        var result = new List<QuestionGroup>();
        // The walk is depth-first in pre-order: each subgroup is followed straight away by all of
        // its descendants, in sibling order.
        foreach (QuestionGroup qgSub in SubGroups)
        {
            result.Add(qgSub);
            result.AddRange(qgSub.GetDescendants());
        }
        return result;
    }

    public bool IsAncestorOf(QuestionGroup qgTarget)
    {
        // A group is never counted as its own ancestor, so a.IsAncestorOf(a) is false.
        return qgTarget.GetAncestors().Contains(this);
    }

    public bool IsDescendantOf(QuestionGroup qgTarget)
    {
        return GetAncestors().Contains(qgTarget);
    }

    public QuestionSetElementCollection<Question> GetOwnOrDescendantQuestions()
    {
        // The group's own questions come first, then those of each descendant in the pre-order of
        // GetDescendants.
        var result = new QuestionSetElementCollection<Question>(Questions);
        foreach (var thQuestionGroup in GetDescendants())
            result.Add(thQuestionGroup.Questions);
        return result;
    }

    public Question? FindQuestion(string strIdentifierOrWording, bool bIncludeSubGroups)
    {
        IEnumerable<Question> enmGroupQuestions = bIncludeSubGroups ? GetOwnOrDescendantQuestions() : new QuestionSetElementCollection<Question>(Questions);
        // An identifier match anywhere in the searched questions wins over a wording match. Both
        // comparisons ignore case, and null is returned if neither matches.
        var result = enmGroupQuestions.FirstOrDefault(qu => qu.Identifier.Equals(strIdentifierOrWording, StringComparison.OrdinalIgnoreCase))
                        ?? enmGroupQuestions.FirstOrDefault(qu => qu.Wording.Equals(strIdentifierOrWording, StringComparison.OrdinalIgnoreCase));
        return result;
    }

    public TextQuestion AddNewTextQuestion(string strWording)
    {
        return AddNewTextQuestion(Owner.GetNewIdentifier(), strWording);
    }

    public TextQuestion AddNewTextQuestion(string strIdentifier, string strWording)
    {
        // The deleted check comes before GetNewId, so no id is drawn for a deleted group.
        EnsureIsNotDeleted();
        var result = new TextQuestion(this, Owner.GetNewId(), strIdentifier, strWording);
        Owner.RaiseItemCreated(result);
        return result;
    }

    public ItemisedQuestion AddNewItemisedQuestion(string strWording)
    {
        return AddNewItemisedQuestion(Owner.GetNewIdentifier(), strWording);
    }

    public ItemisedQuestion AddNewItemisedQuestion(string strIdentifier, string strWording)
    {
        EnsureIsNotDeleted();
        var result = new ItemisedQuestion(this, Owner.GetNewId(), strIdentifier, strWording);
        Owner.RaiseItemCreated(result);
        return result;
    }

    public OptionListQuestion AddNewOptionListQuestion(string strWording, OptionList opl, bool bAllowsMultiple)
    {
        return AddNewOptionListQuestion(Owner.GetNewIdentifier(), strWording, opl, bAllowsMultiple);
    }

    public OptionListQuestion AddNewOptionListQuestion(string strIdentifier, string strWording, OptionList opl, bool bAllowsMultiple)
    {
        EnsureIsNotDeleted();
        var result = new OptionListQuestion(this, Owner.GetNewId(), strIdentifier, strWording, opl, bAllowsMultiple);
        Owner.RaiseItemCreated(result);
        return result;
    }

    public AgentQuestion AddNewAgentQuestion(string strWording, bool bAllowsMultiple)
    {
        return AddNewAgentQuestion(Owner.GetNewIdentifier(), strWording, bAllowsMultiple);
    }

    public AgentQuestion AddNewAgentQuestion(string strIdentifier, string strWording, bool bAllowsMultiple)
    {
        EnsureIsNotDeleted();
        var result = new AgentQuestion(this, Owner.GetNewId(), strIdentifier, strWording, bAllowsMultiple);
        Owner.RaiseItemCreated(result);
        return result;
    }

    internal TextQuestion LoadTextQuestion(int iId, string strIdentifier, string strWording)
    {
        // Loading keeps the stored id rather than calling GetNewId and raises no creation event.
        // The Load methods also skip the deleted check.
        return new TextQuestion(this, iId, strIdentifier, strWording);
    }

    internal ItemisedQuestion LoadItemisedQuestion(int iId, string strIdentifier, string strWording)
    {
        return new ItemisedQuestion(this, iId, strIdentifier, strWording);
    }

    internal OptionListQuestion LoadOptionListQuestion(int iId, string strIdentifier, string strWording, OptionList opl, bool bAllowsMultiple)
    {
        return new OptionListQuestion(this, iId, strIdentifier, strWording, opl, bAllowsMultiple);
    }

    internal AgentQuestion LoadAgentQuestion(int iId, string strIdentifier, string strWording, bool bAllowsMultiple)
    {
        return new AgentQuestion(this, iId, strIdentifier, strWording, bAllowsMultiple);
    }

    public void DeleteQuestion(int iId)
    {
        // As with subgroups, only an id among this group's direct questions is accepted.
        Dataset.EnsureIdExists(iId, Questions);
        Questions[iId].Delete();
    }

    public void DeleteAllQuestions()
    {
        EnsureIsNotDeleted();
        Questions.ToList().ForEach(qu => qu.Delete());
    }

    #endregion

    private void MoveUpDownImpl(int iId, int iStep)
    {
        var others = IsRoot ? Owner.RootQuestionGroups : ParentQuestionGroup!.SubGroups;

        // The lookup is by id, and MoveUp and MoveDown always pass this group's own Id.
        if (!others.Contains(iId)) throw new SemanticsException($"There is no question group with id {iId} in the set or parent group.");

        int iCurrPos = others[iId].Index;
        int iTargetPos = iCurrPos + iStep;
        // Positions run from 1 to Count. With three siblings, moving up from position 1 gives 0
        // and moving down from position 3 gives 4, and both cases return without a move.
        if (iTargetPos == 0 || iTargetPos == others.Count + 1)
            return;

        others.MoveElement(iCurrPos, iTargetPos);
    }

    private void MoveToImpl(int iId, int iIndex)
    {
        var others = IsRoot ? Owner.RootQuestionGroups : ParentQuestionGroup!.SubGroups;

        if (!others.Contains(iId)) throw new SemanticsException($"There is no question group with id {iId} in the set or parent group.");
        // Out-of-range targets throw here rather than being ignored as in MoveUpDownImpl. For
        // example, index 5 with four siblings is rejected.
        if (iIndex < 1 || iIndex > others.Count)
            throw new SemanticsException($"Index {iIndex} is out of range.");

        var qg = others[iId];
        others.MoveElement(qg.Index, iIndex);
    }

    protected override void DeleteImpl()
    {
        // Subgroups are checked only against the current root groups, not against one another,
        // because as siblings they already have unique codes and names.
        foreach (var qgSub in SubGroups)
        {
            PropertyValidator.ValidatePropertyStringUnique("Code", qgSub.Code, 1, 8, Owner.RootQuestionGroups.Where(qg => qg != this).Select(qg => qg.Code));
            PropertyValidator.ValidatePropertyStringUnique("Name", qgSub.Name, 1, 128, Owner.RootQuestionGroups.Where(qg => qg != this).Select(qg => qg.Name));
        }
        DeleteAllQuestions();
        // Subgroups are detached to the root level rather than deleted, after this group has left
        // its sibling collection, so they cannot clash with it. The list is copied first because
        // each reassignment removes the subgroup from SubGroups. Each one's Code and Name must
        // then be unique among the other root groups, which is checked above before this group's
        // questions are deleted.
        if (IsRoot) Owner.RootQuestionGroups.Remove(this);
        else ParentQuestionGroup!.SubGroups.Remove(this);
        SubGroups.ToList().ForEach(qgSub => qgSub.ParentQuestionGroup = null);
    }
}
