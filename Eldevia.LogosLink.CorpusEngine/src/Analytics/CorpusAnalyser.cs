using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System.Threading.Tasks;


namespace Eldevia.LogosLink.CorpusEngine.Analytics
{
	/// <summary>
	/// A corpus analyser is an analyser of a corpus, which is comprised of documents.
	/// </summary>
	public abstract class CorpusAnalyser : DatasetAnalyser<Corpus>
		{
		public CorpusAnalyser (Corpus cor) : base(cor) {}
		#region Properties
		/// <summary>
		/// Reference context used to in the analytics.
		/// </summary>
		public virtual Context ReferenceContext { get; protected set; }


		/// <summary>
		/// Reference ontology used in the analytics.
		/// </summary>
		public virtual Ontology ReferenceOntology { get; protected set; }
		#endregion
		#region Methods
		/// <summary>
		/// The reference context and ontology of the corpus, as the corpus determines them.
		/// </summary>
		private protected Context? GetReferenceContext() => Dataset.GetReferenceContext();
		private protected Ontology? GetReferenceOntology() => Dataset.GetReferenceOntology();
		/// <summary>
		/// Collects all unique ontologies in the underlying corpus of the given analyser that satisfy the given predicate, 
		/// including those of the documents in the corpus and those embedded within topics if any.
		/// </summary>
		protected Dictionary<Ontology,Document> CollectOntologies (Predicate<Ontology> pred = null)
			{	// Prepare:
				// A null predicate accepts every ontology.
				if (pred == null) pred = (_) => true;
			#region Initialise the result dictionary with all ontologies of the underlying documents
			// Initialise result dictionary with all ontologies of the underlying documents:
			var dic = new Dictionary<Ontology,Document>();
			// Document ontologies go in first, keyed to their document. Ontologies added later
			// from topics and from the corpus itself carry a null document.
			CollectOntologiesOfDocuments(pred).ForEach(tu => dic.Add(tu.Key,tu.Value));
			#endregion
			#region Proceed with ontologies of topics
			// Proceed with ontologies of topics:
			Dataset.ActiveTopics.
				Where(to => to.EmbeddedOntology != null).
				Select(to => to.EmbeddedOntology).
				Where(on => pred(on)).
				ForEach(on => { if (!dic.ContainsKey(on)) dic.Add(on,null); });
			#endregion
			#region Proceed with embedded ontology of the corpus if any
			// Proceed with embedded ontology of the corpus if any:
			if (Dataset.EmbeddedOntology != null && pred(Dataset.EmbeddedOntology) && !dic.ContainsKey(Dataset.EmbeddedOntology)) dic.Add(Dataset.EmbeddedOntology,null);
			#endregion
			// Finish:
			return dic;
			}


		/// <summary>
		/// Collects the unique ontologies in the underlying documents of the given analyser that satisfy the given predicate.
		/// </summary>
		protected Dictionary<Ontology,Document> CollectOntologiesOfDocuments (Predicate<Ontology> pred = null)
			{
				// Prepare:
				if (pred == null) pred = (_) => true;
			#region Collect the ontologies of documents in parallel
			// Collect the ontologies of documents in parallel:
			var dic = new ConcurrentDictionary<Ontology,Document>();
			// Ontologies shared by several documents keep only one of them. Which document is kept
			// depends on which parallel iteration adds first, so it can differ between runs.
			Dataset.ActiveDocuments.AsParallel().Where(doc => doc.OntologyFile != null).
				Select(doc => (Document: doc, Ontology: doc.GetOntology().Dataset)).
				Where(tu => pred(tu.Ontology)).
				ForAll(tu => dic.TryAdd(tu.Ontology,tu.Document));	// no need to check the return value here: if an ontology is already present, then the result is just discarded.
			#endregion
			// Return the result:
			return new Dictionary<Ontology,Document>(dic);
			}


