/*
 * Supplies corpus analysers with lookups for a reference context and ontology, and with two
 * parallel batch runners. Each runner builds one analyser per item through the given factory and
 * runs them all under Parallel.ForEach. It gathers the analysers in a dictionary keyed by item and
 * advances a progress counter passed by reference. The runners call ReportProgress but never start
 * reporting, and they call EndProgressReporting only on failure.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.CorpusEngine.Analytics;

public abstract class CorpusAnalyser : DatasetAnalyser<Corpus>
{
    public CorpusAnalyser(Corpus cor)
        : base(cor)
    {
    }

    public virtual Context? ReferenceContext { get; protected set; }

    public virtual Ontology? ReferenceOntology { get; protected set; }

    /// <summary>
    /// FirstOrDefault makes the earliest topic found in every active document win; with no active
    /// documents All is true, so the first topic is taken. When no topic qualifies, or the chosen
    /// topic has no context, the corpus's EmbeddedContext is used, and that may be null.
    /// </summary>
    private protected Context? GetReferenceContext()
    {
        Context? cnx = Dataset.AllTopics.FirstOrDefault(to => Dataset.ActiveDocuments.All(doc => doc.AllTopics.Contains(to)))?.EmbeddedContext;
        cnx ??= Dataset.EmbeddedContext;

        return cnx;
    }

    /// <summary>
    /// Uses the same topic choice and fallback as GetReferenceContext, but for the ontology.
    /// </summary>
    private protected Ontology? GetReferenceOntology()
    {
        Ontology? ont = Dataset.AllTopics.FirstOrDefault(to => Dataset.ActiveDocuments.All(doc => doc.AllTopics.Contains(to)))?.EmbeddedOntology;
        ont ??= Dataset.EmbeddedOntology;

        return ont;
    }

    /// <summary>
    /// Returns the analysers keyed by document, or null if any of them failed; iDoneCount grows by
    /// one for each analyser added, whether it failed or not.
    /// </summary>
    private protected System.Collections.Generic.Dictionary<Document, TAnalyser>? AnalyseDocuments<TAnalyser>(
        System.Collections.Generic.List<(Document Doc, TextContent Tcx)> tusDocuments,
        System.Func<(Document Doc, TextContent Tcx), TAnalyser> funcCreateAnalyser,
        ref int iDoneCount)
        where TAnalyser : Analyser
    {
        // The ref flag lets finally release the monitor only if it was actually acquired, even
        // when lathat throws.
        static void Lock(object ob, System.Action lathat)
        {
            bool bLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(ob, ref bLockTaken);
                lathat();
            }
            finally
            {
                if (bLockTaken)
                {
                    System.Threading.Monitor.Exit(ob);
                }
            }
        }

        System.Collections.Generic.Dictionary<Document, TAnalyser> dicResults = new(tusDocuments.Count);

        // A ref parameter cannot be captured by a lambda, so the count is copied here and written
        // back after the loop.
        int iDoneCountInternal = iDoneCount;

        Parallel.ForEach(tusDocuments, (tuDocument, loopState) =>
        {
            TAnalyser anz = funcCreateAnalyser(tuDocument);
            anz.Run();

            if (anz.Status != AnalyserStatus.OperationSuccess)
            {
                // A later failure overwrites an earlier message. Break stops iterations with a
                // later index from starting, while iterations already running still finish.
                Lock(FailMessage, () =>
                {
                    FailMessage = tuDocument.Doc.Key + ": " + anz.FailMessage;
                    loopState.Break();
                });
            }

            // Adding and counting share one lock, so progress is reported in order: starting from
            // iDoneCount 5 over three documents, ReportProgress gets 6, 7 and 8. A document listed
            // twice makes Add throw.
            Lock(dicResults, () =>
            {
                dicResults.Add(tuDocument.Doc, anz);

                int iThis = iDoneCountInternal + 1;
                iDoneCountInternal = iThis;
                ReportProgress(iThis);
            });
        });

        iDoneCount = iDoneCountInternal;

        // On failure the collected results are dropped, and the reason stays in FailMessage.
        if (FailMessage != string.Empty)
        {
            EndProgressReporting();
            return null;
        }

        return dicResults;
    }

    /// <summary>
    /// Follows the same flow as AnalyseDocuments, but labels failures with the dataset Name instead
    /// of the document Key.
    /// </summary>
    private protected System.Collections.Generic.Dictionary<TDataset, TAnalyser>? AnalyseDatasets<TDataset, TAnalyser>(
        System.Collections.Generic.List<TDataset> dss,
        System.Func<TDataset, TAnalyser> funcCreateAnalyser,
        ref int iDoneCount)
        where TDataset : Dataset
        where TAnalyser : DatasetAnalyser<TDataset>
    {
        static void Lock(object ob, System.Action lathat)
        {
            bool bLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(ob, ref bLockTaken);
                lathat();
            }
            finally
            {
                if (bLockTaken)
                {
                    System.Threading.Monitor.Exit(ob);
                }
            }
        }

        System.Collections.Generic.Dictionary<TDataset, TAnalyser> dicResults = new(dss.Count);

        int iDoneCountInternal = iDoneCount;

        Parallel.ForEach(dss, (ds, loopState) =>
        {
            TAnalyser anz = funcCreateAnalyser(ds);
            anz.Run();

            if (anz.Status != AnalyserStatus.OperationSuccess)
            {
                Lock(FailMessage, () =>
                {
                    FailMessage = ds.Name + ": " + anz.FailMessage;
                    loopState.Break();
                });
            }

            Lock(dicResults, () =>
            {
                dicResults.Add(ds, anz);

                int iThis = iDoneCountInternal + 1;
                iDoneCountInternal = iThis;
                ReportProgress(iThis);
            });
        });

        iDoneCount = iDoneCountInternal;

        if (FailMessage != string.Empty)
        {
            EndProgressReporting();
            return null;
        }

        return dicResults;
    }
}
