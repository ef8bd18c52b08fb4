using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System.Collections;
using System.Diagnostics;
using static Eldevia.Basics.DataProcessing.PropertyValidator;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// An ontological term: the name and description of an ontological unit of meaning. 
    /// </summary>
    public class Term : OntologyItem
    {
        private string m_strName;
        private string m_strDescription;
        private TermList m_tlOwner;

        /// <summary>
        /// The term occurrences of the term that appear somewhere in the text content of the owner context. 
        /// </summary>
        public OntologyItemCollection<TermOccurrence> TermOccurrences { get; } = new OntologyItemCollection<TermOccurrence>();

        internal Term(TermList tlOwner, int iId, string strName)
            : base(tlOwner.Owner, iId)
        {
            // The owner list is set before Name, because the uniqueness check for Name reads the
            // sibling terms of that list.
            OwnerTermList = tlOwner;
            Name = strName;
            Description = string.Empty;

            return;
        }

        /// <value>
        /// The name of the term, serves both as its identifier, and as the text anchor to be found at the text content of the ontology. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyStringUnique(string, string?, int, int, IEnumerable{string})" path="/exception"/>
        /// </exception>
        public string Name 
        { 
            get => m_strName;
            set
            {
                // The name must be 1 to 128 characters and unique among the other terms of the
                // same list; the term itself is excluded so that renaming to the same name passes.
                ValidatePropertyStringUnique("Name", value, 1, 128, 
                                             OwnerTermList.Terms.Where(te => te != this).Select(te => te.Name));
                m_strName = value;
            }
        }

        /// <value>
        /// A description of the term. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyString(string, string?, int, int)" path="/exception"/>
        /// </exception>
        public string Description 
        { 
            get => m_strDescription;
            set
            {
                // The description may be empty and is limited to 4000 characters.
                ValidatePropertyString("Description", value, 0, 4000);
                m_strDescription = value;
            }
        }

        /// <inheritdoc/>
        public override string SimpleText => Name;

        /// <value>
        /// The ontology item that owns the term. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyItem{TItem}(string, TItem?, bool, IEnumerable{TItem})" path="/exception"/>
        /// </exception>
        public TermList OwnerTermList 
        { 
            get => m_tlOwner;
            private set
            {
                Validation.ValidatePropertyItem("OwnerTermList", value, false, Owner.TermLists);
                m_tlOwner = value;
            }
        }

        /// <value>
        /// The concept of which this term is the anchor. 
        /// </value>
        /// <value>
        /// <c>null</c> means no concept has this term as an anchor. 
        /// </value>
        public Concept? Concept => Owner.Concepts.FirstOrDefault(con => con.Anchor == this);

        #region Query

        /// <inheritdoc/>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || 
                   Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                   (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Process

        /// <summary>
        /// Merges the other terms into this one: they shall be deleted, and their term occurrences added to the collection of the recipient. 
        /// </summary>
        /// <param name="tesSources">The other terms. </param>
        /// <exception cref="InvalidOperationException">The merging process could not be carried out. </exception>
        public void Merge(IEnumerable<Term> tesSources)
        {
            MergeItems(tesSources, OwnerTermList.Terms);
            return;
        }

        /// <summary>
        /// Deletes the term, as well as its term occurrences, and removes it as the anchor of any concept. 
        /// </summary>
        public void Delete()
        {
            // A handler can veto the deletion, in which case nothing is changed.
            if (!Owner.RaiseItemDeleting(this))
            {
                return;
            }

            // Clearing the anchor first keeps concepts from pointing at a removed term.
            Concept? conAnchored = Concept;
            if (conAnchored is not null)
            {
                conAnchored.Anchor = null;
            }

            // The term's occurrences are deleted individually before the term is removed, so that
            // they no longer count towards the text ranges.
            DeleteAllTermOccurrences();
            OwnerTermList.Terms.Remove(this);

            // Once no text range remains in the ontology, the text content can be edited again.
            if (!Owner.AreThereTextRanges())
            {
                Owner.MakeTextContextReadWrite();
            }

            Owner.RaiseItemDeleted(this);

            return;
        }

        /// <summary>
        /// Adds a new term occurrence to this term, at the indicated text range. 
        /// </summary>
        /// <param name="tr">The text range where the term occurrence appears. </param>
        /// <returns>The new term occurrence. </returns>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="TermOccurrence.TextRange" path="/exception"/>
        /// </exception>
        public TermOccurrence AddNewTermOccurrence(TextRange tr)
        {
            // Creating an occurrence validates its range and throws on a duplicate range for this
            // term before anything is added.
            var teoAdded = new TermOccurrence(this, Owner.GetNewId(), tr);
            TermOccurrences.Add(teoAdded);

            // While any occurrence exists, the text is locked so that ranges stay valid.
            Owner.MakeTextContextReadOnly();
            Owner.RaiseItemCreated(teoAdded);

            return teoAdded;
        }

        /// <summary>
        /// This is the loading path: it keeps the stored identifier and raises no creation event,
        /// but still locks the text.
        /// </summary>
        internal TermOccurrence LoadTermOccurrence(int iId, TextRange tr)
        {
            var teoAdded = new TermOccurrence(this, iId, tr);
            TermOccurrences.Add(teoAdded);

            Owner.MakeTextContextReadOnly();

            return teoAdded;
        }

        /// <summary>
        /// Deletes a term occurrence. 
        /// </summary>
        /// <param name="iId">The identifier of the term occurrence. </param>
        /// <exception cref="DataAccessException">
        /// <inheritdoc cref="Dataset.EnsureIdExists{TItem}(int, ItemCollection{TItem})" path="/exception"/>
        /// </exception>
        public void DeleteTermOccurrence(int iId)
        {
            // This throws a data access exception for an unknown identifier before any deletion is
            // attempted.
            Dataset.EnsureIdExists(iId, TermOccurrences);
            TermOccurrences[iId].Delete();
            return;
        }

        /// <summary>
        /// Deletes all the term occurences of the collection. 
        /// </summary>
        public void DeleteAllTermOccurrences()
        {
            TermOccurrences.ToList().ForEach(teo => teo.Delete());
            return;
        }

        /// <inheritdoc/>
        protected override void MergeItemsImpl<T>(IEnumerable<T> tesSources)
        {
            // Each source's occurrences are recreated on this term with new identifiers; a range
            // this term already has throws a validation exception partway through the merge.
            foreach (Term teSource in tesSources.Cast<Term>().ToList()) // using ToList so that the items are not deleted while enumerating
            {
                teSource.TermOccurrences.ForEach(teo => AddNewTermOccurrence(teo.TextRange));
                // Deleting a source removes its own occurrences along with it, which is why they
                // are copied first.
                teSource.Delete();
            }

            return;
        }

        #endregion
    }
}