		/// <summary>
		/// Collects the unique ontologies in the underlying documents of the given analyser that satisfy the given predicate, 
		/// and returns them in a dictionary from documents to ontologies.
		/// </summary>
		protected Dictionary<Document,Ontology> CollectOntologiesOfDocumentsReverse (Predicate<Ontology> pred = null) => CollectOntologiesOfDocuments(pred).ToDictionary(kvp => kvp.Value, kvp => kvp.Key);


		/// <summary>
		/// Collects all unique argumentation models in the given underlying corpus that satisfy the given predicate, 
		/// including both those of the documents in the corpus and those embedded within the corpus.
		/// </summary>
		protected Dictionary<ArgumentationModel,Document> CollectArgumentationModels (Predicate<ArgumentationModel> pred = null)
			{	// Prepare:
				// A null predicate accepts every argumentation model.
				if (pred == null) pred = (_) => true;
			#region Initialise the result dictionary with all argumentation models of the underlying documents
			var dic = new Dictionary<ArgumentationModel,Document>();
			// Only the models of documents are gathered here, each keyed to the document it came
			// from.
			CollectArgumentationModelsOfDocuments(pred).ForEach(tu => dic.Add(tu.Key,tu.Value));
			#endregion
			// Finish:
			return dic;
			}


		/// <summary>
		/// Collects the unique argumentation models in the underlying documents of the given analyser that satisfy the given predicate.
		/// </summary>
		protected Dictionary<ArgumentationModel,Document> CollectArgumentationModelsOfDocuments (Predicate<ArgumentationModel> pred = null)
			{	// Prepare:
				// A null predicate accepts every argumentation model.
				if (pred == null) pred = (_) => true;
			#region Collect the argumentation models of documents in parallel
			// Collect the argumentation models of documents in parallel:
			var dic = new ConcurrentDictionary<ArgumentationModel,Document>();
			// As with ontologies, a model shared by several documents keeps whichever document the
			// parallel query adds first.
			Dataset.ActiveDocuments.AsParallel().Where(doc => doc.ArgumentationModelFile != null).
				Select(doc => (Document: doc, ArgumentationModel: doc.GetArgumentationModel().Dataset)).
				Where(tu => pred(tu.ArgumentationModel)).
				ForAll(tu => dic.TryAdd(tu.ArgumentationModel,tu.Document));	// no need to check the return value here: if an argumentation model is already present, then the result is just discarded.
			#endregion
			// Return the result:
			return new Dictionary<ArgumentationModel,Document>(dic);
			}


		/// <summary>
		/// Collects the unique argumentation models in the underlying documents of the given analyser that satisfy the given predicate, 
		/// and returns them in a dictionary from documents to argumentation models.
		/// </summary>
		protected Dictionary<Document,ArgumentationModel> CollectArgumentationModelsOfDocumentsReverse (Predicate<ArgumentationModel> pred = null) => CollectArgumentationModelsOfDocuments(pred).ToDictionary(kvp => kvp.Value, kvp => kvp.Key);


		/// <summary>
		/// Collects all unique agency models in the given underlying corpus that satisfy the given predicate, 
		/// including both those of the documents in the corpus and those embedded within the corpus.
		/// </summary>
		protected Dictionary<AgencyModel,Document> CollectAgencyModels (Predicate<AgencyModel> pred = null)
			{	// Prepare:
				// A null predicate accepts every agency model.
				if (pred == null) pred = (_) => true;
			#region Initialise the result dictionary with all agency models of the underlying documents
			// Initialise result dictionary with all agency models of the underlying documents:
			var dic = new Dictionary<AgencyModel,Document>();
			// Only the models of documents are gathered here, each keyed to the document it came
			// from.
			CollectAgencyModelsOfDocuments(pred).ForEach(tu => dic.Add(tu.Key,tu.Value));
			#endregion
			// Finish:
			return dic;
			}


