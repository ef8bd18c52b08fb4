using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an inference. 
    /// </summary>
    public class Inference : ArgumentationRelation
    {
        // Properties
        public ArgumentationModelElementCollection<Proposition> Premises { get; } = new ArgumentationModelElementCollection<Proposition>();

        // Backing fields
        private InferenceType m_infty;
        private Proposition m_propConclusion;

        /// <summary>
        /// Initializes a new instance of the <see cref="Inference"/> class.
        /// </summary>
        /// <param name="amOwner">The owning argumentation model.</param>
        /// <param name="iId">The inference ID.</param>
        /// <param name="propsPremises">The premises to be used.</param>
        /// <param name="propConclusion">The conclusion to be used.</param>
        /// <exception cref="SemanticsException">
        /// The conclusion is part of the premises.
        /// </exception>
        internal Inference(ArgumentationModel amOwner, int iId, IEnumerable<Proposition> propsPremises, Proposition propConclusion) : base(amOwner, iId)
        {
            // The check runs before any state is set, so a rejected inference leaves no premise or
            // conclusion behind.
            if (propsPremises.Contains(propConclusion))
            {
                throw new SemanticsException("A premise cannot be the conclusion as well.");
            }

            this.Premises.Add(propsPremises);
            this.Conclusion = propConclusion;
        }

        /////

        /// <summary>
        /// Gets/sets the inference type.
        /// </summary>
        public InferenceType Type
        {
            get => m_infty;
            set
            {
                PropertyValidator.ValidatePropertyEnum(nameof(Type), value, true);
                m_infty = value;
            }
        }

        /////

        public override string SortKey => Premises.Min(prop => prop.SortKey);

        /// <inheritdoc />
        public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Inference;

        /// <inheritdoc />
        public override string TypePrefix => "IN";

        /// <summary>
        /// Gets/sets the conclusion.
        /// </summary>
        public Proposition Conclusion
        {
            get => m_propConclusion;
            internal set
            {
                // The value must be one of the owning model's propositions.
                Validation.ValidatePropertyItem(nameof(Conclusion), value, false, Owner.Propositions);
                m_propConclusion = value;
            }
        }

        /////

        public override ArgumentationModelElementCollection<Proposition> AbstractSources => Premises;

        /// <inheritdoc />
        public override ArgumentationElement AbstractTarget => Conclusion;

        /// <inheritdoc />
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Besides the base match, the display text of the inference type is searched, ignoring
            // case.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
                   || BetterEnums.InferenceTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);
        }

        /////

        /// <summary>
        /// Adds a new preimse, only if it does not yet exist.
        /// </summary>
        /// <param name="prop">The premise to be added.</param>
        /// <exception cref="SemanticsException">
        /// The conclusion cannot be a premise as well.
        /// </exception>
        public void AddPremise(Proposition prop)
        {
            // The conclusion test comes before the duplicate test, so passing the conclusion
            // always throws.
            if (this.Conclusion == prop)
            {
                throw new SemanticsException("A premise cannot be the conclusion as well.");
            }

            // Adding an existing premise does nothing, so the premise is never registered twice in
            // its outgoing relations.
            if (Premises.Contains(prop))
            {
                return;
            }

            // The premise's back link and the premise list are updated together so both sides of
            // the relation stay consistent.
            prop.OutgoingArgumentationRelations.Add(this);
            Premises.Add(prop);
        }

        /// <summary>
        /// Removes an old premise, only if another one remains.
        /// </summary>
        /// <param name="prop">The premise to be removed.</param>
        /// <exception cref="SemanticsException">
        /// Without premises an inference is void.
        /// </exception>
        public void RemovePremise(Proposition prop)
        {
            // An inference always keeps at least one premise, so removing the last one throws
            // before anything changes.
            if (Premises.Count == 1)
            {
                throw new SemanticsException("At least one premise must remain.");
            }

            prop.OutgoingArgumentationRelations.Remove(this);
            Premises.Remove(prop);
        }

        /////

        /// <inheritdoc />
        protected override void DeleteImpl()
        {
            // Attached elements are deleted first, then this inference is unlinked from its
            // premises and conclusion, and only then removed from the model, so nothing still
            // points at it once it leaves the model.
            this.IncomingIllocutionaryForce?.Delete();
            // Deletes run over a copy, because deleting a relation can change this collection
            // while it is being enumerated.
            this.IncomingArgumentationRelations.ToList().ForEach(arel => arel.Delete());
            Premises.ForEach(prop => prop.OutgoingArgumentationRelations.Remove(this));
            Conclusion.IncomingArgumentationRelations.Remove(this);
            Owner.Inferences.Remove(this);
        }
    }
}
