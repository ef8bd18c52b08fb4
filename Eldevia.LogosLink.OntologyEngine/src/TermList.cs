using Eldevia.LogosLink.Common;
using System.Diagnostics.CodeAnalysis;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// A collection of terms. Each kind of term list has a different purpose. 
    /// </summary>
    public class TermList : OntologyItem
    {
        /// <summary>
        /// The terms contained within this collection. 
        /// </summary>
        public OntologyItemCollection<Term> Terms { get; } = new OntologyItemCollection<Term>();

        /// <summary>
        /// The kind is fixed at construction, and the name is derived from it.
        /// </summary>
        internal TermList(Ontology onOwner, int iId, TermListKind tlk)
            : base(onOwner, iId)
        {
            Kind = tlk;
            return;
        }

        /// <value>
        /// The kind of the term list: determines the purpose of the collection. 
        /// </value>
        public TermListKind Kind { get; }

        /// <value>
        /// The name of the term list, chosen based on its kind. 
        /// </value>
        public string Name => BetterEnums.TermListKindEnum.AllItems[Kind].Text;

        /// <inheritdoc/>
        public override string SimpleText => Name;

        #region Find

        /// <summary>
        /// Finds a term inside the term list, given its name. 
        /// </summary>
        /// <param name="strName">The name of the sought term. </param>
        /// <returns>The term; <c>null</c> if it could not be found. </returns>
        [SuppressMessage("Globalization", "CA1862:Use the 'StringComparison' method overloads to perform case-insensitive string comparisons", Justification = "String is not culture-sensitive")]
        public Term? FindTerm(string strName)
        {
            // The match ignores case, so "Tree" finds "tree", whereas Name uniqueness is checked
            // by ValidatePropertyStringUnique.
            return Terms.FirstOrDefault(te => te.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Process

        /// <summary>
        /// Adds a new term to this term list. 
        /// </summary>
        /// <param name="strName">The name of the term. </param>
        /// <returns>The new term. </returns>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="Term.Name" path="/exception"/>
        /// </exception>
        public Term AddNewTerm(string strName)
        {
            // The constructor validates the name, so a duplicate or empty name throws before the
            // term is added or any event is raised.
            var teAdded = new Term(this, Owner.GetNewId(), strName);
            Terms.Add(teAdded);

            Owner.RaiseItemCreated(teAdded);

            return teAdded;
        }

        /// <summary>
        /// This is the loading path: it keeps the given identifier and raises no creation event.
        /// </summary>
        internal Term LoadTerm(int iId, string strName)
        {
            var teAdded = new Term(this, iId, strName);
            Terms.Add(teAdded);

            return teAdded;
        }

        /// <summary>
        /// Deletes a term of this term list. 
        /// </summary>
        /// <param name="iId">The identifier of the term. </param>
        /// <exception cref="DataAccessException">
        /// <inheritdoc cref="Dataset.EnsureIdExists{TItem}(int, ItemCollection{TItem})" path="/exception"/>
        /// </exception>
        public void DeleteTerm(int iId)
        {
            Dataset.EnsureIdExists(iId, Terms);
            Terms[iId].Delete();
            return;
        }

        /// <summary>
        /// Deletes all the terms of this term list. 
        /// </summary>
        public void DeleteAllTerms()
        {
            // The copy lets each term remove itself during iteration.
            Terms.ToList().ForEach(te => te.Delete());
            return;
        }

        #endregion
    }
}
