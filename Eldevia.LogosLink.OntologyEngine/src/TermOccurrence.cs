using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System.Diagnostics;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// A text representation of a term inside the text content of a context. 
    /// </summary>
    public class TermOccurrence : OntologyItem
    {
        private TextRange m_tr;
        private Term m_teOwner;

        internal TermOccurrence(Term teOwner, int iId, TextRange tr)
            : base(teOwner.Owner, iId)
        {
            // The owner is assigned first, because the duplicate-range check reads the owner
            // term's occurrences.
            OwnerTerm = teOwner;
            TextRange = tr;
            return;
        }

        /// <value>
        /// The text range where the term occurrence appears. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="Validation.ValidatePropertyTextRange(string, TextRange, bool, ContextEngine.TextContent, bool)" path="/exception"/>
        /// <para> -or- </para>
        /// <para> There is already another term occurrence with the same text range. </para>
        /// </exception>
        public TextRange TextRange 
        { 
            get => m_tr;
            set
            {
                // The range must be valid for the ontology's text content and may not be null.
                Validation.ValidatePropertyTextRange("TextRange", value, false, Owner.TextContent);
                // Uniqueness is only checked within the same term, so two different terms may
                // occupy the same range.
                if (OwnerTerm.TermOccurrences.Where(teo => teo != this).Any(teo => teo.TextRange == value))
                {
                    throw new DataValidationException("There is already a term occurrence with the same text range.");
                }
                m_tr = value;
            }
        }

        /// <value>
        /// The text obtained from the text content, based on the text range. 
        /// </value>
        public string Content => Owner.TextContent.GetTextFromRange(TextRange);

        /// <inheritdoc/>
        public override string SimpleText => Content; 

        /// <value>
        /// The term of which the text range is an occurrence. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="PropertyValidator.ValidatePropertyItem{TItem}(string, TItem?, bool, IEnumerable{TItem})" path="/exception"/>
        /// </exception>
        public Term OwnerTerm 
        { 
            get => m_teOwner;
            private set
            {
                // The owner must be a term in one of the ontology's term lists.
                Validation.ValidatePropertyItem("OwnerTerm", value, false, Owner.TermLists.SelectMany(tl => tl.Terms));
                m_teOwner = value;
            }
        }

        #region Process

        /// <summary>
        /// Deletes the term occurrence. If there are no more term occurrences in the ontology, the text content of the ontology becomes readable and writable again. 
        /// </summary>
        public void Delete()
        {
            // A handler can veto the deletion, in which case nothing changes.
            if (!Owner.RaiseItemDeleting(this))
            {
                return;
            }

            OwnerTerm.TermOccurrences.Remove(this);

            // Deleting the last remaining text range unlocks the text content.
            if (!Owner.AreThereTextRanges())
            {
                Owner.MakeTextContextReadWrite();
            }

            Owner.RaiseItemDeleted(this);

            return;
        }

        #endregion
    }
}
