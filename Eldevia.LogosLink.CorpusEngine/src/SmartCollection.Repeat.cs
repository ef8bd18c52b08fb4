using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine.Filters;
using System;
using System.Linq;

using Eldevia.LogosLink.Common;
using System.Collections.Generic;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// A collection whose documents are every corpus document that passes its Filter; aggregate
/// operations rewrite that filter instead of combining document lists.
/// </summary>
public class SmartCollection : Collection
{
    private Filter m_fil;

    private CorpusElementCollection<Document> m_docs = null;

    /// <summary>
    /// Create a new <see cref="SmartCollection"/> assigned to a corpus.
    /// </summary>
    /// <param name="corOwner">The corpus that will be the new collection's owner.</param>
    /// <param name="iId">The new collection's identifier in <paramref name="corOwner"/>.</param>
    /// <param name="strName">The new collection's name.</param>
    internal SmartCollection(Corpus corOwner, int iId, string strName) : base(corOwner, iId, strName)
    {
        Description = string.Empty;
        // The filter gets its owner collection here, so the ownership check in the Filter setter
        // accepts it.
        Filter = new(Owner, this);
    }

    /// <inheritdoc/>
    override public CollectionKind Kind { get { return CollectionKind.Smart; } }

    /// <summary>
    /// The collection's filter.
    /// </summary>
    /// <value>Cannot be <c>null</c>.</value>
    public Filter Filter
    {
        get { return m_fil; }

        set
        {
            PropertyValidator.ValidatePropertyObject(nameof(Filter), value, false);

            // A filter can belong to only one smart collection; a filter that already has an owner
            // is rejected unless that owner is this collection.
            if (value.OwnerSmartCollection != null && value.OwnerSmartCollection != this)
                throw new SemanticsException("This filter belongs to another collection.");

            // A criterion that tests membership in a collection which itself depends on this one
            // would make the Documents getters call each other without end.
            if (value.RootCriterion.GetFlattenedSimpleParts()
                .OfType<CollectionFilterCriterion>()
                .Where(fc => fc.TestValue != null)
                .Select(fc => (Collection)fc.TestValue)
                .Any(col => col == this || col.GetReferencedCollections().Contains(this)))
            {
                throw new SemanticsException("This filter contains a circular reference to this collection.");
            }

            m_fil = value;
            // Ownership is recorded after the checks, so a rejected filter keeps its previous
            // owner.
            m_fil.OwnerSmartCollection = this;
            Refresh();
        }
    }

    /// <inheritdoc/>
    /// <remarks>
    /// The documents in collection, which are generated according to the collection's filter,
    /// can be populated on request via <see cref="Refresh"/> or when the getter is called
    /// after a <see cref="Filter"/> has been assigned to the collection.
    /// </remarks>
    override public CorpusElementCollection<Document> Documents
    {
        get
        {
            // Without AutoRefresh the result stays cached until Refresh runs or the filter is
            // replaced; filter changes made in place are only seen after a Refresh.
            if (m_docs == null)
            {
                // All corpus documents are tested against the filter, whatever other collections
                // contain.
                m_docs = [];

                foreach (Document doc in Owner.AllDocuments)
                {
                    if (Filter.Check(doc))
                        m_docs.Add(doc);
                }
            }

            return m_docs;
        }
    }

    /// <summary>
    /// Refresh the content of the collection strictly based on its filter.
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

        if (IsActive)
            Owner.SetNoActiveCollectionOrFilter();

