/*
 * Holds an ordered list of filter criteria of one type, open to anyone for reading (count, index,
 * membership, enumeration) but changed only from inside the assembly. Add, Remove and Clear are
 * virtual so a subclass can intercept changes, and the bulk Add and the sequence constructor both
 * go through single-item Add.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace Eldevia.LogosLink.CorpusEngine.Filters {
    public class FilterCriterionCollection<T> : IEnumerable<T> where T : FilterCriterion {

        internal FilterCriterionCollection () {
            this.m_fcs = new List<T>();
        }

        /// <summary>
        /// Items go through the virtual Add, so an override also sees criteria passed here.
        /// </summary>
        internal FilterCriterionCollection (IEnumerable<T> fcs) : this () {
            System.Diagnostics.Debug.Assert (fcs != null);
            foreach (var fc in fcs) this.Add (fc);
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            return this.m_fcs.Count.ToString () + " filter criteria";
        }

        public int Count { get { return m_fcs.Count; } }

        public T this[int iIndex] { get { return m_fcs[iIndex]; } }

        public bool Contains (T fc) { return m_fcs.Contains (fc); }

        internal virtual void Add (T fc) { this.m_fcs.Add (fc); }
        internal virtual void Add (IEnumerable<T> fcs) { foreach (var fc in fcs) this.Add (fc); }

        /// <summary>
        /// Removes only the first matching entry; a criterion not in the list is ignored.
        /// </summary>
        internal virtual void Remove (T fc) { this.m_fcs.Remove (fc); }

        internal virtual void Clear () { this.m_fcs.Clear (); }

        #region Underlying generic collection.

        /// <summary>
        /// Keeps insertion order, and Add does not reject duplicates.
        /// </summary>
        List<T> m_fcs;

        /// <summary>
        /// Gets an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        public virtual IEnumerator<T> GetEnumerator () { return this.m_fcs.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return this.m_fcs.GetEnumerator(); }

        #endregion Underlying generic collection.
    }
}
