/*
 * Builds, for each concept in the model's embedded ontology, a record of the eligible locutions
 * that denote it, with each locution's index, location, speaker, the speaker's linked agents and a
 * combined argumentation role. The Speaker and Agent properties narrow which locutions are
 * eligible, and setting either one discards any earlier results through CleanUpResults. Analyse
 * fills the results dictionary, and ComposeConceptDistributionTable turns it into a tab-separated
 * table with one row per point.
 */
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptDistribution
{
    /// <summary>Analyser producing information on the distribution of selected concepts across uttered locutions in the
    /// model (i.e. counts of presence of the concepts broken down by concept, locution and speaker).</summary>
    public class ConceptDistributionAnalyser : DatasetAnalyser<ArgumentationModel>
    {
        private Speaker? m_spkr;
        private ContextEngine.Agent? m_ag;
        /// <summary>
        /// Recreated empty on every CleanUpResults. After a successful Analyse it holds one entry
        /// per ontology concept, including concepts no locution denotes.
        /// </summary>
        private Dictionary<Concept, ConceptDistributionRecord> m_dicConceptDistributionResults;

        /// <summary>Initialises a new instance of the ConceptDistributionAnalyser class.</summary>
        public ConceptDistributionAnalyser(ArgumentationModel arm) : base(arm)
        {
            // Assigning through the setters runs CleanUpResults, so the results dictionary already
            // exists before Prepare is called.
            Speaker = null;
            Agent = null;

            Prepare();
        }

        #region Methods

            #region properties

                /// <summary>The speaker to concentrate on, if any.</summary>
                public Speaker? Speaker
                {
                    get
                    {
                        return m_spkr;
                    }
                    set
                    {
                        m_spkr = value;
                        // Results computed under the previous filter no longer apply, so they are
                        // cleared.
                        CleanUpResults();
                    }
                }

                /// <summary>The agent to concentrate on, if any.</summary>
                public ContextEngine.Agent? Agent
                {
                    get
                    {
                        return m_ag;
                    }
                    set
                    {
                        m_ag = value;
                        CleanUpResults();
                    }
                }

                /// <summary>The computed values of the concept distribution analysis results.</summary>
                public IReadOnlyDictionary<Concept, ConceptDistributionRecord> ConceptDistributionResults => m_dicConceptDistributionResults;

            #endregion

            #region other methods

                /// <summary>Composes a text table summarising the concept distribution analytical results.</summary>
                public string ComposeConceptDistributionTable(int iDecimalDigits = 2)
                {
                    TextTableBuilder ttb = new TextTableBuilder("\t");
                    ttb.AddColumns("Concept Key", "Concept Text");
                    ttb.AddColumns("Locution Index", "Discourse Location");
                    ttb.AddColumns("Speaker Key", "Speaker Name", "Agents");
                    ttb.AddColumns("Argumentation Role");
                    // Concepts are ordered by Id, and within a concept points keep their insertion
                    // order, which follows the locution list. A concept with no points produces no
                    // rows.
                    foreach (KeyValuePair<Concept, ConceptDistributionRecord> kvp in m_dicConceptDistributionResults.OrderBy(kvp => kvp.Key.Id))
                        foreach (ConceptDistributionPointRecord cdpr in kvp.Value.Points)
                        {
                            ttb.BeginRow();
                            ttb.AddRowItems(kvp.Key.Key, kvp.Key.SimpleText);
                            ttb.AddRowItems(DataConversion.Int32ToTextCount(cdpr.LocutionIndex), DataConversion.DoubleToTextPercent(cdpr.DiscourseLocation, iDecimalDigits));
                            ttb.AddRowItems(cdpr.Speaker.Key, cdpr.Speaker.Name,
                                            DataConversion.MakeList(cdpr.Agents.Select(ag => $"{ag.Key} {ag.FullName}"), ", ", false));
                            // A null role, meaning the locution has no associated propositions,
                            // leaves this cell empty.
                            ttb.AddRowItems(!cdpr.ArgumentationRole.HasValue ? string.Empty : BetterEnums.ArgumentationRoleEnum.GetFlagText(cdpr.ArgumentationRole.Value, false));
                            ttb.EndRow();
                        }

                    return ttb.Text;
                }

            #endregion

            #region implementation

                protected override void CleanUpResults()
                {
                    base.CleanUpResults();
                    m_dicConceptDistributionResults = new Dictionary<Concept, ConceptDistributionRecord>();
                }

                protected override bool Analyse()
                {
                    // Both checks set FailMessage and return false, leaving the results dictionary
                    // empty.
                    if (Dataset.EmbeddedOntology == null)
                    {
                        FailMessage = "The argumentation model has no embedded ontology, so the analytics cannot be carried out.";
                        return false;
                    }
                    if (Dataset.Locutions.Count == 0)
                    {
                        FailMessage = "The model contains no locutions, so the analytics cannot be carried out.";
                        return false;
                    }

                    // Determine eligible locutions to consider for the analysis
                    IEnumerable<Locution> ienLocCons = Dataset.Locutions;
                    // The speaker filter uses reference equality on the Speaker object.
                    if (Speaker != null)
                        ienLocCons = ienLocCons.Where(loc => loc.Speaker == Speaker);
                    // A locution qualifies if any agent linked to its speaker has the chosen
                    // agent's Identifier, or has an ancestor with it. Filtering on a parent agent
                    // therefore also picks up speakers linked to its descendants. When both
                    // filters are set, a locution must pass both.
                    if (Agent != null)
                        ienLocCons = ienLocCons.Where(loc => loc.Speaker.LinkedAgents.Any(ag => ag.Identifier == Agent!.Identifier || ag.GetAncestors().Any(agAncestor => agAncestor.Identifier == Agent!.Identifier)));

                    // List for easy length access and enumeration repetition
                    List<Locution> lstLocCons = ienLocCons.ToList();
                    // The locutions are materialised once because the list is walked again for
                    // every concept.
                    StartProgressReporting(lstLocCons.Count);

                    // Analyse
                    int iLocsProc = 0;
                    foreach (Concept con in Dataset.EmbeddedOntology.Concepts)
                    {
                        ConceptDistributionRecord cdsr = new ConceptDistributionRecord();
                        // The record is added before any matching, so a concept that no locution
                        // denotes still gets a key with an empty record.
                        m_dicConceptDistributionResults.Add(con, cdsr);
                        foreach (Locution loc in lstLocCons)
                            if (loc.Denotations.Any(den => den.Target.Identifier == con.Identifier))
                            {
                                // Matching is by denotation target Identifier, not by object
                                // reference.
                                List<Proposition> lstLocProps = loc.GetAssociatedPropositions().ToList();
                                int iLocIndex = loc.Index;
                                double dLocPos = loc.Location;
                                Speaker spkr = loc.Speaker;
                                IReadOnlyList<ContextEngine.Agent> lstLocAgs = loc.Speaker.LinkedAgents;
                                // The distinct roles of the associated propositions are OR-ed
                                // together starting from zero. For example, two propositions with
                                // roles A and B, plus a third with A again, give A | B. With no
                                // propositions the role is null rather than zero.
                                ConceptDistributionPointRecord cdpr = new ConceptDistributionPointRecord(iLocIndex, dLocPos, spkr, lstLocAgs,
                                                                                                         lstLocProps.Count == 0 ? null
                                                                                                                                : lstLocProps.Select(prop => prop.ArgumentationRole).Distinct().Aggregate((ArgumentationRole)0, (arro1, arro2) => arro1 | arro2));
                                cdsr.AddPoint(cdpr);
                            }
                        ReportProgress(++iLocsProc);
                    }

                    EndProgressReporting();

                    // Reaching here means every concept has a record, even when the filters leave
                    // no eligible locutions.
                    return true;
                }

            #endregion

        #endregion
    }
}
