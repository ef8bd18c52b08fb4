/*
 * Counts where a focus word occurs in an argumentation model's locutions and measures how many
 * words lie between each occurrence and nearby texts that denote ontology concepts. Setting any
 * parameter clears earlier results through CleanUpResults. ValidateParameters checks the focus
 * word and distance. Analyse filters locutions by speaker and agent, parses each locution in
 * parallel and hands its words to FindCollocationsImpl, which locates denotation texts with
 * FindWordSubSequence and records signed offsets per concept in a shared dictionary. Analyse then
 * reduces each concept's offsets to a CollocationDistanceRecord, which ComposeCollocationsTable
 * renders as a tab-separated table.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;


namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation
{

    /// <summary>
    /// The counters and dictionary below hold the results; they are reset by CleanUpResults and
    /// filled by Analyse.
    /// </summary>
    public class LexicalSemanticCollocationAnalyser : DatasetAnalyser<ArgumentationModel>
    {
        private Speaker m_sp;
        private Agent m_ag;
        private string m_strFocusWord;
        private int m_iMaxDistance;
        private bool m_bIsCaseSensitive;
        private int m_iFocusWordOccurrenceCount;
        private int m_iCollocationCount;
        /// <summary>
        /// Keyed by the concept a denotation targets; replaced by a new dictionary on each reset
        /// and on each analysis, never edited in place afterwards.
        /// </summary>
        private Dictionary<Concept, CollocationDistanceRecord> m_dicCollocationsByConcept;


        public LexicalSemanticCollocationAnalyser(ArgumentationModel arm) : base(arm)
        {
            this.Speaker = null;
            this.Agent = null;
            this.FocusWord = m_strFocusWord = String.Empty;
            // Default window of 5 words on each side of a focus word occurrence.
            this.MaxDistance = 5;
            this.IsCaseSensitive = false;

            this.Prepare();
        }


        /// <summary>
        /// When set, only locutions whose Speaker compares equal to this one with == are analysed.
        /// </summary>
        public Speaker? Speaker
        {
            get { return m_sp; }
            set
            {
                m_sp = value;
                this.CleanUpResults();  //  erase results from possible previous run
            }
        }


        /// <summary>
        /// When set, only locutions whose speaker is linked to an agent with the same Identifier
        /// are kept; if Speaker is also set, both filters apply.
        /// </summary>
        public Agent? Agent
        {
            get { return m_ag; }
            set
            {
                m_ag = value;
                this.CleanUpResults();  //  erase results from possible previous run
            }
        }


        /// <summary>
        /// Compared against whole parsed words, never substrings; the empty default fails
        /// validation.
        /// </summary>
        public string FocusWord
        {
            get { return m_strFocusWord; }
            set
            {
                m_strFocusWord = value;
                this.CleanUpResults();  //  erase results from possible previous run
            }
        }


        /// <summary>
        /// Number of words on each side of an occurrence in which denotations count as
        /// collocations; must be at least 1.
        /// </summary>
        public int MaxDistance
        {
            get { return m_iMaxDistance; }
            set
            {
                m_iMaxDistance = value;
                this.CleanUpResults();  //  erase results from possible previous run
            }
        }


        /// <summary>
        /// Chooses current-culture comparison with or without case for the focus word only; it does
        /// not affect how denotation texts are located.
        /// </summary>
        public bool IsCaseSensitive
        {
            get { return m_bIsCaseSensitive; }
            set
            {
                m_bIsCaseSensitive = value;
                this.CleanUpResults();  //  erase results from possible previous run
            }
        }


        /// <summary>
        /// Total focus-word hits in the analysed locutions, including hits that have no
        /// collocation.
        /// </summary>
        public int FocusWordOccurrenceCount
        {
            get { return m_iFocusWordOccurrenceCount; }
        }


        /// <summary>
        /// Counts every pairing of an occurrence with a nearby denotation, so a denotation near two
        /// occurrences counts twice; this equals the sum of CollocationCount over all records.
        /// </summary>
        public int CollocationCount
        {
            get { return m_iCollocationCount; }
        }


        public IReadOnlyDictionary<Concept, CollocationDistanceRecord>
        CollocationsByConcept
        {
            get { return m_dicCollocationsByConcept; }
        }


        /// <summary>
        /// Rows are sorted by concept Id so the output does not depend on dictionary order; only
        /// the average is formatted with iDecimalDigits decimal places.
        /// </summary>
        public string ComposeCollocationsTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new("\t");
            ttb.AddColumns("Concept Key", "Concept Identifier", "Concept Text");
            ttb.AddColumns("Collocation Count", "Minimum Distance", "Maximum Distance", "Average Distance");
            //
            foreach (KeyValuePair<Concept, CollocationDistanceRecord> kvp
                    in m_dicCollocationsByConcept.OrderBy(kvp => kvp.Key.Id))
            {
                Concept cpt = kvp.Key;
                ttb.BeginRow();
                ttb.AddRowItems(cpt.Key, cpt.Identifier, cpt.SimpleText);
                CollocationDistanceRecord rec = kvp.Value;
                ttb.AddRowItems(DataConversion.Int32ToTextCount(rec.CollocationCount),
                                DataConversion.Int32ToText(rec.MinimumDistance),
                                DataConversion.Int32ToText(rec.MaximumDistance),
                                DataConversion.DoubleToText(rec.AverageDistance, iDecimalDigits));
                ttb.EndRow();
            }
            //
            return ttb.Text;
        }


        protected override void CleanUpResults()
        {
            base.CleanUpResults();  //  let the base class do its thing first

            m_iFocusWordOccurrenceCount = 0;
            m_iCollocationCount = 0;
            // A fresh empty dictionary keeps CollocationsByConcept non-null between runs.
            m_dicCollocationsByConcept = new();
        }


        /// <summary>
        /// Rejects an empty focus word, which could never match, and a MaxDistance below 1, and
        /// reports the reason through FailMessage.
        /// </summary>
        protected override bool ValidateParameters()
        {
            if (this.FocusWord.Length == 0)
            {
                this.FailMessage = "No focus word has been set.";
                return false;
            }

            if (this.MaxDistance < 1)
            {
                this.FailMessage = "The maximum distance must be 1 or greater.";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns false with a FailMessage when the text is empty, its language is unknown or
        /// there is no ontology, and true otherwise; parse errors escape from Parallel.ForEach
        /// wrapped in an AggregateException. Offsets are signed, so they are made absolute before
        /// the statistics: offsets -3, 0 and 2 give count 3, minimum 0, maximum 3 and average 1.67.
        /// </summary>
        protected override bool Analyse()
        {
            if (this.Dataset.TextContent.IsEmpty)
            {
                this.FailMessage = "The argumentation model text content is empty,"
                        + " so the analytics cannot be carried out.";
                return false;
            }

            if (this.Dataset.TextContent.Language == Language.Unknown)
            {
                this.FailMessage = "The argumentation model text content is in an unknown language,"
                        + " so the analytics cannot be carried out.";
                return false;
            }

            if (this.Dataset.EmbeddedOntology == null)
            {
                this.FailMessage = "The argumentation model has no embedded ontology,"
                        + " so the analytics cannot be carried out.";
                return false;
            }

            //  Determine which Locutions are to be analysed.
            IEnumerable<Locution> lcnsAll = this.Dataset.Locutions;
            if (this.Speaker != null)
                lcnsAll = lcnsAll.Where(loc => loc.Speaker == this.Speaker);
            if (this.Agent != null)
                lcnsAll = lcnsAll.Where(loc => loc.Speaker.LinkedAgents.Any(
                        ag => ag.Identifier == this.Agent.Identifier));
            // The filters are lazy; materialising them once lets the progress total and the
            // parallel loop see the same locutions.
            List<Locution> lcns = lcnsAll.ToList();

            // One progress step per locution plus one for the final statistics.
            this.StartProgressReporting(lcns.Count + 1);
            int iDoneCount = 0;

            m_iFocusWordOccurrenceCount = 0;
            m_iCollocationCount = 0;

            // This lock only guards the progress counter; FindCollocationsImpl locks on the
            // results dictionary instead.
            object oLock = new();

            StringComparison sc = this.IsCaseSensitive ? StringComparison.CurrentCulture
                    : StringComparison.CurrentCultureIgnoreCase;

            //  Find all occurrences of FocusWord and their respective Concept collocates.
            Dictionary<Concept, List<int>> dicRawResults = new();
            // Each locution is parsed separately, so word indices are positions within that
            // locution and distances never cross locution boundaries.
            Parallel.ForEach(lcns, loc =>
            {
                TextParser parser = new(
                        new TextContent(loc.Content, this.Dataset.TextContent.Language),
                        this.Dataset.IgnoreTextTokens);
                parser.ParseText();  //  throws on parse error

                // Pairs each word with its index, which becomes the position used for all
                // distances.
                List<(WordInfo wi, int i)> wis = parser.WordInfos.Select((wi, i) => (wi, i)).ToList();

                this.FindCollocationsImpl(loc, wis, dicRawResults, wis.Count, sc);

                lock (oLock)
                {
                    // Incrementing under the lock keeps the reported counts sequential across
                    // threads.
                    this.ReportProgress(++iDoneCount);
                }
            });

            //  Calculate statistics about collocation distance for each keyed Concept.
            m_dicCollocationsByConcept = dicRawResults.ToDictionary(kvp => kvp.Key,
                    kvp => new CollocationDistanceRecord(
                            kvp.Value.Count,
                            kvp.Value.Select(i => Math.Abs(i)).Min(),
                            kvp.Value.Select(i => Math.Abs(i)).Max(),
                            kvp.Value.Select(i => Math.Abs(i)).Average()));

            // Reached only after all parallel iterations finish; every offset list holds at least
            // one value, because a list is only created when an offset is added, so Min, Max and
            // Average cannot fail on an empty sequence.
            this.ReportProgress(++iDoneCount);
            this.EndProgressReporting();

            return true;
        }


        /// <summary>
        /// Runs concurrently for different locutions; its writes to the counters and dicRawResults
        /// all lock on the same object.
        /// </summary>
        private void FindCollocationsImpl(Locution loc, List<(WordInfo, int)> tusWordInfos,
                Dictionary<Concept, List<int>> dicRawResults, int iWordTotalCount, StringComparison sc)
        {
            // The counters and the dictionary share this lock, so their updates cannot interleave.
            object oLock = dicRawResults;

            List<(WordInfo, int)> tusOccurrences = tusWordInfos.Where(tuFind =>
                    tuFind.Item1.Text.Equals(this.FocusWord, sc)).ToList();

            lock (oLock)
            {
                m_iFocusWordOccurrenceCount += tusOccurrences.Count;
            }

            // Locutions without the focus word skip the costlier parsing of denotations.
            if (tusOccurrences.Count == 0)
                return;

            //  Extract multidenotation markers within this Locution.
            IOrderedEnumerable<ArgumentationEngine.Denotation> denOrder = loc.Denotations.OrderBy(den => den.RangeInLocution.Start);
            List<(Concept target, int start, int end)> tusMarkers = new();
            int iMinStart = 0;
            foreach (ArgumentationEngine.Denotation den in denOrder)
            {
                TextParser mParser = new(new TextContent(den.Content, this.Dataset.TextContent.Language),
                        this.Dataset.IgnoreTextTokens);
                mParser.ParseText();  //  throws on parse error
                List<(WordInfo wi, int i)> denWis = mParser.WordInfos.Select((wi, i) => (wi, i)).ToList();
                // Denotations whose words cannot be found are dropped and never count as
                // collocations.
                int i = FindWordSubSequence(iMinStart, denWis, tusWordInfos);
                if (i != -1)
                {
                    // Example: a three-word denotation found at index 4 covers words 4 to 6.
                    int iEnd = i + denWis.Count - 1;
                    // The next search starts one word later, so overlapping denotations can still
                    // match, but an earlier start is never reused.
                    iMinStart = i + 1;
                    tusMarkers.Add((den.Target, i, iEnd));
                }
            }

            // The window is clamped to the locution: with MaxDistance 5, an occurrence at index 2
            // in a 10-word locution covers indices 0 to 7.
            foreach (var tu in tusOccurrences)
            {
                //  Identify all multidenotation markers that overlap with
                //  the context of this keyed word.
                int iMinPos = Math.Max(0, tu.Item2 - this.MaxDistance);
                int iMaxPos = Math.Min(iWordTotalCount - 1, tu.Item2 + this.MaxDistance);
                // A denotation counts if any of its words falls inside the window, so one starting
                // before iMinPos still qualifies.
                var tusOverlaps = tusMarkers.Where(tu => tu.start <= iMaxPos && tu.end >= iMinPos);

                //  Keep track of how many results will be recorded for this keyed word.
                lock (oLock)
                {
                    m_iCollocationCount += tusOverlaps.Count();
                }

                foreach (var tuMarker in tusOverlaps)
                {
                    //  Record the position of the entire multidenotation marker
                    //  relative to the position of this keyed word.
                    lock (dicRawResults)
                    {
                        // A concept's list is created on its first collocation.
                        if (!dicRawResults.TryGetValue(tuMarker.target, out List<int>? lstResults))
                        {
                            lstResults = new();
                            dicRawResults.Add(tuMarker.target, lstResults);
                        }

                        int iResult;
                        // Distance is measured to the nearer edge of the denotation: for a word at
                        // 5, words 8 to 9 give +3, words 1 to 2 give -3, and a span covering 5
                        // gives 0.
                        if (tuMarker.start > tu.Item2)
                            iResult = tuMarker.start - tu.Item2;
                        else if (tuMarker.end < tu.Item2)
                            iResult = tuMarker.end - tu.Item2;
                        else
                            iResult = 0;
                        lstResults.Add(iResult);
                    }  //  end lock (dicRawResults)
                }
            }
        }


        /// <summary>
        /// Returns the first index at or after iStart where the denotation's word texts equal
        /// consecutive surrounding word texts, or -1; only the Text of each tuple is compared.
        /// </summary>
        private static int FindWordSubSequence(int iStart, List<(WordInfo, int)> tusDenotationWordInfos,
                List<(WordInfo, int)> tusSurroundingTextWordInfos)
        {
            // The bound leaves room for the whole denotation; if it has more words than the
            // surrounding text, the loop does not run.
            for (int i = iStart; i <= (tusSurroundingTextWordInfos.Count - tusDenotationWordInfos.Count); i++)
            {
                if (tusSurroundingTextWordInfos.Select(tu => tu.Item1.Text).Skip(i).Take(tusDenotationWordInfos.Count)
                        .SequenceEqual(tusDenotationWordInfos.Select(tu => tu.Item1.Text)))
                {
                    return i;
                }
            }

            //  Treat a single word as a prefix followed by an apostrophe.
            if (tusDenotationWordInfos.Count == 1)
            {
                // Fallback for a single-word denotation: a surrounding word matches if it begins
                // with the marker and the next character is an apostrophe.
                string strMarker = tusDenotationWordInfos[0].Item1.Text;
                for (int i = iStart; i <= (tusSurroundingTextWordInfos.Count - 1); i++)
                {
                    string strSurrounding = tusSurroundingTextWordInfos[i].Item1.Text;
                    // The length check ensures a character follows the prefix before it is
                    // indexed.
                    if (strSurrounding.StartsWith(strMarker) && (strSurrounding.Length > strMarker.Length)
                            && LanguageUtils.ApostropheChars.Contains(strSurrounding[strMarker.Length]))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

    }  //  end of class LexicalSemanticCollocationAnalyser
    
}  //  end of namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.LexicalSemanticCollocation
