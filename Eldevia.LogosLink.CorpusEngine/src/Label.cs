using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a semantic label within the corpus.
/// </summary>
/// <remarks>
/// Labels are named semantic tags that can be attached to documents. Examples for labels include:
/// <list type="bullet">
/// <item>
///  <description>Topics, such as "Climate Change" or "Education"</description>
/// </item>
/// <item>
///  <description>Document metadata, such as "To Check", "Correct Language?"</description>
/// </item>
/// </list>
/// </remarks>
public class Label : CorpusElement
{
    private string m_strName;
    private string m_strDescription;

    internal Label(Corpus corOwner, int iId, string strName) : base(corOwner, iId)
    {
        // This goes through the setter, so construction throws on a duplicate, empty, over-long or
        // ';'-containing name.
        Name = strName;
        Description = string.Empty;
    }

    #region Attributes

    /// <summary>
    /// Gets all documents that have this label.
    /// </summary>
    public CorpusElementCollection<Document> AllDocuments { get; } = [];
    /// <summary>
    /// The documents of the element that are active in the corpus, in a new collection on every call.
    /// </summary>
    public CorpusElementCollection<Document> ActiveDocuments => new(AllDocuments.Where(Owner.ActiveDocuments.Contains));

    /// <summary>
    /// Gets or sets the name of the label. This must be unique within the corpus.
    /// </summary>
    public string Name
    {
        get => m_strName;
        set
        {
            const int minLength = 1, maxLength = 128;
            // Only other labels' names are compared, so assigning a label its own current name
            // passes. Length must be 1 to 128.
            PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, minLength, maxLength,
                Owner.AllLabels.Where(la => la != this).Select(la => la.Name));

            // The semi-colon is a special character.

            if (value.Contains(';'))
            {
                // All checks run before the assignment, so a rejected name leaves the previous
                // name in place.
                throw new DataValidationException($"The label's name cannot contain the '{';'}' character.");
            }

            m_strName = value;
        }
    }

    /// <summary>
    /// Gets or sets the description. Can be empty.
    /// </summary>
    public string Description
    {
        get => m_strDescription;
        set
        {
            const int minLength = 0, maxLength = 4000;
            PropertyValidator.ValidatePropertyString(nameof(Description), value, minLength, maxLength);
            m_strDescription = value;
        }
    }

    #endregion

    #region Conversions

    /// <summary>
    /// Gets the kind of this corpus element.
    /// </summary>
    public override CorpusElementKind ElementKind => CorpusElementKind.Label;

    #endregion

    #region Inspection

    /// <inheritdoc/>
    public override bool IsActive => Owner.ActiveLabels.Contains(this);

    /// <inheritdoc/>
    public override string TypePrefix => "LA";

    /// <inheritdoc/>
    public override string SimpleText => Name;

    /// <inheritdoc/>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) =>
        base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Name.Contains(strText, StringComparison.OrdinalIgnoreCase) || (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase));

    #endregion

    #region Modification

    /// <summary>
    /// Merges a list of labels into this label.
    /// </summary>
    /// <param name="las">The labels to merge.</param>
    /// <remarks>
    /// All labels except <c>this</c> that are in <paramref name="las"/> are deleted.
    /// </remarks>
    public void Merge(IEnumerable<Label> las) => MergeItems(las, Owner.AllLabels);

    /// <summary>
    /// Adds a document to the label.
    /// </summary>
    public void AddDocument(Document doc)
    {
        // The document must belong to the corpus, and adding it a second time does nothing, so the
        // label never lists it twice.
        Validation.ValidatePropertyItem(nameof(doc), doc, false, Owner.AllDocuments);
        if (AllDocuments.Contains(doc))
        {
            return;
        }

        AllDocuments.Add(doc);
    }

    /// <summary>
    /// Removes a document from the label.
    /// </summary>
    public void RemoveDocument(Document doc)
    {
        // Unlike AddDocument, this does no corpus check, and an absent document is silently
        // ignored.
        if (!AllDocuments.Contains(doc))
        {
            return;
        }

        AllDocuments.Remove(doc);
    }

    /// <summary>
    /// Removes all documents from the label.
    /// </summary>
    public void RemoveAllDocuments() => AllDocuments.ToList().ForEach(RemoveDocument);

    /// <summary>
    /// Merges the data of the specified labels into this label.
    /// </summary>
    /// <remarks>
    /// This instance takes over the data of the specified labels. But (from the perspective of the corpus model) these labels are also deleted, so volatile references to them have wrong (now ambiguous) semantics and meaning.
    /// </remarks>
    protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
    {
        // Merge the object graphs.

        var las = itsSources.Cast<Label>().ToList();
        // The sources were copied into a list first, so deleting each label from Owner.AllLabels
        // cannot disturb this loop.
        foreach (var la in las)
        {
            // Documents already on this label are filtered out, and the list is materialized
            // before any are added. Each source label is deleted only after its documents are
            // copied, so merging a label with {A,B} into one holding {B} leaves {A,B}.
            la.AllDocuments.Where(doc => !AllDocuments.Contains(doc)).ToList().ForEach(AddDocument);
            la.Delete();
        }
    }

    /// <summary>
    /// Deletes the associated label from the model.
    /// </summary>
    protected override void DeleteImpl() => Owner.AllLabels.Remove(this);

    #endregion
}
