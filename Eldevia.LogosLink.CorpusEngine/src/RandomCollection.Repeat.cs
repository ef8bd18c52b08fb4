using System;
using System.Linq;
using System.Collections.Generic;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// A collection holding a random sample of at most MaxDocumentCount documents, drawn from
/// BaseCollection or, when that is null, from all documents of the owning corpus.
/// </summary>
public class RandomCollection : Collection
{
    private int m_iMaxDocumentCount;
    private Collection m_colBase = null;

    private CorpusElementCollection<Document> m_docs = null;

    /// <summary>
    /// Create a new <see cref="RandomCollection"/> assigned to a corpus.
    /// </summary>
    /// <param name="corOwner">The corpus that will be the new collection's owner.</param>
    /// <param name="iId">The new collection's identifier in <paramref name="corOwner"/>.</param>
    /// <param name="strName">The new collection's name.</param>
    /// <param name="colBase">
    /// The collection the new collections will be based on.
    /// Can be <c>null</c> if the collection will be based on the collection of all available documents.
    /// </param>
    /// <param name="iMaxDocumentCount">The maximum number of documents in the new collection.</param>
    /// <param name="bAutoRefresh">Whether the new collection's content will be updated automatically.</param>
    internal RandomCollection(Corpus corOwner, int iId, string strName, Collection colBase,
        int iMaxDocumentCount, bool bAutoRefresh)
        : base(corOwner, iId, strName)
    {
        Description = string.Empty;
        BaseCollection = colBase;
        MaxDocumentCount = iMaxDocumentCount;
        AutoRefresh = bAutoRefresh;
    }

    /// <inheritdoc/>
    override public CollectionKind Kind { get { return CollectionKind.Random; } }

    /// <summary>
    /// The maximum number of documents in this collection.
    /// </summary>
    public int MaxDocumentCount
    {
        get { return m_iMaxDocumentCount; }

        set
        {
            // Zero or negative counts are rejected, so a sample always asks for at least one
            // document.
            PropertyValidator.ValidatePropertyInt32(nameof(MaxDocumentCount), value, 1, Int32.MaxValue);
            m_iMaxDocumentCount = value;
            // A changed size clears the cached sample, so the next read of Documents draws a new
            // one.
            Refresh();
        }
    }

    /// <summary>
    /// Whether the content of this collection will be updated automatically.
    /// </summary>
    public bool AutoRefresh { get; set; }

    /// <summary>
    /// The collection this collection is based on.
    /// </summary>
    /// 
    /// <value>
    /// Can be <c>null</c> if this collection is based on the collection of all available documents.
    /// </value>
    public Collection BaseCollection
    {
        get { return m_colBase; }

        set
        {
            // The candidates exclude this collection itself, and null is accepted to mean all
            // documents of the corpus.
            Validation.ValidatePropertyItem(nameof(BaseCollection), value, true,
                Owner.Collections.Where(col => col != this));

            if (value != null)
            {
                // A base that is this collection, or that already depends on it, would make the
                // Documents getters recurse without end.
                if (value == this || value.GetReferencedCollections().Contains(this))
                    throw new SemanticsException("The provided base collection contains a circular reference to this collection.");
            }

            m_colBase = value;
            // The cached sample is cleared, so the next read draws from the new base.
            Refresh();
        }
    }

    /// <inheritdoc/>
    /// 
    /// <remarks>
    /// The documents in collection will be updated automatically upon get,
    /// according to the setting of the <see cref="AutoRefresh"/> property.
    /// </remarks>
    override public CorpusElementCollection<Document> Documents
    {
        get
        {
            // With AutoRefresh set, every read draws a fresh sample, so two reads in a row can
            // return different documents.
            if (m_docs == null || AutoRefresh)
            {
                var docsSource = BaseCollection == null ? Owner.AllDocuments : BaseCollection.Documents;
                // The sample size is capped by the source size; for example, 50 requested from a
                // source of 20 documents yields all 20.
                var docsRndSel = docsSource.Random(Int32.Min(docsSource.Count, MaxDocumentCount));

                m_docs = new(docsRndSel);
            }

            return m_docs;
        }
    }

    /// <summary>
    /// Refresh the content of this collection.
    /// </summary>
    public void Refresh()
    {
        // After the content has been refreshed, its getter will repopulate it.
        m_docs = null;
    }

    /// <inheritdoc/>
    public override void Delete()
    {
        // Check if some other collection is based on this collection.
        if (GetCollectionsReferringToThis().Any())
            throw new SemanticsException(
                "The collection cannot be deleted because other collections are based on it.");

        if (!Owner.RaiseItemDeleting(this))
            return;

        // The active selection is cleared before the collection leaves the corpus, so the corpus
        // is not left with a removed collection as active.
        if (IsActive)
            Owner.SetNoActiveCollectionOrFilter();

        Owner.RandomCollections.Remove(this);
        Owner.RaiseItemDeleted(this);
    }

    /// <inheritdoc/>
    public override RandomCollection Clone(string strName)
    {
        // The copy keeps the same base and size but draws its own sample, so its documents can
        // differ from this one's.
        var col = Owner.AddNewRandomCollection(strName, BaseCollection, MaxDocumentCount, AutoRefresh);
        col.Description = Description;

        return col;
    }

    /// <inheritdoc/>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    public override void AggregateComplement()
    {
        throw new InvalidOperationException("Random collections don't support aggregate operations.");
    }

    /// <inheritdoc/>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    public override void AggregateUnion(IEnumerable<Collection> colsSources)
    {
        throw new InvalidOperationException("Random collections don't support aggregate operations.");
    }

    /// <inheritdoc/>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    public override void AggregateIntersection(IEnumerable<Collection> colsSources)
    {
        throw new InvalidOperationException("Random collections don't support aggregate operations.");
    }

    /// <inheritdoc/>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    public override void AggregateDifference(IEnumerable<Collection> colsSources)
    {
        throw new InvalidOperationException("Random collections don't support aggregate operations.");
    }

    internal override IEnumerable<Collection> GetReferencedCollections()
    {
        // Lists the base and, recursively, everything the base depends on; the circularity checks
        // in the setters rely on this full chain.
        List<Collection> colsRef = [];

        if (BaseCollection != null)
        {
            colsRef.Add(BaseCollection);
            var colsRefBaseCol = BaseCollection.GetReferencedCollections();
            colsRef.AddRange(colsRefBaseCol);
        }

        return colsRef;
    }
}
