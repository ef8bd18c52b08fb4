/*
 * Keeps a hand-managed set of corpus documents, which callers can change directly or replace
 * through set operations. Each Aggregate method copies the current members, clears the set and
 * refills it by walking Owner.AllDocuments, so the result follows corpus order rather than
 * insertion order. AddDocument and RemoveDocument validate the document against the corpus, and
 * they ignore duplicate adds and removals of documents that are not members. Delete and Clone both
 * go through the owning corpus.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;



//==========================================================
namespace Eldevia.LogosLink.CorpusEngine {
    public class VolatileCollection : Collection {

      /// <summary>
      /// Represents the set of documents contained in the collection.
      /// </summary>
      public override CorpusElementCollection<Document> Documents {
         get; } = new CorpusElementCollection<Document>();

      internal VolatileCollection(Corpus corOwner, int iId, string strName):
            base(corOwner, iId, strName) {

         Description = String.Empty;
      }//cnst


      /// <summary>
      /// This abstract property will always return <c>VolatileCollection</c>.
      /// </summary>
      public override CollectionKind Kind {
         get { return CollectionKind.Volatile; } }


      /// <summary>
      /// Override of base class deletion method to deal with volatile collection-specific
      /// deletion events.
      /// </summary>
      public override void Delete() {
         // If a deleting handler declines, the collection stays in place and no deleted event is
         // raised.
         if (!Owner.RaiseItemDeleting(this))
            return;

         // Clears the corpus's active selection first, so that it does not keep pointing to the
         // removed collection.
         if (IsActive)
            Owner.SetNoActiveCollectionOrFilter();

         Owner.VolatileCollections.Remove(this);
         Owner.RaiseItemDeleted(this);
      }//mth


      public override Collection Clone(string strName) {
         VolatileCollection col = Owner.AddNewVolatileCollection(strName);
         col.Description = this.Description;
         // Copying through AddDocument validates each document and skips duplicates.
         this.Documents.ForEach(col.AddDocument);

         return col;
      }//mth


      public override void AggregateComplement() {
         // The snapshot is needed because ClearDocuments empties Documents before the loop reads
         // the old members.
         var docsToAggregate = Documents.ToList();

         ClearDocuments();
         foreach (Document doc in Owner.AllDocuments) {
            if (!docsToAggregate.Contains(doc))
               AddDocument(doc);
         }//for
      }//mth

      public override void AggregateUnion(IEnumerable<Collection> colsSources) {
         // An empty source list returns early and leaves the set unchanged.
         if (!colsSources.Any())
            return;

         var docsToAggregate = Documents.ToList();

         ClearDocuments();
         foreach (Document doc in Owner.AllDocuments) {
            // Worked example: members {A, B} and one source holding {B, C} give {A, B, C} here,
            // {B} for intersection and {A} for difference.
            if (docsToAggregate.Contains(doc) || colsSources.Any(colSource => colSource.Documents.Contains(doc)))
               AddDocument(doc);
         }//for
      }//mth

      public override void AggregateIntersection(IEnumerable<Collection> colsSources) {
         if (!colsSources.Any())
            return;

         var docsToAggregate = Documents.ToList();

         ClearDocuments();
         foreach (Document doc in Owner.AllDocuments) {
            if (docsToAggregate.Contains(doc) && colsSources.All(colSource => colSource.Documents.Contains(doc)))
               AddDocument(doc);
         }//for
      }//mth

      public override void AggregateDifference(IEnumerable<Collection> colsSources) {
         if (!colsSources.Any())
            return;

         var docsToAggregate = Documents.ToList();

         ClearDocuments();
         foreach (Document doc in Owner.AllDocuments) {
            if (docsToAggregate.Contains(doc) && !colsSources.Any(colSource => colSource.Documents.Contains(doc)))
               AddDocument(doc);
         }//for
      }//mth


      public void AddDocument(Document doc) {
         // The document is validated against Owner.AllDocuments before any change.
         Validation.ValidatePropertyItem("doc", doc, false, Owner.AllDocuments);

         if (Documents.Contains(doc))
            return;

         Documents.Add(doc);
      }//mth

      public void AddDocuments(IEnumerable<Document> docs) {
         foreach (Document doc in docs)
            AddDocument(doc);
      }//mth

      public void RemoveDocument(Document doc) {
         Validation.ValidatePropertyItem("doc", doc, false, Owner.AllDocuments);

         if (!Documents.Contains(doc))
            return;

         Documents.Remove(doc);
      }//mth

      public void ClearDocuments() {
         Documents.Clear();
      }//mth


      internal override IEnumerable<Collection> GetReferencedCollections() {
         // Membership is an explicit document list, so this collection refers to no other
         // collection.
         return Array.Empty<Collection>();
      }//mth

   }//class
}//ns
