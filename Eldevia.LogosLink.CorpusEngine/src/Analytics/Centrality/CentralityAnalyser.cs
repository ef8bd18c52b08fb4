/*
 * Computes corpus-wide centrality scores for the entities, themes, positions and agents of a
 * reference ontology and reference context. It runs per-dataset centrality analysers over the
 * ontologies of active documents and topics and over the argumentation models of active documents,
 * then averages the records that match each reference item by identifier. Analyse fills three
 * groups of dictionaries in order: ontology-derived results, argumentation-model-derived results,
 * and a blend of both weighted by how many datasets of each kind were analysed. CleanUpResults
 * empties every group and resets the counts, both at construction and on each Agent assignment.
 * The Compose methods render a filled dictionary as a tab-separated text table ordered by the
 * key's Id.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.Centrality
{
	public class CentralityAnalyser : CorpusAnalyser
	{
		/// <summary>
		/// Assigning Agent through its setter rather than the field also runs CleanUpResults, so
		/// all result dictionaries exist and the Compose methods return header-only tables before
		/// any analysis; Prepare then resolves the reference context and ontology that Analyse
		/// iterates.
		/// </summary>
		public CentralityAnalyser(Corpus cor) : base(cor)
		{
            Agent = null;

            Prepare();
		}


		/// <summary>
		/// Backing field for Agent; read in Analyse when each argumentation-model analyser is
		/// built.
		/// </summary>
		private ContextEngine.Agent m_ag;
        /// <summary>
        /// Any assignment, even of the same agent, discards every result, including the
        /// ontology-based ones that do not use the agent, so Analyse has to run again afterwards.
        /// </summary>
        public ContextEngine.Agent Agent
        {
            get { return m_ag; }
            set
            {
                m_ag = value;

                CleanUpResults();
            }
        }



        /// <summary>
        /// Keyed by the reference ontology's own Entity objects, one entry per reference entity,
        /// each component being the mean over all analysers that report an entity with the same
        /// Identifier.
        /// </summary>
        private Dictionary<OntologyEngine.Entity, EntityCentralityRecord> m_dicOntologyEntityCentralities;
        /// <summary>
        /// Number of ontologies analysed, counting the reference ontology itself; it is zero when
        /// the reference ontology is missing or has no entities.
        /// </summary>
        public int OntologyCount { get; private set; }
        /// <summary>
        /// Returns the current dictionary object; CleanUpResults swaps in a new one, so a reference
        /// obtained earlier keeps showing the old results.
        /// </summary>
        public IReadOnlyDictionary<OntologyEngine.Entity, EntityCentralityRecord> OntologyEntityCentralities
        {
            get { return m_dicOntologyEntityCentralities; }
        }

        /// <summary>
        /// Per reference theme, the averaged overall centrality that the ontology analysers report
        /// for themes with the same Identifier.
        /// </summary>
        private Dictionary<ContextEngine.Theme, ContextCentralityRecord> m_dicOntologyLinkedThemeCentralities;
        public IReadOnlyDictionary<ContextEngine.Theme, ContextCentralityRecord> OntologyLinkedThemeCentralities
        {
            get { return m_dicOntologyLinkedThemeCentralities; }
        }

        /// <summary>
        /// Per reference position, averaged from the ontology analysers in the same way as the
        /// themes.
        /// </summary>
        private Dictionary<ContextEngine.Position, ContextCentralityRecord> m_dicOntologyLinkedPositionCentralities;
        public IReadOnlyDictionary<ContextEngine.Position, ContextCentralityRecord> OntologyLinkedPositionCentralities
        {
            get { return m_dicOntologyLinkedPositionCentralities; }
        }

        /// <summary>
        /// Agents are scored only from ontologies; there is no argumentation-model or aggregated
        /// agent dictionary.
        /// </summary>
        private Dictionary<ContextEngine.Agent, ContextCentralityRecord> m_dicOntologyLinkedAgentCentralities;
        public IReadOnlyDictionary<ContextEngine.Agent, ContextCentralityRecord> OntologyLinkedAgentCentralities
        {
            get { return m_dicOntologyLinkedAgentCentralities; }
        }

        /// <summary>
        /// Per reference theme, the mean overall centrality over argumentation-model analysers,
        /// ignoring records whose value is NaN.
        /// </summary>
        private Dictionary<ContextEngine.Theme, ContextCentralityRecord> m_dicArgumentationModelLinkedThemeCentralities;
        /// <summary>
        /// Number of argumentation models with at least one proposition that were analysed; it also
        /// sets the weight of this group in the aggregation.
        /// </summary>
        public int ArgumentationModelCount { get; private set; }
        public IReadOnlyDictionary<ContextEngine.Theme, ContextCentralityRecord> ArgumentationModelLinkedThemeCentralities
        {
            get { return m_dicArgumentationModelLinkedThemeCentralities; }
        }

        /// <summary>
        /// Per reference position, averaged from the argumentation-model analysers with NaN values
        /// left out, like the themes.
        /// </summary>
        private Dictionary<ContextEngine.Position, ContextCentralityRecord> m_dicArgumentationModelLinkedPositionCentralities;
        public IReadOnlyDictionary<ContextEngine.Position, ContextCentralityRecord> ArgumentationModelLinkedPositionCentralities
        {
            get { return m_dicArgumentationModelLinkedPositionCentralities; }
        }

        /// <summary>
        /// Per reference theme, the ontology and argumentation-model scores blended with weights
        /// proportional to the number of datasets of each kind.
        /// </summary>
        private Dictionary<ContextEngine.Theme, ContextCentralityRecord> m_dicAggregatedLinkedThemeCentralities;
        public IReadOnlyDictionary<ContextEngine.Theme, ContextCentralityRecord> AggregatedLinkedThemeCentralities
        {
            get { return m_dicAggregatedLinkedThemeCentralities; }
        }

        /// <summary>
        /// Per reference position, blended from the two position dictionaries with the same weights
        /// as the themes.
        /// </summary>
        private Dictionary<ContextEngine.Position, ContextCentralityRecord> m_dicAggregatedLinkedPositionCentralities;
        public IReadOnlyDictionary<ContextEngine.Position, ContextCentralityRecord> AggregatedLinkedPositionCentralities
        {
            get { return m_dicAggregatedLinkedPositionCentralities; }
        }



        /// <summary>
        /// Runs the base preparation first, then caches the reference context and ontology; Analyse
        /// treats either as optional and skips the stages that need a missing one.
        /// </summary>
        public override void Prepare()
		{
            base.Prepare();

            ReferenceContext = GetReferenceContext();
            ReferenceOntology = GetReferenceOntology();
        }



        /// <summary>
        /// Builds one tab-separated row per reference entity with its key, identifier, name and the
        /// five averaged centralities, each formatted with iDecimalDigits decimal places.
        /// </summary>
        public string ComposeOntologyEntityCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Entity Key", "Entity Identifier", "Entity Name" });
            ttb.AddColumns(new string[] { "Super- and Sub-Type Centrality", "Type and Instance Centrality" });
            ttb.AddColumns(new string[] { "Connection Centrality", "Reference Centrality" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            // Dictionary enumeration order is not a sort order, so rows are ordered by entity Id
            // to keep the output stable from run to run.
            foreach(KeyValuePair<OntologyEngine.Entity, EntityCentralityRecord> kvp in m_dicOntologyEntityCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Name });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.SuperAndSubTypeCentrality, iDecimalDigits),
                    Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.TypeAndInstanceCentrality, iDecimalDigits) });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.ConnectionCentrality, iDecimalDigits),
                    Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.ReferenceCentrality, iDecimalDigits) });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Same layout as the entity table, but with a single overall-centrality column per
        /// ontology-derived theme score.
        /// </summary>
        public string ComposeOntologyLinkedThemeCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Theme Key", "Theme Identifier", "Theme Full Name" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Theme, ContextCentralityRecord> kvp in m_dicOntologyLinkedThemeCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Position rows use the position's Statement where the theme table uses FullName.
        /// </summary>
        public string ComposeOntologyLinkedPositionCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Position Key", "Position Identifier", "Position Statement" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Position, ContextCentralityRecord> kvp in m_dicOntologyLinkedPositionCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Lists the ontology-derived agent scores in ascending Id order.
        /// </summary>
        public string ComposeOntologyLinkedAgentCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Agent, ContextCentralityRecord> kvp in m_dicOntologyLinkedAgentCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Lists the argumentation-model theme scores, which can differ from the ontology ones for
        /// the same theme.
        /// </summary>
        public string ComposeArgumentationModelLinkedThemeCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Theme Key", "Theme Identifier", "Theme Full Name" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Theme, ContextCentralityRecord> kvp in m_dicArgumentationModelLinkedThemeCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Lists the argumentation-model position scores in ascending Id order.
        /// </summary>
        public string ComposeArgumentationModelLinkedPositionCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Position Key", "Position Identifier", "Position Statement" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Position, ContextCentralityRecord> kvp in m_dicArgumentationModelLinkedPositionCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Lists the weighted blend of ontology and argumentation-model theme scores.
        /// </summary>
        public string ComposeAggregatedLinkedThemeCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Theme Key", "Theme Identifier", "Theme Full Name" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Theme, ContextCentralityRecord> kvp in m_dicAggregatedLinkedThemeCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }

        /// <summary>
        /// Lists the weighted blend of ontology and argumentation-model position scores.
        /// </summary>
        public string ComposeAggregatedLinkedPositionCentralitiesTable(int iDecimalDigits = 2)
        {
            Basics.DataProcessing.TextTableBuilder ttb = new Basics.DataProcessing.TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Position Key", "Position Identifier", "Position Statement" });
            ttb.AddColumns(new string[] { "Overall Centrality" });


            foreach (KeyValuePair<ContextEngine.Position, ContextCentralityRecord> kvp in m_dicAggregatedLinkedPositionCentralities.OrderBy(kvp => kvp.Key.Id))
            {
                ttb.BeginRow();

                ttb.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement });
                ttb.AddRowItems(new string[] { Basics.DataProcessing.DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });

                ttb.EndRow();
            }

            return ttb.Text;
        }



        /// <summary>
        /// Replaces each dictionary with a new empty instance instead of clearing it, after letting
        /// the base class reset its own state.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            OntologyCount = 0;
            m_dicOntologyEntityCentralities = new Dictionary<OntologyEngine.Entity, EntityCentralityRecord>();

            m_dicOntologyLinkedThemeCentralities = new Dictionary<ContextEngine.Theme, ContextCentralityRecord>();
            m_dicOntologyLinkedPositionCentralities = new Dictionary<ContextEngine.Position, ContextCentralityRecord>();
            m_dicOntologyLinkedAgentCentralities = new Dictionary<ContextEngine.Agent, ContextCentralityRecord>();

            ArgumentationModelCount = 0;
            m_dicArgumentationModelLinkedThemeCentralities = new Dictionary<ContextEngine.Theme, ContextCentralityRecord>();
            m_dicArgumentationModelLinkedPositionCentralities = new Dictionary<ContextEngine.Position, ContextCentralityRecord>();

            m_dicAggregatedLinkedThemeCentralities = new Dictionary<ContextEngine.Theme, ContextCentralityRecord>();
            m_dicAggregatedLinkedPositionCentralities = new Dictionary<ContextEngine.Position, ContextCentralityRecord>();
        }



        /// <summary>
        /// Returns false with FailMessage set when there is nothing to analyse, and false when
        /// either AnalyseDatasets call returns null; on success every stage has added its entries
        /// and progress reporting has been closed.
        /// </summary>
        protected override bool Analyse()
        {
            List<OntologyEngine.Ontology> lstOntologiesToAnalyse = new List<OntologyEngine.Ontology>();
            // Ontologies are gathered only when the reference ontology has entities, since entity
            // results are keyed by those entities; datasets without entities are filtered out.
            if (ReferenceOntology != null && ReferenceOntology.Entities.Count > 0)
            {
                lstOntologiesToAnalyse.AddRange(Dataset.ActiveDocuments.Where(doc => doc.OntologyFile != null)
                    .Select(doc => doc.GetOntology().Dataset).Where(on => on.Entities.Count > 0));
                lstOntologiesToAnalyse.AddRange(Dataset.ActiveTopics.Where(to => to.EmbeddedOntology != null)
                    .Select(to => to.EmbeddedOntology).Where(on => on.Entities.Count > 0));
                // The reference ontology is analysed alongside the corpus ontologies, so its own
                // records enter every average.
                lstOntologiesToAnalyse.Add(ReferenceOntology);
            }

            // Argumentation models are collected independently of the reference ontology; models
            // without propositions are dropped.
            List<ArgumentationEngine.ArgumentationModel> lstArgumentationModelsToAnalyse = Dataset.ActiveDocuments.Where(doc => doc.ArgumentationModelFile != null)
                .Select(doc => doc.GetArgumentationModel().Dataset).Where(arm => arm.Propositions.Count > 0).ToList();

            // Fails only when both lists are empty; either kind of dataset alone is enough to
            // continue.
            if (lstOntologiesToAnalyse.Count == 0 && lstArgumentationModelsToAnalyse.Count == 0)
            {
                FailMessage = "There are no ontologies with entities or argumentation models with propositions in the corpus, " +
                    "so the analytics cannot be carried out.";
                return false;
            }

            // The progress total counts one step per dataset of each kind plus fixed steps for the
            // aggregation stages; AnalyseDatasets receives the counter by ref, so later
            // ReportProgress calls continue from where it stopped.
            StartProgressReporting(lstOntologiesToAnalyse.Count + 4 +
                lstArgumentationModelsToAnalyse.Count + 3 +
                1);

            int iProcessCounter = 0;

            OntologyCount = lstOntologiesToAnalyse.Count;
            // This block runs whenever a reference ontology exists, even if it had no entities and
            // the list stayed empty.
            if (ReferenceOntology != null)
            {
                Dictionary<OntologyEngine.Ontology, OntologyEngine.Analytics.Centrality.CentralityAnalyser> dicOntologyCentralityAnalysers = AnalyseDatasets(lstOntologiesToAnalyse,
                    on => new OntologyEngine.Analytics.Centrality.CentralityAnalyser(on), ref iProcessCounter);

                // A null map aborts before any result is added and before EndProgressReporting is
                // called.
                if (dicOntologyCentralityAnalysers == null) return false;

                foreach (OntologyEngine.Entity en in ReferenceOntology.Entities)
                {
                    // Records are matched by Identifier, not by object, because every analysed
                    // ontology holds its own Entity instances; the query is deferred and is
                    // re-evaluated once per Average call below.
                    IEnumerable<OntologyEngine.Analytics.Centrality.EntityCentralityRecord> enumEntityOntologyLinkedCentralities = dicOntologyCentralityAnalysers.Values
                        .SelectMany(ana => ana.EntityCentralities
                            .Where(kvp => kvp.Key.Identifier == en.Identifier)
                            .Select(kvp => kvp.Value));

                    // Enumerable.Average throws InvalidOperationException on an empty sequence, so
                    // each reference entity needs at least one matching record; with two analysers
                    // reporting connection centralities 0.2 and 0.6 the stored value is 0.4.
                    EntityCentralityRecord ecrAggregated = new EntityCentralityRecord(
                        enumEntityOntologyLinkedCentralities.Average(ecr => ecr.SuperAndSubTypeCentrality),
                        enumEntityOntologyLinkedCentralities.Average(ecr => ecr.TypeAndInstanceCentrality),
                        enumEntityOntologyLinkedCentralities.Average(ecr => ecr.ConnectionCentrality),
                        enumEntityOntologyLinkedCentralities.Average(ecr => ecr.ReferenceCentrality),
                        enumEntityOntologyLinkedCentralities.Average(ecr => ecr.OverallCentrality));

                    m_dicOntologyEntityCentralities.Add(en, ecrAggregated);
                }
                ReportProgress(++iProcessCounter);



                // Theme, position and agent scores need the reference context for their keys, so
                // without it only entity results are produced.
                if(ReferenceContext != null)
				{
                    // Themes
                    foreach (ContextEngine.Theme th in ReferenceContext.Themes)
                    {
                        // Unlike the argumentation-model stage, ontology-derived values are passed
                        // to AverageValues without removing NaN.
                        ContextCentralityRecord cxcrAggregated = new ContextCentralityRecord(Basics.DataProcessing.MathOperations.AverageValues(
                            dicOntologyCentralityAnalysers.Values.SelectMany(ana => ana.LinkedThemeCentralities.Where(kvp => kvp.Key.Identifier == th.Identifier).Select(kvp => kvp.Value)),
                            ecr => ecr.OverallCentrality));

                        m_dicOntologyLinkedThemeCentralities.Add(th, cxcrAggregated);
                    }
                    ReportProgress(++iProcessCounter);


                    // Positions
                    foreach (ContextEngine.Position po in ReferenceContext.Positions)
                    {
                        // Positions are matched by Identifier across ontology analysers in the
                        // same way as themes.
                        ContextCentralityRecord cxcrAggregated = new ContextCentralityRecord(Basics.DataProcessing.MathOperations.AverageValues(
                            dicOntologyCentralityAnalysers.Values.SelectMany(ana => ana.LinkedPositionCentralities.Where(kvp => kvp.Key.Identifier == po.Identifier).Select(kvp => kvp.Value)),
                            cxcr => cxcr.OverallCentrality));

                        m_dicOntologyLinkedPositionCentralities.Add(po, cxcrAggregated);
                    }
                    ReportProgress(++iProcessCounter);


                    // Agents
                    foreach (ContextEngine.Agent ag in ReferenceContext.Agents)
                    {
                        // Agents are matched by Identifier across ontology analysers in the same
                        // way as themes.
                        ContextCentralityRecord cxcrAggregated = new ContextCentralityRecord(Basics.DataProcessing.MathOperations.AverageValues(
                            dicOntologyCentralityAnalysers.Values.SelectMany(ana => ana.LinkedAgentCentralities.Where(kvp => kvp.Key.Identifier == ag.Identifier).Select(kvp => kvp.Value)),
                            cxcr => cxcr.OverallCentrality));

                        m_dicOntologyLinkedAgentCentralities.Add(ag, cxcrAggregated);
                    }
                    ReportProgress(++iProcessCounter);
                }
            }


            ArgumentationModelCount = lstArgumentationModelsToAnalyse.Count;
            // Every argumentation-model analyser is built with Speaker null and this analyser's
            // current Agent, so changing Agent changes these results.
            Dictionary<ArgumentationEngine.ArgumentationModel, ArgumentationEngine.Analytics.Centrality.CentralityAnalyser> dicArgumentAnalysers = AnalyseDatasets(lstArgumentationModelsToAnalyse,
                arm => new ArgumentationEngine.Analytics.Centrality.CentralityAnalyser(arm) { Speaker = null, Agent = Agent }, ref iProcessCounter);

            // Returning here leaves the ontology results already filled while the argumentation
            // and aggregated dictionaries stay empty.
            if (dicArgumentAnalysers == null) return false;

            if (ReferenceContext != null)
            {
                // Themes
                foreach (ContextEngine.Theme th in ReferenceContext.Themes)
                {
                    // NaN records are removed before averaging, so a model that cannot score a
                    // theme does not count toward that theme's mean.
                    ContextCentralityRecord cxcrAggregated = new ContextCentralityRecord(Basics.DataProcessing.MathOperations.AverageValues(
                        dicArgumentAnalysers.Values.SelectMany(ana => ana.LinkedThemeCentralities.Where(kvp => kvp.Key.Identifier == th.Identifier).Select(kvp => kvp.Value))
                        .Where(cxcr => !double.IsNaN(cxcr.OverallCentrality)), ecr => ecr.OverallCentrality));

                    m_dicArgumentationModelLinkedThemeCentralities.Add(th, cxcrAggregated);
                }
                ReportProgress(++iProcessCounter);


                // Positions
                foreach (ContextEngine.Position po in ReferenceContext.Positions)
                {
                    // Positions get the same NaN filtering as themes.
                    ContextCentralityRecord cxcrAggregated = new ContextCentralityRecord(Basics.DataProcessing.MathOperations.AverageValues(
                        dicArgumentAnalysers.Values.SelectMany(ana => ana.LinkedPositionCentralities.Where(kvp => kvp.Key.Identifier == po.Identifier).Select(kvp => kvp.Value))
                        .Where(cxcr => !double.IsNaN(cxcr.OverallCentrality)),
                        cxcr => cxcr.OverallCentrality));

                    m_dicArgumentationModelLinkedPositionCentralities.Add(po, cxcrAggregated);
                }
                ReportProgress(++iProcessCounter);
            }



            // Aggregation
            if (ReferenceContext != null)
            {
                // Themes
                double dOntologyOverallCentralityContribution = ((double)lstOntologiesToAnalyse.Count / (lstOntologiesToAnalyse.Count + lstArgumentationModelsToAnalyse.Count));
                // The weights are each group's share of all datasets: 3 ontologies and 1
                // argumentation model give 0.75 and 0.25; the sum is never zero because Analyse
                // has already returned when both lists are empty.
                double dArgumentationModelOverallCentralityContribution = ((double)lstArgumentationModelsToAnalyse.Count / (lstOntologiesToAnalyse.Count + lstArgumentationModelsToAnalyse.Count));
                // Pairs each theme dictionary with its weight so the extension method can blend
                // them per theme.
                List<(Dictionary<ContextEngine.Theme, ContextCentralityRecord> dicDataset, double dContribution)> lstThemesAggregatedDatasets = new List<(Dictionary<ContextEngine.Theme, ContextCentralityRecord> dicDataset, double dContribution)>()
                {
                    (m_dicOntologyLinkedThemeCentralities, dOntologyOverallCentralityContribution),
                    (m_dicArgumentationModelLinkedThemeCentralities, dArgumentationModelOverallCentralityContribution)
                };
                foreach (ContextEngine.Theme th in ReferenceContext.Themes)
                {
                    // Looks up the theme in both dictionaries and combines their overall
                    // centralities using the paired weights.
                    double dAggregatedOverallCentrality = Common.Extensions.AggregatedRecordWeightedAverage(lstThemesAggregatedDatasets, th, cxcr => cxcr.OverallCentrality);
                    m_dicAggregatedLinkedThemeCentralities.Add(th, new ContextCentralityRecord(dAggregatedOverallCentrality));
                }

                // Positions
                List<(Dictionary<ContextEngine.Position, ContextCentralityRecord> dicDataset, double dContribution)> lstPositionsAggregatedDatasets = new List<(Dictionary<ContextEngine.Position, ContextCentralityRecord> dicDataset, double dContribution)>()
                {
                    (m_dicOntologyLinkedPositionCentralities, dOntologyOverallCentralityContribution),
                    (m_dicArgumentationModelLinkedPositionCentralities, dArgumentationModelOverallCentralityContribution)
                };
                foreach (ContextEngine.Position po in ReferenceContext.Positions)
                {
                    // Blends the two position dictionaries for each reference position, using the
                    // same weights as for themes.
                    double dAggregatedOverallCentrality = Common.Extensions.AggregatedRecordWeightedAverage(lstPositionsAggregatedDatasets, po, cxcr => cxcr.OverallCentrality);
                    m_dicAggregatedLinkedPositionCentralities.Add(po, new ContextCentralityRecord(dAggregatedOverallCentrality));
                }
            }
            // Placed outside the reference-context check so the final step is reported even when
            // no aggregation took place.
            ReportProgress(++iProcessCounter);



            // Reached only on the success path; the earlier false returns end without this call.
            EndProgressReporting();

            return true;
        }
    }
}
