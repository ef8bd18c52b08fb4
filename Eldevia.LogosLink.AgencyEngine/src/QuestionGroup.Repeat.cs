/*
 * Models a question group in a question set: a node in a tree of groups that holds its own ordered
 * questions and subgroups. A group keeps only a reference to its parent. The tree itself is held
 * by the parent's SubGroups, or by the owner's RootQuestionGroups when there is no parent, and the
 * ParentQuestionGroup setter keeps that reference and those collections in step. Code and Name
 * must be unique within whichever sibling collection applies, so construction and reparenting
 * validate against the target siblings before the group is attached. Paths such as FullCode,
 * FullName and FullIndex are built by walking up the parent chain, and deletion drops the group's
 * questions and lifts its subgroups one level.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class QuestionGroup : QuestionSetElement
    {
        #region Instance variables

        string m_strCode;
        string m_strName;
        string m_strDescription;
        /// <summary>
        /// Null for a root group. Every IsRoot, path and sibling-collection decision in this class
        /// branches on it.
        /// </summary>
        QuestionGroup m_qgParent;

        #endregion  // Instance variables


        #region Auxiliary properties and methods

        // Access methods

        public OrderedQuestionSetElementCollection<QuestionGroup> SubGroups { get; } = new OrderedQuestionSetElementCollection<QuestionGroup>();
        public OrderedQuestionSetElementCollection<Question> Questions { get; } = new OrderedQuestionSetElementCollection<Question>();

        // Constructor

        internal QuestionGroup(QuestionSet qstOwner, int iId, string strIdentifier, string strCode, string strName) : base(qstOwner, iId, strIdentifier)
        {
            // Code and Name are validated against root groups here, because the parent is null.
            // AddNewSubQuestionGroup uses the constructor below, which validates against the
            // parent's subgroups before the parent is set.
            Code = strCode;
            Name = strName;
            Description = string.Empty;
        }

        private QuestionGroup(QuestionSet qstOwner, int iId, string strIdentifier, string strCode, string strName, QuestionGroup qgParent) : base(qstOwner, iId, strIdentifier)
        {
            // The parent is set only for the duration of the Code and Name setters, so that they
            // validate against the parent's SubGroups rather than against the root groups.
            m_qgParent = qgParent;
            Code = strCode;
            Name = strName;
            Description = string.Empty;
            // Cleared again so that the object initializer's ParentQuestionGroup = this assignment
            // in AddNewSubQuestionGroup does the real attachment, including the Add to the
            // parent's SubGroups.
            m_qgParent = null;
        }

        // Derived properties for reporting

        public int Index => IsRoot ? Owner.RootQuestionGroups.GetIndexOf(this) : ParentQuestionGroup.SubGroups.GetIndexOf(this);
        /// <summary>
        /// Formats Index with FullIndexFormat and prefixes it with the parent's FullIndex and a
        /// '/', recursing up to the root. A root group gets only its own formatted Index.
        /// </summary>
        public string FullIndex => (IsRoot ? string.Empty : (ParentQuestionGroup.FullIndex + "/")) + Index.ToString(FullIndexFormat);

        #endregion  // Auxiliary properties and methods


        #region Properties

        // Must be unique among siblings
        public string Code
        {
            get { return m_strCode; }
            set
            {
                // Accepts 1 to 8 characters, unique among the current siblings. The group itself
                // is excluded, so re-assigning its own code does not count as a clash.
                PropertyValidator.ValidatePropertyStringUnique("Code", value, 1, 8, (ParentQuestionGroup == null ? Owner.RootQuestionGroups : ParentQuestionGroup.SubGroups).Where(qg => qg != this).Select(qg => qg.Code));
                // '/' is rejected because FullIndex and FullName use it to join path segments.
                if (value.Contains("/")) throw new DataValidationException("Question group codes cannot contain the '/' character, which is reserved as a separator.");
                m_strCode = value;
            }
        }

        // Must be unique among siblings
        public string Name
        {
            get { return m_strName; }
            set
            {
                // Same sibling-uniqueness rule as Code, but with a length range of 1 to 128.
                PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, (ParentQuestionGroup == null ? Owner.RootQuestionGroups : ParentQuestionGroup.SubGroups).Where(qg => qg != this).Select(qg => qg.Name));
                if (value.Contains("/")) throw new DataValidationException("Question group names cannot contain the '/' character, which is reserved as a separator.");
                m_strName = value;
            }
        }

        public bool IsRoot => ParentQuestionGroup == null;
        /// <summary>
        /// Counts the parent links up to the root. A root is 0, and a child of a root is 1.
        /// </summary>
        public int Depth => IsRoot ? 0 : 1 + ParentQuestionGroup.Depth;

        // Composite properties 

        public string FullCode => IsRoot ? Code : $"{ParentQuestionGroup.FullCode}.{Code}";
        /// <summary>
        /// Codes are joined with '.' and names with '/'. For example, root A/Main with child B/Sub
        /// gives FullCode "A.B" and FullName "Main/Sub".
        /// </summary>
        public string FullName => IsRoot ? Name : $"{ParentQuestionGroup.FullName}/{Name}";

        public string Description
        {
            get { return m_strDescription; }
            set
            {
                // An empty description is allowed; the length range is 0 to 4000.
                PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
                m_strDescription = value;
            }
        }

        #endregion // Properties

        #region IQuestionSetElement properties and methods

        public override QuestionSetElementKind ElementKind => QuestionSetElementKind.QuestionGroup;
        public override string TypePrefix => "QG";
        /// <summary>
        /// Puts both paths together, for example "A.B Main/Sub".
        /// </summary>
        public override string SimpleText => FullCode + " " + FullName;

        /// <summary>
        /// The chain of Keys from the root down to this group, joined by '/', so that sorting on it
        /// places each group after its ancestors.
        /// </summary>
        public string DependencySortKey => IsRoot ? Key : $"{ParentQuestionGroup.DependencySortKey}/{Key}";

        #endregion // IQuestionSetElement properties and methods

        #region Item properties


        public QuestionGroup ParentQuestionGroup
        {
            get { return m_qgParent; }
            set
            {
                // Null is accepted and makes the group a root. A non-null value has to be one of
                // the owner's QuestionGroups.
                Validation.ValidatePropertyItem<QuestionGroup>("ParentQuestionGroup", value, isOptional: true, Owner.QuestionGroups);
                // Prevents a cycle. Making a group its own parent, or the child of one of its
                // descendants, would make the recursive Depth, FullCode and GetAncestors walks
                // loop.
                if (value != null && (value == this || value.IsDescendantOf(this))) throw new SemanticsException($"The question group {value.Key} cannot be parent of {Key} because it is already its descendant.");
                var qgsSiblings = value == null ? Owner.RootQuestionGroups : value.SubGroups;
                // All checks run before any collection is touched, so a throw leaves the group
                // where it was. Code and Name are checked against the new siblings, which may
                // differ from the current ones.
                PropertyValidator.ValidatePropertyStringUnique("Code", Code, 1, 8, qgsSiblings.Where(qg => qg != this).Select(qg => qg.Code));
                PropertyValidator.ValidatePropertyStringUnique("Name", Name, 1, 128, qgsSiblings.Where(qg => qg != this).Select(qg => qg.Name));
                // m_qgParent still holds the old parent here, so this removes the group from its
                // old collection before it is added to the new one.
                if (m_qgParent != null) m_qgParent.SubGroups.Remove(this);
                else Owner.RootQuestionGroups.Remove(this);
                m_qgParent = value;
                if (m_qgParent != null) m_qgParent.SubGroups.Add(this);
                else Owner.RootQuestionGroups.Add(this);
            }
        }

        #endregion // Item properties

        #region Dependent elements

        /// <summary>
        /// Each of these properties builds a new filtered collection from Questions on every
        /// access. Adding to the result does not add to the group.
        /// </summary>
        public QuestionSetElementCollection<TextQuestion> TextQuestions => new QuestionSetElementCollection<TextQuestion>(Questions.OfType<TextQuestion>());
        public QuestionSetElementCollection<ItemisedQuestion> ItemisedQuestions => new QuestionSetElementCollection<ItemisedQuestion>(Questions.OfType<ItemisedQuestion>());
        public QuestionSetElementCollection<OptionListQuestion> OptionListQuestions => new QuestionSetElementCollection<OptionListQuestion>(Questions.OfType<OptionListQuestion>());
        public QuestionSetElementCollection<AgentQuestion> AgentQuestions => new QuestionSetElementCollection<AgentQuestion>(Questions.OfType<AgentQuestion>());

        #endregion // Dependent elements

        #region Item implementation

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // The checks run from cheapest to broadest and return at the first match. Every
            // comparison is a case-insensitive substring test.
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            if (FullCode.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (Name.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            // Recurses with the same flags, so a match anywhere in the subtree, whether in a
            // subgroup or one of its questions, counts as a match for this group.
            if (bIncludeRelatedItems && SubGroups.Any(thSub => thSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))) return true;
            if (bIncludeRelatedItems && Questions.Any(qu => qu.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))) return true;
            return false;
        }

        #endregion  // Item implementation

        #region Element operations

        /// <summary>
        /// Passes this group's own Id, so the implementation below moves this group within its
        /// sibling collection.
        /// </summary>
        public void MoveUp() => MoveUpDownImpl(Id, iStep: -1);
        public void MoveDown() => MoveUpDownImpl(Id, iStep: 1);
        public void MoveTo(int iIndex) => MoveToImpl(Id, iIndex);

        #endregion // Element operations

        #region Derived operations

        // Create a new sub question group inside this
        public QuestionGroup AddNewSubQuestionGroup(string strCode, string strName) => AddNewSubQuestionGroup(Owner.GetNewIdentifier(), strCode, strName);
        public QuestionGroup AddNewSubQuestionGroup(string strIdentifier, string strCode, string strName)
        {
            // The id comes from the owner, and the parent constructor argument drives the
            // sibling-uniqueness checks. The initializer then runs the ParentQuestionGroup setter,
            // which validates again and adds the new group to SubGroups.
            var qgNew = new QuestionGroup(Owner, Owner.GetNewId(), strIdentifier, strCode, strName, this) { ParentQuestionGroup = this };
            // The created event is raised only after the group is attached, so handlers see it in
            // place.
            Owner.RaiseItemCreated(qgNew);
            return qgNew;
        }

        // Delete subquestion groups
        public void DeleteSubQuestionGroup(int iId)
        {
            // Only ids of direct subgroups are accepted. A deeper descendant has to be deleted
            // through its own parent.
            Dataset.EnsureIdExists<QuestionGroup>(iId, SubGroups);
            SubGroups[iId].Delete();
        }
        /// <summary>
        /// ToList takes a snapshot because each deletion changes SubGroups: DeleteImpl removes a
        /// group from its parent and re-adds that group's children here. Children lifted this way
        /// are not in the snapshot.
        /// </summary>
        public void DeleteAllSubQuestionGroups() => SubGroups.ToList().ForEach(qg => qg.Delete());

        // Link to ancestors and descendants
        public QuestionGroup RootAncestor => ParentQuestionGroup == null ? this : ParentQuestionGroup.RootAncestor;

        public IEnumerable<QuestionGroup> GetAncestors()
        {
            // GetAncestors fails for a deleted group. IsAncestorOf and IsDescendantOf inherit this
            // check because they call it.
            EnsureIsNotDeleted();
            var qgsResult = new List<QuestionGroup>();
            var qgCurrent = ParentQuestionGroup;
            // The result is ordered nearest first: parent, grandparent, and so on up to the root.
            // It is empty for a root.
            while (qgCurrent != null)
            {
                qgsResult.Add(qgCurrent);
                qgCurrent = qgCurrent.ParentQuestionGroup;
            }
            return qgsResult;
        }
        /// <summary>
        /// Returns descendants depth-first in pre-order: each subgroup is followed by its own
        /// subtree before the next sibling.
        /// </summary>
        public IEnumerable<QuestionGroup> GetDescendants()
        {
            EnsureIsNotDeleted();
            var qgsResult = new List<QuestionGroup>();
            foreach (var qgSub in SubGroups)
            {
                qgsResult.Add(qgSub);
                qgsResult.AddRange(qgSub.GetDescendants());
            }
            return qgsResult;
        }
        /// <summary>
        /// Walks up from the target rather than down from this group, so it costs only the depth of
        /// the target.
        /// </summary>
        public bool IsAncestorOf(QuestionGroup qgTarget) => qgTarget.GetAncestors().Contains(this);
        public bool IsDescendantOf(QuestionGroup qgTarget) => GetAncestors().Contains(qgTarget);

        // Handle questions
        public QuestionSetElementCollection<Question> GetOwnOrDescendantQuestions()
        {
            // This group's own questions come first, followed by each descendant's questions in
            // the order GetDescendants returns.
            var qsqes = new QuestionSetElementCollection<Question>(Questions);
            foreach (var qgDescendant in GetDescendants()) qsqes.Add(qgDescendant.Questions);
            return qsqes;
        }
        public Question FindQuestion(string strIdentifierOrWording, bool bIncludeSubGroups)
        {
            var qus = bIncludeSubGroups ? GetOwnOrDescendantQuestions() : new QuestionSetElementCollection<Question>(Questions);
            // An identifier match anywhere in the searched set wins over any wording match. If one
            // question's wording equals another question's identifier, the second question is
            // returned.
            Question quMatch = qus.FirstOrDefault(qu => qu.Identifier.Equals(strIdentifierOrWording, StringComparison.OrdinalIgnoreCase));
            // Falls back to wording, still ignoring case. The result is null when neither
            // identifier nor wording matches.
            if (quMatch == null) quMatch = qus.FirstOrDefault(qu => qu.Wording.Equals(strIdentifierOrWording, StringComparison.OrdinalIgnoreCase));
            return quMatch;
        }

        // Create a text question attached to this group
        public TextQuestion AddNewTextQuestion(string strWording) => AddNewTextQuestion(Owner.GetNewIdentifier(), strWording);
        public TextQuestion AddNewTextQuestion(string strIdentifier, string strWording)
        {
            // Fails on a deleted group before any id is taken from the owner. Each question
            // constructor receives this group as its container.
            EnsureIsNotDeleted();
            var quNew = new TextQuestion(this, Owner.GetNewId(), strIdentifier, strWording);
            Owner.RaiseItemCreated(quNew);
            return quNew;
        }

        // Create an itemised question for this group
        public ItemisedQuestion AddNewItemisedQuestion(string strWording) => AddNewItemisedQuestion(Owner.GetNewIdentifier(), strWording);
        public ItemisedQuestion AddNewItemisedQuestion(string strIdentifier, string strWording)
        {
            EnsureIsNotDeleted();
            var quNew = new ItemisedQuestion(this, Owner.GetNewId(), strIdentifier, strWording);
            Owner.RaiseItemCreated(quNew);
            return quNew;
        }

        // Create a option list question for this group

        public OptionListQuestion AddNewOptionListQuestion(string strWording, OptionList opl, bool bAllowsMultiple) => AddNewOptionListQuestion(Owner.GetNewIdentifier(), strWording, opl, bAllowsMultiple);
        public OptionListQuestion AddNewOptionListQuestion(string strIdentifier, string strWording, OptionList opl, bool bAllowsMultiple)
        {
            EnsureIsNotDeleted();
            // The option list and the multiple-choice flag are passed straight through to the
            // question.
            var quNew = new OptionListQuestion(this, Owner.GetNewId(), strIdentifier, strWording, opl, bAllowsMultiple);
            Owner.RaiseItemCreated(quNew);
            return quNew;
        }

        // Create an agent question for this group
        public AgentQuestion AddNewAgentQuestion(string strWording, bool bAllowsMultiple) => AddNewAgentQuestion(Owner.GetNewIdentifier(), strWording, bAllowsMultiple);
        public AgentQuestion AddNewAgentQuestion(string strIdentifier, string strWording, bool bAllowsMultiple)
        {
            EnsureIsNotDeleted();
            // The multiple-choice flag goes to the question unchanged, following the same pattern
            // as the other AddNew methods.
            var quNew = new AgentQuestion(this, Owner.GetNewId(), strIdentifier, strWording, bAllowsMultiple);
            Owner.RaiseItemCreated(quNew);
            return quNew;
        }

        // Create an instance of a text question just for loading of schema data
        internal TextQuestion LoadTextQuestion(int iId, string strIdentifier, string strWording) => new TextQuestion(this, iId, strIdentifier, strWording);

        // Create an instance of an Itemised question just for loading of Schema data
        internal ItemisedQuestion LoadItemisedQuestion(int iId, string strIdentifier,
                string strWording) => new ItemisedQuestion(this, iId, strIdentifier, strWording);
        
        // Create an instance of an option list question just for loading of Schema data
        internal OptionListQuestion LoadOptionListQuestion(int iId, string strIdentifier, string strWording, OptionList opl, bool bAllowsMultiple) => new OptionListQuestion(this, iId, strIdentifier, strWording, opl, bAllowsMultiple);
        
        // Create an instance of an agent question just for loading of schema data
        internal AgentQuestion LoadAgentQuestion(int iId, string strIdentifier, string strWording, bool bAllowsMultiple) => new AgentQuestion(this, iId, strIdentifier, strWording, bAllowsMultiple);

        // Delete questions in this question group
        public void DeleteQuestion(int iId)
        {
            // Accepts only ids found in this group's own Questions, not those of descendant
            // groups.
            Dataset.EnsureIdExists<Question>(iId, Questions);
            Questions[iId].Delete();
        }
        public void DeleteAllQuestions()
        {
            EnsureIsNotDeleted();
            // ToList snapshots the questions so the loop does not enumerate Questions while
            // deletions change it.
            Questions.ToList().ForEach(qu => qu.Delete());
        }

        #endregion  // Derived operations

        #region Auxiliary methods

        void MoveUpDownImpl(int iId, int iStep)
        {
            // The sibling collection is chosen the same way as in the Code and Name setters: root
            // groups for a root, otherwise the parent's SubGroups.
            var col = IsRoot ? Owner.RootQuestionGroups : ParentQuestionGroup.SubGroups;
            if (!col.Contains(iId)) throw new SemanticsException($"There is no question group with id {iId} in the set or parent group.");
            int iCurrent = col[iId].Index;
            int iNew = iCurrent + iStep;
            // Indexes are 1-based. Moving up from index 1 gives 0, and moving down from the last
            // of 3 siblings gives 4, which is Count + 1. Both cases leave the order unchanged
            // instead of throwing.
            if (iNew == 0 || iNew == col.Count + 1) return; // Already as far up or down as possible
            col.MoveElement(iCurrent, iNew);
        }
        void MoveToImpl(int iId, int iIndex)
        {
            var col = IsRoot ? Owner.RootQuestionGroups : ParentQuestionGroup.SubGroups;
            if (!col.Contains(iId)) throw new SemanticsException($"There is no question group with id {iId} in the set or parent group.");
            // Unlike MoveUp and MoveDown, an out-of-range target throws. The valid range is 1 to
            // Count.
            if (iIndex < 1 || iIndex > col.Count) throw new SemanticsException($"Index {iIndex} is out of range.");
            var qg = col[iId];
            col.MoveElement(qg.Index, iIndex);
        }

        #endregion  // Auxiliary methods

        #region Item operations

        /// <summary>
        /// The order matters. Questions go first. This group then leaves its sibling collection,
        /// and subgroups are reattached while this group still has its parent, so they land at
        /// that parent's level. Each reattachment checks Code and Name against the new siblings and
        /// throws on a clash.
        /// </summary>
        protected override void DeleteImpl()
        {
            // Delete all questions of this group
            DeleteAllQuestions();
            // Attach all subgroups to the group's parent (i.e., move them one level up)
            if (IsRoot) Owner.RootQuestionGroups.Remove(this);
            else ParentQuestionGroup.SubGroups.Remove(this);
            // ParentQuestionGroup is not cleared above, so each subgroup moves to this group's
            // parent, or becomes a root when this group is a root. Each setter call removes the
            // subgroup from SubGroups, hence the snapshot.
            SubGroups.ToList().ForEach(qgSub => qgSub.ParentQuestionGroup = ParentQuestionGroup);
        }

        #endregion // Item operations
    }
}
