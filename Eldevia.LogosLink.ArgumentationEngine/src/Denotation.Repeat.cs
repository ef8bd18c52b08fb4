/*
 * Links a span of text inside a locution to a concept of the model's embedded ontology. The span
 * is stored relative to the locution's content, and one constructor sets it directly while the
 * other finds the first occurrence of a string. A denotation takes its index and sort position
 * from its owner locution. Deleting one removes it only from that locution's denotation list.
 */
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents a denotation, which is a link between a text within a locution (particularly
    /// a referring expression such as a proper noun or a common noun) and a concept in a given ontology.
    /// </summary>
    public class Denotation : ArgumentationModelElement
    {
        #region Private fields

        private TextRange m_trInLocution;
        private Locution m_locOwner;
        private Concept m_conTarget;

        #endregion Private fields

        #region Internal constructors

        internal Denotation(Locution locOwner, int iId, TextRange tr, Concept conTarget) :
            base(locOwner.Owner, iId)
        {
            // Checked before any setter runs, because the Target setter reads the ontology's
            // concepts.
            if (Owner.EmbeddedOntology == null)
                throw new SemanticsException("Denotations cannot be created unless there is an embedded ontology.");
            // The owner must be set first, because setting the range or the content validates
            // against the owner's content.
            OwnerLocution = locOwner;
            RangeInLocution = tr;
            Target = conTarget;
        }

        internal Denotation(Locution locOwner, int iId, string strContent, Concept conTarget) :
            base(locOwner.Owner, iId)
        {
            if (Owner.EmbeddedOntology == null)
                throw new SemanticsException("Denotations cannot be created unless there is an embedded ontology.");
            OwnerLocution = locOwner;
            // The text is located by the Content setter, which sets RangeInLocution from the first
            // match.
            Content = strContent;
            Target = conTarget;
        }

        #endregion Internal constructors

        #region Public properties

        /// <summary>
        /// Shares the owner locution's index, so it sits at its locution's place in the discourse.
        /// </summary>
        public override int Index => OwnerLocution.Index;

        public TextRange RangeInLocution
        {
            get
            {
                return m_trInLocution;
            }
            set
            {
                // Rejects an empty range and checks the range against the owner's content.
                Validation.ValidatePropertyTextRange(nameof(RangeInLocution), value, bMayBeEmpty: false,
                    OwnerLocution.Content);
                m_trInLocution = value;
            }
        }

        /// <summary>
        /// Maps the locution-relative range through the owner's Range to a position in the overall
        /// content.
        /// </summary>
        public TextRange RangeInContent => RangeInLocution.RelativeToAbsolute(OwnerLocution.Range);

        public Locution OwnerLocution
        {
            get
            {
                return m_locOwner;
            }
            private set
            {
                Validation.ValidatePropertyItem(nameof(OwnerLocution), value, bMayBeNull: false,
                    Owner.Locutions);
                m_locOwner = value;
            }
        }

        public string Content 
        { 
            get => OwnerLocution.Content.GetSubstringFromRange(RangeInLocution);
            set
            {
                // Requires at least one character.
                PropertyValidator.ValidatePropertyString(nameof(Content), value, 1, int.MaxValue);
                // Only the first occurrence is found; to mark a later repeat of the same text, set
                // RangeInLocution directly.
                var tr = OwnerLocution.Content.FindFirstOccurrence(value);
                if (tr.IsEmpty == true) throw new SemanticsException("The text cannot be found in the locution content.");
                RangeInLocution = tr;
            }
        }

        public Concept Target
        {
            get
            {
                return m_conTarget;
            }
            set
            {
                // The concept must belong to the model's embedded ontology.
                Validation.ValidatePropertyItem(nameof(Target), value, bMayBeNull: false,
                    Owner.EmbeddedOntology!.Concepts);
                m_conTarget = value;
            }
        }
        /// <summary>
        /// Padding the start to ten digits makes string order match numeric order: start 42 gives
        /// "0000000042", which sorts before "0000000100".
        /// </summary>
        public override string SortKey => OwnerLocution.SortKey + ":" + RangeInLocution.Start.ToString("D10"); 

        public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Denotation; 
        public override string TypePrefix => "DN"; 

        public override string? SimpleText => Content;

        #endregion Public properties

        #region Public methods

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            if (Content.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        } 

        #endregion Public methods

        #region Protected methods

        protected override void DeleteImpl()
        {
            // Only the owner locution's list holds denotations, so removing it there is the whole
            // deletion.
            OwnerLocution.Denotations.Remove(this);
        } 

        #endregion Protected methods
    }
}
