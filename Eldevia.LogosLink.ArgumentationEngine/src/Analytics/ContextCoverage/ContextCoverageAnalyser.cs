using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage {
    /// <summary>
    /// Analyser producing coverage information about the linkages between
    /// argumentation model elements and context model elements,
    /// as well as about the linkage compliance of argumentation model elements.
    /// </summary>
    public class ContextCoverageAnalyser : DatasetAnalyser<ArgumentationModel> {
        /// <summary>
        /// All result fields below are null while no successful analysis result is held.
        /// </summary>
        private double m_dBeta;
        private Dictionary<Theme, IEnumerable<Proposition>>? m_dicPropositionsOfLinkedThemes;
        private Dictionary<Position, IEnumerable<Proposition>>? m_dicPropositionsOfLinkedPositions;
        private Dictionary<Agent, IEnumerable<Speaker>>? m_dicSpeakersOfLinkedAgents;
        private CoverageRecord? m_crArgumentationModelElement;
        private CoverageRecord? m_crSpeaker;
        private CoverageRecord? m_crProposition;
        private CoverageRecord? m_crLinkedContextElement;
        private CoverageRecord? m_crLinkedTheme;
        private CoverageRecord? m_crLinkedPosition;
        private CoverageRecord? m_crLinkedAgent;


        /// <summary>
        /// Constructor for deriving an analyser instance from an argumentation model.
        /// The default factor β used when deriving the weighted overall coverage meaure is 2.
        /// </summary>
        /// <param name="arm">Argumentation model.</param>
        public ContextCoverageAnalyser(ArgumentationModel arm) : base(arm) {
            // Assigned through the property, which also clears the results, before Prepare is
            // called.
            Beta = 2;
            Prepare();
        }

        /// <summary>
        /// Factor β used when deriving the weighted overall coverage meaure.
        /// Applies to both the field of argumentation model element coverage (AMEC)
        /// and the field of linked context element coverage (LCEC).
        /// </summary>
        public double Beta {
            get { return m_dBeta; }
            set {
                m_dBeta= value;
                // Any change of Beta discards every result, not just the weighted measure, so all
                // result properties read null or NaN until the analysis runs again.
                CleanUpResults();
            }
        }

        /// <summary>
        /// Dictionary providing the propositions of linked themes.
        /// More specifically, the dictionary keys map themes that appear in
        /// speaker statements (the linked themes) to the collections
        /// of all propositions of all speakers whose statements match these themes.
        /// </summary>
        public IReadOnlyDictionary<Theme, IEnumerable<Proposition>>? PropositionsOfLinkedThemes {
            get { return m_dicPropositionsOfLinkedThemes; }
        }

        /// <summary>
        /// Dictionary providing the propositions of linked positions.
        /// More specifically, the dictionary keys map positions that appear in
        /// speaker statements (the linked positions) to the collections
        /// of all propositions of all speakers whose statements match these positions.
        /// </summary>
        public IReadOnlyDictionary<Position, IEnumerable<Proposition>>? PropositionsOfLinkedPositions {
            get { return m_dicPropositionsOfLinkedPositions; }
        }

        /// <summary>
        /// Dictionary providing the speakers of linked agents.
        /// More specifically, the dictionary keys map speaker affiliations (the linked agents)
        /// to the collections of all speakers with matching affiliations.
        /// </summary>
        public IReadOnlyDictionary<Agent, IEnumerable<Speaker>>? SpeakersOfLinkedAgents {
            get { return m_dicSpeakersOfLinkedAgents; }
        }

        /// <summary>
        /// Coverage record with regard to argumentation model elements.
        /// The total element count sums up the numbers of speakers and propositions.
        /// The cover count reflects the numbers of speakers and propositions
        /// with an agents/theme/position linkage.
        /// </summary>
        public CoverageRecord? ArgumentationModelElementCoverage {
            get { return m_crArgumentationModelElement; }
        }

        /// <summary>
        /// Coverage record with regard to speakers.
        /// The total element count reflects the number of speakers.
        /// The cover count reflects the number of speakers with agent linkages.
        /// </summary>
        public CoverageRecord? SpeakerCoverage {
            get { return m_crSpeaker; }
        }

        /// <summary>
        /// Coverage record with regard to propositions.
        /// The total element count reflects the number of propositions.
        /// The cover count reflects the number of propositions with either theme or position linkages.
        /// </summary>
        public CoverageRecord? PropositionCoverage {
            get { return m_crProposition; }
        }

        /// <summary>
        /// Coverage record with regard to context elements, i.e., themes, positions, and agents.
        /// The total element count sums up the numbers of themes, positions, and agents.
        /// The cover count reflects the numbers of themes, positions, and agents
        /// that are the target of an argumentation model element linkage.
        /// </summary>
        public CoverageRecord? LinkedContextElementCoverage {
            get { return m_crLinkedContextElement; }
        }

        /// <summary>
        /// Coverage record with regard to linked themes.
        /// The total element count reflects the number of themes.
        /// The cover count reflects the number of themes that are the target of proposition linkages.
        /// </summary>
        public CoverageRecord? LinkedThemeCoverage {
            get { return m_crLinkedTheme; }
        }

        /// <summary>
        /// Coverage record with regard to linked positions.
        /// The total element count reflects the number of positions.
        /// The cover count reflects the number of positions that are the target of proposition linkages.
        /// </summary>
        public CoverageRecord? LinkedPositionCoverage {
            get { return m_crLinkedPosition; }
        }

        /// <summary>
        /// Coverage record with regard to linked agents.
        /// The total element count reflects the number of agents.
        /// The cover count reflects the number of agents that are the target of speaker linkages.
        /// </summary>
        public CoverageRecord? LinkedAgentCoverage {
            get { return m_crLinkedAgent; }
        }


        /// <summary>
        /// Overall coverage, i.e., harmonic mean of argumentation model element coverage
        /// and linked context element coverage.
        /// </summary>
        public double OverallCoverage { get; private set; }

        /// <summary>
        /// Overall coverage, according to the F measure:
        /// Weighted harmonic mean of argumentation model element coverage
        /// and linked context element coverage.
        /// </summary>
        public double OverallCoverageWeighted { get; private set; }


        /// <summary>
        /// Composes a text table containing the propositions of linked themes.
        /// For ease of data aggregation, the table creator can choose between a
        /// coverage table by kind or a tabular dump of coverage-relevant data.
        /// </summary>
        /// <returns>Text table.</returns>
        public string ComposePropositionsOfLinkedThemesTable() {
            TextTableBuilder ttb= new TextTableBuilder("\t");
            ttb.AddColumns("Theme Key", "Theme Identifier", "Theme Full Name");
            ttb.AddColumns("Proposition Key", "Proposition Content", "Proposition Speaker");
            // Ordering by Id makes the output repeatable, since neither the dictionary nor the
            // sets define an order. The dictionary is null before a successful analysis or after
            // Beta changes, and this line then throws.
            foreach(KeyValuePair<Theme, IEnumerable<Proposition>> kvp in m_dicPropositionsOfLinkedThemes!.OrderBy(kvp => kvp.Key.Id)) {
                foreach(Proposition prop in kvp.Value.OrderBy(prop => prop.Id)) {
                    ttb.BeginRow();
                    // One row per theme and proposition pair, with the theme columns repeated on
                    // every row so the dump can be aggregated directly.
                    ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                    ttb.AddRowItems(prop.Key, prop.Content, prop.Speaker.Key);
                    ttb.EndRow();
                }
            }
            return ttb.Text;
        }

        /// <summary>
        /// Composes a text table containing the propositions of linked positions.
        /// For ease of data aggregation, the table creator can choose between a
        /// coverage table by kind or a tabular dump of coverage-relevant data.
        /// </summary>
        /// <returns>Text table.</returns>
        public string ComposePropositionsOfLinkedPositionsTable() {
            TextTableBuilder ttb= new TextTableBuilder("\t");
            ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
            ttb.AddColumns("Proposition Key", "Proposition Content", "Proposition Speaker");
            foreach(KeyValuePair<Position, IEnumerable<Proposition>> kvp in m_dicPropositionsOfLinkedPositions!.OrderBy(kvp => kvp.Key.Id)) {
                foreach(Proposition prop in kvp.Value.OrderBy(prop => prop.Id)) {
                    ttb.BeginRow();
                    ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
                    ttb.AddRowItems(prop.Key, prop.Content, prop.Speaker.Key);
                    ttb.EndRow();
                }
            }
            return ttb.Text;
        }

        /// <summary>
        /// Composes a text table containing the speakers of linked agents.
        /// For ease of data aggregation, the table creator can choose between a
        /// coverage table by kind or a tabular dump of coverage-relevant data.
        /// </summary>
        /// <returns>Text table.</returns>
        public string ComposeSpeakersOfLinkedAgentsTable() {
            TextTableBuilder ttb= new TextTableBuilder("\t");
            ttb.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
            ttb.AddColumns("Speaker Key", "Speaker Name");
            foreach(KeyValuePair<Agent, IEnumerable<Speaker>> kvp in m_dicSpeakersOfLinkedAgents!.OrderBy(kvp => kvp.Key.Id)) {
                foreach(Speaker sp in kvp.Value.OrderBy(sp => sp.Id)) {
                    ttb.BeginRow();
                    ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                    ttb.AddRowItems(sp.Key, sp.Name);
                    ttb.EndRow();
                }
            }
            return ttb.Text;
        }

        /// <summary>
        /// Composes a text table containing the coverage data per element kind.
        /// The table creator can specify the number of decimal digits to put to use when showing the coverage measures.
        /// By default, two decimal digits are used.
        /// </summary>
        /// <param name="iDecimalDigits">Number of decimal digits to put to use when showing the coverage measures.</param>
        /// <returns>Text table.</returns>
        public string ComposeCoverageTable(int iDecimalDigits= 2) {
            // Every row reads a result record. Calling this without current results throws
            // NullReferenceException.
            TextTableBuilder ttb= new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            AddTableRowForKind(ttb, "Argumentation Model Element", ArgumentationModelElementCoverage!, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker", SpeakerCoverage!, iDecimalDigits);
            AddTableRowForKind(ttb, "Proposition", PropositionCoverage!, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementCoverage!, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", LinkedThemeCoverage!, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", LinkedPositionCoverage!, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", LinkedAgentCoverage!, iDecimalDigits);
            return ttb.Text;
        }

        private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, CoverageRecord cr, int iDecimalDigits) {
            // The digit count applies only to the coverage column, since both counts are written
            // as integers.
            ttb.AddFullRow(strKind, DataConversion.Int32ToText(cr.CoverCount), DataConversion.Int32ToText(cr.TotalCount), DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
        }


        /// <summary>
        /// The overall measures are reset to NaN rather than 0, so absent results cannot be read as
        /// zero coverage.
        /// </summary>
        protected override void CleanUpResults() {
            base.CleanUpResults();
            
            m_dicPropositionsOfLinkedThemes= null;
            m_dicPropositionsOfLinkedPositions= null;
            m_dicSpeakersOfLinkedAgents= null;
            m_crArgumentationModelElement= null;
            m_crSpeaker= null;
            m_crProposition= null;
            m_crLinkedContextElement= null;
            m_crLinkedTheme= null;
            m_crLinkedPosition= null;
            m_crLinkedAgent= null;

            OverallCoverage= Double.NaN;
            OverallCoverageWeighted= Double.NaN;
        }

        protected override bool Analyse() {
            // Fails without computing anything, so all results stay as CleanUpResults left them.
            if(Dataset.EmbeddedContext==null) {
                FailMessage= "The argumentation model has no embedded context, so the analytics cannot be carried out.";
                return false;
            }

            // One step per speaker, one per proposition, plus the three summary steps below.
            // Example: 5 speakers and 10 propositions give 18. This total must change whenever a
            // ReportProgress call is added or removed.
            StartProgressReporting(Dataset.Speakers.Count+Dataset.Propositions.Count+3);
            int iPRCounter= 0;

            // HashSets keep each speaker or proposition once per key, even if it links the same
            // agent or position several times.
            Dictionary<Theme, HashSet<Proposition>> dicPropositionsOfLinkedThemes= new Dictionary<Theme, HashSet<Proposition>>();
            Dictionary<Position, HashSet<Proposition>> dicPropositionsOfLinkedPositions= new Dictionary<Position, HashSet<Proposition>>();
            Dictionary<Agent, HashSet<Speaker>> dicSpeakersOfLinkedAgents= new Dictionary<Agent, HashSet<Speaker>>();
            foreach(Speaker sp in Dataset.Speakers) {
                foreach(Agent ag in sp.LinkedAgents) {
                    if(!dicSpeakersOfLinkedAgents.TryGetValue(ag, out HashSet<Speaker>? hsSpeakers))
                        dicSpeakersOfLinkedAgents[ag]= hsSpeakers= new HashSet<Speaker>();
                    hsSpeakers.Add(sp);
                }
                ReportProgress(++iPRCounter);
            }
            foreach(Proposition prop in Dataset.Propositions) {
                if(prop.LinkedTheme!=null) {
                    if(!dicPropositionsOfLinkedThemes.TryGetValue(prop.LinkedTheme, out HashSet<Proposition>? hsPropositions))
                        dicPropositionsOfLinkedThemes[prop.LinkedTheme]= hsPropositions= new HashSet<Proposition>();
                    hsPropositions.Add(prop);
                }
                foreach(Adherence ad in prop.LinkedPositionAdherences) {
                    Position po= ad.Position;
                    if(!dicPropositionsOfLinkedPositions.TryGetValue(po, out HashSet<Proposition>? hsPropositions))
                        dicPropositionsOfLinkedPositions[po]= hsPropositions= new HashSet<Proposition>();
                    hsPropositions.Add(prop);
                }
                ReportProgress(++iPRCounter);
            }
            // AsEnumerable returns the set itself, so the exposed values are the same HashSet
            // instances typed as IEnumerable.
            m_dicPropositionsOfLinkedThemes = dicPropositionsOfLinkedThemes.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.AsEnumerable());
            m_dicPropositionsOfLinkedPositions = dicPropositionsOfLinkedPositions.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.AsEnumerable());
            m_dicSpeakersOfLinkedAgents = dicSpeakersOfLinkedAgents.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.AsEnumerable());

            // A speaker counts once however many agents it links. A proposition counts once if it
            // has a theme or at least one adherence.
            int iSpeakersLinked= Dataset.Speakers.Count(sp => sp.LinkedAgents.Count>0);
            int iPropositionsLinked= Dataset.Propositions.Count(prop => prop.LinkedTheme!=null || prop.LinkedPositionAdherences.Count>0);
            m_crSpeaker= new CoverageRecord(Dataset.Speakers.Count, iSpeakersLinked);
            m_crProposition= new CoverageRecord(Dataset.Propositions.Count, iPropositionsLinked);
            // The two kinds are pooled, not averaged as ratios. Example: 4 of 5 speakers and 6 of
            // 10 propositions give 10/15 ≈ 0.67, whereas averaging the ratios would give 0.7.
            m_crArgumentationModelElement= new CoverageRecord(Dataset.Speakers.Count+Dataset.Propositions.Count, iSpeakersLinked+iPropositionsLinked);
            ReportProgress(++iPRCounter);

            // Linked context elements are counted by matching each element of the embedded context
            // against the propositions and speakers, not from the dictionaries above. Each count
            // costs context elements times model elements.
            int iThemesLinked= Dataset.EmbeddedContext.Themes.Count(th => Dataset.Propositions.Any(prop => prop.LinkedTheme?.Identifier==th.Identifier));
            // Positions are counted via SupportsPosition with the identifier, while the dictionary
            // above keys every adherence's Position, so the two need not agree.
            int iPositionsLinked= Dataset.EmbeddedContext.Positions.Count(po => Dataset.Propositions.Any(prop => prop.LinkedPositionAdherences.Any(adCheck => adCheck.SupportsPosition(po.Identifier))));
            int iAgentsLinked= Dataset.EmbeddedContext.Agents.Count(ag => Dataset.Speakers.Any(sp => sp.LinkedAgents.Any(agCheck => agCheck.Identifier==ag.Identifier)));
            m_crLinkedTheme= new CoverageRecord(Dataset.EmbeddedContext.Themes.Count, iThemesLinked);
            m_crLinkedPosition= new CoverageRecord(Dataset.EmbeddedContext.Positions.Count, iPositionsLinked);
            m_crLinkedAgent= new CoverageRecord(Dataset.EmbeddedContext.Agents.Count, iAgentsLinked);
            m_crLinkedContextElement= new CoverageRecord(Dataset.EmbeddedContext.Themes.Count+Dataset.EmbeddedContext.Positions.Count+Dataset.EmbeddedContext.Agents.Count, iThemesLinked+iPositionsLinked+iAgentsLinked);
            ReportProgress(++iPRCounter);

            // Unweighted harmonic mean. Example: LCEC 0.5 and AMEC 0.8 give 0.8/1.3 ≈ 0.615. If
            // both are 0, or either is NaN because its total was 0, the result is NaN.
            OverallCoverage= 2*LinkedContextElementCoverage!.Coverage*ArgumentationModelElementCoverage!.Coverage/(LinkedContextElementCoverage.Coverage+ArgumentationModelElementCoverage.Coverage);
            // F-beta form with LCEC in the β² term. For β>1 the result leans toward AMEC, β=1
            // equals OverallCoverage, and β=0 reduces to LCEC. Example with β=2, LCEC 0.5 and AMEC
            // 0.8: 5*0.4/(4*0.5+0.8) = 2/2.8 ≈ 0.714.
            OverallCoverageWeighted= (1+Beta*Beta)*LinkedContextElementCoverage.Coverage*ArgumentationModelElementCoverage.Coverage/(Beta*Beta*LinkedContextElementCoverage.Coverage+ArgumentationModelElementCoverage.Coverage);
            ReportProgress(++iPRCounter);
            
            EndProgressReporting();
            return true;
        }
    }
}
