/*
 * Base for the questions of a question set, each placed in one question group whose ordered
 * Questions collection gives its 1-based Index and codes. The wording must be unique across the
 * whole set, and the guidance texts are length-checked strings. The scope flags and the ordered
 * entity list scopes can be edited only while no response in the set's agency model targets the
 * question, because EnsureScopeCanBeChanged guards every scope change. Moves within the group and
 * among the scopes go through private helpers that look the element up by id and shift it within
 * its ordered collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    public abstract class Question : QuestionSetElement
    {
        private string m_strWording;
        private bool m_bHasSubjectSpeakerScope;
        private bool m_bHasObjectSpeakerScope;
        private bool m_bHasObjectAgentScope;
        private string m_strConceptualGuidance;
        private string m_strResponseGuidance;
        private string m_strBeliefsGuidance;
        private string m_strDesiresGuidance;
        private string m_strIntentionsGuidance;
        private QuestionGroup m_qgOwner;


        /// <summary>
        /// The base gets the group's question set, so the question and its group share a set.
        /// </summary>
        private protected Question(
            QuestionGroup qgOwner,
            int iId,
            string strIdentifier,
            string strWording)
            : base(qgOwner.Owner, iId, strIdentifier)
        {
            // The wording is checked before the question joins its group, so a refused wording
            // leaves no question behind.
            Wording = strWording;
            // Joining the group adds the question to its Questions; HasObjectSpeakerScope is left
            // at its field default of false.
            OwnerQuestionGroup = qgOwner;
            HasSubjectSpeakerScope = false;
            HasObjectAgentScope = false;
            ConceptualGuidance = string.Empty;
            ResponseGuidance = string.Empty;
            BeliefsGuidance = string.Empty;
            DesiresGuidance = string.Empty;
            IntentionsGuidance = string.Empty;
        }


        /// <summary>
        /// The index is 1-based: the move helpers treat 0 and Count + 1 as positions beyond the
        /// ends.
        /// </summary>
        public int Index => OwnerQuestionGroup.Questions.GetIndexOf(this);
        public string FullIndex => OwnerQuestionGroup.FullIndex + "/" + Index.ToString(FullIndexFormat);
        /// <summary>
        /// With group code "2" and Index 3 this gives "2.3".
        /// </summary>
        public string FullCode => OwnerQuestionGroup.FullCode + "." + Index;
        public bool IsScoped => 
            HasSubjectSpeakerScope || 
            HasObjectSpeakerScope || 
            HasObjectAgentScope ||
            ObjectEntityListScopes.Count > 0;

        /// <summary>
        /// The wording must be 1 to 1024 characters and unique among all questions of the set, not
        /// just the group; the question's own wording is left out of the comparison.
        /// </summary>
        public string Wording
        {
            get { return m_strWording; }
            set
            {
                PropertyValidator.ValidatePropertyStringUnique(
                    nameof(Question.Wording),
                    value,
                    1,
                    1024,
                    Owner.Questions.Where(qu => qu != this).Select(qu => qu.Wording));

                m_strWording = value;
            }
        }

        /// <summary>
        /// Once a response targets the question this setter throws, even when the value is
        /// unchanged.
        /// </summary>
        public bool HasSubjectSpeakerScope
        {
            get { return m_bHasSubjectSpeakerScope; }
            set
            {
                EnsureScopeCanBeChanged();
                m_bHasSubjectSpeakerScope = value;
            }
        }

        public bool HasObjectSpeakerScope
        {
            get { return m_bHasObjectSpeakerScope; }
            set
            {
                EnsureScopeCanBeChanged();
                m_bHasObjectSpeakerScope = value;
            }
        }

        public bool HasObjectAgentScope
        {
            get { return m_bHasObjectAgentScope; }
            set
            {
                EnsureScopeCanBeChanged();
                m_bHasObjectAgentScope = value;
            }
        }

        public string ConceptualGuidance
        {
            get { return m_strConceptualGuidance; }
            set
            {
                PropertyValidator.ValidatePropertyString(
                    nameof(Question.ConceptualGuidance),
                    value,
                    0,
                    4000);

                m_strConceptualGuidance = value;
            }
        }

        public string ResponseGuidance
        {
            get { return m_strResponseGuidance; }
            set
            {
                PropertyValidator.ValidatePropertyString(
                    nameof(Question.ResponseGuidance),
                    value,
                    0,
                    4000);

                m_strResponseGuidance = value;
            }
        }

        /// <summary>
        /// The property is read-only, but its mutators are internal; code changes it through the
        /// Add, Move and Remove methods below, which enforce the response lock.
        /// </summary>
        public OrderedQuestionSetElementCollection<EntityList> ObjectEntityListScopes { get; } = new OrderedQuestionSetElementCollection<EntityList>();

        /// <summary>
        /// Whether the question addresses the beliefs, desires or intentions of the speakers.
        /// </summary>
        public bool AddressesBeliefs { get; set; }

        public bool AddressesDesires { get; set; }

        public bool AddressesIntentions { get; set; }

        public string BeliefsGuidance
        {
            get { return m_strBeliefsGuidance; }
            set
            {
                PropertyValidator.ValidatePropertyString(
                    nameof(Question.BeliefsGuidance),
                    value,
                    0,
                    4000);

                m_strBeliefsGuidance = value;
            }
        }

        public string DesiresGuidance
        {
            get { return m_strDesiresGuidance; }
            set
            {
                PropertyValidator.ValidatePropertyString(
                    nameof(Question.DesiresGuidance),
                    value,
                    0,
                    4000);

                m_strDesiresGuidance = value;
            }
        }

        public string IntentionsGuidance
        {
            get { return m_strIntentionsGuidance; }
            set
            {
                PropertyValidator.ValidatePropertyString(
                    nameof(Question.IntentionsGuidance),
                    value,
                    0,
                    4000);

                m_strIntentionsGuidance = value;
            }
        }

        public override string SimpleText => FullCode + " " + Wording;

        /// <summary>
        /// Validation runs before the question leaves its old group, so a rejected group leaves it
        /// where it was. On the first set, from the constructor, m_qgOwner is null and only the add
        /// runs.
        /// </summary>
        public QuestionGroup OwnerQuestionGroup
        {
            get { return m_qgOwner; }
            set
            {
                Validation.ValidatePropertyItem(nameof(Question.OwnerQuestionGroup), value, false, Owner.QuestionGroups);

                m_qgOwner?.Questions.Remove(this);
                m_qgOwner = value;
                m_qgOwner.Questions.Add(this);
            }
        }

        /// <summary>
        /// Null when the set has no agency model or no response targets this question; the first
        /// match wins.
        /// </summary>
        public Response Response => Owner.OwnerAgencyModel?.Responses.FirstOrDefault(re => re.TargetQuestion == this);

        /// <summary>
        /// The related-items flag only reaches the base. Of the guidance texts only
        /// ResponseGuidance is searched, and only with all properties. A search for "2.3" matches
        /// through FullCode.
        /// </summary>
        public override bool MatchesText(
            string strText,
            bool bIncludeAllProperties,
            bool bIncludeRelatedItems)
        {
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                FullCode.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                Wording.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                (bIncludeAllProperties &&
                 ResponseGuidance.Contains(strText, StringComparison.OrdinalIgnoreCase));
        }
        
        /// <summary>
        /// A step of -1 moves towards index 1; at the top it does nothing.
        /// </summary>
        public void MoveUp()
        {
            MoveUpDownImpl(Id, -1);
        }

        public void MoveDown()
        {
            MoveUpDownImpl(Id, 1);
        }

        /// <summary>
        /// Takes a 1-based index and throws outside 1 to Count, unlike MoveUp and MoveDown.
        /// </summary>
        public void MoveTo(int iIndex)
        {
            MoveToImpl(Id, iIndex);
        }

        /// <summary>
        /// The lock is checked before the duplicate test, so even adding a list already present
        /// throws once a response exists.
        /// </summary>
        public void AddObjectEntityListScope(EntityList el)
        {
            Validation.ValidatePropertyItem(nameof(el), el, false, Owner.EntityLists);

            EnsureScopeCanBeChanged();
            
            if (ObjectEntityListScopes.Contains(el))
            {
                return;
            }

            ObjectEntityListScopes.Add(el);
        }

        public void MoveObjectEntityListScopeUp(EntityList el)
        {
            EnsureScopeCanBeChanged();
            // el must be non-null; a list not among the scopes makes the helper throw.
            MoveEntityListScopeUpDownImpl(el.Id, -1);
        }

        public void MoveObjectEntityListScopeDown(EntityList el)
        {
            EnsureScopeCanBeChanged();
            MoveEntityListScopeUpDownImpl(el.Id, 1);
        }

        public void RemoveObjectEntityListScope(EntityList el)
        {
            EnsureScopeCanBeChanged();

            if (!ObjectEntityListScopes.Contains(el))
            {
                return;
            }

            ObjectEntityListScopes.Remove(el);
        }

        /// <summary>
        /// Iterates a copy; each removal repeats the lock check.
        /// </summary>
        public void RemoveAllObjectEntityListScopes()
        {
            EnsureScopeCanBeChanged();
            ObjectEntityListScopes.ToList().ForEach(RemoveObjectEntityListScope);
        }
        
        /// <summary>
        /// The question is looked up by id in Questions and its own Index is used. A question at 3
        /// of 5 with a step of -1 moves to 2, while moving index 1 up or index 5 down gives 0 or 6
        /// and returns with nothing changed.
        /// </summary>
        private void MoveUpDownImpl(int iId, int iStep)
        {
            if (!OwnerQuestionGroup.Questions.Contains(iId))
            {
                throw new SemanticsException($"There is no question with id {iId} in the group.");
            }

            int iIndex = OwnerQuestionGroup.Questions[iId].Index;
            int iNewIndex = iIndex + iStep;
            if (iNewIndex == 0 || iNewIndex == OwnerQuestionGroup.Questions.Count + 1)
            {
                return;
            }

            OwnerQuestionGroup.Questions.MoveElement(iIndex, iNewIndex);
        }

        /// <summary>
        /// Both the id and the target index are checked before the move, so a failed call leaves
        /// the order unchanged.
        /// </summary>
        private void MoveToImpl(int iId, int iIndex)
        {
            if (!OwnerQuestionGroup.Questions.Contains(iId))
            {
                throw new SemanticsException($"There is no question with id {iId} in the group.");
            }

            if (iIndex < 1 || iIndex > OwnerQuestionGroup.Questions.Count)
            {
                throw new SemanticsException($"Index {iIndex} is out of range.");
            }
            
            Question qu = OwnerQuestionGroup.Questions[iId];
            OwnerQuestionGroup.Questions.MoveElement(qu.Index, iIndex);
        }

        private void MoveEntityListScopeUpDownImpl(int iId, int iStep)
        {
            if (!ObjectEntityListScopes.Contains(iId))
            {
                throw new SemanticsException($"There is no entity list scope with id {iId}.");
            }

            // Same 1-based bounds as MoveUpDownImpl: the first scope moved up or the last moved
            // down stays in place.
            int iIndex = ObjectEntityListScopes.GetIndexOf(ObjectEntityListScopes[iId]);
            int iNewIndex = iIndex + iStep;
            if (iNewIndex == 0 || iNewIndex == ObjectEntityListScopes.Count + 1)
            {
                return;
            }

            ObjectEntityListScopes.MoveElement(iIndex, iNewIndex);
        }

        /// <summary>
        /// Only removes the question from its group; its entity list scopes are not cleared here.
        /// </summary>
        protected override void DeleteImpl()
        {
            OwnerQuestionGroup.Questions.Remove(this);
        }

        /// <summary>
        /// Every scope change goes through here; it throws whenever Response finds a response
        /// targeting the question.
        /// </summary>
        private void EnsureScopeCanBeChanged()
        {
            if (Response != null)
            {
                throw new SemanticsException(
                    "The scope of this question cannot be changed because the question has a response.");
            }
        }
    }
}
