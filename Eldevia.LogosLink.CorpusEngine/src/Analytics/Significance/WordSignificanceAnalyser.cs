/*
 * Ranks the words of a corpus by TF·IDF and scores how salient each document is. Analyse picks the
 * usable documents and collects their text statistics in parallel. It merges the counts of
 * non-stop words, computes an IDF for each word, then a TF and a TF·IDF for each word and document
 * pair. It averages the TF·IDF per word, keeps the top words, copies them into the result tables
 * and scales the document saliences to [0, 1]. Every parameter setter calls CleanUpResults, so
 * changing a setting throws away earlier results, and the Compose methods format whatever results
 * are current as tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Significance;

public class WordSignificanceAnalyser : CorpusAnalyser
{
    /// <summary>
    /// Number of top words kept by average TF·IDF; zero keeps every word, and a negative value
    /// makes ValidateParameters fail.
    /// </summary>
    private int m_iMaxWordCount;
    private bool m_bIncludeNumbers;
    private bool m_bIncludeCodes;
    private bool m_bIncludeUrls;

    /// <summary>
    /// Result fields, replaced with empty or null values by CleanUpResults and filled in by
    /// Analyse.
    /// </summary>
    private Dictionary<string, SignificanceRecord> m_dicWordSignificances;
    private SignificanceRecord m_srAverageWordSignificance;
    private CrossTable<Document, string, FrequencyRecord> m_xtWordFrequencies;
    private Dictionary<Document, double> m_dicDocumentSaliences;

    /// <summary>
    /// Every property assignment below runs CleanUpResults, so the result fields are already empty
    /// collections and never null by the time Prepare runs.
    /// </summary>
    public WordSignificanceAnalyser(Corpus cor) : base(cor)
    {
        this.MaxWordCount = 20;
        this.IncludeNumbers = false;
        this.IncludeCodes = false;
        this.IncludeUrls = false;
        this.Prepare();
    }

    public int MaxWordCount
    {
        get
        {
            return m_iMaxWordCount;
        }

        // Any new value discards results computed with the old one, so stale tables are not mixed
        // with new settings.
        set
        {
            m_iMaxWordCount = value;
            this.CleanUpResults();
        }
    }

    public bool IncludeNumbers
    {
        get
        {
            return m_bIncludeNumbers;
        }

        set
        {
            m_bIncludeNumbers = value;
            this.CleanUpResults();
        }
    }

    public bool IncludeCodes
    {
        get
        {
            return m_bIncludeCodes;
        }

        set
        {
            m_bIncludeCodes = value;
            this.CleanUpResults();
        }
    }

    public bool IncludeUrls
    {
        get
        {
            return m_bIncludeUrls;
        }

        set
        {
            m_bIncludeUrls = value;
            this.CleanUpResults();
        }
    }

    public IReadOnlyDictionary<string, SignificanceRecord> WordSignificances
    {
        get
        {
            return m_dicWordSignificances;
        }
    }

    public SignificanceRecord AverageWordSignificance
    {
        get
        {
            return m_srAverageWordSignificance;
        }
    }

    public CrossTable<Document, string, FrequencyRecord> WordFrequencies
    {
        get
        {
            return m_xtWordFrequencies;
        }
    }

    public IReadOnlyDictionary<Document, double> DocumentSaliences
    {
        get
        {
            return m_dicDocumentSaliences;
        }
    }

    /// <summary>
    /// Stays NaN from CleanUpResults until Analyse finishes successfully.
    /// </summary>
    public double AverageDocumentSalience
    {
        get;
        private set;
    }

    public string ComposeWordSignificancesTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttbTable = new TextTableBuilder("\t");
        ttbTable.AddColumns("Word");
        ttbTable.AddColumns("IDF", "Average TF·IDF");
        // Rows are ordered by word under the default string comparison and list only the words
        // that survived truncation.
        foreach(KeyValuePair<string, SignificanceRecord> kvpWordInfo in m_dicWordSignificances.OrderBy(kvp => kvp.Key))
        {
            ttbTable.BeginRow();
            ttbTable.AddRowItems(kvpWordInfo.Key);
            ttbTable.AddRowItems(DataConversion.DoubleToText(kvpWordInfo.Value.IDF, iDecimalDigits),
                                 DataConversion.DoubleToText(kvpWordInfo.Value.AverageTFIDF, iDecimalDigits));
            ttbTable.EndRow();
        }
        return ttbTable.Text;
    }

    public string ComposeWordFrequenciesTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttbTable = new TextTableBuilder("\t");
        ttbTable.AddColumns("Document Key", "Document Source Id", "Document Title");
        ttbTable.AddColumns("Word");
        ttbTable.AddColumns("TF", "TF·IDF");
        // Rows are ordered by document Id and then by word. Every kept word appears for every
        // document, including pairs with a TF of zero, because Analyse fills each pair.
        foreach(KeyValuePair<(Document, string), FrequencyRecord> kvpWordInfo in this.WordFrequencies.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2))
        {
            ttbTable.BeginRow();
            ttbTable.AddRowItems(kvpWordInfo.Key.Item1.Key, kvpWordInfo.Key.Item1.SourceId, kvpWordInfo.Key.Item1.Title);
            ttbTable.AddRowItems(kvpWordInfo.Key.Item2);
            ttbTable.AddRowItems(DataConversion.DoubleToText(kvpWordInfo.Value.TF, iDecimalDigits),
                                 DataConversion.DoubleToText(kvpWordInfo.Value.TFIDF, iDecimalDigits));
            ttbTable.EndRow();
        }
        return ttbTable.Text;
    }

    public string ComposeDocumentSaliencesTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttbTable = new TextTableBuilder("\t");
        ttbTable.AddColumns("Document Key", "Document Source Id", "Document Title");
        ttbTable.AddColumns("Salience");
        foreach(KeyValuePair<Document, double> kvpDocSalience in m_dicDocumentSaliences.OrderBy(kvp => kvp.Key.Id))
        {
            ttbTable.BeginRow();
            ttbTable.AddRowItems(kvpDocSalience.Key.Key, kvpDocSalience.Key.SourceId, kvpDocSalience.Key.Title);
            ttbTable.AddRowItems(DataConversion.DoubleToText(kvpDocSalience.Value, iDecimalDigits));
            ttbTable.EndRow();
        }
        return ttbTable.Text;
    }

    protected override void CleanUpResults()
    {
        base.CleanUpResults();
        m_dicWordSignificances = new Dictionary<string, SignificanceRecord>();
        m_srAverageWordSignificance = null;
        m_xtWordFrequencies = new CrossTable<Document, string, FrequencyRecord>();
        m_dicDocumentSaliences = new Dictionary<Document, double>();
        // NaN marks that no result exists, so callers can tell "not run" apart from a real
        // average.
        this.AverageDocumentSalience = double.NaN;
    }

    protected override bool ValidateParameters()
    {
        if(this.MaxWordCount < 0)
        {
            // Zero is allowed and means no limit on the number of kept words.
            this.FailMessage = "The maximum word count must be greater than zero, or zero for no limit.";
            return false;
        }
        return true;
    }

    protected override bool Analyse()
    {
        #region Prepare
        // Only documents with a text file, a known language and non-empty content take part; the
        // document count N used in the IDF comes from this list.
        var lstDocs = this.Dataset.ActiveDocuments.Where(doc => doc.TextFile != null && doc.Language != Language.Unknown && string.IsNullOrEmpty(doc.Content) == false).ToList();
        if(lstDocs.Count == 0)
        {
            this.FailMessage = "There are no active documents with text content and a known language, so the analytics cannot be carried out.";
            return false;
        }
        int iProgress = 0;
        // Seven steps, matching the seven ReportProgress calls below; adding or removing a step
        // means changing this count.
        this.StartProgressReporting(7);
        #endregion

        #region Collect document text statistics
        // The dictionary is built first, so the parallel loop only calls Collect on each
        // document's own statistics object and never changes the dictionary.
        var dicDocStats = lstDocs.Select(doc => (doc, doc.CreateTextStatistics())).ToDictionary(tu => tu.Item1, tu => tu.Item2);
        Parallel.ForEach(dicDocStats.Values, txsta =>
        {
            txsta.Collect();
        });
        #endregion

        #region Merge results and apply criteria
        // The comparer ignores case, so "Word" and "word" merge into one key that keeps the
        // spelling seen first, and lstWords comes out in sorted order.
        SortedDictionary<string, int> dicOverallWordCounts = new SortedDictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
        foreach(TextStatistics txsta in dicDocStats.Values)
        {
            foreach(KeyValuePair<string, (int, double)> kvpWordInfo in txsta.NonStopWordClassStats)
            {
                // Number, code and URL words are dropped before counting, so they never receive an IDF
                // or appear in any table.
                if(this.IncludeNumbers == false && TextParser.IsNumberWord(kvpWordInfo.Key) == true) continue;
                if(this.IncludeCodes == false && TextParser.IsCodeWord(kvpWordInfo.Key) == true) continue;
                if(this.IncludeUrls == false && TextParser.IsUrlWord(kvpWordInfo.Key) == true) continue;
                if(dicOverallWordCounts.ContainsKey(kvpWordInfo.Key) == false)
                {
                    // Item1 of each word's tuple is its occurrence count in that document, summed
                    // here across documents.
                    dicOverallWordCounts.Add(kvpWordInfo.Key, kvpWordInfo.Value.Item1);
                } else
                {
                    dicOverallWordCounts[kvpWordInfo.Key] += kvpWordInfo.Value.Item1;
                }
            }
        }
        List<string> lstWords = dicOverallWordCounts.Keys.ToList();
        this.ReportProgress(++iProgress);
        #endregion

        #region Calculate IDFs
        Dictionary<string, (int, int, double)> dicWordInfos = new Dictionary<string, (int, int, double)>(lstWords.Count);
        // log10(N) is computed once, so each word's IDF only has to subtract log10 of its own
        // document count.
        double dLogOfCountUtterances = Math.Log10(lstDocs.Count);
        foreach(string strWord in lstWords)
        {
            int iDocCount = lstDocs.Count(doc => dicDocStats[doc].NonStopWordClassStats.ContainsKey(strWord) == true);
            int iCount = dicOverallWordCounts[strWord];
            // IDF = log10(N / df). With 10 documents and a word found in 2, this gives 1 − 0.301 =
            // 0.699; a word found in every document gets 0.
            double dIDF = dLogOfCountUtterances - Math.Log10(iDocCount);
            dicWordInfos.Add(strWord, (iDocCount, iCount, dIDF));
        }
        this.ReportProgress(++iProgress);
        #endregion

        #region Calculate TFs and TF·IDFs against IDFs
        //Determine saliences per document and word
        Dictionary<string, Dictionary<Document, FrequencyRecord>> dicWordFrequency = lstWords.ToDictionary(strWord => strWord, strWord => new Dictionary<Document, FrequencyRecord>(lstDocs.Count));
        // The outer dictionary is fully built before this loop and only read inside it; each
        // iteration writes only to its own word's inner dictionary.
        Parallel.ForEach(lstWords, strWord =>
        {
            var dicWordDocFreq = dicWordFrequency[strWord];
            foreach(var doc in lstDocs)
            {
                TextStatistics txsta = dicDocStats[doc];
                int iCount = txsta.NonStopWordCount;
                double dTF, dTFIDF;
                // The iCount > 0 check avoids dividing by zero. A document without the word still
                // gets a zero record, so every word has an entry for every document.
                if(iCount > 0 && txsta.NonStopWordClassStats.ContainsKey(strWord) == true)
                {
                    // TF = the word's count / the document's non-stop word count. For example, 5
                    // of 200 gives 0.025, and with an IDF of 0.699 the TF·IDF is about 0.0175.
                    dTF = (double)txsta.NonStopWordClassStats[strWord].Item1 / (double)iCount;
                    dTFIDF = dTF * dicWordInfos[strWord].Item3;
                }
                else
                {
                    dTF = 0;
                    dTFIDF = 0;
                }
                dicWordDocFreq.Add(doc, new(dTF, dTFIDF));
            }
        });
        this.ReportProgress(++iProgress);
        // The per-document statistics and merged counts are not needed after this point, so they
        // are released and collected before the next stages allocate more.
        dicDocStats = null;
        dicOverallWordCounts = null;
        GC.Collect();
        #endregion

        #region Calculate average TF·IDF per word
        Dictionary<string, double> dicWordAvgTFIDF = new Dictionary<string, double>(lstWords.Count);
        foreach(string strWord in lstWords)
        {
            // The average runs over all documents, including the zero entries, so a word that
            // scores high in only a few documents is diluted by the total document count.
            double dWordAvgTFIDF = dicWordFrequency[strWord].Values.Average(tu => tu.TFIDF);
            dicWordAvgTFIDF.Add(strWord, dWordAvgTFIDF);
        }
        this.ReportProgress(++iProgress);
        #endregion

        #region Truncate
        // Keeps the MaxWordCount words with the highest average TF·IDF, then re-sorts them by
        // word. lstWords is replaced, so all later stages, including the significances built next,
        // see only the kept words.
        if(this.MaxWordCount > 0)
        {
            dicWordAvgTFIDF = dicWordAvgTFIDF.OrderByDescending(kvp => kvp.Value).Take(this.MaxWordCount).OrderBy(kvp => kvp.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            lstWords = dicWordAvgTFIDF.Keys.ToList();
        }
        #endregion

        #region Copy results
        //Keep significances
        m_dicWordSignificances = dicWordAvgTFIDF.ToDictionary(kvp => kvp.Key, kvp => new SignificanceRecord(dicWordInfos[kvp.Key].Item3, kvp.Value));

        //Keep frequencies
        m_xtWordFrequencies = new CrossTable<Document, string, FrequencyRecord>(lstDocs.Count, lstWords.Count);
        // Copies the frequency records of the kept words only, one entry for every document, into
        // the public cross table.
        foreach(string strWord in lstWords)
        {
            var dicDocFreqs = dicWordFrequency[strWord];
            foreach(Document doc in lstDocs)
            {
                this.WordFrequencies[doc, strWord] = dicDocFreqs[doc];
            }
        }
        this.ReportProgress(++iProgress);
        #endregion

        #region Calculate document saliences
        //Determine the salience of each document, calculated as the average TF·IDF less the average TF·IDF across the entire corpus
        m_dicDocumentSaliences = new Dictionary<Document, double>(lstDocs.Count);
        // These start values are sentinels; lstDocs is never empty here, so the first document
        // always replaces both of them.
        double dMinSalience = Double.MaxValue;
        double dMaxSalience = Double.MinValue;
        foreach(Document doc in lstDocs)
        {
            double dSalience = 0;
            // A document has no row only when no words were kept, and its salience then stays 0.
            if(this.WordFrequencies.ContainsRowKey(doc) == true)
            {
                // Salience is the mean, over kept words, of (this document's TF·IDF − that word's
                // average TF·IDF). For example, values 0.03 and 0 against averages 0.01 and 0.005
                // give (0.02 − 0.005) / 2 = 0.0075.
                dSalience = this.WordFrequencies.SliceRow(doc).Average(kvp => kvp.Value.TFIDF - dicWordAvgTFIDF[kvp.Key]);
            }
            if(dSalience < dMinSalience) dMinSalience = dSalience;
            if(dSalience > dMaxSalience) dMaxSalience = dSalience;
            m_dicDocumentSaliences.Add(doc, dSalience);
        }

        //Scale all saliences to the range [0, 1]
        double dMult = (dMaxSalience > dMinSalience) ? 1d / (dMaxSalience - dMinSalience) : 0d;
        // When all saliences are equal there is no range to scale by, so every scaled value is
        // zero.
        double dAdd = -dMult * dMinSalience;
        // The values are rescaled linearly so that the minimum becomes 0 and the maximum becomes
        // 1. With a minimum of −0.01 and a maximum of 0.03, dMult is 25 and dAdd is 0.25, so
        // 0.0075 maps to 0.1875 + 0.25 = 0.4375.
        foreach(Document doc in lstDocs)
        {
            m_dicDocumentSaliences[doc] = (dMult * m_dicDocumentSaliences[doc]) + dAdd;
        }
        this.ReportProgress(++iProgress);
        #endregion

        #region Clean up
        // The intermediate structures are dropped and collected; the results now live only in the
        // member fields.
        lstDocs = null;
        lstWords = null;
        dicWordInfos = null;
        dicWordFrequency = null;
        dicWordAvgTFIDF = null;
        GC.Collect();
        #endregion

        #region Calculate overall averages and insert them into the results
        // This averages the already scaled saliences, so the result lies in [0, 1].
        this.AverageDocumentSalience = m_dicDocumentSaliences.AverageValues(kvp => kvp.Value);
        // These averages cover only the words kept after truncation, not every word seen in the
        // corpus.
        double dAvgIDF = m_dicWordSignificances.AverageValues(kvp => kvp.Value.IDF);
        double dAvgTFIDF = m_dicWordSignificances.AverageValues(kvp => kvp.Value.AverageTFIDF);
        m_srAverageWordSignificance = new SignificanceRecord(dAvgIDF, dAvgTFIDF);
        this.ReportProgress(++iProgress);
        #endregion

        this.EndProgressReporting();
        // The only failure exits are the early returns with FailMessage set; reaching this point
        // means every result field has been filled.
        return true;
    }
}
