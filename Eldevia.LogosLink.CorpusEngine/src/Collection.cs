using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.CorpusEngine
{
#pragma warning disable CA1001 // Type owns disposable field(s) but is not disposable
    public abstract class Collection : CorpusItem
#pragma warning restore CA1001 // Type owns disposable field(s) but is not disposable
    {
        public abstract CollectionKind Kind { get; }
        public abstract CorpusElementCollection<Document> Documents { get; }

        #region Operation


        /// <summary>Deletes the collection from its owning corpus.</summary>
        public abstract void Delete();

        /// <summary>Clones the collection with the name given.</summary>
        public abstract Collection Clone(string strName);

        /// <summary>Replaces itself with its arithmetic complement. Only legal if collection is of ComplementForming kind.</summary>
        public abstract void AggregateComplement();

        /// <summary>Replaces itself by the union of itself and the collections the source items of which are given. Only legal if collection is a ComplementForming one.</summary>
        public abstract void AggregateUnion(IEnumerable<Collection> colsSources);

        /// <summary>Replaces itself by the intersection of itself and the collections the source items of which are given. Only legal if collection is a ComplementForming one.</summary>
        public abstract void AggregateIntersection(IEnumerable<Collection> colsSources);

        /// <summary>Replaces itself by the difference of itself and the collections the source items of which are given. Only legal if collection is a ComplementForming one.</summary>
        public abstract void AggregateDifference(IEnumerable<Collection> colsSources);


        #endregion

        internal abstract IEnumerable<Collection> GetReferencedCollections();

        private protected Collection(Corpus corOwner, int iId, string strName) : base(corOwner, iId)
        {
            Name = strName;
            Description = string.Empty;
        }

        #region Exposed property: Name

        private string m_strName;

        /// <summary>Retrieves or sets the name of the collection, unique within the owning corpus.</summary>
        public string Name
        {
            get
            {
                return m_strName;
            }

            set
            {
                // Names must be 1 to 128 characters and unique among the owner's collections, with
                // this one excluded so renaming to the same name passes. The constructor also
                // assigns through this setter, so duplicates fail at creation.
                PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128,
                                                               Owner.Collections
                                                                    .Where(col => col != this)
                                                                    .Select(col => col.Name));

                m_strName = value;
            }
        }

        #endregion

        #region Exposed property: Description

        private string m_strDescription;

        /// <summary>Retrieves or sets the verbal description of the collection.</summary>
        public string Description
        {
            // Property not to be initialised when declared, but in the ctor.

            get
            {
                return m_strDescription;
            }

            set
            {
                PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);

                m_strDescription = value;
            }
        }

        #endregion

        #region Exposed property: IsActive

        /// <summary>Returns whether the collection is activated in the owning corpus.</summary>
        public bool IsActive
        {
            get
            {
                // This is a reference comparison with the corpus' single active collection, so at
                // most one collection reports true.
                return Owner.ActiveCollection == this;
            }
        }

        #endregion

        #region Exposed property: SimpleText

        /// <summary>Short verbal description of the item.</summary>
        public override string SimpleText
        {
            get
            {
                return Name;
            }
        }

        #endregion

        #region Exposed property

        /// <summary>Retrieves a string based on the highest id of the referenced collections and the id of the collection itself.</summary>
        public string DependencySortKey
        {
            get
            {
                IEnumerable<Collection> cols = GetReferencedCollections();
                if (cols.Any())
                {
                    // The key puts the highest referenced id before the collection's own id. Ids
                    // are zero-padded to ten digits, so with references 3 and 7 and this collection
                    // 9, the key is "0000000007/0000000009". With no references it is just
                    // "0000000009". The key is a string, so it compares as text.
                    return cols.Max(col => col.Id).ToString("D10") + '/' + Id.ToString("D10");
                }

                return Id.ToString("D10");
            }
        }

        #endregion

        #region Queries

        /// <summary>
        /// Returns whether the item contains the specified text.
        /// </summary>
        /// <param name="strText">The specified text.</param>
        /// <param name="bIncludeAllProperties">Whether to limit search to the sole key properties or to include all of them.</param>
        /// <param name="bIncludeDependentItems">Whether to search between referenced items.</param>
        /// <returns></returns>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeDependentItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeDependentItems))
            {
                return true;
            }

            if (Name.Contains(strText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // The description is searched only when all properties are requested. The name is
            // always searched.
            if (bIncludeAllProperties)
            {
                if(Description.Contains(strText, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        #endregion

        public void SetActive()
        {
            // Activation is delegated to the owner, which holds the one active collection.
            Owner.SetActiveCollection(this);
        }

        internal IEnumerable<Collection> GetCollectionsReferringToThis()
        {
            // Only persistent collections are scanned. A collection referring to this one from
            // elsewhere isn't found here.
            return Owner.PersistentCollections.Where(col => col.GetReferencedCollections().Contains(this));
        }

    }
}
