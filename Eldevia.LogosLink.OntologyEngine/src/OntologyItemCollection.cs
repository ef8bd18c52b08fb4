/*
 * Ties ontology items to their owning Ontology and gives them a collection whose add, remove and
 * clear members are redeclared as internal wrappers around the base item collection.
 */
using System.Collections.Generic;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    public abstract class OntologyItem : Item
    {
        /// <summary>
        /// The constructor takes only an Ontology, so each item is built with one as its owner.
        /// </summary>
        private protected OntologyItem(Ontology onOwner, int iId) : base(onOwner, iId) { }

        /// <summary>
        /// Casts the base owner back to Ontology and hides the base property under the same name.
        /// </summary>
        public new Ontology Owner => (Ontology)base.Owner;

    }

    public class OntologyItemCollection<T> : ItemCollection<T>
        where T : OntologyItem
    {
        internal new void Add(T it) => base.Add(it);

        internal new void Add(IEnumerable<T> its) => base.Add(its);

        internal new void Remove(int iId) => base.Remove(iId);

        internal new void Remove(T it) => base.Remove(it);

        internal new void Clear() => base.Clear();

    }
}
