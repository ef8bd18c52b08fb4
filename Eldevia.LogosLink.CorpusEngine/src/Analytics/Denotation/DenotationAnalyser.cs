using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.Denotation;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Denotation
{
   /// <summary>
   /// Provides a basic means for counting denotations of ontology concepts and their terms
   /// across the documents of the underlying <see cref="Corpus"/> object.
   /// </summary>
   /// <remarks>
   /// <para>Note that the <see cref="Analyser.ExecutionSpeed"/> property is ignored in this class.</para>
   /// </remarks>
   public class DenotationAnalyser : CorpusAnalyser
   {
      private Agent m_agent;
      private bool m_bIsCaseSensitive;
      
      /// <summary>
      /// Result fields come in three sets: ontologies, argumentation models, and the sum of both.
      /// The aggregated set is filled only after both other sets are complete.
      /// </summary>
      private Dictionary<ConceptReference, DenotationRecord> m_dicOntologyConceptCountsOverall;
      private Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> m_dicOntologyCategoryCounts;
      private Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> m_dicOntologyTermCounts;
      
      private Dictionary<ConceptReference, DenotationRecord> m_dicArgumentationModelConceptCountsOverall;
      private Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> m_dicArgumentationModelCategoryCounts;
      private Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> m_dicArgumentationModelTermCounts;
      
      private Dictionary<ConceptReference, DenotationRecord> m_dicAggregatedConceptCountsOverall;
      private Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> m_dicAggregatedCategoryCounts;
      private Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> m_dicAggregatedTermCounts;

      /// <summary>
      /// Gets a cross-table whose rows are eligible document concepts, whose columns are eligible
      /// active documents and whose cell values are <see cref="DenotationRecord"/> objects each
      /// of which reports the total number of denotations of the while document concept within the
      /// content of correspondingly the while document.
      /// </summary>
      public CrossTable<ConceptReference, Document, DenotationRecord> OntologyConceptCountsByDocument = new CrossTable<ConceptReference, Document, DenotationRecord>();

      /// <summary>
      /// Gets a cross-table whose rows are eligible document concepts, whose columns are eligible
      /// active documents and whose cell values are <see cref="DenotationRecord"/> objects each
      /// of which reports the total number of denotations of the while document concept within the
      /// content of correspondingly the while document.
      /// </summary>
      public CrossTable<ConceptReference, Document, DenotationRecord> ArgumentationModelConceptCountsByDocument = new CrossTable<ConceptReference, Document, DenotationRecord>();

      /// <summary>
      /// Gets a cross-table whose rows are eligible document concepts, whose columns are eligible
      /// active documents and whose cell values are <see cref="DenotationRecord"/> objects each
      /// of which reports the total number of denotations of the while document concept within the
      /// content of correspondingly the while document.
      /// </summary>
      public CrossTable<ConceptReference, Document, DenotationRecord> AggregatedConceptCountsByDocument = new CrossTable<ConceptReference, Document, DenotationRecord>();

      /// <summary>
      /// Initialises a new instance of the <see cref="DenotationAnalyser"/> instance.
      /// </summary>
      /// <param name="cor">The underlying corpus.</param>
      public DenotationAnalyser(Corpus cor) : base(cor)
      {
         // Both setters call CleanUpResults, so every result dictionary and cross-table is
         // allocated before Prepare runs. The getters return empty collections, never null, before
         // any analysis.
         this.Agent = null;
         this.IsCaseSensitive = false;

         this.Prepare();
         return;
      }
      
      /// <summary>
      /// The agent to interpret ontologies with.
      /// </summary>
      public Agent Agent
      {
         get => this.m_agent;
         set
         {
            this.m_agent = value;
            // Results computed with another agent no longer apply. The agent reaches only the
            // argumentation model analysers, not the ontology ones.
            this.CleanUpResults();
            
            return;
         }
      }
      
      /// <summary>
      /// <c>true</c> if the denotation search and count is case-sensitive, or <c>false</c>
      /// if it is case-insensitive.
      /// </summary>
      public bool IsCaseSensitive
      {
         get => this.m_bIsCaseSensitive;
         set
         {
            this.m_bIsCaseSensitive = value;
            // The flag selects the term comparer and is passed to every per-dataset analyser, so
            // earlier counts are discarded when it changes.
            this.CleanUpResults();
            
            return;
         }
      }
      
      /// <summary>
      /// Gets the total number of ontologies considered in the mining process.
      /// </summary>
      public int OntologyCount
      {
         get;
         private set;
      }
      
      /// <summary>
      /// Gets a dictionary whose keys are <see cref="ConceptReference"/> objects and whose values
      /// are <see cref="DenotationRecord"/> objects each of which reports the total number of denotations
      /// of the while associated concept within all eligible ontologies.
      /// </summary>
      public IReadOnlyDictionary<ConceptReference, DenotationRecord> OntologyConceptCountsOverall
      {
         get => this.m_dicOntologyConceptCountsOverall;
      }
      
      /// <summary>
      /// Gets a dictionary whose keys are <see cref="Category"/> objects belonging to the reference ontology
      /// and whose values are pair of <see cref="DenotationRecord"/> objects each of which reports the
      /// total number of "direct" and "indirect" denotations of the while associated category within all
      /// eligible ontologies. The distinction between "direct" and "indirect" denotations is made by checking
      /// whether a denoted concept is directly categorised by the category in question or rather only via
      /// abstraction.
      /// </summary>
      public IReadOnlyDictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> OntologyCategoryCounts
      {
         get => this.m_dicOntologyCategoryCounts;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="ConceptReference"/> objects and whose values
      /// are a dictionary reporting the total number of denotations of individual terms within all
      /// eligible ontologies.
      /// </summary>
      public IReadOnlyDictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> OntologyTermCounts
      {
         get => this.m_dicOntologyTermCounts;
      }

      /// <summary>
      /// Gets the total number of argumentation models considered in the mining process.
      /// </summary>
      public int ArgumentationModelCount
      {
         get;
         private set;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="ConceptReference"/> objects and whose values
      /// are <see cref="DenotationRecord"/> objects each of which reports the total number of denotations
      /// of the while associated concept within all eligible argumentation models.
      /// </summary>
      public IReadOnlyDictionary<ConceptReference, DenotationRecord> ArgumentationModelConceptCountsOverall
      {
         get => this.m_dicArgumentationModelConceptCountsOverall;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="Category"/> objects belonging to the reference ontology
      /// and whose values are pair of <see cref="DenotationRecord"/> objects each of which reports the
      /// total number of "direct" and "indirect" denotations of the while associated category within all
      /// eligible argumentation models. The distinction between "direct" and "indirect" denotations is made by checking
      /// whether a denoted concept is directly categorised by the category in question or rather only via
      /// abstraction.
      /// </summary>
      public IReadOnlyDictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> ArgumentationModelCategoryCounts
      {
         get => this.m_dicArgumentationModelCategoryCounts;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="ConceptReference"/> objects and whose values
      /// are a dictionary reporting the total number of denotations of individual terms within all
      /// eligible argumentation models.
      /// </summary>
      public IReadOnlyDictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> ArgumentationModelTermCounts
      {
         get => this.m_dicArgumentationModelTermCounts;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="ConceptReference"/> objects and whose values
      /// are <see cref="DenotationRecord"/> objects each of which reports the total number of denotations
      /// of the while associated concept within all eligible ontologies and argumentation models.
      /// </summary>
      public IReadOnlyDictionary<ConceptReference, DenotationRecord> AggregatedConceptCountsOverall
      {
         get => this.m_dicAggregatedConceptCountsOverall;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="Category"/> objects belonging to the reference ontology
      /// and whose values are pair of <see cref="DenotationRecord"/> objects each of which reports the
      /// total number of "direct" and "indirect" denotations of the while associated category within all
      /// eligible ontologies and argumentation models. The distinction between "direct" and "indirect" denotations is made by checking
      /// whether a denoted concept is directly categorised by the category in question or rather only via
      /// abstraction.
      /// </summary>
      public IReadOnlyDictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> AggregatedCategoryCounts
      {
         get => this.m_dicAggregatedCategoryCounts;
      }

      /// <summary>
      /// Gets a dictionary whose keys are <see cref="ConceptReference"/> objects and whose values
      /// are a dictionary reporting the total number of denotations of individual terms within all
      /// eligible ontologies and argumentation models.
      /// </summary>
      public IReadOnlyDictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> AggregatedTermCounts
      {
         get => this.m_dicAggregatedTermCounts;
      }

      /// <summary>
      /// Prepares the analyser instance for subsequent actions.
      /// </summary>
      public override void Prepare()
      {
         // The base preparation runs first. The reference ontology obtained here is required
         // later, and Analyse fails with a message when it is null.
         base.Prepare();
         
         // We prepare the reference context
         this.ReferenceContext = this.Dataset.GetReferenceContext();
         // We prepare the reference ontology
         this.ReferenceOntology = this.Dataset.GetReferenceOntology();
         
         return;
      }
      
      /// <summary>
      /// Composes the tab-formatted ontology concept-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeOntologyConceptCountsOverallTable()
      {
         return DenotationAnalyser.ComposeConceptCountsOverallTableImpl(this.m_dicOntologyConceptCountsOverall);
      }
      
      /// <summary>
      /// Composes the tab-formatted ontology concept-document-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeOntologyConceptCountsByDocumentTable()
      {
         return DenotationAnalyser.ComposeConceptCountsByDocumentTableImpl(this.OntologyConceptCountsByDocument);
      }
      
      /// <summary>
      /// Composes the tab-formatted ontology category-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeOntologyCategoryCountsTable()
      {
         return DenotationAnalyser.ComposeCategoryCountsTableImpl(this.m_dicOntologyCategoryCounts);
      }
      
      /// <summary>
      /// Composes the tab-formatted ontology concept-to-term-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeOntologyTermCountsTable()
      {
         return DenotationAnalyser.ComposeTermCountsTableImpl(this.m_dicOntologyTermCounts);
      }
      
      /// <summary>
      /// Composes the tab-formatted argumentation model concept-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeArgumentationModelConceptCountsOverallTable()
      {
         return DenotationAnalyser.ComposeConceptCountsOverallTableImpl(this.m_dicArgumentationModelConceptCountsOverall);
      }
      
      /// <summary>
      /// Composes the tab-formatted argumentation model concept-document-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeArgumentationModelConceptCountsByDocumentTable()
      {
         return DenotationAnalyser.ComposeConceptCountsByDocumentTableImpl(this.ArgumentationModelConceptCountsByDocument);
      }
      
      /// <summary>
      /// Composes the tab-formatted argumentation model category-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeArgumentationModelCategoryCountsTable()
      {
         return DenotationAnalyser.ComposeCategoryCountsTableImpl(this.m_dicArgumentationModelCategoryCounts);
      }
      
      /// <summary>
      /// Composes the tab-formatted argumentation model concept-to-term-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeArgumentationModelTermCountsTable()
      {
         return DenotationAnalyser.ComposeTermCountsTableImpl(this.m_dicArgumentationModelTermCounts);
      }
      
      /// <summary>
      /// Composes the tab-formatted aggregated concept-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeAggregatedConceptCountsOverallTable()
      {
         return DenotationAnalyser.ComposeConceptCountsOverallTableImpl(this.m_dicAggregatedConceptCountsOverall);
      }
      
      /// <summary>
      /// Composes the tab-formatted aggregated concept-document-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeAggregatedConceptCountsByDocumentTable()
      {
         return DenotationAnalyser.ComposeConceptCountsByDocumentTableImpl(this.AggregatedConceptCountsByDocument);
      }
      
      /// <summary>
      /// Composes the tab-formatted aggregated category-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeAggregatedCategoryCountsTable()
      {
         return DenotationAnalyser.ComposeCategoryCountsTableImpl(this.m_dicAggregatedCategoryCounts);
      }

      /// <summary>
      /// Composes the tab-formatted aggregated concept-to-term-to-counts table.
      /// </summary>
      /// <returns>The composed table text.</returns>
      public string ComposeAggregatedTermCountsTable()
      {
         return DenotationAnalyser.ComposeTermCountsTableImpl(this.m_dicAggregatedTermCounts);
      }
      
      /// <summary>
      /// Serves the concept-to-counts table composition methods by implementing the composition of the table's textual form.
      /// </summary>
      /// <param name="dicData">The underlying dictionary storing the corresponding count data.</param>
      /// <returns>The composed table text.</returns>
      private static string ComposeConceptCountsOverallTableImpl
      (
         Dictionary<ConceptReference, DenotationRecord> dicData
      )
      {
         var builder = new TextTableBuilder("\t");
         
         builder.AddColumns("Concept Key", "Concept Identifier", "Concept Text", "Concept Abstraction Path");
         builder.AddColumns("Denotation Count");
         
         // Visit all mining data...
         foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.BaseConcept?.Id))
         {
            // Compose a table row...
            builder.BeginRow();
            
            // BaseConcept must not be dereferenced for a null reference. Its four concept columns
            // are filled with a placeholder and empty cells, which keeps the row aligned with the
            // header.
            if (kvp.Key.IsNull)
            {
               builder.AddRowItems("(unknown)", string.Empty, string.Empty, string.Empty);
            }
            else
            {
               builder.AddRowItems(kvp.Key.BaseConcept.Key, kvp.Key.BaseConcept.Identifier, kvp.Key.BaseConcept.SimpleText, kvp.Key.AbstractionPathText);
            }
            
            builder.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.DenotationCount));
            
            builder.EndRow();
         }
         
         // Return the final text...
         return builder.Text;
      }
      
      /// <summary>
      /// Serves the concept-document-to-counts table composition methods by implementing the composition of the table's textual form.
      /// </summary>
      /// <param name="xtData">The underlying cross-table storing the corresponding count data.</param>
      /// <returns>The composed table text.</returns>
      private static string ComposeConceptCountsByDocumentTableImpl
      (
         CrossTable<ConceptReference, Document, DenotationRecord> xtData
      )
      {
         var builder = new TextTableBuilder("\t");
         
         builder.AddColumns("Concept Key", "Concept Identifier", "Concept Text", "Concept Abstraction Path");
         builder.AddColumns("Document Key", "Document Title");
         builder.AddColumns("Denotation Count");
         
         // Visit all mining data...
         foreach (var kvp in xtData.OrderBy(kvp => kvp.Key.Item1.BaseConcept?.Id).ThenBy(kvp => kvp.Key.Item2.Id))
         {
            // Compose a table row...
            builder.BeginRow();
            
            if (kvp.Key.Item1.IsNull)
            {
               builder.AddRowItems("(unknown)", string.Empty, string.Empty, string.Empty);
            }
            else
            {
               builder.AddRowItems(kvp.Key.Item1.BaseConcept.Key, kvp.Key.Item1.BaseConcept.Identifier, kvp.Key.Item1.BaseConcept.SimpleText, kvp.Key.Item1.AbstractionPathText);
            }
            
            builder.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.Title);

            builder.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.DenotationCount));
            
            builder.EndRow();
         }
         
         // Return the final text...
         return builder.Text;
      }
      
      /// <summary>
      /// Serves the category-to-counts table composition methods by implementing the composition of the table's textual form.
      /// </summary>
      /// <param name="dicData">The underlying dictionary storing the corresponding count data.</param>
      /// <returns>The composed table text.</returns>
      private static string ComposeCategoryCountsTableImpl
      (
         Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>> dicData
      )
      {
         var builder = new TextTableBuilder("\t");
         
         // Own Denotation Count is the tuple's first item (direct denotations), and Accumulated
         // Denotation Count is its second item (indirect denotations).
         builder.AddColumns("Category Key", "Category Identifier", "Category Name");
         builder.AddColumns("Own Denotation Count");
         builder.AddColumns("Accumulated Denotation Count");
         
         // Visit all mining data...
         foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
         {
            // Compose a table row...
            builder.BeginRow();
            
            builder.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Name);
            builder.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.Item1.DenotationCount));
            builder.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.Item2.DenotationCount));
            
            builder.EndRow();
         }
         
         // Return the final text...
         return builder.Text;
      }

      /// <summary>
      /// Serves the concept-to-term-to-counts table composition methods by implementing the composition of the table's textual form.
      /// </summary>
      /// <param name="dicData">The underlying dictionary storing the corresponding count data.</param>
      /// <returns>The composed table text.</returns>
      private static string ComposeTermCountsTableImpl
      (
         Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>> dicData
      )
      {
         var builder = new TextTableBuilder("\t");
         
         builder.AddColumns("Concept Key", "Concept Identifier", "Concept Text", "Concept Abstraction Path");
         builder.AddColumns("Term");
         builder.AddColumns("Denotation Count");
         
         // Visit all mining data...
         foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.BaseConcept?.Id))
         {
            // Visit all terms...
            foreach (var kvp2 in kvp.Value.OrderBy(kvp => kvp.Key))
            {
               // Compose a table row...
               builder.BeginRow();
               
               if (kvp.Key.IsNull)
               {
                  builder.AddRowItems("(unknown)", string.Empty, string.Empty, string.Empty);
               }
               else
               {
                  builder.AddRowItems(kvp.Key.BaseConcept.Key, kvp.Key.BaseConcept.Identifier, kvp.Key.BaseConcept.SimpleText, kvp.Key.AbstractionPathText);
               }
               
               builder.AddRowItems(kvp2.Key);
               builder.AddRowItems(DataConversion.Int32ToTextCount(kvp2.Value.DenotationCount));
               
               builder.EndRow();
            }
         }
         
         // Return the final text...
         return builder.Text;
      }

      /// <summary>
      /// Cleans up all information cached by a
      /// previous call of the <see cref="M:Analyser.Analyse"/>
      /// method and used during the analysis itself.
      /// </summary>
      /// <remarks>
      /// <para>
      /// This method is made available to facilitate the release of resources used during the
      /// analysis in case an analyser instance is no longer needed but still referenced.
      /// The amount of resources made available depends on the concrete implementation of the method.
      /// </para>
      /// <para>
      /// The method should be overridden everywhere necessary in the inheritance chain.
      /// Overriding methods must invoke the overridden methods in all cases.
      /// </para>
      /// <para>
      /// The method should be invoked whenever the inner state of the underlying analyser implementation
      /// or its underlying dataset changes by a user action.
      /// </para>
      /// </remarks>
      protected override void CleanUpResults()
      {
         base.CleanUpResults();
         
         // Each collection is replaced, not cleared. Any dictionary or cross-table a caller
         // obtained earlier through a getter keeps its old contents.
         this.OntologyCount = 0;
         this.m_dicOntologyConceptCountsOverall = new Dictionary<ConceptReference, DenotationRecord>();
         this.OntologyConceptCountsByDocument = new CrossTable<ConceptReference, Document, DenotationRecord>();
         this.m_dicOntologyCategoryCounts = new Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>>();
         this.m_dicOntologyTermCounts = new Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>>();

         this.ArgumentationModelCount = 0;
         this.m_dicArgumentationModelConceptCountsOverall = new Dictionary<ConceptReference, DenotationRecord>();
         this.ArgumentationModelConceptCountsByDocument = new CrossTable<ConceptReference, Document, DenotationRecord>();
         this.m_dicArgumentationModelCategoryCounts = new Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>>();
         this.m_dicArgumentationModelTermCounts = new Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>>();

         this.m_dicAggregatedConceptCountsOverall = new Dictionary<ConceptReference, DenotationRecord>();
         this.AggregatedConceptCountsByDocument = new CrossTable<ConceptReference, Document, DenotationRecord>();
         this.m_dicAggregatedCategoryCounts = new Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>>();
         this.m_dicAggregatedTermCounts = new Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>>();

         return;
      }

      /// <summary>
      /// Performs the denotation analysis.
      /// </summary>
      /// <returns><c>true</c> if the analysis succeeded, or <c>false</c> otherwise.</returns>
      protected override bool Analyse()
      {
         // We need to have something like a reference ontology
         if (this.ReferenceOntology == null)
         {
            this.FailMessage = "A reference ontology for the active documents could not be determined, so the analytics cannot be carried out.";
            return false;
         }

         // We collect all active documents that carry an ontology with some text content in a known language
         var dicCollectedOntologies = this.CollectOntologies(on => !on.TextContent.IsEmpty && on.TextContent.Language != Language.Unknown);
         // Argumentation models also need an embedded ontology. Models without one are not
         // collected at all.
         var dicCollectedArgumentationModels = this.CollectArgumentationModels(arm => arm.EmbeddedOntology != null && !arm.TextContent.IsEmpty && arm.TextContent.Language != Language.Unknown);
         
         // The analysis fails only when both sources are empty. If one source is empty, its tables
         // stay empty and the aggregated tables equal the other source's tables.
         if (dicCollectedOntologies.Count == 0 && dicCollectedArgumentationModels.Count == 0)
         {
            this.FailMessage = "There are no active documents with embedded ontologies or argumentation models having text contents in a known language, so the analytics cannot be carried out.";
            return false;
         }

         // The total reserves one unit for each collected ontology and argumentation model, plus
         // the twelve ReportProgress steps below: four per source and four for aggregation. With 3
         // ontologies and 2 models the total is 3 + 4 + 2 + 4 + 4 = 17. iReported is passed by
         // ref, so AnalyseDatasets and the steps below share one counter.
         this.StartProgressReporting(dicCollectedOntologies.Count + 4 + (dicCollectedArgumentationModels.Count + 4) + 4);
         int iReported = 0;
         // Set up the name comparer to be used for term matching
         StringComparer comparer = this.IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase;

         // This is set before AnalyseDatasets runs. If that call returns null, the count stays set
         // while the ontology results stay empty.
         this.OntologyCount = dicCollectedOntologies.Count;

         // We analyse ontologies
         var dicAnalysedDatasets_Ont = this.AnalyseDatasets<Ontology, OntologyEngine.Analytics.Denotation.DenotationAnalyser>
         (
            dicCollectedOntologies.Keys.ToList(),
            kvp => new OntologyEngine.Analytics.Denotation.DenotationAnalyser(kvp) { IsCaseSensitive = this.IsCaseSensitive },
            ref iReported
         );
         // A null result ends the analysis as failed. Nothing is rolled back, so results from
         // earlier steps remain in place.
         if (dicAnalysedDatasets_Ont == null)
         {
            return false;
         }
         // Each dataset's own concept is mapped onto the reference ontology. Concepts from several
         // ontologies can map to the same reference, which is why the records are grouped and
         // summed. For example, 2 and 5 denotations in two ontologies give one entry of 7.
         foreach (var grp in dicAnalysedDatasets_Ont.Values.SelectMany<OntologyEngine.Analytics.Denotation.DenotationAnalyser, KeyValuePair<Concept, OntologyEngine.Analytics.Denotation.DenotationRecord>>(ana => ana.ConceptCounts)
            .Select(kvp => new KeyValuePair<ConceptReference, OntologyEngine.Analytics.Denotation.DenotationRecord>(this.ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dr = new DenotationRecord(grp.Sum(dr => dr.DenotationCount));

            // Add cannot meet a duplicate key, because GroupBy yields each reference exactly once.
            this.m_dicOntologyConceptCountsOverall.Add(grp.Key, dr);
         }

         this.ReportProgress(++iReported);
         
         // Ontologies whose collected document is null are skipped here but still counted in the
         // overall totals above. The by-document rows of a concept can therefore sum to less than
         // its overall count.
         foreach (var grp in dicAnalysedDatasets_Ont.Values.Where(ana => dicCollectedOntologies[ana.Dataset] != null).SelectMany(ana => ana.ConceptCounts,
            (ana, kvp) => new ValueTuple<Document, ConceptReference, OntologyEngine.Analytics.Denotation.DenotationRecord>(dicCollectedOntologies[ana.Dataset], this.ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
            .GroupBy(tu => new ValueTuple<Document, ConceptReference>(tu.Item1, tu.Item2), tu => tu.Item3))
         {
            var dr = new DenotationRecord(grp.Sum(dr => dr.DenotationCount));

            // The group key is (document, concept), but the cross-table takes the concept as row
            // and the document as column, so the key items are passed in swapped order.
            this.OntologyConceptCountsByDocument.Add(grp.Key.Item2, grp.Key.Item1, dr);
         }

         this.ReportProgress(++iReported);

         // Categories are matched to the reference ontology by Identifier only, and the first
         // match wins. Categories with no match in the reference ontology are dropped, so they
         // never appear in the category tables.
         foreach (var grp in dicAnalysedDatasets_Ont.Values.SelectMany(ana => ana.CategoryCounts)
            .Select(kvp => new KeyValuePair<Category, ValueTuple<OntologyEngine.Analytics.Denotation.DenotationRecord, OntologyEngine.Analytics.Denotation.DenotationRecord>>((this.ReferenceOntology.Categories.FirstOrDefault(cat => cat.Identifier == kvp.Key.Identifier)), kvp.Value))
            .Where(grp => grp.Key != null)
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dr1 = new DenotationRecord(grp.Sum(tu => tu.Item1.DenotationCount));
            var dr2 = new DenotationRecord(grp.Sum(tu => tu.Item2.DenotationCount));

            this.m_dicOntologyCategoryCounts.Add(grp.Key, new ValueTuple<DenotationRecord, DenotationRecord>(dr1, dr2));
         }

         this.ReportProgress(++iReported);

         foreach (var grp in dicAnalysedDatasets_Ont.Values.SelectMany(ana => ana.TermCounts)
            .Select(kvp =>  new KeyValuePair<ConceptReference, IReadOnlyDictionary<string, OntologyEngine.Analytics.Denotation.DenotationRecord>>(this.ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            // Term dictionaries of concepts mapped to the same reference are merged with the
            // chosen comparer. When the search is case-insensitive, "Tree" with 2 and "tree" with
            // 3 become one entry with 5. When it is case-sensitive, they stay apart.
            var dic = grp.AggregateStringDictionaries((dr1, dr2) => new DenotationRecord(dr1.DenotationCount + dr2.DenotationCount), new DenotationRecord(0), comparer);

            this.m_dicOntologyTermCounts.Add(grp.Key, dic);
         }
         
         this.ReportProgress(++iReported);
         
         // By this point all four ontology tables are complete. A null result below leaves them
         // filled while the argumentation model and aggregated tables stay empty.
         this.ArgumentationModelCount = dicCollectedArgumentationModels.Count;

         // We analyse argumentation models
         var dicAnalysedDatasets_Arg = this.AnalyseDatasets<ArgumentationEngine.ArgumentationModel, ArgumentationEngine.Analytics.Denotation.DenotationAnalyser>
         (
            dicCollectedArgumentationModels.Keys.ToList(),
            arm => new ArgumentationEngine.Analytics.Denotation.DenotationAnalyser(arm) { Speaker = null, Agent = this.Agent, IsCaseSensitive = this.IsCaseSensitive },
            ref iReported
         );
         if (dicAnalysedDatasets_Arg == null)
         {
            return false;
         }
         // This repeats the ontology steps for argumentation models, with the same mapping onto
         // reference concepts and the same summing of duplicates.
         foreach (var grp in dicAnalysedDatasets_Arg.Values.SelectMany<ArgumentationEngine.Analytics.Denotation.DenotationAnalyser, KeyValuePair<Concept, ArgumentationEngine.Analytics.Denotation.DenotationRecord>>(ana => ana.ConceptCounts)
            .Select(kvp => new KeyValuePair<ConceptReference, ArgumentationEngine.Analytics.Denotation.DenotationRecord>(this.ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dr = new DenotationRecord(grp.Sum(dr => dr.DenotationCount));

            this.m_dicArgumentationModelConceptCountsOverall.Add(grp.Key, dr);
         }

         this.ReportProgress(++iReported);
         
         // Models whose collected document is null count toward the overall totals but get no
         // by-document rows.
         foreach (var grp in dicAnalysedDatasets_Arg.Values.Where(ana => dicCollectedArgumentationModels[ana.Dataset] != null).SelectMany(ana => ana.ConceptCounts,
            (ana, kvp) => new ValueTuple<Document, ConceptReference, ArgumentationEngine.Analytics.Denotation.DenotationRecord>(dicCollectedArgumentationModels[ana.Dataset], this.ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
            .GroupBy(tu => new ValueTuple<Document, ConceptReference>(tu.Item1, tu.Item2), tu => tu.Item3))
         {
            var dr = new DenotationRecord(grp.Sum(dr => dr.DenotationCount));

            this.ArgumentationModelConceptCountsByDocument.Add(grp.Key.Item2, grp.Key.Item1, dr);
         }

         this.ReportProgress(++iReported);

         // As with ontologies, categories unknown to the reference ontology are discarded.
         foreach (var grp in dicAnalysedDatasets_Arg.Values.SelectMany(ana => ana.CategoryCounts)
            .Select(kvp => new KeyValuePair<Category, ValueTuple<ArgumentationEngine.Analytics.Denotation.DenotationRecord, ArgumentationEngine.Analytics.Denotation.DenotationRecord>>((this.ReferenceOntology.Categories.FirstOrDefault(cat => cat.Identifier == kvp.Key.Identifier)), kvp.Value))
            .Where(grp => grp.Key != null)
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dr1 = new DenotationRecord(grp.Sum(tu => tu.Item1.DenotationCount));
            var dr2 = new DenotationRecord(grp.Sum(tu => tu.Item2.DenotationCount));

            this.m_dicArgumentationModelCategoryCounts.Add(grp.Key, new ValueTuple<DenotationRecord, DenotationRecord>(dr1, dr2));
         }

         this.ReportProgress(++iReported);

         foreach (var grp in dicAnalysedDatasets_Arg.Values.SelectMany(ana => ana.TermCounts)
            .Select(kvp =>  new KeyValuePair<ConceptReference, IReadOnlyDictionary<string, ArgumentationEngine.Analytics.Denotation.DenotationRecord>>(this.ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value))
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dic = grp.AggregateStringDictionaries((dr1, dr2) => new DenotationRecord(dr1.DenotationCount + dr2.DenotationCount), new DenotationRecord(0), comparer);

            this.m_dicArgumentationModelTermCounts.Add(grp.Key, dic);
         }
         
         this.ReportProgress(++iReported);

         // This merges the two per-source dictionaries. A concept with 4 denotations in ontologies
         // and 6 in argumentation models gets 10. A concept found in only one source keeps that
         // value.
         foreach (var grp in new List<Dictionary<ConceptReference, DenotationRecord>>() { this.m_dicOntologyConceptCountsOverall, this.m_dicArgumentationModelConceptCountsOverall }.SelectMany(dic => dic)
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dr = new DenotationRecord(grp.Sum(dr => dr.DenotationCount));

            this.m_dicAggregatedConceptCountsOverall.Add(grp.Key, dr);
         }

         this.ReportProgress(++iReported);

         // Enumerating a cross-table yields (concept, document) key pairs, so here Item1 and Item2
         // already match the Add order. Pairs found in only one source keep their single value.
         foreach (var grp in new List<CrossTable<ConceptReference, Document, DenotationRecord>>() { this.OntologyConceptCountsByDocument, this.ArgumentationModelConceptCountsByDocument }.SelectMany(dic => dic)
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            var dr = new DenotationRecord(grp.Sum(dr => dr.DenotationCount));

            this.AggregatedConceptCountsByDocument.Add(grp.Key.Item1, grp.Key.Item2, dr);
         }

         this.ReportProgress(++iReported);

         // The categories are grouped with IdentifiedElementComparer instead of default equality,
         // so the same reference category from both sources falls into one row. Direct and
         // indirect counts are summed separately.
         foreach (var grp in new List<Dictionary<Category, ValueTuple<DenotationRecord, DenotationRecord>>>() { this.m_dicOntologyCategoryCounts, this.m_dicArgumentationModelCategoryCounts }.SelectMany(dic => dic)
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value, new IdentifiedElementComparer<Category>()))
         {
            var dr1 = new DenotationRecord(grp.Sum(tu => tu.Item1.DenotationCount));
            var dr2 = new DenotationRecord(grp.Sum(tu => tu.Item2.DenotationCount));

            this.m_dicAggregatedCategoryCounts.Add(grp.Key, new ValueTuple<DenotationRecord, DenotationRecord>(dr1, dr2));
         }

         this.ReportProgress(++iReported);

         foreach (var grp in new List<Dictionary<ConceptReference, IReadOnlyDictionary<string, DenotationRecord>>>() { this.m_dicOntologyTermCounts, this.m_dicArgumentationModelTermCounts }.SelectMany(dic => dic)
            .GroupBy(kvp => kvp.Key, kvp => kvp.Value))
         {
            // Term dictionaries from both sources merge under the same comparer that was used
            // within each source.
            var dic = grp.AggregateStringDictionaries((dr1, dr2) => new DenotationRecord(dr1.DenotationCount + dr2.DenotationCount), comparer);

            this.m_dicAggregatedTermCounts.Add(grp.Key, dic);
         }

         this.ReportProgress(++iReported);
         // At this point iReported has reached the total announced at the start.
         this.EndProgressReporting();
         
         return true;
      }
   }
}