		/// <summary>
		/// Collects the unique agency models in the underlying documents of the given analyser that satisfy the given predicate.
		/// </summary>
		protected Dictionary<AgencyModel,Document> CollectAgencyModelsOfDocuments (Predicate<AgencyModel> pred = null)
			{	// Prepare:
				// A null predicate accepts every agency model.
				if (pred == null) pred = (_) => true;
			#region Collect the agency models of documents in parallel
			// Collect the agency models of documents in parallel:
			var dic = new ConcurrentDictionary<AgencyModel,Document>();
			// As with ontologies, a model shared by several documents keeps whichever document the
			// parallel query adds first.
			Dataset.ActiveDocuments.AsParallel().Where(doc => doc.AgencyModelFile != null).
				Select(doc => (Document: doc, AgencyModel: doc.GetAgencyModel().Dataset)).
				Where(tu => pred(tu.AgencyModel)).
				ForAll(tu => dic.TryAdd(tu.AgencyModel,tu.Document));	// no need to check the return value here: if an agency model is already present, then the result is just discarded.
			#endregion
			// Return the result:
			return new Dictionary<AgencyModel,Document>(dic);
			}


		/// <summary>
		/// Collects the unique agency models in the underlying documents of the given analyser that satisfy the given predicate, 
		/// and returns them in a dictionary from documents to agency models.
		/// </summary>
		protected Dictionary<Document,AgencyModel> CollectAgencyModelsOfDocumentsReverse (Predicate<AgencyModel> pred = null) => CollectAgencyModelsOfDocuments(pred).ToDictionary(kvp => kvp.Value, kvp => kvp.Key);


		/// <summary>
		/// An auxiliary method for context engine analysers that create an analyser for each document in the parallel fashion.
		/// </summary>
		/// <param name="tusDocuments">the tuples consisting of a document and a piece of text content to take a document from</param>
		/// <param name="funcCreateAnalyser">the function that creates the analyser from tuples from <paramref name="tusDocuments"/></param>
		/// <param name="iDoneCount">the progress counter to update; it is updated with interlocked operations</param>
		private protected Dictionary<Document, TAnalyser> AnalyseDocuments <TAnalyser>(List<(Document Key, TextContent Content)> tusDocuments, Func<(Document Key, TextContent Content), TAnalyser> funcCreateAnalyser, ref int iDoneCount) where TAnalyser : Analyser
			{	// Prepare:
			#region Create an analyser for each document in the parallel fashion
			// Concurrency level is the processor count, and capacity is the document count, so the
			// dictionary never has to grow during the loop.
			var dicResults = new ConcurrentDictionary<Document, TAnalyser>(Environment.ProcessorCount, tusDocuments.Count);
			// A ref parameter cannot be captured by the lambda, so a local copy is counted and
			// written back after the loop. It starts from the caller's value, so progress
			// continues from earlier phases.
			int iDoneCountInternal = iDoneCount;
			string strFailMessageFirst = string.Empty;
			Parallel.ForEach(tusDocuments, (tuDocument, state) =>
				{	// Check the fail message, which indicates that we must stop forthwith the calculations in other threads:
				// An empty fail message is the "no failure" state. Once any iteration sets it, new
				// iterations stop, but iterations already running still finish their analyser.
				if (strFailMessageFirst != string.Empty) { state.Stop(); return; }
				// Create and run the analyser for the given document:
				TAnalyser ana = funcCreateAnalyser(tuDocument);
				// Each analyser runs synchronously inside its own parallel iteration.
				ana.Run();
				// Check the progress status:
				if (ana.Status != AnalyserStatus.FinishedSuccess)
					{
					// Compose the fail message identifying the document:
					string strFailMessage = tuDocument.Key.Key + ": " + ana.FailMessage;
					// Set the fail message if not set yet:
					if (Interlocked.CompareExchange(ref strFailMessageFirst, strFailMessage, string.Empty) == string.Empty)
						// Exit this loop if this is the first exception:
						state.Stop();
					// Finish this iteration:
					return;
					}
				// Add the result:
				dicResults.TryAdd(tuDocument.Key, ana);
				// Update the progress status:
				int iCurrentDoneCount = Interlocked.Increment(ref iDoneCountInternal);
				// The count is cumulative and includes the starting value. Calls come from several
				// threads, so reported values can arrive out of order.
				ReportProgress(iCurrentDoneCount);
				});
				// Update externally:
				iDoneCount = iDoneCountInternal;
				if (strFailMessageFirst != string.Empty) FailMessage = strFailMessageFirst;
			#endregion
			#region Finish the analyser in the case of fail
			// Check the fail message:
			if (FailMessage != string.Empty)
				{	// Finish reporting the progress of this analyser:
				// On failure, progress reporting ends here and null is returned. Callers must
				// check for null and stop, because no partial results are handed back.
				EndProgressReporting();
				// Return no result:
				return null;
				}
			#endregion
			// Finish:
			return new Dictionary<Document, TAnalyser>(dicResults);
			}


