/*
 * Represents a conflict relation from one source proposition to a target argumentation element.
 * Both setters check that the value belongs to the owning model and is not the other end. Deleting
 * a conflict cascades to its incoming force and its incoming relations, unhooks it from both ends,
 * and removes it from the model's list.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an argumentation relation of type Conflict.
    /// </summary>
    public class Conflict : ArgumentationRelation
    {
        #region Private fields

        private Proposition m_propSource;
        private ArgumentationElement m_arguTarget;

        #endregion Private fields

        #region Internal constructors

        internal Conflict(ArgumentationModel amOwner, int iId, Proposition propSource,
            ArgumentationElement areTarget) : base(amOwner, iId)
        {
            // Source is set first while Target is still null, so its self-check passes; Target
            // then compares itself against the source.
            Source = propSource;
            Target = areTarget;
        }

        #endregion Internal constructors

        #region Public properties

        /// <summary>
        /// Sorts together with its source proposition.
        /// </summary>
        public override string SortKey => Source.SortKey;
        public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Conflict; 
        public override string TypePrefix => "CF"; 
        
        public Proposition Source
        {
            get
            {
                return m_propSource;
            }
            internal set
            {
                Validation.ValidatePropertyItem(nameof(Source), value, bMayBeNull: false,
                    Owner.Propositions);
                // Rejects a relation from an element to itself; nothing is stored when this
                // throws.
                if (Target == value) throw new SemanticsException("The source and target cannot be the same.");
                m_propSource = value;
            }
        }
        public ArgumentationElement Target
        {
            get
            {
                return m_arguTarget;
            }
            internal set
            {
                // The target may be any argumentation element of the model, not only a
                // proposition.
                Validation.ValidatePropertyItem(nameof(Target), value, bMayBeNull: false,
                    Owner.ArgumentationElements);
                if (Source == value) throw new SemanticsException("The target and source cannot be the same.");
                m_arguTarget = value;
            }
        }

        /// <summary>
        /// Each access builds a new one-item collection around the source.
        /// </summary>
        public override ArgumentationModelElementCollection<Proposition> AbstractSources => new([Source]);
        public override ArgumentationElement AbstractTarget => Target;

        #endregion Public properties

        #region Protected methods

        protected override void DeleteImpl()
        {
            // Dependants go first: the incoming force and then the relations that target this
            // conflict. ToList takes a snapshot, so the loop does not walk the collection while
            // those deletions change it.
            IncomingIllocutionaryForce?.Delete();
            IncomingArgumentationRelations.ToList().ForEach(arel => { arel.Delete(); });
            Source.OutgoingArgumentationRelations.Remove(this);
            Target.IncomingArgumentationRelations.Remove(this);
            // Removed from the model's list last, after every link to it is gone.
            Owner.Conflicts.Remove(this);
        }

        #endregion Protected methods
    }
}
