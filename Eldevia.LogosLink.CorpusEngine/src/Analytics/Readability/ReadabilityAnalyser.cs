/*
 * Computes readability figures for a corpus, both per document and pooled, and renders them as
 * tab-separated tables. Analyse selects the active documents that have non-empty text in a known
 * language. It runs one text-level readability analyser per document through the inherited
 * AnalyseDocuments. It then copies each analyser's figures into a universal dictionary that covers
 * every such document, and into per-language dictionaries that hold only documents in that
 * language. Finally it builds one overall record per category from the same analysers.
 * CleanUpResults replaces all six dictionaries and nulls the six overall records, and the Compose
 * methods render whatever those fields hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.Common.Analytics.Readability;
using TextReadabilityAnalyser = Eldevia.LogosLink.Common.Analytics.Readability.ReadabilityAnalyser;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Readability {
    /// <summary>
    /// Analyse returns false before adding any entry, so on failure the result fields keep whatever
    /// state they had when Analyse began.
    /// </summary>
    public class ReadabilityAnalyser: CorpusAnalyser {
        /// <summary>
        /// Keyed by Document. The universal dictionary holds every analysed document, and each
        /// language dictionary holds only documents of its language. A document therefore sits in
        /// the universal one and in at most one other, and in none of the others if its language is
        /// not among the five.
        /// </summary>
        Dictionary<Document, UniversalReadabilityRecord> m_dicUniversal;
        Dictionary<Document, AsturianReadabilityRecord> m_dicAsturian;
        Dictionary<Document, CatalanReadabilityRecord> m_dicCatalan;
        Dictionary<Document, EnglishReadabilityRecord> m_dicEnglish;
        Dictionary<Document, GalicianReadabilityRecord> m_dicGalician;
        Dictionary<Document, SpanishReadabilityRecord> m_dicSpanish;
        /// <summary>
        /// Pooled records for the whole run, set one by one as Analyse reaches each overall step.
        /// </summary>
        UniversalReadabilityRecord m_rrUniversal;
        AsturianReadabilityRecord m_rrAsturian;
        CatalanReadabilityRecord m_rrCatalan;
        EnglishReadabilityRecord m_rrEnglish;
        GalicianReadabilityRecord m_rrGalician;
        SpanishReadabilityRecord m_rrSpanish;

        /// <summary>
        /// The fields have no initialisers and are set only by CleanUpResults and Analyse, so the
        /// properties return null until one of those has run, whether through Prepare or later.
        /// </summary>
        public ReadabilityAnalyser(Corpus cor) : base(cor) {
            Prepare();
        }

        /// <summary>
        /// Returns the live field rather than a copy. Because CleanUpResults assigns new
        /// dictionaries instead of clearing them, a reference taken before a rerun keeps the
        /// earlier results.
        /// </summary>
        public IReadOnlyDictionary<Document, UniversalReadabilityRecord> UniversalReadabilityByDocument {
            get { return m_dicUniversal; }
        }

        public IReadOnlyDictionary<Document, AsturianReadabilityRecord> AsturianReadabilityByDocument {
            get { return m_dicAsturian; }
        }

        public IReadOnlyDictionary<Document, CatalanReadabilityRecord> CatalanReadabilityByDocument {
            get { return m_dicCatalan; }
        }

        public IReadOnlyDictionary<Document, EnglishReadabilityRecord> EnglishReadabilityByDocument {
            get { return m_dicEnglish; }
        }

        public IReadOnlyDictionary<Document, GalicianReadabilityRecord> GalicianReadabilityByDocument {
            get { return m_dicGalician; }
        }

        public IReadOnlyDictionary<Document, SpanishReadabilityRecord> SpanishReadabilityByDocument {
            get { return m_dicSpanish; }
        }

        /// <summary>
        /// The pooled type/token ratios in this record are computed from summed counts, so they
        /// generally differ from the mean of the per-document ratios.
        /// </summary>
        public UniversalReadabilityRecord OverallUniversalReadability {
            get { return m_rrUniversal; }
        }

        public AsturianReadabilityRecord OverallAsturianReadability {
            get { return m_rrAsturian; }
        }

        public CatalanReadabilityRecord OverallCatalanReadability {
            get { return m_rrCatalan; }
        }

        public EnglishReadabilityRecord OverallEnglishReadability {
            get { return m_rrEnglish; }
        }

        public GalicianReadabilityRecord OverallGalicianReadability {
            get { return m_rrGalician; }
        }

        public SpanishReadabilityRecord OverallSpanishReadability {
            get { return m_rrSpanish; }
        }

        /// <summary>
        /// Builds a tab-delimited table with seven header columns, then one row per universal entry
        /// sorted by Document.Key. iDecimalDigits affects only the two ratio columns; the two
        /// counts are written as integers.
        /// </summary>
        public string ComposeUniversalReadabilityTable(int iDecimalDigits = 2) {
            TextTableBuilder tbl = new TextTableBuilder("\t");
            tbl.AddColumns("Document Key", "Document Source Id", "Document Title");
            tbl.AddColumns("Word Count", "Non-Stop Word Count");
            tbl.AddColumns("Word Type/Token Ratio", "Non-Stop Word Type/Token Ratio");
            foreach (KeyValuePair<Document, UniversalReadabilityRecord> kvp in m_dicUniversal.OrderBy(kvp => kvp.Key.Key)) {
                tbl.BeginRow();
                tbl.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
                tbl.AddRowItems(DataConversion.Int32ToText(kvp.Value.WordCount), DataConversion.Int32ToText(kvp.Value.NonStopWordCount),
                    DataConversion.DoubleToText(kvp.Value.WordTypeTokenRatio, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.NonStopWordTypeTokenRatio, iDecimalDigits));
                tbl.EndRow();
            }
            return tbl.Text;
        }

        /// <summary>
        /// Uses the same layout as the universal table, but with only the identity and count
        /// columns, so it needs no digits argument. The Catalan and Galician tables below are built
        /// the same way from their own dictionaries.
        /// </summary>
        public string ComposeAsturianReadabilityTable() {
            TextTableBuilder tbl = new TextTableBuilder("\t");
            tbl.AddColumns("Document Key", "Document Source Id", "Document Title");
            tbl.AddColumns("Word Count", "Non-Stop Word Count");
            foreach (KeyValuePair<Document, AsturianReadabilityRecord> kvp in m_dicAsturian.OrderBy(kvp => kvp.Key.Key)) {
                tbl.BeginRow();
                tbl.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
                tbl.AddRowItems(DataConversion.Int32ToText(kvp.Value.WordCount), DataConversion.Int32ToText(kvp.Value.NonStopWordCount));
                tbl.EndRow();
            }
            return tbl.Text;
        }

        public string ComposeCatalanReadabilityTable() {
            TextTableBuilder tbl = new TextTableBuilder("\t");
            tbl.AddColumns("Document Key", "Document Source Id", "Document Title");
            tbl.AddColumns("Word Count", "Non-Stop Word Count");
            foreach (KeyValuePair<Document, CatalanReadabilityRecord> kvp in m_dicCatalan.OrderBy(kvp => kvp.Key.Key)) {
                tbl.BeginRow();
                tbl.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
                tbl.AddRowItems(DataConversion.Int32ToText(kvp.Value.WordCount), DataConversion.Int32ToText(kvp.Value.NonStopWordCount));
                tbl.EndRow();
            }
            return tbl.Text;
        }

        /// <summary>
        /// Each English row adds both index values, each followed by its interpretation text. That
        /// text is looked up in USGradeLevelInterpretationEnum.AllItems using the interpretation
        /// stored on the record.
        /// </summary>
        public string ComposeEnglishReadabilityTable(int iDecimalDigits = 2) {
            TextTableBuilder tbl = new TextTableBuilder("\t");
            tbl.AddColumns("Document Key", "Document Source Id", "Document Title");
            tbl.AddColumns("Word Count", "Non-Stop Word Count");
            tbl.AddColumns("Automated Readability Index", "Automated Readability Index Interpretation");
            tbl.AddColumns("Coleman-Liau Index", "Coleman-Liau Index Interpretation");
            foreach (KeyValuePair<Document, EnglishReadabilityRecord> kvp in m_dicEnglish.OrderBy(kvp => kvp.Key.Key)) {
                tbl.BeginRow();
                tbl.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
                tbl.AddRowItems(DataConversion.Int32ToText(kvp.Value.WordCount), DataConversion.Int32ToText(kvp.Value.NonStopWordCount),
                    DataConversion.DoubleToText(kvp.Value.AutomatedReadabilityIndex, iDecimalDigits),
                    Common.BetterEnums.USGradeLevelInterpretationEnum.AllItems[kvp.Value.AutomatedReadabilityIndexInterpretation].Text,
                    DataConversion.DoubleToText(kvp.Value.ColemanLiauIndex, iDecimalDigits),
                    Common.BetterEnums.USGradeLevelInterpretationEnum.AllItems[kvp.Value.ColemanLiauIndexInterpretation].Text);
                tbl.EndRow();
            }
            return tbl.Text;
        }

        public string ComposeGalicianReadabilityTable() {
            TextTableBuilder tbl = new TextTableBuilder("\t");
            tbl.AddColumns("Document Key", "Document Source Id", "Document Title");
            tbl.AddColumns("Word Count", "Non-Stop Word Count");
            foreach (KeyValuePair<Document, GalicianReadabilityRecord> kvp in m_dicGalician.OrderBy(kvp => kvp.Key.Key)) {
                tbl.BeginRow();
                tbl.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
                tbl.AddRowItems(DataConversion.Int32ToText(kvp.Value.WordCount), DataConversion.Int32ToText(kvp.Value.NonStopWordCount));
                tbl.EndRow();
            }
            return tbl.Text;
        }

        /// <summary>
        /// Each Spanish row adds µ readability and its interpretation text from
        /// MuReadabilityInterpretationEnum.AllItems, then Polini understandability. Both numeric
        /// values are rounded to iDecimalDigits.
        /// </summary>
        public string ComposeSpanishReadabilityTable(int iDecimalDigits = 2) {
            TextTableBuilder tbl = new TextTableBuilder("\t");
            tbl.AddColumns("Document Key", "Document Source Id", "Document Title");
            tbl.AddColumns("Word Count", "Non-Stop Word Count");
            tbl.AddColumns("µ Readability", "µ Readability Interpretation");
            tbl.AddColumns("Polini Understandability");
            foreach (KeyValuePair<Document, SpanishReadabilityRecord> kvp in m_dicSpanish.OrderBy(kvp => kvp.Key.Key)) {
                tbl.BeginRow();
                tbl.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
                tbl.AddRowItems(DataConversion.Int32ToText(kvp.Value.WordCount), DataConversion.Int32ToText(kvp.Value.NonStopWordCount),
                    DataConversion.DoubleToText(kvp.Value.MuReadability, iDecimalDigits),
                    Common.BetterEnums.MuReadabilityInterpretationEnum.AllItems[kvp.Value.MuReadabilityInterpretation].Text,
                    DataConversion.DoubleToText(kvp.Value.PoliniUnderstandability, iDecimalDigits));
                tbl.EndRow();
            }
            return tbl.Text;
        }

        /// <summary>
        /// Counts the English records whose grade, as given by fnGrade, falls in the given band; a
        /// null grade counts as Unknown.
        /// </summary>
        public int CountUSGradeLevelInterpretationFor(USGradeLevelInterpretation gli, Func<EnglishReadabilityRecord, int?> fnGrade, IEnumerable<KeyValuePair<Document, EnglishReadabilityRecord>> kvps) {
            // fnGrade selects which score to classify, so one method serves any English score, and
            // kvps need not come from this instance. For example, with grades 7, null and 7 and
            // gli set to Unknown, the null grade is counted, plus any grade that
            // GetUSGradeLevelInterpretation itself maps to Unknown.
            return kvps.Count(kvp => (fnGrade(kvp.Value) is int iGrade ? TextReadabilityAnalyser.GetUSGradeLevelInterpretation(iGrade) : USGradeLevelInterpretation.Unknown) == gli);
        }

        /// <summary>
        /// Counts the Spanish records whose µ readability falls in the given band; a null record
        /// counts as Unknown.
        /// </summary>
        public int CountMuReadabilityInterpretationFor(MuReadabilityInterpretation mri, IEnumerable<KeyValuePair<Document, SpanishReadabilityRecord?>> kvps) {
            // The band is the record's stored MuReadabilityInterpretation; it is not recomputed
            // from MuReadability here.
            return kvps.Count(kvp => (kvp.Value?.MuReadabilityInterpretation ?? MuReadabilityInterpretation.Unknown) == mri);
        }

        /// <summary>
        /// The base clean-up runs first. The dictionaries are then replaced rather than cleared,
        /// which leaves callers holding references from a previous run with those previous results.
        /// </summary>
        protected override void CleanUpResults() {
            base.CleanUpResults();
            m_dicUniversal = new Dictionary<Document, UniversalReadabilityRecord>();
            m_dicAsturian = new Dictionary<Document, AsturianReadabilityRecord>();
            m_dicCatalan = new Dictionary<Document, CatalanReadabilityRecord>();
            m_dicEnglish = new Dictionary<Document, EnglishReadabilityRecord>();
            m_dicGalician = new Dictionary<Document, GalicianReadabilityRecord>();
            m_dicSpanish = new Dictionary<Document, SpanishReadabilityRecord>();
            m_rrUniversal = null;
            m_rrAsturian = null;
            m_rrCatalan = null;
            m_rrEnglish = null;
            m_rrGalician = null;
            m_rrSpanish = null;
        }

        protected override bool Analyse() {
            // TextContent is read once per document into the tuple. A document is kept only when
            // its content is non-null, not empty and in a known language. ToList fixes the count
            // that sizes the progress range.
            var tups = (from a in (from doc in Dataset.ActiveDocuments select (doc: doc, txcon: doc.TextContent))
                             where (a.txcon != null && a.txcon.IsEmpty == false && a.txcon.Language != Language.Unknown)
                             select (a.doc, a.txcon)).ToList();
            if (tups.Count == 0) { FailMessage = "There are no active documents with text content and a known language, so the analytics cannot be carried out."; return false; }
            // Progress runs over one step per document, then six per-document result steps, then six
            // overall steps. Adding or removing a ReportProgress call means changing these
            // constants too.
            StartProgressReporting(tups.Count + 6 + 6);
            // Passed by reference so that AnalyseDocuments can advance the same counter as the
            // twelve ReportProgress calls here. For example, with 10 qualifying documents the
            // planned total is 10 + 6 + 6 = 22.
            int iStepsDone = 0;

            // The factory builds one TextReadabilityAnalyser from each tuple's content. A null
            // result ends the run before any result is stored.
            var diclang = AnalyseDocuments(tups, tu => new TextReadabilityAnalyser(tu.Content), ref iStepsDone);
            if (diclang == null) { return false; }
            // results by document...
            diclang.ForEach(kvp => m_dicUniversal.Add(kvp.Key, new UniversalReadabilityRecord(kvp.Value.UniversalReadability.WordCount, kvp.Value.UniversalReadability.NonStopWordCount,
                kvp.Value.UniversalReadability.WordTypeTokenRatio, kvp.Value.UniversalReadability.NonStopWordTypeTokenRatio)));
            ReportProgress(++iStepsDone);
            // Only documents whose language is Asturian get an Asturian row. The same language
            // filter applies to the Catalan, English, Galician and Spanish dictionaries below.
            diclang.Where(kvp => kvp.Key.Language == Language.Asturian).ForEach(kvp => m_dicAsturian.Add(kvp.Key, new AsturianReadabilityRecord(kvp.Value.AsturianReadability.WordCount, kvp.Value.AsturianReadability.NonStopWordCount)));
            ReportProgress(++iStepsDone);
            diclang.Where(kvp => kvp.Key.Language == Language.Catalan).ForEach(kvp => m_dicCatalan.Add(kvp.Key, new CatalanReadabilityRecord(kvp.Value.CatalanReadability.WordCount, kvp.Value.CatalanReadability.NonStopWordCount))); ;
            ReportProgress(++iStepsDone);
            // The English record is built from the counts and the two index values only. The
            // interpretations that ComposeEnglishReadabilityTable reads are not passed in here.
            diclang.Where(kvp => kvp.Key.Language == Language.English).ForEach(kvp => m_dicEnglish.Add(kvp.Key, new EnglishReadabilityRecord(kvp.Value.EnglishReadability.WordCount, kvp.Value.EnglishReadability.NonStopWordCount,
                kvp.Value.EnglishReadability.AutomatedReadabilityIndex, kvp.Value.EnglishReadability.ColemanLiauIndex)));
            ReportProgress(++iStepsDone);
            diclang.Where(kvp => kvp.Key.Language == Language.Galician).ForEach(kvp => m_dicGalician.Add(kvp.Key, new GalicianReadabilityRecord(kvp.Value.GalicianReadability.WordCount, kvp.Value.GalicianReadability.NonStopWordCount)));
            ReportProgress(++iStepsDone);
            // The Spanish record is built from the counts, µ readability and Polini
            // understandability. The µ interpretation used by the table and by
            // CountMuReadabilityInterpretationFor is not passed in here.
            diclang.Where(kvp => kvp.Key.Language == Language.Spanish).ForEach(kvp => m_dicSpanish.Add(kvp.Key, new SpanishReadabilityRecord(kvp.Value.SpanishReadability.WordCount, kvp.Value.SpanishReadability.NonStopWordCount,
                kvp.Value.SpanishReadability.MuReadability, kvp.Value.SpanishReadability.PoliniUnderstandability)));
            ReportProgress(++iStepsDone);
            // results by language and overall...
            List<TextReadabilityAnalyser> liana = diclang.Values.ToList();
            // Pools the counts instead of averaging the ratios. For example, documents with 40
            // classes in 100 words and 30 in 50 words give 70 / 150 ≈ 0.47, not the mean of 0.40
            // and 0.60, which is 0.50. The cast makes this double division, so a total of zero
            // words yields NaN or infinity instead of throwing.
            double dWCTCall = liana.Sum(ana => ana.TextStatistics.WordClassCount) / (double)liana.Sum(ana => ana.TextStatistics.WordCount);
            // Same pooling for non-stop words, using the non-stop class and word counts.
            double dWCTCnsw = liana.Sum(ana => ana.TextStatistics.NonStopWordClassCount) / (double)liana.Sum(ana => ana.TextStatistics.NonStopWordCount);
            // The overall counts are plain sums over all analysers, paired with the two pooled
            // ratios above.
            m_rrUniversal = new UniversalReadabilityRecord(liana.Sum(ana => ana.UniversalReadability.WordCount), liana.Sum(ana => ana.UniversalReadability.NonStopWordCount), dWCTCall, dWCTCnsw);
            ReportProgress(++iStepsDone);

            // lia is rebuilt for each language in turn. A language with no documents still gets a
            // record, and its summed counts are 0 because Sum over an empty list is 0.
            List<TextReadabilityAnalyser> lia = diclang.Where(kvp => kvp.Key.Language == Language.Asturian).Select(kvp => kvp.Value).ToList();
            m_rrAsturian = new AsturianReadabilityRecord(lia.Sum(ana => ana.AsturianReadability.WordCount), lia.Sum(ana => ana.AsturianReadability.NonStopWordCount));
            ReportProgress(++iStepsDone);
            lia = diclang.Where(kvp => kvp.Key.Language == Language.Catalan).Select(kvp => kvp.Value).ToList();
            m_rrCatalan = new CatalanReadabilityRecord(lia.Sum(ana => ana.CatalanReadability.WordCount), lia.Sum(ana => ana.CatalanReadability.NonStopWordCount));
            ReportProgress(++iStepsDone);
            lia = diclang.Where(kvp => kvp.Key.Language == Language.English).Select(kvp => kvp.Value).ToList();
            // Word counts are summed, while the two indices are combined with AverageValues over
            // the per-document values rather than recomputed from pooled text.
            m_rrEnglish = new EnglishReadabilityRecord(lia.Sum(ana => ana.EnglishReadability.WordCount), lia.Sum(ana => ana.EnglishReadability.NonStopWordCount),
                lia.AverageValues(ana => ana.EnglishReadability.AutomatedReadabilityIndex), lia.AverageValues(ana => ana.EnglishReadability.ColemanLiauIndex));
            ReportProgress(++iStepsDone);
            lia = diclang.Where(kvp => kvp.Key.Language == Language.Galician).Select(kvp => kvp.Value).ToList();
            m_rrGalician = new GalicianReadabilityRecord(lia.Sum(ana => ana.GalicianReadability.WordCount), lia.Sum(ana => ana.GalicianReadability.NonStopWordCount));
            // The Spanish list is built before the Galician step's progress report. The number of
            // reports still matches the six overall steps.
            lia = diclang.Where(kvp => kvp.Key.Language == Language.Spanish).Select(kvp => kvp.Value).ToList();
            ReportProgress(++iStepsDone);
            // Spanish follows the English pattern: counts are summed, and µ readability and Polini
            // understandability go through AverageValues.
            m_rrSpanish = new SpanishReadabilityRecord(lia.Sum(ana => ana.SpanishReadability.WordCount), lia.Sum(ana => ana.SpanishReadability.NonStopWordCount),
                lia.AverageValues(ana => ana.SpanishReadability.MuReadability), lia.AverageValues(ana => ana.SpanishReadability.PoliniUnderstandability));
            ReportProgress(++iStepsDone);

            EndProgressReporting();
            // True tells the caller that every result field has been filled for this run.
            return true;
        }
    }
}
