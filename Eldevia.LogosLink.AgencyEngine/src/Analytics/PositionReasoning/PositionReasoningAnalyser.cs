using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.PositionReasoning
{
    /// <summary>
    /// Analyser that gathers syntheses of the positions for which 
    /// certain agents (or speakers projecting their mental states)
    /// form some reasoning, expressed as a specified adherence
    /// in a particular response part.
    /// </summary>
    public class PositionReasoningAnalyser : DatasetAnalyser<AgencyModel>
    {
        private Speaker? m_sp;
        /// <summary>
        /// The speaker (mental state projecting agent) for which to analyse position reasoning.
        /// </summary>
        public Speaker? Speaker
        {
            get => this.m_sp;
            set
            {
                this.m_sp = value;
                // Changing the filter discards earlier results, so results always match the
                // current speaker and agent.
                this.CleanUpResults();
            }
        }

        private Agent? m_ag;
        /// <summary>
        /// The non-speaker agent for which to analyse position reasoning.
        /// </summary>
        public Agent? Agent
        {
            get => this.m_ag;
            set
            {
                this.m_ag = value;
                this.CleanUpResults();
            }
        }

        private Dictionary<Position, List<PositionReasoningRecord>> m_dicPositionReasoningResults;
        /// <summary>
        /// The position reasoning records for each position that appeared
        /// in the analysed response parts.
        /// </summary>
        public IReadOnlyDictionary<Position, IReadOnlyList<PositionReasoningRecord>> PositionReasoningResults
        {
            // Returns a new dictionary on each call; the lists inside are the live result lists.
            get => this.m_dicPositionReasoningResults.ToDictionary(kvp => kvp.Key, kvp => (IReadOnlyList<PositionReasoningRecord>)kvp.Value);
        }

        /// <summary>
        /// An instance with no speaker or agent specified.
        /// </summary>
        /// <param name="aym">The agency model to analyse.</param>
        public PositionReasoningAnalyser(AgencyModel aym)
            : base(aym)
        {
            this.Speaker = null;
            this.Agent = null;
            Prepare();
        }

        /// <summary>
        /// Composes a table text with a row for each position reasoning analytics result.
        /// </summary>
        /// <remarks>
        /// This operation makes sense after a successful execution of this analyser
        /// with one or more results.
        /// </remarks>
        /// <returns>
        /// The table text, with tab-separated columns and LF-separated rows.
        /// </returns>
        public string ComposePositionReasoningTable()
        {
            var bld = new TextTableBuilder("\t");
            bld.AddColumns("Position Key", "Position Identifier", "Position Statement");
            bld.AddColumns("Relationship");
            bld.AddColumns("Response Part Question", "Response Part Scope", "Response Part Text");
            bld.AddColumns("Supporting Texts");
            foreach (var kvp in this.PositionReasoningResults)
            {
                foreach (var prec in kvp.Value)
                {
                    bld.BeginRow();
                    bld.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
                    bld.AddRowItems(prec.Relationship);
                    bld.AddRowItems(prec.ResponsePart.OwnerQuestion.Key, prec.ResponsePart.ScopeSetText, prec.ResponsePart.FullResponseText);
                    // Each range becomes its text from the model's text content, quoted and joined
                    // with commas.
                    bld.AddRowItems(DataConversion.MakeList(prec.SupportingTextRanges.Select(base.Dataset.TextContent.GetTextFromRange), ", ", false, "\""));
                    bld.EndRow();
                }
            }
            return bld.Text;
        }

        /// <inheritdoc/>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            // Results start empty after every clean-up; the table then has only its header row.
            this.m_dicPositionReasoningResults = [];
        }

        /// <inheritdoc/>
        protected override bool Analyse()
        {
            if (Dataset.EmbeddedContext == null)
            {
                FailMessage = "The agency model has no embedded context, so the analytics cannot be carried out.";
                return false;
            }

            IEnumerable<ResponsePart> collAllRespParts = Dataset.Responses.SelectMany(re => re.ResponseParts);
            if (this.Speaker != null)
            {
                // Speaker and agent filters combine with AND when both are set; with neither set,
                // every response part is analysed.
                collAllRespParts = collAllRespParts.Where(rep => rep.SubjectSpeakerScope == this.Speaker);
            }
            if (this.Agent != null)
            {
                // Agents are matched by identifier, not by reference, and only through speakers
                // linked to them; parts with no subject speaker never match.
                collAllRespParts = collAllRespParts.Where(rep => rep.SubjectSpeakerScope != null && rep.SubjectSpeakerScope.LinkedAgents.Any(ag => ag.Identifier == this.Agent.Identifier));
            }

            var collTargetRespParts = collAllRespParts.ToList();
            base.StartProgressReporting(collTargetRespParts.Count);
            int nRP = 0;
            foreach (ResponsePart rep in collTargetRespParts)
            {
                foreach (Adherence ad in rep.LinkedPositionAdherences)
                {
                    // Records are grouped by position, one record for each adherence, so a
                    // position appears once per response part that adheres to it.
                    if (!this.m_dicPositionReasoningResults.TryGetValue(ad.Position, out List<PositionReasoningRecord>? prr))
                    {
                        prr = [];
                        this.m_dicPositionReasoningResults.Add(ad.Position, prr);
                    }
                    // The record keeps the whole part's supporting ranges, shared by every
                    // position in that part.
                    PositionReasoningRecord prrRecord = new(rep, ad.Degree, rep.SupportingTextRanges);
                    prr.Add(prrRecord);
                }

                base.ReportProgress(++nRP);
            }
            base.EndProgressReporting();

            return true;
        }
    }
}