        Owner.SmartCollections.Remove(this);
        Owner.RaiseItemDeleted(this);
    }

    /// <inheritdoc/>
    public override SmartCollection Clone(string strName)
    {
        var col = Owner.AddNewSmartCollection(strName);
        col.Description = Description;
        // The filter is cloned so the copy can be edited without changing this collection; it is
        // assigned after creation so the setter checks ownership and circularity.
        col.Filter = Filter.Clone(null);

        return col;
    }

    /// <inheritdoc/>
    /// <remarks>
    /// The filter is negated, negating the satisfaction rule of the underlying filter criteria tree.
    /// </remarks>
    public override void AggregateComplement()
    {
        // Flipping the root negation turns the filter into its complement; a second call restores
        // the original.
        Filter.RootCriterion.IsNegated = !Filter.RootCriterion.IsNegated;
        Refresh();
    }

    /// <inheritdoc/>
    /// <remarks>
    /// We need to create a new criteria tree, because we want to separate the different parts of the final
    /// filter by the corresponding boolean operator, and we replace the root criterion by another one which
    /// contains the original criteria of the collection's filter as well as the criteria of the sources.
    ///
    /// If using <see cref="CompoundFilterCriterion.LoadCriterion(CompoundFilterCriterion)"/> with the same root criterion
    /// as the target, then the unioned criteria and the source criteria would be flattened. This is because loading
    /// the sources' criteria would find out that the criterion containing the source criteria accomplishes the
    /// intention specified by the values of its  <see cref="CompoundFilterCriterion.IsNegated"/> and
    /// <see cref="CompoundFilterCriterion.PartBoolOperator"/> properties, whereas
    /// a new criteria tree with the appropriate <see cref="CompoundFilterCriterion.PartBoolOperator"/> value
    /// in its root will not try to flatten resulting criteria.
    /// </remarks>
    public override void AggregateUnion(IEnumerable<Collection> colsSources)
    {
        // An empty source list leaves the filter and the cached documents unchanged.
        if (!colsSources.Any())
            return;

        // All sources are checked before anything is modified, so a mixed list throws with the
        // filter still intact.
        if (colsSources.Any(col => col is not SmartCollection))
            throw new InvalidOperationException("All the source collections must be smart collections.");


        // Backup filter criterion.
        var filCrit = Filter.Clone(null);

        // Prepare new root criterion to have the appropriate operator and re-load the backed up filter criterion
        // *without* attemping to flatten it (which would be the case if passing the RootCriterion object to
        // the overloaded version of LoadCriterion.
        Filter.RootCriterion.ClearCriteria();
        // The operator is set before any criteria are loaded, so the original criteria and each
        // source become separate OR branches under the new root.
        Filter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.Or;
        Filter.RootCriterion.LoadCriterion(filCrit.RootCriterion);

        foreach (SmartCollection scol in colsSources.Cast<SmartCollection>())
            Filter.RootCriterion.LoadCriterion(scol.Filter.RootCriterion);

        Refresh();
    }

    /// <inheritdoc/>
    /// <remarks>
    /// <inheritdoc cref="AggregateUnion(IEnumerable{Collection})" path="/remarks"/>
    /// </remarks>
    public override void AggregateIntersection(IEnumerable<Collection> colsSources)
    {
        if (!colsSources.Any())
            return;

        if (colsSources.Any(col => col is not SmartCollection))
            throw new InvalidOperationException("All the source collections must be smart collections.");

        // Backup filter criterion.
        var filCrit = Filter.Clone(null);

        // Prepare new root criterion to have the appropriate operator and re-load the backed up filter criterion
        // *without* attemping to flatten it (which would be the case if passing the RootCriterion object to
        // the overloaded version of LoadCriterion.
        Filter.RootCriterion.ClearCriteria();
        // With And, a document must pass the original filter and every source filter.
        Filter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.And;
        Filter.RootCriterion.LoadCriterion(filCrit.RootCriterion);

        foreach (SmartCollection scol in colsSources.Cast<SmartCollection>())
            Filter.RootCriterion.LoadCriterion(scol.Filter.RootCriterion);

        Refresh();
    }

    /// <inheritdoc/>
    /// <remarks>
    /// <inheritdoc cref="AggregateUnion(IEnumerable{Collection})" path="/remarks"/>
    /// </remarks>
    public override void AggregateDifference(IEnumerable<Collection> colsSources)
    {
        if (!colsSources.Any())
            return;

        if (colsSources.Any(col => col is not SmartCollection))
            throw new InvalidOperationException("All the source collections must be smart collections.");

        var filCrit = Filter.Clone(null);
        Filter.RootCriterion.ClearCriteria();
        // The difference is written as original AND NOT source1 AND NOT source2, and so on.
        Filter.RootCriterion.PartBoolOperator = CompoundCriterionPartBoolOp.And;
        Filter.RootCriterion.LoadCriterion(filCrit.RootCriterion);

        foreach (SmartCollection scol in colsSources.Cast<SmartCollection>())
        {
            // Each source filter is cloned before negation, so the source collection's own filter
            // is never changed.
            var filSrc = scol.Filter.Clone(null);
            filSrc.RootCriterion.IsNegated = !filSrc.RootCriterion.IsNegated;
            Filter.RootCriterion.LoadCriterion(filSrc.RootCriterion);
        }

        Refresh();
    }

    internal override IEnumerable<Collection> GetReferencedCollections()
    {
        List<Collection> colsRef = [];

        // Nulls are removed because a collection criterion can have no test value.
        var fileCols = Filter.RootCriterion.GetFlattenedSimpleParts()
            .OfType<CollectionFilterCriterion>()
            .Select(fc => fc.TestValue)
            .Where(col => col != null)
            .Cast<Collection>();

        colsRef.AddRange(fileCols);

        // Descends into each referenced collection, so indirect dependencies are listed too and
        // circularity checks catch longer loops.
        var colsRefFileCols = fileCols.SelectMany(col => col.GetReferencedCollections());
        colsRef.AddRange(colsRefFileCols);

        return colsRef;
    }
}
