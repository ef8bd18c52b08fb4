using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a manually-created collection of documents within the corpus.
/// </summary>
public class ManualCollection : Collection
{
    /// <summary>
    /// Initializes a new instance of the collection.
    /// </summary>
    /// <param name="corOwner">The corpus that this collection belongs to.</param>
    internal ManualCollection(Corpus corOwner, int iId, string strName) : base(corOwner, iId, strName)
    {
        Description = string.Empty;
    }

    #region Attributes

    /// <inheritdoc/>
    public override CollectionKind Kind => CollectionKind.Manual;

    /// <inheritdoc/>
    public override CorpusElementCollection<Document> Documents { get; } = [];

    #endregion

    #region Public interface

    #region Modification

    /// <summary>
    /// Deletes this collection from the corpus.
    /// </summary>
    /// <exception cref="SemanticsException">If other collections are based on this collection.</exception>
    public override void Delete()
    {
        // Do a configuration check.

        if (GetCollectionsReferringToThis().Any())
        {
            // This is checked before RaiseItemDeleting, so this refusal raises no deleting event.
            throw new SemanticsException("The collection cannot be deleted because other collections are based on it.");
        }

        // Check if deletion is permitted.

        if (!Owner.RaiseItemDeleting(this))
        {
            // A handler declining the deletion leaves the collection in place and raises no
            // deleted event.
            return;
        }

        // Attempt to delete the collection.

        if (IsActive)
        {
            // The collection is deactivated before removal, so the corpus never keeps an active
            // collection that is no longer in ManualCollections.
            Owner.SetNoActiveCollectionOrFilter();
        }

        Owner.ManualCollections.Remove(this);

        // Raise the deleted event.

        Owner.RaiseItemDeleted(this);
    }

    /// <inheritdoc/>
    public override Collection Clone(string strName)
    {
        var col = Owner.AddNewManualCollection(strName);
        col.Description = Description;
        // Each document goes through AddDocument and its corpus check, and the clone holds the
        // same document objects.
        Documents.ForEach(col.AddDocument);
        return col;
    }

    /// <inheritdoc/>
    public override void AggregateComplement()
    {
        // Build the complement.

        var docsSave = Documents.ToList();
        // Documents are snapshotted first because clearing empties them. With corpus {A,B,C} and
        // collection {A}, the result is {B,C}, and an empty collection becomes the whole corpus.
        ClearDocuments();
        foreach (var doc in Owner.AllDocuments)
        {
            if (!docsSave.Contains(doc))
            {
                AddDocument(doc);
            }
        }
    }

    /// <inheritdoc/>
    public override void AggregateUnion(IEnumerable<Collection> colsSources)
    {
        // With no sources, the collection is left exactly as it was, since this returns before any
        // clearing.
        if (!colsSources.Any())
        {
            return;
        }

        var docsSave = Documents.ToList();
        ClearDocuments();
        // The result is rebuilt in Owner.AllDocuments order, so the earlier ordering is lost. The
        // union of {A} with a source {C} gives {A,C}.
        foreach (var doc in Owner.AllDocuments)
        {
            if (docsSave.Contains(doc) || colsSources.Any(colSource => colSource.Documents.Contains(doc)))
            {
                AddDocument(doc);
            }
        }
    }

    /// <inheritdoc/>
    public override void AggregateIntersection(IEnumerable<Collection> colsSources)
    {
        if (!colsSources.Any())
        {
            return;
        }

        var docsSave = Documents.ToList();
        ClearDocuments();
        foreach (var doc in Owner.AllDocuments)
        {
            // A document is kept only if it is in this collection and in every source, so {A,B}
            // with source {B,C} gives {B}.
            if (docsSave.Contains(doc) && colsSources.All(colSource => colSource.Documents.Contains(doc)))
            {
                AddDocument(doc);
            }
        }
    }

    /// <inheritdoc/>
    public override void AggregateDifference(IEnumerable<Collection> colsSources)
    {
        if (!colsSources.Any())
        {
            return;
        }

        var docsSave = Documents.ToList();
        ClearDocuments();
        foreach (var doc in Owner.AllDocuments)
        {
            // A document is kept only if it is in no source, so {A,B} minus {B,C} gives {A}.
            if (docsSave.Contains(doc) && !colsSources.Any(colSource => colSource.Documents.Contains(doc)))
            {
                AddDocument(doc);
            }
        }
    }

    /// <summary>
    /// Adds a document to the collection. If the document is not part of the corpus, the method throws an exception.
    /// </summary>
    /// <remarks>
    /// When the document is already in the collection, this method has no effect.
    /// <para>
    /// When removing a document from the corpus, it is automatically removed from all collections that have stored it.
    /// </para>
    /// </remarks>
    public void AddDocument(Document doc)
    {
        Validation.ValidatePropertyItem(nameof(doc), doc, false, Owner.AllDocuments);
        if (Documents.Contains(doc))
        {
            return;
        }

        Documents.Add(doc);
    }

    /// <summary>
    /// Adds all documents in the specified enumeration to the collection.
    /// </summary>
    /// <remarks>
    /// For each document, <see cref="AddDocument"/> is called.
    /// </remarks>
    public void AddDocuments(IEnumerable<Document> docs)
    {
        foreach (var doc in docs)
        {
            // If a document fails validation, the ones before it stay added.
            AddDocument(doc);
        }
    }

    /// <summary>
    /// Removes a document from the collection. If the document is not part of the corpus, the method throws an exception.
    /// </summary>
    /// <remarks>
    /// When a document is already not in the collection, this method has no effect.
    /// </remarks>
    public void RemoveDocument(Document doc)
    {
        // A document outside the corpus throws, even though it cannot be in the collection.
        Validation.ValidatePropertyItem(nameof(doc), doc, false, Owner.AllDocuments);
        if (!Documents.Contains(doc))
        {
            return;
        }

        Documents.Remove(doc);
    }

    /// <summary>
    /// Removes all documents from the collection.
    /// </summary>
    /// <remarks>
    /// The documents are not removed from the corpus.
    /// </remarks>
    public void ClearDocuments() => Documents.Clear();

    #endregion

    #endregion

    #region Internal interface

    /// <inheritdoc/>
    internal override IEnumerable<Collection> GetReferencedCollections() => [];

    #endregion
}
