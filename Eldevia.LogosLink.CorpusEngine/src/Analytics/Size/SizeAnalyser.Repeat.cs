/*
 * Computes size statistics for a corpus's active documents: storage bytes, document count, and
 * sentence, word, non-stop word, character and word-forming character counts. These are broken
 * down by folder, label, topic and author, and by linked theme and agent when a reference context
 * is available. Analyse builds one text statistics object per usable document, collects them in
 * parallel, then sums them over each grouping. Folders and topics get both a direct figure and an
 * aggregate that also takes in the elements returned by their GetDescendants. Theme and agent
 * figures are built from the topic and author results, so those must be computed first. Results
 * sit in fields exposed as read-only dictionaries, are reset by CleanUpResults, and the Compose
 * methods render them as tab-separated tables.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Size
{
    /// <summary>
    /// Holds one SizeRecord per grouping plus a corpus total; the fields are replaced by
    /// CleanUpResults and filled by Analyse.
    /// </summary>
    public class SizeAnalyser : CorpusAnalyser
    {
        /// <summary>
        /// Prepare runs in the constructor so ReferenceContext is already set; whether it is null
        /// decides if Analyse computes theme and agent sizes.
        /// </summary>
        public SizeAnalyser(Corpus cor) : base(cor)
        {
            Prepare();
        }

        /// <summary>
        /// Corpus-wide totals; null after CleanUpResults until Analyse assigns it.
        /// </summary>
        private SizeRecord m_srTotal;
        /// <summary>
        /// DirectSize covers the folder's own AllDocuments; AggregateSize also covers the documents
        /// of every folder in the folder's GetDescendants list.
        /// </summary>
        private Dictionary<Folder, (SizeRecord DirectSize, SizeRecord AggregateSize)> m_dicSizesByFolder;
        /// <summary>
        /// Labels get a single record with no direct/aggregate split.
        /// </summary>
        private Dictionary<Label, SizeRecord> m_dicSizesByLabel;
        private Dictionary<Topic, (SizeRecord DirectSize, SizeRecord AggregateSize)> m_dicSizesByTopic;
        private Dictionary<Author, SizeRecord> m_dicSizesByAuthor;
        /// <summary>
        /// Filled only when ReferenceContext is not null; each value sums the DirectSize records of
        /// the active topics linked to that theme.
        /// </summary>
        private Dictionary<Eldevia.LogosLink.ContextEngine.Theme, SizeRecord> m_dicSizesByLinkedTheme;
        /// <summary>
        /// Filled only when ReferenceContext is not null; each value sums the records of the active
        /// authors linked to that agent.
        /// </summary>
        private Dictionary<Agent, SizeRecord> m_dicSizesByLinkedAgent;


        #region Public properties
        /// <summary>
        /// Each property reads the field on every call, so a caller holding an earlier dictionary
        /// keeps the old one after CleanUpResults swaps in a new instance.
        /// </summary>
        public SizeRecord TotalSize => m_srTotal;
        public IReadOnlyDictionary<Folder, (SizeRecord DirectSize, SizeRecord AggregateSize)> SizesByFolder => m_dicSizesByFolder;
        public IReadOnlyDictionary<Label, SizeRecord> SizesByLabel => m_dicSizesByLabel;
        public IReadOnlyDictionary<Topic, (SizeRecord DirectSize, SizeRecord AggregateSize)> SizesByTopic => m_dicSizesByTopic;
        public IReadOnlyDictionary<Author, SizeRecord> SizesByAuthor => m_dicSizesByAuthor;
        public IReadOnlyDictionary<Eldevia.LogosLink.ContextEngine.Theme, SizeRecord> SizesByLinkedTheme => m_dicSizesByLinkedTheme;
        public IReadOnlyDictionary<Agent, SizeRecord> SizesByLinkedAgent => m_dicSizesByLinkedAgent;
        #endregion
        #region Public methods
        /// <summary>
        /// base.Prepare runs first, then the reference context is fetched; a null result makes
        /// Analyse skip the theme and agent step.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            ReferenceContext = GetReferenceContext();
        }

        /// <summary>
        /// Folder and topic tables use the direct-plus-aggregate layout, label and author tables
        /// the single-record corpus layout, and theme and agent tables the context layout, which
        /// adds an Identifier column.
        /// </summary>
        public string ComposeSizesByFolderTable() =>
            ComposeSizesTableImpl("Folder", m_dicSizesByFolder);
        public string ComposeSizesByLabelTable() =>
            ComposeCorpusSizesTableImpl("Label", m_dicSizesByLabel);
        public string ComposeSizesByTopicTable() =>
            ComposeSizesTableImpl("Topic", m_dicSizesByTopic);
        public string ComposeSizesByAuthorTable() =>
            ComposeCorpusSizesTableImpl("Author", m_dicSizesByAuthor);
        public string ComposeSizesByThemeTable() =>
            ComposeContextSizesTableImpl("Theme", m_dicSizesByLinkedTheme);
        public string ComposeSizesByAgentTable() =>
            ComposeContextSizesTableImpl("Agent", m_dicSizesByLinkedAgent);

        /// <summary>
        /// Produces a header of 16 columns: Key and Text, then seven direct counts and seven
        /// aggregated counts. Rows are ordered by the element's Id rather than dictionary order, so
        /// the output order does not depend on how entries were inserted.
        /// </summary>
        static string ComposeSizesTableImpl<T>(string strTitle, Dictionary<T, (SizeRecord DirectSize, SizeRecord AggregateSize)> dicSizes)
            where T : CorpusElement
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(strTitle + " Key", strTitle + " Text");
            ttb.AddColumns("Direct Document Count", "Direct Sentence Count", "Direct Word Count", "Direct Non-Stop Word Count", "Direct Character Count", "Direct Word-Forming Character Count", "Direct Storage Byte Count");
            ttb.AddColumns("Aggregated Document Count", "Aggregated Sentence Count", "Aggregated Word Count", "Aggregated Non-Stop Word Count", "Aggregated Character Count", "Aggregated Word-Forming Character Count", "Aggregated Storage Byte Count");
            foreach (var kvp in dicSizes.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();
                // Key and SimpleText come from the CorpusElement constraint and fill the two
                // leading columns.
                ttb.AddRowItems(kvp.Key.Key, kvp.Key.SimpleText);
                // Values follow the header order, with storage bytes last as 64-bit text, whereas
                // the SizeRecord constructor takes storage bytes first.
                ttb.AddRowItems(
                    DataConversion.Int32ToText(kvp.Value.DirectSize.DocumentCount),
                    DataConversion.Int32ToText(kvp.Value.DirectSize.SentenceCount),
                    DataConversion.Int32ToText(kvp.Value.DirectSize.WordCount),
                    DataConversion.Int32ToText(kvp.Value.DirectSize.NSWordCount),
                    DataConversion.Int32ToText(kvp.Value.DirectSize.CharacterCount),
                    DataConversion.Int32ToText(kvp.Value.DirectSize.WordFormingCharacterCount),
                    DataConversion.Int64ToText(kvp.Value.DirectSize.StorageByteCount));
                // Same field order for the aggregate record, so these seven values line up with
                // the "Aggregated" headers.
                ttb.AddRowItems(
                    DataConversion.Int32ToText(kvp.Value.AggregateSize.DocumentCount),
                    DataConversion.Int32ToText(kvp.Value.AggregateSize.SentenceCount),
                    DataConversion.Int32ToText(kvp.Value.AggregateSize.WordCount),
                    DataConversion.Int32ToText(kvp.Value.AggregateSize.NSWordCount),
                    DataConversion.Int32ToText(kvp.Value.AggregateSize.CharacterCount),
                    DataConversion.Int32ToText(kvp.Value.AggregateSize.WordFormingCharacterCount),
                    DataConversion.Int64ToText(kvp.Value.AggregateSize.StorageByteCount));
                ttb.EndRow();
            }
            return ttb.Text;
        }

        /// <summary>
        /// Single-record variant for labels and authors: two key columns plus seven counts, nine
        /// columns in all, rows ordered by Id.
        /// </summary>
        static string ComposeCorpusSizesTableImpl<T>(string strTitle, Dictionary<T, SizeRecord> dicSizes)
            where T : CorpusElement
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(strTitle + " Key", strTitle + " Text");
            ttb.AddColumns("Document Count", "Sentence Count", "Word Count", "Non-Stop Word Count", "Character Count", "Word-Forming Character Count", "Storage Byte Count");
            foreach (var kvp in dicSizes.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();
                ttb.AddRowItems(kvp.Key.Key, kvp.Key.SimpleText);
                ttb.AddRowItems(
                    DataConversion.Int32ToText(kvp.Value.DocumentCount),
                    DataConversion.Int32ToText(kvp.Value.SentenceCount),
                    DataConversion.Int32ToText(kvp.Value.WordCount),
                    DataConversion.Int32ToText(kvp.Value.NSWordCount),
                    DataConversion.Int32ToText(kvp.Value.CharacterCount),
                    DataConversion.Int32ToText(kvp.Value.WordFormingCharacterCount),
                    DataConversion.Int64ToText(kvp.Value.StorageByteCount));
                ttb.EndRow();
            }
            return ttb.Text;
        }

        /// <summary>
        /// The ContextElement constraint supplies Identifier, which is placed between Key and Text,
        /// so there are ten columns in all.
        /// </summary>
        static string ComposeContextSizesTableImpl<T>(string strTitle, Dictionary<T, SizeRecord> dicSizes)
            where T : ContextElement
        {
            var ttb = new TextTableBuilder("\t");
            ttb.AddColumns(strTitle + " Key", strTitle + " Identifier", strTitle + " Text");
            ttb.AddColumns("Document Count", "Sentence Count", "Word Count", "Non-Stop Word Count", "Character Count", "Word-Forming Character Count", "Storage Byte Count");
            foreach (var kvp in dicSizes.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();
                ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.SimpleText);
                ttb.AddRowItems(
                    DataConversion.Int32ToText(kvp.Value.DocumentCount),
                    DataConversion.Int32ToText(kvp.Value.SentenceCount),
                    DataConversion.Int32ToText(kvp.Value.WordCount),
                    DataConversion.Int32ToText(kvp.Value.NSWordCount),
                    DataConversion.Int32ToText(kvp.Value.CharacterCount),
                    DataConversion.Int32ToText(kvp.Value.WordFormingCharacterCount),
                    DataConversion.Int64ToText(kvp.Value.StorageByteCount));
                ttb.EndRow();
            }
            return ttb.Text;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Drops the previous run's results by setting the total to null and giving every
        /// dictionary a new empty instance. When this runs before an Analyse that skips the context
        /// step, the theme and agent dictionaries stay empty instead of holding stale entries.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            m_srTotal = null;
            m_dicSizesByFolder = new Dictionary<Folder, (SizeRecord DirectSize, SizeRecord AggregateSize)>();
            m_dicSizesByLabel = new Dictionary<Label, SizeRecord>();
            m_dicSizesByTopic = new Dictionary<Topic, (SizeRecord DirectSize, SizeRecord AggregateSize)>();
            m_dicSizesByAuthor = new Dictionary<Author, SizeRecord>();
            m_dicSizesByLinkedTheme = new Dictionary<Eldevia.LogosLink.ContextEngine.Theme, SizeRecord>();
            m_dicSizesByLinkedAgent = new Dictionary<Agent, SizeRecord>();
        }

        /// <summary>
        /// Runs in a fixed order: fetch active elements, compute per-document statistics, the
        /// corpus total, then folders, labels, topics and authors. Theme and agent figures come
        /// last because they read the topic and author dictionaries.
        /// </summary>
        protected override bool Analyse()
        {
            // The 12 steps match the final ReportProgress(12); without a reference context the
            // last report is 10 before EndProgressReporting.
            StartProgressReporting(12);
            var folders = Dataset.ActiveFolders;
            var labels = Dataset.ActiveLabels;
            var topics = Dataset.ActiveTopics;
            var authors = Dataset.ActiveAuthors;
            var docs = Dataset.ActiveDocuments;
            ReportProgress(1);

            //  Calculate document total size stats to prepare for further calculations
            var lstDocs = (from doc in docs
                           where doc.TextFile is not null && doc.Language != Eldevia.LogosLink.Common.Language.Uncertain && !string.IsNullOrEmpty(doc.Content)
                           select doc).ToList();
            // Only documents that have a text file, a language other than Uncertain and non-empty
            // content (filtered just above) get statistics. Others still count toward document and
            // storage figures but add nothing to the text sums; for example, 10 active documents
            // with 2 empty ones give DocumentCount 10, while the sentence and word sums come from
            // 8. ToDictionary would throw if a document appeared twice.
            var dicDocStats = (from doc in lstDocs
                               select (Doc: doc, Stats: doc.CreateTextStatistics())).ToDictionary(tu => tu.Doc, tu => tu.Stats);
            // Each Collect call works on its own statistics object, and Parallel.ForEach returns
            // only after all have finished, which the sums below rely on.
            Parallel.ForEach(dicDocStats.Values, txsta => txsta.Collect());
            ReportProgress(3);

            // The constructor takes storage bytes first, then document count and the five text
            // sums. docs.Count counts every active document, including those without statistics.
            // The int sums use Enumerable.Sum, which throws OverflowException if a total exceeds
            // the int range.
            m_srTotal = new SizeRecord(GetStorageSize(docs),
                                       docs.Count,
                                       dicDocStats.Values.Sum(txsta => txsta.SentenceCount),
                                       dicDocStats.Values.Sum(txsta => txsta.WordCount),
                                       dicDocStats.Values.Sum(txsta => txsta.NonStopWordCount),
                                       dicDocStats.Values.Sum(txsta => txsta.CharacterCount),
                                       dicDocStats.Values.Sum(txsta => txsta.WordFormingCharacterCount));
            ReportProgress(4);

            //  Calculate folder size stats
            m_dicSizesByFolder = (from fo in folders
                                  select (Folder: fo, AncestorFolders: fo.GetDescendants().ToList())
                                  into tu
                                  select (tu.Folder, tu.AncestorFolders, DocTotalSizes: (from kvp in dicDocStats
                                                                                         where tu.Folder.AllDocuments.Contains(kvp.Key)
                                                                                         select kvp.Value).ToList(),
                                          DocAggregateSizes: (from kvp in dicDocStats
                                                              where tu.Folder.AllDocuments.Contains(kvp.Key) || tu.AncestorFolders.Any(foAncestor => foAncestor.AllDocuments.Contains(kvp.Key))
                                                              select kvp.Value).ToList())
                                  into tu
                                  select (tu.Folder,
                                          DirectSize: new SizeRecord(   //  DirectSize
                                              GetStorageSize(from doc in docs where tu.Folder.AllDocuments.Contains(doc) select doc),
                                              (from doc in docs where tu.Folder.AllDocuments.Contains(doc) select doc).Count(),
                                              tu.DocTotalSizes.Sum(txsta => txsta.SentenceCount),
                                              tu.DocTotalSizes.Sum(txsta => txsta.WordCount),
                                              tu.DocTotalSizes.Sum(txsta => txsta.NonStopWordCount),
                                              tu.DocTotalSizes.Sum(txsta => txsta.CharacterCount),
                                              tu.DocTotalSizes.Sum(txsta => txsta.WordFormingCharacterCount)),
                                          AggregateSize: new SizeRecord(   //  AggregateSize
                                              GetStorageSize(from doc in docs where tu.Folder.AllDocuments.Contains(doc) || (from foAncestor in tu.AncestorFolders where foAncestor.AllDocuments.Contains(doc) select foAncestor).Any() select doc),
                                              (from doc in docs where tu.Folder.AllDocuments.Contains(doc) || (from foAncestor in tu.AncestorFolders where foAncestor.AllDocuments.Contains(doc) select foAncestor).Any() select doc).Count(),
                                              tu.DocAggregateSizes.Sum(txsta => txsta.SentenceCount),
                                              tu.DocAggregateSizes.Sum(txsta => txsta.WordCount),
                                              tu.DocAggregateSizes.Sum(txsta => txsta.NonStopWordCount),
                                              tu.DocAggregateSizes.Sum(txsta => txsta.CharacterCount),
                                              tu.DocAggregateSizes.Sum(txsta => txsta.WordFormingCharacterCount)))).ToDictionary(tu => tu.Folder, tu => (tu.DirectSize, tu.AggregateSize));
            // In the folder query above, the list named AncestorFolders holds fo.GetDescendants().
            // A document counts toward AggregateSize if the folder or any folder in that list
            // contains it. Because the filter runs over documents, a document in both folder A and
            // its child B is counted once in A's aggregate. Storage and document counts come from
            // all active documents, the text sums only from those with statistics. Each test calls
            // AllDocuments.Contains, so the work grows with folders times documents times
            // descendants.
            ReportProgress(6);

            //  Calculate label size stats
            m_dicSizesByLabel = (from la in labels
                                 select (Label: la, DocTotalSizes: (from kvp in dicDocStats
                                                                     where la.AllDocuments.Contains(kvp.Key)
                                                                     select kvp.Value).ToList())
                                   into tu
                                   select (tu.Label,
                                           TotalSize: new SizeRecord(
                                               GetStorageSize(from doc in docs where tu.Label.AllDocuments.Contains(doc) select doc),
                                               (from doc in docs where tu.Label.AllDocuments.Contains(doc) select doc).Count(),
                                               tu.DocTotalSizes.Sum(txsta => txsta.SentenceCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.WordCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.NonStopWordCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.CharacterCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.WordFormingCharacterCount)))).ToDictionary(tu => tu.Label, tu => tu.TotalSize);
            // Labels get a direct record only. A document with two labels counts in both rows, so
            // label rows can add up to more than the corpus total.
            ReportProgress(7);

            //  Calculate topic size stats
            m_dicSizesByTopic = (from to in topics
                                 select (Topic: to, AncestorTopics: to.GetDescendants().ToList())
                                   into tu
                                   select (tu.Topic, tu.AncestorTopics, DocTotalSizes: (from kvp in dicDocStats
                                                                                         where tu.Topic.AllDocuments.Contains(kvp.Key)
                                                                                         select kvp.Value).ToList(), 
                                           DocAggregateSizes: (from kvp in dicDocStats
                                                               where tu.Topic.AllDocuments.Contains(kvp.Key) || tu.AncestorTopics.Any(toAncestor => toAncestor.AllDocuments.Contains(kvp.Key))
                                                               select kvp.Value).ToList())
                                   into tu
                                   select (tu.Topic,
                                           DirectSize: new SizeRecord(  //  DirectSize
                                               GetStorageSize(from doc in docs where tu.Topic.AllDocuments.Contains(doc) select doc),
                                               (from doc in docs where tu.Topic.AllDocuments.Contains(doc) select doc).Count(),
                                               tu.DocTotalSizes.Sum(txsta => txsta.SentenceCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.WordCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.NonStopWordCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.CharacterCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.WordFormingCharacterCount)),
                                           AggregateSize: new SizeRecord(   //  AggregateSize
                                               GetStorageSize(from doc in docs where tu.Topic.AllDocuments.Contains(doc) || (from toAncestor in tu.AncestorTopics where toAncestor.AllDocuments.Contains(doc) select toAncestor).Any() select doc),
                                               (from doc in docs where tu.Topic.AllDocuments.Contains(doc) || (from toAncestor in tu.AncestorTopics where toAncestor.AllDocuments.Contains(doc) select toAncestor).Any() select doc).Count(),
                                               tu.DocAggregateSizes.Sum(txsta => txsta.SentenceCount),
                                               tu.DocAggregateSizes.Sum(txsta => txsta.WordCount),
                                               tu.DocAggregateSizes.Sum(txsta => txsta.NonStopWordCount),
                                               tu.DocAggregateSizes.Sum(txsta => txsta.CharacterCount),
                                               tu.DocAggregateSizes.Sum(txsta => txsta.WordFormingCharacterCount)))).ToDictionary(tu => tu.Topic, tu => (tu.DirectSize, tu.AggregateSize));
            // Topics follow the folder scheme, with the aggregate taken over the list named
            // AncestorTopics, built from GetDescendants. The DirectSize records computed here are
            // what the theme step sums.
            ReportProgress(9);

            //  Calculate author size stats
            m_dicSizesByAuthor = (from au in authors
                                  select (Author: au, DocTotalSizes: (from kvp in dicDocStats
                                                                      where au.AllDocuments.Contains(kvp.Key)
                                                                      select kvp.Value).ToList())
                                   into tu
                                   select (tu.Author,
                                           TotalSize: new SizeRecord(
                                               GetStorageSize(from doc in docs where tu.Author.AllDocuments.Contains(doc) select doc),
                                               (from doc in docs where tu.Author.AllDocuments.Contains(doc) select doc).Count(),
                                               tu.DocTotalSizes.Sum(txsta => txsta.SentenceCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.WordCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.NonStopWordCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.CharacterCount),
                                               tu.DocTotalSizes.Sum(txsta => txsta.WordFormingCharacterCount)))).ToDictionary(tu => tu.Author, tu => tu.TotalSize);
            // Author records are direct only and are the inputs the agent step sums.
            ReportProgress(10);

            //  Calculate context, if available
            if (ReferenceContext is not null)
            {
                // A theme with no entry in this map gets null from GetValueOrDefault, which
                // becomes an empty array and yields an all-zero record. Linked topics are kept
                // only if they are keys of m_dicSizesByTopic, so the indexer below cannot miss.
                var dicThemes = Dataset.GetTopicsByLinkedTheme();
                // Sums each linked topic's DirectSize, not its AggregateSize, so a document in two
                // linked topics counts twice. For example, topics with 3 and 2 documents that
                // share one document give DocumentCount 5, not 4.
                m_dicSizesByLinkedTheme = (from th in ReferenceContext.Themes
                                           select (Theme: th, Topics: dicThemes.GetValueOrDefault(th)?.Where(to => m_dicSizesByTopic.ContainsKey(to)) ?? Array.Empty<Topic>())
                                           into tu
                                           select (tu.Theme, TotalSize: new SizeRecord(tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.StorageByteCount),
                                                                                       tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.DocumentCount),
                                                                                       tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.SentenceCount),
                                                                                       tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.WordCount),
                                                                                       tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.NSWordCount),
                                                                                       tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.CharacterCount),
                                                                                       tu.Topics.Sum(to => m_dicSizesByTopic[to].DirectSize.WordFormingCharacterCount))))
                                           .ToDictionary(tu => tu.Theme, tu => tu.TotalSize);
                ReportProgress(11);

                // Agent figures mirror the theme step: authors are taken from the dataset's agent
                // map and filtered to those present in m_dicSizesByAuthor.
                var dicAgents = Dataset.GetAuthorsByLinkedAgent();
                // Sums the linked authors' records, so a document by two authors linked to the
                // same agent counts twice for that agent.
                m_dicSizesByLinkedAgent = (from ag in ReferenceContext.Agents
                                           select (Agent: ag, Authors: dicAgents.GetValueOrDefault(ag)?.Where(au => m_dicSizesByAuthor.ContainsKey(au)) ?? Array.Empty<Author>())
                                           into tu
                                           select (tu.Agent, TotalSize: new SizeRecord(tu.Authors.Sum(au => m_dicSizesByAuthor[au].StorageByteCount),
                                                                                       tu.Authors.Sum(au => m_dicSizesByAuthor[au].DocumentCount),
                                                                                       tu.Authors.Sum(au => m_dicSizesByAuthor[au].SentenceCount),
                                                                                       tu.Authors.Sum(au => m_dicSizesByAuthor[au].WordCount),
                                                                                       tu.Authors.Sum(au => m_dicSizesByAuthor[au].NSWordCount),
                                                                                       tu.Authors.Sum(au => m_dicSizesByAuthor[au].CharacterCount),
                                                                                       tu.Authors.Sum(au => m_dicSizesByAuthor[au].WordFormingCharacterCount)))).ToDictionary(tu => tu.Agent, tu => tu.TotalSize);
                ReportProgress(12);
            }

            // Runs whether or not the context step ran, closing progress reporting at either 10 or
            // 12.
            EndProgressReporting();
            // No path here returns false; exceptions from statistics collection or file access
            // propagate out of Analyse.
            return true;
        }

        /// <summary>
        /// Sums FileInfo.Length over every file of every given document, reading sizes from disk at
        /// call time, and returns 0 for an empty sequence. FileInfo.Length throws if a file no
        /// longer exists, which aborts the analysis.
        /// </summary>
        static long GetStorageSize(IEnumerable<Eldevia.LogosLink.CorpusEngine.Document> docs)
            => (from doc in docs select (from docfi in doc.Files select docfi.FileInfo.Length).Sum()).Sum();
        #endregion
    }
}
