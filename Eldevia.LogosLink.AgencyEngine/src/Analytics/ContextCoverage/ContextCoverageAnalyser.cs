using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage
{
    // Specifications of an agency model coverage analyser:
    public class ContextCoverageAnalyser : DatasetAnalyser<AgencyModel>
    //   Is an operable analyser of agency models with respect to coverage of the agency model's embedded context.
    {
        private double m_dblBeta;       // Field for backing the Beta property

        private Dictionary<Position, IEnumerable<ResponsePart>> m_dicResponsePartsOfLinkedPositions;        // Backing field for the ResponsePartsOfLinkedPositions property
        private Dictionary<Agent, IEnumerable<Speaker>> m_dicSpeakersOfLinkedAgents;        // Backing field for the SpeakersOfLinkedAgents property
        private CoverageRecord m_crAgencyModelElement;      // Backing field for the AgencyModelElementCoverage property
        private CoverageRecord m_crSpeaker;        // Backing field for the SpeakerCoverage property
        private CoverageRecord m_crResponsePart;        // Backing field for the ResponsePartCoverage property
        private CoverageRecord m_crLinkedContextElement;        // Backing field for the LinkedContextElementCoverage property
        private CoverageRecord m_crLinkedPosition;        // Backing field for the LinkedPositionCoverage property
        private CoverageRecord m_crLinkedAgent;        // Backing field for the LinkedAgentCoverage property

        // Constructors:

        public ContextCoverageAnalyser(AgencyModel amDataset)
            : base(amDataset)
        //   Initializes this analyser to be applied to the analysed agency model amDataset.
        {
            // Beta is assigned before Prepare() because its setter clears all results. Assigning
            // it afterwards would discard whatever Prepare() leaves in place.
            Beta = 2;
            Prepare();  // Prepare() denotes the completed initialisation of this analyser instance!
        }

        // Properties:

        public double Beta
        // Gets or sets the Beta factor for the cover count weighting in the computation of the weighted overall coverage.
        {
            get
            {
                return m_dblBeta;
            }

            set
            {
                m_dblBeta = value;
                // Any change, even to the same value, clears the results, so
                // OverallCoverageWeighted never reflects an earlier Beta.
                CleanUpResults();   // To indicate removal of any previous results of analysis.
            }
        } //Beta

        public IReadOnlyDictionary<Position, IEnumerable<ResponsePart>> ResponsePartsOfLinkedPositions
        //   Gets a read-only collection of read-only sets each of which associates a different here analysed linked position of the embedded context
        //   of the here analysed agency model to the read-only collection of here analysed response parts for (with respect to) that linked position.
        {
            get
            {
                // Null until an analysis succeeds and again after each clean-up. The keys are only
                // positions linked by at least one response part; unlinked positions are absent.
                return m_dicResponsePartsOfLinkedPositions;
            }
        } //ResponsePartsOfLinkedPositions

        public IReadOnlyDictionary<Agent, IEnumerable<Speaker>> SpeakersOfLinkedAgents
        //   Gets a read-only collection of read-only sets each of which associates a different here analysed linked agent of the embedded context
        //   of the here analysed agency model to the read-only collection of here analysed speakers that have that linked agent as one of their
        //   linked agents.
        {
            get
            {
                // Null until an analysis succeeds. An agent appears as a key only if some speaker
                // links it, even if it is not one of the embedded context's agents.
                return m_dicSpeakersOfLinkedAgents;
            }
        } //SpeakersOfLinkedAgents

        public CoverageRecord AgencyModelElementCoverage
        //   Gets the result of the coverage analysis for agency model elements (in terms of simple cover counts and coverage) or null if this information
        //   is not available.
        {
            get
            {
                return m_crAgencyModelElement;
            }
        } //AgencyModelElementCoverage

        public CoverageRecord SpeakerCoverage
        //   Gets the result of the coverage analysis for speakers (in terms of simple cover counts and coverage) or null if this information is not available.
        {
            get
            {
                return m_crSpeaker;
            }
        } //SpeakerCoverage

        public CoverageRecord ResponsePartCoverage
        //   Gets the result of the coverage analysis for response parts (in terms of simple cover counts and coverage) or null if this information is not available.
        {
            get
            {
                return m_crResponsePart;
            }
        } //ResponsePartCoverage

        public CoverageRecord LinkedContextElementCoverage
        //   Gets the result of the coverage analysis for linked context elements (in terms of simple cover counts and coverage) or null if this information
        //   is not available.
        {
            get
            {
                return m_crLinkedContextElement;
            }
        } //LinkedContextElementCoverage

        public CoverageRecord LinkedPositionCoverage
        //   Gets the result of the coverage analysis for linked positions (in terms of simple cover counts and coverage) or null if this information is not available.
        {
            get
            {
                return m_crLinkedPosition;
            }
        } //LinkedPositionCoverage

        public CoverageRecord LinkedAgentCoverage
        //   Gets the result of the coverage analysis for linked agents (in terms of simple cover counts and coverage) or null if this information is not available.
        {
            get
            {
                return m_crLinkedAgent;
            }
        } //LinkedAgentCoverage

        public double OverallCoverage
        //   Gets the overall coverage as a value in the range of [0, 1] that is calculated as the harmonic mean of the coverage for linked context elements and
        //   the coverage for agency model elements or NaN if this information is not available.
        {
            get; private set;
        } //OverallCoverage

        public double OverallCoverageWeighted
        //   Gets the weighted overall coverage as a value in the range of [0, 1] that is calculated as the weighted harmonic mean of the coverage for linked
        //   context elements and the coverage for agency model elements with weights Beta*Beta and 1, respectively, or NaN if this information is not available.
        {
            get; private set;
        } //OverallCoverageWeighted

        // Methods:

        public string ComposeResponsePartsOfLinkedPositionsTable()
        //   Composes and returns a string that corresponds to a table with the here analysed linked positions and associated response parts.
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
            ttb.AddColumns("Response Part Question Key", "Response Part Scope", "Response Part Content");

            // This requires a completed analysis, since the dictionary is null otherwise. Ordering
            // by Id gives a repeatable row order, and a response part linked to several positions
            // yields one row per position.
            foreach(KeyValuePair<Position, IEnumerable<ResponsePart>> kvp in m_dicResponsePartsOfLinkedPositions.OrderBy(kvp => kvp.Key.Id))
            {
                // OrderBy is stable, so parts of the same response keep the order in which they
                // were collected.
                foreach(ResponsePart rep in kvp.Value.OrderBy(rep => rep.OwnerResponse.Id))
                {
                    ttb.BeginRow();
                    ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
                    ttb.AddRowItems(rep.OwnerQuestion.Key, rep.ScopeSetText, rep.FullResponseText);
                    ttb.EndRow();
                }
            }

            return ttb.Text;
        } //ComposeResponsePartsOfLinkedPositionsTable

        public string ComposeSpeakersOfLinkedAgentsTable()
        //   Composes and returns a string that corresponds to a table with the here analysed linked agents and associated speakers.
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttb.AddColumns("Speaker Key", "Speaker Name");

            foreach(KeyValuePair<Agent, IEnumerable<Speaker>> kvp in m_dicSpeakersOfLinkedAgents.OrderBy(kvp => kvp.Key.Id))
            {
                foreach(Speaker sp in kvp.Value.OrderBy(sp => sp.Id))
                {
                    ttb.BeginRow();
                    ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                    ttb.AddRowItems(sp.Key, sp.Name);
                    ttb.EndRow();
                }
            }

            return ttb.Text;
        } //ComposeSpeakersOfLinkedAgentsTable

        public string ComposeCoverageTable(int iDecimalDigits = 2)
        //   Composes and returns a string that corresponds to a table with the various coverage counts and coverages arranged according to the kind
        //   of agency model/context element they are for; the coverage values for each such element kind are rounded to iDecimalDigits decimal places.
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            // Every record passed here must be non-null, so this table also requires a completed
            // analysis.
            AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker", SpeakerCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Response Part", ResponsePartCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", LinkedPositionCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", LinkedAgentCoverage, iDecimalDigits);
            return ttb.Text;
        } //ComposeCoverageTable

        // Utility methods:

        private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, CoverageRecord cr, int iDecimalDigits)
        //   Adds to ttb a simple row composed of strKind and the cover count, the total count and the coverage of cr, where the coverage value is rounded to
        //   iDecimalDigits decimal places; there is no attempt made here to check if the various arguments make sense.
        {
            // A null cr throws here. A record with a total count of 0 passes its NaN coverage
            // straight to the text conversion.
            ttb.AddFullRow(strKind, DataConversion.Int32ToText(cr.CoverCount), DataConversion.Int32ToText(cr.TotalCount), DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
        } //AddTableRowForKind

        // Overridden template methods:

        protected override void CleanUpResults()
        //   Removes any analysis results from this analyser.
        {
            base.CleanUpResults();
            m_dicResponsePartsOfLinkedPositions = null;
            m_dicSpeakersOfLinkedAgents = null;
            m_crAgencyModelElement = null;
            m_crSpeaker = null;
            m_crResponsePart = null;
            m_crLinkedContextElement = null;
            m_crLinkedPosition = null;
            m_crLinkedAgent = null;
            // NaN, not 0, marks the absence of results, as the property descriptions state.
            OverallCoverage = double.NaN;
            OverallCoverageWeighted = double.NaN;
        } //CleanUpResults

        protected override bool Analyse()
        //   Carries out the analysis of the here set analysed agency model and returns true iff that analysis has been successful.
        {
            if(Dataset.EmbeddedContext == null)
            //   Have no embedded context to analyse against:
            {
                FailMessage = "The agency model has no embedded context, so the analytics cannot be carried out.";
                return false;
            } //Have no embedded context to analyse against

            // The parts are flattened once into a list so they can be counted for progress and
            // enumerated several times below.
            List<ResponsePart> reps = Dataset.Responses.SelectMany(re => re.ResponseParts).ToList();

            // There is one step per speaker and per response part, plus the three steps after the
            // loops. For example, 5 speakers and 12 parts give 20 steps.
            StartProgressReporting(Dataset.Speakers.Count + reps.Count + 3);
            int iProgress = 0;

            Dictionary<Position, HashSet<ResponsePart>> dicResponsePartsOfPositions = new Dictionary<Position, HashSet<ResponsePart>>();
            Dictionary<Agent, HashSet<Speaker>> dicSpeakersOfAgents = new Dictionary<Agent, HashSet<Speaker>>();

            foreach(Speaker sp in Dataset.Speakers)
            {
                foreach(Agent ag in sp.LinkedAgents)
                {
                    // Each set is created on first sight of an agent. Being a HashSet, it keeps a
                    // speaker only once even if that speaker lists the agent twice.
                    if(!dicSpeakersOfAgents.TryGetValue(ag, out HashSet<Speaker>? hsSps))
                    {
                        hsSps = new HashSet<Speaker>();
                        dicSpeakersOfAgents[ag] = hsSps;
                    }

                    hsSps.Add(sp);
                }

                ReportProgress(++iProgress);
            } //foreach

            foreach(ResponsePart rep in reps)
            {
                foreach(Adherence ad in rep.LinkedPositionAdherences)
                {
                    Position po = ad.Position;

                    // Each set is created on first sight of a position. A part with several
                    // adherences to the same position is kept only once.
                    if(!dicResponsePartsOfPositions.TryGetValue(po, out HashSet<ResponsePart>? hsReps))
                    {
                        hsReps = new HashSet<ResponsePart>();
                        dicResponsePartsOfPositions[po] = hsReps;
                    }

                    hsReps.Add(rep);
                }

                ReportProgress(++iProgress);
            } //foreach

            // These are copied into new dictionaries, but the values are still the HashSets built
            // above.
            m_dicResponsePartsOfLinkedPositions = dicResponsePartsOfPositions.ToDictionary(kvp => kvp.Key, kvp => kvp.Value as IEnumerable<ResponsePart>);
            m_dicSpeakersOfLinkedAgents = dicSpeakersOfAgents.ToDictionary(kvp => kvp.Key, kvp => kvp.Value as IEnumerable<Speaker>);

            // A speaker counts as covered if it has any linked agent, whether or not that agent
            // belongs to the embedded context. The same applies to response parts and their
            // positions.
            int iCoverCount = Dataset.Speakers.Count(sp => sp.LinkedAgents.Count > 0);
            int iCoverCount1 = reps.Count(rep => rep.LinkedPositionAdherences.Count > 0);
            m_crSpeaker = new CoverageRecord(Dataset.Speakers.Count, iCoverCount);
            m_crResponsePart = new CoverageRecord(reps.Count, iCoverCount1);
            // The combined record sums both totals and both cover counts. For example, 4 of 5
            // speakers and 6 of 10 parts give 10/15 ≈ 0.67.
            m_crAgencyModelElement = new CoverageRecord(Dataset.Speakers.Count + reps.Count, iCoverCount + iCoverCount1);
            ReportProgress(++iProgress);

            // On the context side, a position or agent counts as covered when at least one
            // response part or speaker links it. The nested search costs positions × response
            // parts, and agents × speakers.
            int iCoverCount2 = Dataset.EmbeddedContext.Positions.Count(po => reps.Any(rep => rep.LinkedPositionAdherences.Any(ad => ad.Position == po)));
            int iCoverCount3 = Dataset.EmbeddedContext.Agents.Count(ag => Dataset.Speakers.Any(sp => sp.LinkedAgents.Contains(ag)));
            m_crLinkedPosition = new CoverageRecord(Dataset.EmbeddedContext.Positions.Count, iCoverCount2);
            m_crLinkedAgent = new CoverageRecord(Dataset.EmbeddedContext.Agents.Count, iCoverCount3);
            m_crLinkedContextElement = new CoverageRecord(Dataset.EmbeddedContext.Positions.Count + Dataset.EmbeddedContext.Agents.Count, iCoverCount2 + iCoverCount3);
            ReportProgress(++iProgress);

            // This is the harmonic mean. Coverages of 0.5 and 0.8 give 2·0.4/1.3 ≈ 0.615. If both
            // are 0, or either is NaN from an empty total, the result is NaN.
            OverallCoverage = 2 * LinkedContextElementCoverage.Coverage * AgencyModelElementCoverage.Coverage / (LinkedContextElementCoverage.Coverage + AgencyModelElementCoverage.Coverage);
            // With C = 0.5 and A = 0.8 and Beta 2: 5·0.4/(4·0.5+0.8) = 2/2.8 ≈ 0.714. A larger
            // Beta moves the result towards AgencyModelElementCoverage, Beta 0 yields
            // LinkedContextElementCoverage, and Beta 1 equals OverallCoverage.
            OverallCoverageWeighted = (1 + Beta * Beta) * LinkedContextElementCoverage.Coverage * AgencyModelElementCoverage.Coverage
                                    / (Beta * Beta * LinkedContextElementCoverage.Coverage + AgencyModelElementCoverage.Coverage);
            ReportProgress(++iProgress);

            EndProgressReporting();
            return true;
        } //Analyse
    } //ContextCoverageAnalyser
} //namespace Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage
