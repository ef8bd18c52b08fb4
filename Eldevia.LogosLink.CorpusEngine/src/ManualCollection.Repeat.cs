using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
	// ========================================

	/// <summary>
	/// Represents a manual collection. See the class Department for an explanation of the property and method semantics
	/// used here.
	/// </summary>
	public class ManualCollection : Collection
	{
		#region Construction and disposal

		/* None */

		#endregion
		#region Readonly properties

		public override CorpusElementCollection<Document> Documents { get; } = new CorpusElementCollection<Document>();

		#endregion
		#region Construction

		internal ManualCollection(Corpus corOwner, int iId, string strName) : base(corOwner, iId, strName)
		{
			Description = string.Empty;
		}

		#endregion
		#region Properties

		public override CollectionKind Kind
		{
			get { return CollectionKind.Manual; }
		}

		#endregion
		#region Behavior

		#region General

		/// <summary>
		/// Deletion is refused while another collection is based on this one. A handler that
		/// rejects the deleting event cancels the deletion silently. An active collection is
		/// deactivated before it is removed.
		/// </summary>
		public override void Delete()
		{
			if (GetCollectionsReferringToThis().Any())
				throw new SemanticsException("The collection cannot be deleted because other collections are based on it.");
			if (!Owner.RaiseItemDeleting(this))
				return;
			if (IsActive) Owner.SetNoActiveCollectionOrFilter();
			Owner.ManualCollections.Remove(this);
			Owner.RaiseItemDeleted(this);
		}

		/// <summary>
		/// The clone is created through the owner, so its name is checked there. Documents are
		/// added one by one, each validated against the corpus.
		/// </summary>
		public override ManualCollection Clone(string strName)
		{
			ManualCollection colCloned = Owner.AddNewManualCollection(strName);
			colCloned.Description = Description;
			Documents.ForEach(colCloned.AddDocument);
			return colCloned;
		}

		#endregion
		#region Aggregation

		/// <summary>Aggregation as complement of the all-documents collection.</summary>
		public override void AggregateComplement()
		{
			// Clear the documents from the collection, but remember them in a separate list
			List<Document> lsDocs = Documents.ToList();
			// Result is every corpus document that was not in the collection. For example, with
			// corpus {A,B,C} and a collection of {A}, the result is {B,C}.
			ClearDocuments();
			foreach (Document doc in Owner.AllDocuments)
			{
				if (!lsDocs.Contains(doc))
					AddDocument(doc);
			}
		}

		/// <summary>Aggregation as union.</summary>
		public override void AggregateUnion(IEnumerable<Collection> colsSources)
		{
			// An empty source list leaves the collection unchanged. Iterating Owner.AllDocuments
			// keeps the result in corpus order.
			if (!colsSources.Any())
				return;

			// Clear the documents from the collection, but remember them in a separate list
			List<Document> lsDocs = Documents.ToList();
			ClearDocuments();
			foreach (Document doc in Owner.AllDocuments)
			{
				if (lsDocs.Contains(doc) || colsSources.Any(colSource => colSource.Documents.Contains(doc)))
					AddDocument(doc);
			}
		}

		/// <summary>Aggregation as intersection.</summary>
		public override void AggregateIntersection(IEnumerable<Collection> colsSources)
		{
			// Result is the current documents that are also in every source. With no sources,
			// All() would keep everything, but the guard returns first anyway.
			if (!colsSources.Any())
				return;

			// Clear the documents from the collection, but remember them in a separate list
			List<Document> lsDocs = Documents.ToList();
			ClearDocuments();
			foreach (Document doc in Owner.AllDocuments)
			{
				if (lsDocs.Contains(doc) && colsSources.All(colSource => colSource.Documents.Contains(doc)))
					AddDocument(doc);
			}
		}

		/// <summary>Aggregation as difference.</summary>
		public override void AggregateDifference(IEnumerable<Collection> colsSources)
		{
			// Result is the current documents found in none of the sources. For example, {A,B,C}
			// minus a source holding {B} gives {A,C}.
			if (!colsSources.Any())
				return;

			// Clear the documents from the collection, but remember them in a separate list
			List<Document> lsDocs = Documents.ToList();
			ClearDocuments();
			foreach (Document doc in Owner.AllDocuments)
			{
				if (lsDocs.Contains(doc) && !colsSources.Any(colSource => colSource.Documents.Contains(doc)))
					AddDocument(doc);
			}
		}
		#endregion
		#region Modification

		public void AddDocument(Document doc)
		{
			Validation.ValidatePropertyItem(nameof(doc), doc, false, Owner.AllDocuments);
			if (Documents.Contains(doc))
				return;
			Documents.Add(doc);
		}
		public void AddDocuments(IEnumerable<Document> docs)
		{
			foreach (Document doc in docs)
				AddDocument(doc);
		}

		public void RemoveDocument(Document doc)
		{
			// Unlike Label.RemoveDocument, this validates the document against the corpus before
			// removing it; removing a document that is absent does nothing.
			Validation.ValidatePropertyItem(nameof(doc), doc, false, Owner.AllDocuments);
			if (!Documents.Contains(doc))
				return;
			Documents.Remove(doc);
		}
		public void ClearDocuments() => Documents.Clear();

		#endregion
		#region Internals

		/// <summary>
		/// A manual collection is based on no other collection, so it never blocks the deletion of
		/// one.
		/// </summary>
		internal override IEnumerable<Collection> GetReferencedCollections() => Array.Empty<Collection>();

		#endregion
		#endregion
	}
}