		/// <summary>
		/// An auxiliary method for context engine analysers that create an analyser for each dataset in the parallel fashion.
		/// </summary>
		/// <typeparam name="TDataset">the type of the datasets to analyse (such as a topics etc.)</typeparam>
		/// <param name="dss">the datasets to analyse</param>
		/// <param name="funcCreateAnalyser">the function that creates the analyser from a dataset from datasets <paramref name="dss"/></param>
		/// <param name="iDoneCount">the progress counter to update; it is updated with interlocked operations</param>
		private protected Dictionary<TDataset, TAnalyser> AnalyseDatasets <TDataset, TAnalyser>(List<TDataset> dss, Func<TDataset, TAnalyser> funcCreateAnalyser, ref int iDoneCount) where TDataset : Dataset where TAnalyser : DatasetAnalyser<TDataset>
			{	// Prepare:
			#region Create an analyser for each dataset in the parallel fashion
			// Concurrency level is the processor count, and capacity is the dataset count, so the
			// dictionary never has to grow.
			var dicResults = new ConcurrentDictionary<TDataset, TAnalyser>(Environment.ProcessorCount, dss.Count);
			// Local copy because a ref parameter cannot be captured. It is written back to the
			// caller after the loop.
			int iDoneCountInternal = iDoneCount;
			string strFailMessageFirst = string.Empty;
			Parallel.ForEach(dss, (ds, state) =>
				{	// Check the fail message, which indicates that we must stop forthwith the calculations in other threads:
				// Any failure already recorded by another iteration stops new iterations from
				// starting.
				if (strFailMessageFirst != string.Empty) { state.Stop(); return; }
				// Create and run the analyser for the given dataset:
				TAnalyser ana = funcCreateAnalyser(ds);
				// Each analyser runs synchronously inside its own parallel iteration.
				ana.Run();
				// Check the progress status:
				if (ana.Status != AnalyserStatus.FinishedSuccess)
					{
					// Compose the fail message identifying the dataset:
					string strFailMessage = $"{ds}: {ana.FailMessage}";
					// Set the fail message if not set yet:
					if (Interlocked.CompareExchange(ref strFailMessageFirst, strFailMessage, string.Empty) == string.Empty)
						// Exit this loop if this is the first exception:
						state.Stop();
					// Finish this iteration:
					return;
					}
				// Add the result:
				dicResults.TryAdd(ds, ana);
				// Update the progress status:
				int iCurrentDoneCount = Interlocked.Increment(ref iDoneCountInternal);
				// Cumulative count, reported from several threads, so values can arrive out of
				// order.
				ReportProgress(iCurrentDoneCount);
				});
				// Update externally:
				iDoneCount = iDoneCountInternal;
				if (strFailMessageFirst != string.Empty) FailMessage = strFailMessageFirst;
			#endregion
			#region Finish the analyser in the case of fail
			// Check the fail message:
			if (FailMessage != string.Empty)
				{	// Finish reporting the progress of this analyser:
				// On failure, progress reporting ends here and null is returned instead of partial
				// results.
				EndProgressReporting();
				// Return no result:
				return null;
				}
			#endregion
			// Finish:
			return new Dictionary<TDataset, TAnalyser>(dicResults);
			}


		#endregion
		}
}
