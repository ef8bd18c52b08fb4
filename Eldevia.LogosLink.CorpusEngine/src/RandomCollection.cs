using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// A read-only collection whose membership is randomised from a base collection.
/// </summary>
public class RandomCollection : Collection
{
	#region Lifecycle management

	internal RandomCollection(Corpus corOwner, int iId, string strName, Collection colBase,
	 int iMaxDocumentCount, bool bAutoRefresh)
	: base(corOwner, iId, strName)
	{
		this.Description = string.Empty;
		// Assigned through the setters, so a cyclic base or a count below 1 throws here as well.
		this.BaseCollection = colBase;
		this.MaxDocumentCount = iMaxDocumentCount;
		this.AutoRefresh = bAutoRefresh;
	}

	#endregion // Lifecycle management

	#region Public access properties

	/// <summary>
	/// Gets the kind of this collection.
	/// </summary>
	public override CollectionKind Kind { get => CollectionKind.Random; }

	/// <summary>
	/// Gets or sets the maximum number of documents to include in the collection.
	/// </summary>
	public int MaxDocumentCount
	{
		get => m_iMaxDocumentCount;
		set
		{
			// Any count from 1 up is accepted; a count above the base size yields the whole base.
			PropertyValidator.ValidatePropertyInt32("MaxDocumentCount", value, 1, int.MaxValue);
			m_iMaxDocumentCount = value;
			// Drops the cached sample so the next read uses the new count.
			this.Refresh();
		}
	}

	/// <summary>
	/// Gets or sets a flag indicating whether to refresh the collection (i.e.
	/// randomly select documents) automatically at every <see cref="Documents"/>
	/// access, or to refresh only explicitly upon <see cref="Refresh"/> calls.
	/// </summary>
	public bool AutoRefresh { get; set; }

	/// <summary>
	/// Gets or sets a reference to the base collection from which the collection
	/// is populated; this may be <b>null</b> to apply to all the documents in
	/// the corpus.
	/// </summary>
	public Collection? BaseCollection
	{
		get => m_colBase;
		set
		{
			Validation.ValidatePropertyItem("BaseCollection", value,
				true, Owner.Collections.Where(col => col != this));
			// Check for circular references: must not be this collection, and
			// collections referenced by it must not include this collection.
			if (value is not null)
			{
				// GetReferencedCollections is transitive, so longer loops are caught too, e.g. A
				// based on B while B is based on A.
				if (value == this || value.GetReferencedCollections().Contains(this))
					throw new SemanticsException(
						"The provided base collection contains a circular reference to " +
						"this collection.");
			}

			m_colBase = value;
			this.Refresh();
		}
	}

	/// <summary>
	/// Gets the collection of documents in this collection.
	/// </summary>
	public override CorpusElementCollection<Document> Documents
	{
		get
		{
			// Without AutoRefresh one sample is kept until Refresh or a setter clears it; with it,
			// every read draws anew, so two reads can differ.
			if (m_docs == null || this.AutoRefresh)
			// If we've never cached our documents, get them from the base collection
			{
				// A null base samples the whole corpus; a base of 30 with a maximum of 100 yields
				// all 30.
				CorpusElementCollection<Document> docsBase = this.BaseCollection == null
					? Owner.AllDocuments
					: this.BaseCollection.Documents;
				// Randomize the base collection's members, taking only as many as we need.
				IEnumerable<Document> enm = docsBase.Random(
					Math.Min(docsBase.Count, this.MaxDocumentCount));
				// Store these in our private collection.
				CorpusElementCollection<Document> docs = new();
				foreach (Document doc in enm)
				{
					docs.Add(doc);
				}
				// Stored only once complete, so a failure while sampling leaves the previous cache
				// in place.
				m_docs = docs;
			}
			return m_docs;
		}
	}

	#endregion // Public access properties

	#region Public operations

	/// <summary>
	/// Re-randomises the list of documents in the collection.
	/// </summary>
	/// <remarks>
	/// If <see cref="AutoRefresh"/> is set as a Boolean <b>true</b> then
	/// <see cref="Refresh"/> need not be called explicitly, as it will automatically
	/// be invoked when the <see cref="Documents"/> list is accessed.
	/// </remarks>
	public void Refresh()
	{
		m_docs = null;
	}

	/// <summary>
	/// Deletes the collection from the corpus.
	/// </summary>
	public override void Delete()
	{
		// Checked before the deleting event, so handlers never see a deletion that then fails.
		if (this.GetCollectionsReferringToThis().Any())
			throw new SemanticsException("The collection cannot be deleted because other " +
				"collections are based on it.");
		if (!Owner.RaiseItemDeleting(this))
			return;
		if (this.IsActive)
			Owner.SetNoActiveCollectionOrFilter();
		Owner.RandomCollections.Remove(this);
		Owner.RaiseItemDeleted(this);
	}

	/// <summary>
	/// Creates a random collection that is a clone of this collection.
	/// </summary>
	/// <param name="strName">
	/// The name of the new collection to create.
	/// </param>
	/// <returns>
	/// The newly created collection.
	/// </returns>
	/// <remarks>
	/// This function does not alter the collection it is applied to.
	/// </remarks>
	public override Collection Clone(string strName)
	{
		// The clone shares base, count and refresh mode but draws its own sample.
		RandomCollection col = Owner.AddNewRandomCollection(strName, this.BaseCollection,
			this.MaxDocumentCount, this.AutoRefresh);
		col.Description = this.Description;
		return col;
	}

	/// <inheritdoc />
	public override void AggregateComplement()
	{
		throw new InvalidOperationException("Random collections don't support " +
			"aggregate operations.");
	}

	/// <inheritdoc />
	public override void AggregateUnion(IEnumerable<Collection> colsSources)
	{
		throw new InvalidOperationException("Random collections don't support " +
			"aggregate operations.");
	}

	/// <inheritdoc />
	public override void AggregateIntersection(IEnumerable<Collection> colsSources)
	{
		throw new InvalidOperationException("Random collections don't support " +
			"aggregate operations.");
	}

	/// <inheritdoc />
	public override void AggregateDifference(IEnumerable<Collection> colsSources)
	{
		throw new InvalidOperationException("Random collections don't support " +
			"aggregate operations.");
	}

	internal override IEnumerable<Collection> GetReferencedCollections()
	{
		// Holds the base and everything it references, depth first; duplicates are possible.
		List<Collection> lglst = new();
		if (this.BaseCollection != null)
		{
			lglst.Add(this.BaseCollection);
			IEnumerable<Collection> enm = this.BaseCollection.GetReferencedCollections();
			lglst.AddRange(enm);
		}
		return lglst;
	}

	#endregion // Public operations

	#region Private data

	private int m_iMaxDocumentCount;
	private Collection? m_colBase;
	private CorpusElementCollection<Document>? m_docs;

	#endregion // Private data
}
