using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a reference from one document to another within a corpus.
/// </summary>
public class DocumentReference : CorpusElement
{
    /// <summary>
    /// The kinds of this document reference, represented as options taken from <see cref="Corpus.DocumentReferenceKindsOptionList"/>.
    /// </summary>
    public CorpusOptionItemCollection Kinds { get; } = new();

    /// <summary>
    /// The reference belongs to the same corpus as its owner document. A null docOwner fails on
    /// this access, before any property validation runs.
    /// </summary>
    internal DocumentReference(Document docOwner, int iId, Document docTarget) : base(docOwner.Owner, iId)
    {
        // TargetDocument is still null here, so this setter's inequality check passes. The target
        // setter below then rejects a reference from a document to itself.
        OwnerDocument = docOwner;
        TargetDocument = docTarget;
    }
        
    /// <summary>
    /// The labels of all kinds of this reference, represented as a single string.
    /// </summary>
    public string KindList => Kinds.Select(opi => opi.SimpleText).Order().MakeList();

    #region Special properties

    /// <inheritdoc />
    public override CorpusElementKind ElementKind => CorpusElementKind.DocumentReference;
        
    /// <inheritdoc />
    public override bool IsActive => Owner.ActiveDocumentReferences.Contains(this);
        
    /// <summary>
    /// Gets the element type prefix used in displaying keys, such as "DR" for references.
    /// </summary>
    public override string TypePrefix => "DR";

    /// <summary>
    /// Provides a human-readable identification of this reference, consisting of the sorted labels of its kinds.
    /// </summary>
    public override string SimpleText => KindList;

    #endregion
        
    #region Relationships

    private Document ownerDocument;

    /// <summary>
    /// The document from which this reference is made.
    /// </summary>
    public Document OwnerDocument
    {
        get => ownerDocument;
        private set
        {
            // The owner must be one of the corpus's documents, so references never cross corpora.
            Validation.ValidatePropertyItem(nameof(OwnerDocument), value, false, Owner.AllDocuments);
            if (value == TargetDocument) throw new SemanticsException("Owner and target documents must be different.");
            ownerDocument = value;
        }
    }

    private Document targetDocument;

    /// <summary>
    /// The document to which this reference points.
    /// </summary>
    public Document TargetDocument
    {
        get => targetDocument;
        private set
        {
            Validation.ValidatePropertyItem(nameof(TargetDocument), value, false, Owner.AllDocuments);
            if (value == OwnerDocument) throw new SemanticsException("Owner and target documents must be different.");
            targetDocument = value;
        }
    }

    #endregion

    #region Search

    /// <inheritdoc />
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        // && binds tighter than ||, so kind labels are searched only when bIncludeAllProperties is
        // set. bIncludeRelatedItems only reaches the base check.
        return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
               || bIncludeAllProperties && KindList.Contains(strText, StringComparison.OrdinalIgnoreCase);
    }
        
    #endregion

    #region Property changes

    /// <summary>
    /// Adds a specified kind to the kinds of this document reference, provided it is not already one of them.
    /// </summary>
    /// <param name="opiKind">
    /// A non-null option item representing a document reference kind, taken from <see cref="Corpus.DocumentReferenceKindsOptionList"/>.
    /// </param>
    public void AddKind(OptionItem opiKind)
    {
        Validation.ValidatePropertyOptionItem(nameof(opiKind), opiKind, false, Owner.DocumentReferenceKindsOptionList);
        // Adding a kind that is already present does nothing, so this method never creates
        // duplicates in Kinds.
        if (Kinds.Contains(opiKind)) return;
        Kinds.Add(opiKind);
    }
        
    /// <summary>
    /// Removes a specified kind from the kinds of this document reference, provided it is one of them.
    /// </summary>
    /// <param name="opiKind">
    /// A non-null option item representing a document reference kind, taken from <see cref="Corpus.DocumentReferenceKindsOptionList"/>.
    /// </param>
    public void RemoveKind(OptionItem opiKind)
    {
        // Not validated against the option list: an item that is not among the kinds is simply
        // ignored.
        if (!Kinds.Contains(opiKind)) return;
        Kinds.Remove(opiKind);
    }

    /// <summary>
    /// Removes all kinds from the kinds of this document reference.
    /// </summary>
    public void RemoveAllKinds() => Kinds.ToList().ForEach(RemoveKind);

    #endregion

    #region Deletion

    /// <inheritdoc />
    protected override void DeleteImpl()
    {
        // Unlinks the reference from both documents. Its Kinds collection is left as it is.
        TargetDocument.AllIncomingDocumentReferences.Remove(this);
        OwnerDocument.AllOutgoingDocumentReferences.Remove(this);
    }

    #endregion
}
