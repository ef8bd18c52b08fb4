/*
 * Holds an argumentation model as eight separate lists, one per kind of element, and hands them
 * out only through wrapper collections. Relation sets are built on demand from the proposition
 * list paired with a relation list, or from locutions plus transitions paired with illocutionary
 * forces. Id lookup searches the lists in a fixed order. SnapIdToInterval scans every list for the
 * highest id and moves the model's id counter up to the next multiple of an interval. The ontology
 * is reached through the parent team model, so it is null when the model has no such parent.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Extensibility;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an argumentation model. The top-level container for all other items.
    /// </summary>
    public class ArgumentationModel : ComponentModel
    {
        #region Private fields
    
        private readonly ArgumentationSettings m_asetArgumentationSettings;

        /// <summary>
        /// The list fields are readonly, so the list instances never change after construction;
        /// only their contents do.
        /// </summary>
        private readonly IList<Locution> m_lstLocutions;
        private readonly IList<Transition> m_lstTransitions;
        private readonly IList<Proposition> m_lstPropositions;
        private readonly IList<Inference> m_lstInferences;
        private readonly IList<Rephrase> m_lstRephrases;
        private readonly IList<Conflict> m_lstConflicts;
        private readonly IList<ArgumentationElement> m_lstArgumentationElements;
        private readonly IList<IllocutionaryForce> m_lstIllocutionaryForces;
    
        #endregion Private fields
    
        #region Public properties
    
        /// <summary>
        /// Null when ParentModel is absent or is not a TeamModel, which in turn makes
        /// EmbeddedOntology null.
        /// </summary>
        public TeamModel? ParentTeamModel => ParentModel as TeamModel;
        public ArgumentationSettings Settings => m_asetArgumentationSettings;

        /// <summary>
        /// Each get calls CreateReadOnlyWrapper again, so callers hold a wrapper around the list
        /// rather than the list itself.
        /// </summary>
        public ItemCollection<Locution> Locutions => m_lstLocutions.CreateReadOnlyWrapper();
        public ItemCollection<Transition> Transitions => m_lstTransitions.CreateReadOnlyWrapper();
        public ItemCollection<Proposition> Propositions => m_lstPropositions.CreateReadOnlyWrapper();
        public ItemCollection<Inference> Inferences => m_lstInferences.CreateReadOnlyWrapper();
        public ItemCollection<Rephrase> Rephrases => m_lstRephrases.CreateReadOnlyWrapper();
        public ItemCollection<Conflict> Conflicts => m_lstConflicts.CreateReadOnlyWrapper();
        public ItemCollection<ArgumentationElement> ArgumentationElements => m_lstArgumentationElements.CreateReadOnlyWrapper();
        public ItemCollection<IllocutionaryForce> IllocutionaryForces => m_lstIllocutionaryForces.CreateReadOnlyWrapper();

        /// <summary>
        /// Denotation constructors throw when this is null, so denotations need a team model parent
        /// with an embedded ontology.
        /// </summary>
        public Eldevia.LogosLink.OntologyEngine.EmbeddedOntology? EmbeddedOntology => ParentTeamModel?.ContextModel.EmbeddedOntology;
    
        #endregion Public properties
    
        #region Public methods
    
        /// <summary>
        /// Always false: the model itself never matches a text search, only its elements can.
        /// </summary>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) => false;
        /// <summary>
        /// Each access builds a new relation set from the current propositions and relations.
        /// </summary>
        public RelationSet<Proposition, Conflict> ConflictRelations => new(Propositions, Conflicts);
        public RelationSet<Proposition, Inference> PremisingRelations => new(Propositions, Inferences);
        /// <summary>
        /// Built from the same two lists as PremisingRelations.
        /// </summary>
        public RelationSet<Proposition, Inference> InferenceRelations => new(Propositions, Inferences);
        public RelationSet<Proposition, Rephrase> RephrasingRelations => new(Propositions, Rephrases);
        /// <summary>
        /// This relation set is built from the locutions and transitions and the illocutionary
        /// forces anchored in them.
        /// </summary>
        public RelationSet<DiscourseElement, IllocutionaryForce> IllocutionaryRelations => new(Locutions.Cast<DiscourseElement>().Concat(Transitions), IllocutionaryForces);
    
        /// <summary>
        /// Returns the argumentation element whose unique is given.
        /// </summary>
        /// <param name="iId"></param>
        public new ArgumentationModelElement? GetElementById(int iId)
        {
            // Returns the first match in the order locutions, transitions, propositions,
            // inferences, rephrases, conflicts, argumentation elements, illocutionary forces, or
            // null when no list holds the id. The `new` modifier hides the base lookup rather than
            // overriding it.
            Item? result = null;
            if (result == null) result = Locutions.GetElementById(iId);
            if (result == null) result = Transitions.GetElementById(iId);
            if (result == null) result = Propositions.GetElementById(iId);
            if (result == null) result = Inferences.GetElementById(iId);
            if (result == null) result = Rephrases.GetElementById(iId);
            if (result == null) result = Conflicts.GetElementById(iId);
            if (result == null) result = ArgumentationElements.GetElementById(iId);
            if (result == null) result = IllocutionaryForces.GetElementById(iId);
            return (ArgumentationModelElement?)result;
        }

        /// <summary>
        /// Advances the id up to the next <paramref name="iInterval"/> multiple.
        /// </summary>
        /// <param name="iInterval"></param>
        public void SnapIdToInterval(int iInterval) 
        {
            // Starting from LastId means the result is never below the current counter, even when
            // every stored id is smaller.
            var iMax = LastId;

            // Every list is scanned, so the maximum covers ids of all element kinds.
            Locutions.ForEach(item => iMax = Math.Max(iMax, item.Id));
            Transitions.ForEach(item => iMax = Math.Max(iMax, item.Id));
            Propositions.ForEach(item => iMax = Math.Max(iMax, item.Id));
            Inferences.ForEach(item => iMax = Math.Max(iMax, item.Id));
            Rephrases.ForEach(item => iMax = Math.Max(iMax, item.Id));
            Conflicts.ForEach(item => iMax = Math.Max(iMax, item.Id));
            ArgumentationElements.ForEach(item => iMax = Math.Max(iMax, item.Id));
            IllocutionaryForces.ForEach(item => iMax = Math.Max(iMax, item.Id));

            // Round up to the next multiple of iInterval

            var iRemainder = iMax % iInterval;
            // Example: highest id 237 with interval 100 gives remainder 37, so 63 is added and the
            // result is 300. An id of exactly 300 has remainder 0 and stays as it is. An interval
            // of zero makes the modulo throw DivideByZeroException.
            if (iRemainder > 0) iMax += iInterval - iRemainder;

            // The rounded value becomes the model's new last id.
            SetLastId(iMax);
        }
        #endregion Public methods
    }
}
