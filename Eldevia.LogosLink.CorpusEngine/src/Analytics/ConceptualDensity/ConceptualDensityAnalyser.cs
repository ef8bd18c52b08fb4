/*
 * Computes conceptual-density statistics for a whole corpus by running per-dataset density
 * analysers from the ontology, argumentation and agency engines and merging what they return.
 * Analyse collects every ontology, argumentation model and agency model it can reach from the
 * active documents, the active topics and the corpus itself. It analyses each engine's datasets in
 * turn and folds their per-dataset records into one corpus record per element kind. It then blends
 * the three engines' records, weighting each engine by its share of all datasets found. Results
 * sit in private fields behind read-only properties, CleanUpResults resets them to null and zero,
 * and the four Compose methods read them, so those methods need a finished, successful analysis.
 */
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine.Analytics.ConceptualDensity;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptualDensity;
using Eldevia.LogosLink.OntologyEngine.Analytics.ConceptualDensity;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ConceptualDensity
    {
    /// <summary>
    /// Corpus-level analyser whose results are one DensityRecord per element kind. Each record
    /// holds a total Count and five ratios: concepts per sentence, per word, per non-stop word, per
    /// character and per word-forming character.
    /// </summary>
    public class ConceptualDensityAnalyser : CorpusAnalyser
        {
        /// <summary>
        /// Hands the corpus to the base analyser and then runs Prepare, so ReferenceContext is
        /// already set when the constructor returns.
        /// </summary>
        public ConceptualDensityAnalyser
                (
                Corpus cor  // The corpus to be analysed.
                ) : base(cor)
            {
            Prepare();
            }

        #region Basic data
        /// <summary>
        /// Number of ontologies Analyse collected: document ontologies, topic-embedded ontologies
        /// and the corpus-embedded one together. It is also the numerator of the ontology weight in
        /// the aggregated densities, and it is zero before analysis and after CleanUpResults.
        /// </summary>
        public int OntologyCount
            {
            get;
            private set;
            }

        /// <summary>
        /// Number of argumentation models taken from active documents that name an argumentation
        /// model file; it is the numerator of the argumentation weight and is reset to zero by
        /// CleanUpResults.
        /// </summary>
        public int ArgumentationModelCount
            {
            get;
            private set;
            }

        /// <summary>
        /// Number of agency models taken from active documents that name an agency model file; it
        /// is the numerator of the agency weight and is reset to zero by CleanUpResults.
        /// </summary>
        public int AgencyModelCount
            {
            get;
            private set;
            }
        #endregion // Basic data

        #region Densities

        #region From the ontology
        /// <summary>
        /// Corpus record for all ontology elements, merged from each ontology analyser's
        /// OntologyElementDensity. It is also one of the three inputs to AggregatedElementDensity.
        /// Like every density field in this class, it stays null until Analyse has passed the
        /// ontology section.
        /// </summary>
        private DensityRecord m_drOntologyElement;
        /// <summary>
        /// Returns the stored record as is, so it yields null rather than throwing when no analysis
        /// has run.
        /// </summary>
        public DensityRecord OntologyElementDensity
            {
            get
                {
                return m_drOntologyElement;
                }
            }

        /// <summary>
        /// Merged from the ontology analysers' EntityDensity; from here on, the per-engine property
        /// names drop the Ontology prefix used in this class.
        /// </summary>
        private DensityRecord m_drOntologyEntity;
        public DensityRecord OntologyEntityDensity
            {
            get
                {
                return m_drOntologyEntity;
                }
            }

        private DensityRecord m_drOntologyCategory;
        public DensityRecord OntologyCategoryDensity
            {
            get
                {
                return m_drOntologyCategory;
                }
            }

        private DensityRecord m_drOntologyAtom;
        public DensityRecord OntologyAtomDensity
            {
            get
                {
                return m_drOntologyAtom;
                }
            }

        private DensityRecord m_drOntologyFeature;
        public DensityRecord OntologyFeatureDensity
            {
            get
                {
                return m_drOntologyFeature;
                }
            }

        private DensityRecord m_drOntologyProperty;
        public DensityRecord OntologyPropertyDensity
            {
            get
                {
                return m_drOntologyProperty;
                }
            }

        private DensityRecord m_drOntologyConnection;
        public DensityRecord OntologyConnectionDensity
            {
            get
                {
                return m_drOntologyConnection;
                }
            }

        private DensityRecord m_drOntologyAssociation;
        public DensityRecord OntologyAssociationDensity
            {
            get
                {
                return m_drOntologyAssociation;
                }
            }

        private DensityRecord m_drOntologyFacet;
        public DensityRecord OntologyFacetDensity
            {
            get
                {
                return m_drOntologyFacet;
                }
            }

        private DensityRecord m_drOntologyValue;
        public DensityRecord OntologyValueDensity
            {
            get
                {
                return m_drOntologyValue;
                }
            }

        private DensityRecord m_drOntologyReference;
        public DensityRecord OntologyReferenceDensity
            {
            get
                {
                return m_drOntologyReference;
                }
            }

        private DensityRecord m_drOntologyLink;
        public DensityRecord OntologyLinkDensity
            {
            get
                {
                return m_drOntologyLink;
                }
            }

        /// <summary>
        /// Ontology share of AggregatedLinkedContextElementDensity, merged from each ontology
        /// analyser's LinkedContextElementDensity.
        /// </summary>
        private DensityRecord m_drOntologyLinkedContextElement;
        public DensityRecord OntologyLinkedContextElementDensity
            {
            get
                {
                return m_drOntologyLinkedContextElement;
                }
            }


        /// <summary>
        /// One of only two inputs to AggregatedLinkedThemeDensity, together with the argumentation
        /// linked-theme record, because the agency engine supplies no linked-theme record here.
        /// </summary>
        private DensityRecord m_drOntologyLinkedTheme;
        public DensityRecord OntologyLinkedThemeDensity
            {
            get
                {
                return m_drOntologyLinkedTheme;
                }
            }


        /// <summary>
        /// Ontology input to AggregatedLinkedPositionDensity.
        /// </summary>
        private DensityRecord m_drOntologyLinkedPosition;
        public DensityRecord OntologyLinkedPositionDensity
            {
            get
                {
                return m_drOntologyLinkedPosition;
                }
            }


        /// <summary>
        /// Ontology input to AggregatedLinkedAgentDensity.
        /// </summary>
        private DensityRecord m_drOntologyLinkedAgent;
        public DensityRecord OntologyLinkedAgentDensity
            {
            get
                {
                return m_drOntologyLinkedAgent;
                }
            }
        #endregion // From the ontology

        #region From the argumentation model
        /// <summary>
        /// Corpus record for all argumentation-model elements, merged from each argumentation
        /// analyser's ArgumentationModelElementDensity; it carries the argumentation weight in
        /// AggregatedElementDensity.
        /// </summary>
        private DensityRecord m_drArgumentationModelElement;
        public DensityRecord ArgumentationModelElementDensity
            {
            get
                {
                return m_drArgumentationModelElement;
                }
            }

        /// <summary>
        /// Merged from the argumentation analysers' SpeakerDensity; the argumentation-side names
        /// also omit the ArgumentationModel prefix, except for the element record.
        /// </summary>
        private DensityRecord m_drArgumentationModelSpeaker;
        public DensityRecord ArgumentationModelSpeakerDensity
            {
            get
                {
                return m_drArgumentationModelSpeaker;
                }
            }

        private DensityRecord m_drArgumentationModelDiscourseElement;
        public DensityRecord ArgumentationModelDiscourseElementDensity
            {
            get
                {
                return m_drArgumentationModelDiscourseElement;
                }
            }

        private DensityRecord m_drArgumentationModelLocution;
        public DensityRecord ArgumentationModelLocutionDensity
            {
            get
                {
                return m_drArgumentationModelLocution;
                }
            }

        private DensityRecord m_drArgumentationModelTransition;
        public DensityRecord ArgumentationModelTransitionDensity
            {
            get
                {
                return m_drArgumentationModelTransition;
                }
            }

        private DensityRecord m_drArgumentationModelDenotation;
        public DensityRecord ArgumentationModelDenotationDensity
            {
            get
                {
                return m_drArgumentationModelDenotation;
                }
            }

        private DensityRecord m_drArgumentationModelArgumentationElement;
        public DensityRecord ArgumentationModelArgumentationElementDensity
            {
            get
                {
                return m_drArgumentationModelArgumentationElement;
                }
            }

        private DensityRecord m_drArgumentationModelProposition;
        public DensityRecord ArgumentationModelPropositionDensity
            {
            get
                {
                return m_drArgumentationModelProposition;
                }
            }

        private DensityRecord m_drArgumentationModelArgumentationRelation;
        public DensityRecord ArgumentationModelArgumentationRelationDensity
            {
            get
                {
                return m_drArgumentationModelArgumentationRelation;
                }
            }

        private DensityRecord m_drArgumentationModelInference;
        public DensityRecord ArgumentationModelInferenceDensity
            {
            get
                {
                return m_drArgumentationModelInference;
                }
            }

        private DensityRecord m_drArgumentationModelConflict;
        public DensityRecord ArgumentationModelConflictDensity
            {
            get
                {
                return m_drArgumentationModelConflict;
                }
            }

        private DensityRecord m_drArgumentationModelRephrase;
        public DensityRecord ArgumentationModelRephraseDensity
            {
            get
                {
                return m_drArgumentationModelRephrase;
                }
            }

        private DensityRecord m_drArgumentationModelIllocutionaryForce;
        public DensityRecord ArgumentationModelIllocutionaryForceDensity
            {
            get
                {
                return m_drArgumentationModelIllocutionaryForce;
                }
            }

        /// <summary>
        /// Merged from LocutionAnchoredIllocutionaryForceDensity; the transition-anchored
        /// counterpart below is kept as a separate record.
        /// </summary>
        private DensityRecord m_drArgumentationModelLocutionAnchoredIllocutionaryForce;
        public DensityRecord ArgumentationModelLocutionAnchoredIllocutionaryForceDensity
            {
            get
                {
                return m_drArgumentationModelLocutionAnchoredIllocutionaryForce;
                }
            }

        private DensityRecord m_drArgumentationModelAsserting;
        public DensityRecord ArgumentationModelAssertingDensity
            {
            get
                {
                return m_drArgumentationModelAsserting;
                }
            }

        private DensityRecord m_drArgumentationModelQuestioning;
        public DensityRecord ArgumentationModelQuestioningDensity
            {
            get
                {
                return m_drArgumentationModelQuestioning;
                }
            }

        private DensityRecord m_drArgumentationModelChallenging;
        public DensityRecord ArgumentationModelChallengingDensity
            {
            get
                {
                return m_drArgumentationModelChallenging;
                }
            }

        private DensityRecord m_drArgumentationModelPopularConceding;
        public DensityRecord ArgumentationModelPopularConcedingDensity
            {
            get
                {
                return m_drArgumentationModelPopularConceding;
                }
            }

        private DensityRecord m_drArgumentationModelTransitionAnchoredIllocutionaryForce;
        public DensityRecord ArgumentationModelTransitionAnchoredIllocutionaryForceDensity
            {
            get
                {
                return m_drArgumentationModelTransitionAnchoredIllocutionaryForce;
                }
            }

        private DensityRecord m_drArgumentationModelArguing;
        public DensityRecord ArgumentationModelArguingDensity
            {
            get
                {
                return m_drArgumentationModelArguing;
                }
            }

        private DensityRecord m_drArgumentationModelAgreeing;
        public DensityRecord ArgumentationModelAgreeingDensity
            {
            get
                {
                return m_drArgumentationModelAgreeing;
                }
            }

        private DensityRecord m_drArgumentationModelDisagreeing;
        public DensityRecord ArgumentationModelDisagreeingDensity
            {
            get
                {
                return m_drArgumentationModelDisagreeing;
                }
            }

        private DensityRecord m_drArgumentationModelRestating;
        public DensityRecord ArgumentationModelRestatingDensity
            {
            get
                {
                return m_drArgumentationModelRestating;
                }
            }

        /// <summary>
        /// Argumentation input to AggregatedLinkedContextElementDensity.
        /// </summary>
        private DensityRecord m_drArgumentationModelLinkedContextElement;
        public DensityRecord ArgumentationModelLinkedContextElementDensity
            {
            get
                {
                return m_drArgumentationModelLinkedContextElement;
                }
            }


        /// <summary>
        /// Second and last input to AggregatedLinkedThemeDensity.
        /// </summary>
        private DensityRecord m_drArgumentationModelLinkedTheme;
        public DensityRecord ArgumentationModelLinkedThemeDensity
            {
            get
                {
                return m_drArgumentationModelLinkedTheme;
                }
            }


        private DensityRecord m_drArgumentationModelLinkedPosition;
        public DensityRecord ArgumentationModelLinkedPositionDensity
            {
            get
                {
                return m_drArgumentationModelLinkedPosition;
                }
            }


        private DensityRecord m_drArgumentationModelLinkedAgent;
        public DensityRecord ArgumentationModelLinkedAgentDensity
            {
            get
                {
                return m_drArgumentationModelLinkedAgent;
                }
            }
        #endregion // From the argumentation model

        #region From the agency model
        /// <summary>
        /// Corpus record for all agency-model elements, merged from each agency analyser's
        /// AgencyModelElementDensity; it carries the agency weight in AggregatedElementDensity.
        /// </summary>
        private DensityRecord m_drAgencyModelElement;
        public DensityRecord AgencyModelElementDensity
            {
            get
                {
                return m_drAgencyModelElement;
                }
            }

        /// <summary>
        /// Merged from the agency analysers' SpeakerDensity. It is kept apart from the
        /// argumentation speaker record and is not blended with it.
        /// </summary>
        private DensityRecord m_drAgencyModelSpeaker;
        public DensityRecord AgencyModelSpeakerDensity
            {
            get
                {
                return m_drAgencyModelSpeaker;
                }
            }

        private DensityRecord m_drAgencyModelEntity;
        public DensityRecord AgencyModelEntityDensity
            {
            get
                {
                return m_drAgencyModelEntity;
                }
            }

        private DensityRecord m_drAgencyModelResponse;
        public DensityRecord AgencyModelResponseDensity
            {
            get
                {
                return m_drAgencyModelResponse;
                }
            }

        /// <summary>
        /// Agency input to AggregatedLinkedContextElementDensity; the agency section has linked
        /// context element, position and agent records but no linked theme.
        /// </summary>
        private DensityRecord m_drAgencyModelLinkedContextElement;
        public DensityRecord AgencyModelLinkedContextElementDensity
            {
            get
                {
                return m_drAgencyModelLinkedContextElement;
                }
            }


        private DensityRecord m_drAgencyModelLinkedPosition;
        public DensityRecord AgencyModelLinkedPositionDensity
            {
            get
                {
                return m_drAgencyModelLinkedPosition;
                }
            }


        private DensityRecord m_drAgencyModelLinkedAgent;
        public DensityRecord AgencyModelLinkedAgentDensity
            {
            get
                {
                return m_drAgencyModelLinkedAgent;
                }
            }
        #endregion // From the agency model

        #region Aggregated
        /// <summary>
        /// Blend of the three engine element records: the counts are summed and the ratios are
        /// weighted by each engine's share of the datasets.
        /// </summary>
        private DensityRecord m_drAggregatedElement;
        public DensityRecord AggregatedElementDensity
            {
            get
                {
                return m_drAggregatedElement;
                }
            }

        /// <summary>
        /// Blend of the three engines' linked-context-element records.
        /// </summary>
        private DensityRecord m_drAggregatedLinkedContextElement;
        public DensityRecord AggregatedLinkedContextElementDensity
            {
            get
                {
                return m_drAggregatedLinkedContextElement;
                }
            }


        /// <summary>
        /// Blend of the ontology and argumentation linked-theme records only.
        /// </summary>
        private DensityRecord m_drAggregatedLinkedTheme;
        public DensityRecord AggregatedLinkedThemeDensity
            {
            get
                {
                return m_drAggregatedLinkedTheme;
                }
            }


        /// <summary>
        /// Blend of the three engines' linked-position records.
        /// </summary>
        private DensityRecord m_drAggregatedLinkedPosition;
        public DensityRecord AggregatedLinkedPositionDensity
            {
            get
                {
                return m_drAggregatedLinkedPosition;
                }
            }


        /// <summary>
        /// Blend of the three engines' linked-agent records.
        /// </summary>
        private DensityRecord m_drAggregatedLinkedAgent;
        public DensityRecord AggregatedLinkedAgentDensity
            {
            get
                {
                return m_drAggregatedLinkedAgent;
                }
            }
        #endregion // Aggregated
        #endregion // Densities

        /// <summary>
        /// The base preparation runs first, and GetReferenceContext is called only after it has
        /// finished; its result is stored in ReferenceContext. The constructor calls this method,
        /// and since it is public it can also be called again from outside.
        /// </summary>
        public override void Prepare()
            {
            base.Prepare();
            ReferenceContext = GetReferenceContext();
            }

        /// <summary>
        /// Renders the ontology records as text: a header of seven columns and then one row per
        /// element kind in the fixed order below, starting with the overall ontology element row.
        /// Every record it reads must be non-null, so it works only after Analyse has succeeded.
        /// iDecimalDigits is passed on for the five ratio columns, while Count is always written as
        /// an integer.
        /// </summary>
        public string ComposeOntologyDensitiesTable
            (
            int iDecimalDigits = 2  // The number of decimal digits in the densities.
            )
            {
            // Columns are separated by a tab character.
            TextTableBuilder ttb = new TextTableBuilder("\t");
            // The label column is added on its own and the six value columns after it; together
            // they match the seven cells that AddTableRowForKind supplies for each row.
            ttb.AddColumns(new string[] { "Element Kind" });
            ttb.AddColumns(new string[] {
                "Count",
                "Density per Sentence",
                "Density per Word",
                "Density per Non-Stop Word",
                "Density per Character",
                "Density per Word-Forming Character" });
            // Each row reads one field through its public property; rows come out in the order of
            // these calls.
            AddTableRowForKind(ttb, "Ontology Element", OntologyElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Entity", OntologyEntityDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Category", OntologyCategoryDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Atom", OntologyAtomDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Feature", OntologyFeatureDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Property", OntologyPropertyDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Connection", OntologyConnectionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Association", OntologyAssociationDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Facet", OntologyFacetDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Value", OntologyValueDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Reference", OntologyReferenceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Link", OntologyLinkDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", OntologyLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", OntologyLinkedThemeDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", OntologyLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", OntologyLinkedAgentDensity, iDecimalDigits);
            return ttb.Text;
            }

        /// <summary>
        /// Same layout and precondition as the ontology table, for the argumentation records, with
        /// 27 rows in all. The Denotation row comes after Rephrase here, although its field is
        /// declared right after Transition.
        /// </summary>
        public string ComposeArgumentationModelDensitiesTable
            (
            int iDecimalDigits = 2  // The number of decimal digits in the densities.
            )
            {
            // Tab-separated, like the other three tables.
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Element Kind" });
            ttb.AddColumns(new string[] {
                "Count",
                "Density per Sentence",
                "Density per Word",
                "Density per Non-Stop Word",
                "Density per Character",
                "Density per Word-Forming Character" });
            AddTableRowForKind(ttb, "Argumentation Model Element", ArgumentationModelElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker Density", ArgumentationModelSpeakerDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Discourse Element Density", ArgumentationModelDiscourseElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Locution Density", ArgumentationModelLocutionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Transition Density", ArgumentationModelTransitionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Argumentation Element Density", ArgumentationModelArgumentationElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Proposition Density", ArgumentationModelPropositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Argumentation Relation Density", ArgumentationModelArgumentationRelationDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Inference Density", ArgumentationModelInferenceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Conflict Density", ArgumentationModelConflictDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Rephrase Density", ArgumentationModelRephraseDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Denotation Density", ArgumentationModelDenotationDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Illocutionary Force Density", ArgumentationModelIllocutionaryForceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Locution-Anchored Illocutionary Force Density", ArgumentationModelLocutionAnchoredIllocutionaryForceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Asserting Density", ArgumentationModelAssertingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Questioning Density", ArgumentationModelQuestioningDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Challenging Density", ArgumentationModelChallengingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Popular Conceding Density", ArgumentationModelPopularConcedingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Transition-Anchored Illocutionary Force Density", ArgumentationModelTransitionAnchoredIllocutionaryForceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Arguing Density", ArgumentationModelArguingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Agreeing Density", ArgumentationModelAgreeingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Disagreeing Density", ArgumentationModelDisagreeingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Restating Density", ArgumentationModelRestatingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", ArgumentationModelLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", ArgumentationModelLinkedThemeDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", ArgumentationModelLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", ArgumentationModelLinkedAgentDensity, iDecimalDigits);
            return ttb.Text;
            }

        /// <summary>
        /// Same layout and precondition as the ontology table, for the seven agency records.
        /// </summary>
        public string ComposeAgencyModelDensitiesTable
            (
            int iDecimalDigits = 2  // The number of decimal digits in the densities.
            )
            {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Element Kind" });
            ttb.AddColumns(new string[] {
                "Count",
                "Density per Sentence",
                "Density per Word",
                "Density per Non-Stop Word",
                "Density per Character",
                "Density per Word-Forming Character" });
            AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker Density", AgencyModelSpeakerDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Entity Density", AgencyModelEntityDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Response Density", AgencyModelResponseDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", AgencyModelLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", AgencyModelLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", AgencyModelLinkedAgentDensity, iDecimalDigits);
            return ttb.Text;
            }

        /// <summary>
        /// Same layout for the blended records, with four rows: element, linked context element,
        /// linked position and linked agent.
        /// </summary>
        public string ComposeAggregatedDensitiesTable
            (
            int iDecimalDigits = 2  // The number of decimal digits in the densities.
            )
            {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns(new string[] { "Element Kind" });
            ttb.AddColumns(new string[] {
                "Count",
                "Density per Sentence",
                "Density per Word",
                "Density per Non-Stop Word",
                "Density per Character",
                "Density per Word-Forming Character" });
            AddTableRowForKind(ttb, "Element", AggregatedElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", AggregatedLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", AggregatedLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", AggregatedLinkedAgentDensity, iDecimalDigits);
            return ttb.Text;
            }

        /// <summary>
        /// Writes one row of seven cells in header order: the kind label, the count through
        /// Int32ToText, and the five ratios through DoubleToText at iDecimalDigits. dr is read
        /// without a null test, so a record that is still null (before Analyse or after
        /// CleanUpResults) throws a NullReferenceException here.
        /// </summary>
        private static void AddTableRowForKind
                (
                TextTableBuilder ttb,       // The text table builder to be used.
                string strKind,             // The element kind for which the row has to be added.
                DensityRecord dr,           // The data to be used.
                int iDecimalDigits          // The number of decimal digits to be used in the row.
                )
            {
            ttb.AddFullRow(new string[] {
                strKind,
                DataConversion.Int32ToText(dr.Count),
                DataConversion.DoubleToText(dr.ConceptsPerSentence, iDecimalDigits),
                DataConversion.DoubleToText(dr.ConceptsPerWord, iDecimalDigits),
                DataConversion.DoubleToText(dr.ConceptsPerNSWord, iDecimalDigits),
                DataConversion.DoubleToText(dr.ConceptsPerCharacter, iDecimalDigits),
                DataConversion.DoubleToText(dr.ConceptsPerWFCharacter, iDecimalDigits)
                });
            }

        /// <summary>
        /// Runs the base clean-up first, then returns every result member to its pre-analysis
        /// state: the three counts to zero and every density field to null. Any density field added
        /// to this class needs a matching line here, or its value from an earlier run would outlive
        /// the clean-up.
        /// </summary>
        protected override void CleanUpResults()
            {
            base.CleanUpResults();
            OntologyCount = 0;
            m_drOntologyElement = null;
            m_drOntologyEntity = null;
            m_drOntologyCategory = null;
            m_drOntologyAtom = null;
            m_drOntologyFeature = null;
            m_drOntologyProperty = null;
            m_drOntologyConnection = null;
            m_drOntologyAssociation = null;
            m_drOntologyFacet = null;
            m_drOntologyValue = null;
            m_drOntologyReference = null;
            m_drOntologyLink = null;
            m_drOntologyLinkedContextElement = null;
            m_drOntologyLinkedTheme = null;
            m_drOntologyLinkedPosition = null;
            m_drOntologyLinkedAgent = null;
            ArgumentationModelCount = 0;
            m_drArgumentationModelElement = null;
            m_drArgumentationModelSpeaker = null;
            m_drArgumentationModelDiscourseElement = null;
            m_drArgumentationModelLocution = null;
            m_drArgumentationModelTransition = null;
            m_drArgumentationModelDenotation = null;
            m_drArgumentationModelArgumentationElement = null;
            m_drArgumentationModelProposition = null;
            m_drArgumentationModelArgumentationRelation = null;
            m_drArgumentationModelInference = null;
            m_drArgumentationModelConflict = null;
            m_drArgumentationModelRephrase = null;
            m_drArgumentationModelIllocutionaryForce = null;
            m_drArgumentationModelLocutionAnchoredIllocutionaryForce = null;
            m_drArgumentationModelAsserting = null;
            m_drArgumentationModelQuestioning = null;
            m_drArgumentationModelChallenging = null;
            m_drArgumentationModelPopularConceding = null;
            m_drArgumentationModelTransitionAnchoredIllocutionaryForce = null;
            m_drArgumentationModelArguing = null;
            m_drArgumentationModelAgreeing = null;
            m_drArgumentationModelDisagreeing = null;
            m_drArgumentationModelRestating = null;
            m_drArgumentationModelLinkedContextElement = null;
            m_drArgumentationModelLinkedTheme = null;
            m_drArgumentationModelLinkedPosition = null;
            m_drArgumentationModelLinkedAgent = null;
            AgencyModelCount = 0;
            m_drAgencyModelElement = null;
            m_drAgencyModelSpeaker = null;
            m_drAgencyModelEntity = null;
            m_drAgencyModelResponse = null;
            m_drAgencyModelLinkedContextElement = null;
            m_drAgencyModelLinkedPosition = null;
            m_drAgencyModelLinkedAgent = null;
            m_drAggregatedElement = null;
            m_drAggregatedLinkedContextElement = null;
            m_drAggregatedLinkedTheme = null;
            m_drAggregatedLinkedPosition = null;
            m_drAggregatedLinkedAgent = null;
            }

        /// <summary>
        /// Runs the whole analysis and reports whether it succeeded. It collects the datasets and
        /// fails early with a FailMessage when there are none. For each engine in turn it runs one
        /// analyser per dataset through AnalyseDatasets and merges their records, and at the end it
        /// blends the engines' element and linked-kind records by dataset share. A null from
        /// AnalyseDatasets ends the run with false, and records from sections that already finished
        /// stay set.
        /// </summary>
        protected override bool Analyse()
            {
            // Ontologies come from three places, in this order: the ontology of each active
            // document that names an ontology file (loaded through GetOntology, taking its
            // Dataset), the embedded ontology of each active topic that has one, and the corpus's
            // own embedded ontology.
            List<OntologyEngine.Ontology> lonODE = Dataset.ActiveDocuments
                .Where(doc => doc.OntologyFile != null)
                .Select(doc => doc.GetOntology().Dataset)
                .ToList();
            lonODE.AddRange(Dataset.ActiveTopics
                .Where(to => to.EmbeddedOntology != null)
                .Select(to => to.EmbeddedOntology));
            // At most one corpus-level ontology is added, after the document and topic ones.
            if (Dataset.EmbeddedOntology != null)
                lonODE.Add(Dataset.EmbeddedOntology);

            // Argumentation models come only from active documents that name an argumentation
            // model file; topics and the corpus add none.
            List<ArgumentationEngine.ArgumentationModel> lonAME = Dataset.ActiveDocuments
                .Where(doc => doc.ArgumentationModelFile != null)
                .Select(doc => doc.GetArgumentationModel().Dataset)
                .ToList();

            // Agency models likewise come only from active documents that name an agency model
            // file.
            List<AgencyEngine.AgencyModel> lonAGEM = Dataset.ActiveDocuments
                .Where(doc => doc.AgencyModelFile != null)
                .Select(doc => doc.GetAgencyModel().Dataset)
                .ToList();

            // The run fails only when all three lists are empty; a single dataset of any kind is
            // enough to go on. This check also keeps the divisor of the engine shares in the
            // aggregated section above zero.
            if (lonODE.Count == 0 && lonAME.Count == 0 && lonAGEM.Count == 0)
                {
                FailMessage = "There are no ontologies, argumentation models or agency models in the corpus, so the analytics cannot be carried out.";
                return false;
                }

            // Total progress steps: one per dataset, one merge step per engine and one final
            // blending step. For example, 3 ontologies, 2 argumentation models and no agency
            // models give 3+1+2+1+0+1+1 = 9 steps.
            StartProgressReporting(lonODE.Count + 1 + lonAME.Count + 1 + lonAGEM.Count + 1 + 1);

            // Running progress position. It is passed by ref to AnalyseDatasets, so whatever that
            // call advances carries over into the ReportProgress call after each section.
            int iActionCount = 0;

            #region On each ontology
            // Creates one ontology-engine analyser per ontology through the factory lambda and
            // returns a dictionary from each ontology to its analyser; a null result means the
            // per-dataset analysis failed.
            Dictionary<OntologyEngine.Ontology, OntologyEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser> ds
                = AnalyseDatasets<OntologyEngine.Ontology, OntologyEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser>
                (
                lonODE,
                on => new OntologyEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser(on),
                ref iActionCount
                );
            if (ds == null)
                return false;
            // Set from the number of list entries, the same figure the engine shares below use,
            // rather than from the number of dictionary keys.
            OntologyCount = lonODE.Count;

            // Each line reads one property from every ontology analyser and merges the values with
            // AggregateDensityRecords, and C# picks the overload by the record type those
            // properties yield. The lines are independent of each other, so their order does not
            // matter. If the dictionary is empty, the merged Count is zero.
            m_drOntologyElement = AggregateDensityRecords(ds.Values.Select(ana => ana.OntologyElementDensity));
            m_drOntologyEntity = AggregateDensityRecords(ds.Values.Select(ana => ana.EntityDensity));
            m_drOntologyCategory = AggregateDensityRecords(ds.Values.Select(ana => ana.CategoryDensity));
            m_drOntologyAtom = AggregateDensityRecords(ds.Values.Select(ana => ana.AtomDensity));
            m_drOntologyFeature = AggregateDensityRecords(ds.Values.Select(ana => ana.FeatureDensity));
            m_drOntologyProperty = AggregateDensityRecords(ds.Values.Select(ana => ana.PropertyDensity));
            m_drOntologyConnection = AggregateDensityRecords(ds.Values.Select(ana => ana.ConnectionDensity));
            m_drOntologyAssociation = AggregateDensityRecords(ds.Values.Select(ana => ana.AssociationDensity));
            m_drOntologyFacet = AggregateDensityRecords(ds.Values.Select(ana => ana.FacetDensity));
            m_drOntologyValue = AggregateDensityRecords(ds.Values.Select(ana => ana.ValueDensity));
            m_drOntologyReference = AggregateDensityRecords(ds.Values.Select(ana => ana.ReferenceDensity));
            m_drOntologyLink = AggregateDensityRecords(ds.Values.Select(ana => ana.LinkDensity));
            m_drOntologyLinkedContextElement = AggregateDensityRecords(ds.Values.Select(ana => ana.LinkedContextElementDensity));
            m_drOntologyLinkedTheme = AggregateDensityRecords(ds.Values.Select(ana => ana.LinkedThemeDensity));
            m_drOntologyLinkedPosition = AggregateDensityRecords(ds.Values.Select(ana => ana.LinkedPositionDensity));
            m_drOntologyLinkedAgent = AggregateDensityRecords(ds.Values.Select(ana => ana.LinkedAgentDensity));
            // Counts the ontology merge step that the progress total reserved.
            ReportProgress(++iActionCount);
            #endregion // On each ontology

            #region On each argumentation model
            // Same pattern as the ontology section, using argumentation-engine analysers built by
            // the factory lambda; a null result again ends the run with false.
            Dictionary<ArgumentationEngine.ArgumentationModel, ArgumentationEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser> adsAM
                = AnalyseDatasets<ArgumentationEngine.ArgumentationModel, ArgumentationEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser>
                (
                lonAME,
                arm => new ArgumentationEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser(arm),
                ref iActionCount
                );
            if (adsAM == null)
                return false;
            ArgumentationModelCount = lonAME.Count;

            // Only the element property keeps the ArgumentationModel prefix on the argumentation
            // analyser; all the other properties below are read under their short names.
            m_drArgumentationModelElement = AggregateDensityRecords(adsAM.Values.Select(ana => ana.ArgumentationModelElementDensity));
            m_drArgumentationModelSpeaker = AggregateDensityRecords(adsAM.Values.Select(ana => ana.SpeakerDensity));
            m_drArgumentationModelDiscourseElement = AggregateDensityRecords(adsAM.Values.Select(ana => ana.DiscourseElementDensity));
            m_drArgumentationModelLocution = AggregateDensityRecords(adsAM.Values.Select(ana => ana.LocutionDensity));
            m_drArgumentationModelTransition = AggregateDensityRecords(adsAM.Values.Select(ana => ana.TransitionDensity));
            m_drArgumentationModelArgumentationElement = AggregateDensityRecords(adsAM.Values.Select(ana => ana.ArgumentationElementDensity));
            m_drArgumentationModelProposition = AggregateDensityRecords(adsAM.Values.Select(ana => ana.PropositionDensity));
            m_drArgumentationModelArgumentationRelation = AggregateDensityRecords(adsAM.Values.Select(ana => ana.ArgumentationRelationDensity));
            m_drArgumentationModelInference = AggregateDensityRecords(adsAM.Values.Select(ana => ana.InferenceDensity));
            m_drArgumentationModelConflict = AggregateDensityRecords(adsAM.Values.Select(ana => ana.ConflictDensity));
            m_drArgumentationModelRephrase = AggregateDensityRecords(adsAM.Values.Select(ana => ana.RephraseDensity));
            m_drArgumentationModelDenotation = AggregateDensityRecords(adsAM.Values.Select(ana => ana.DenotationDensity));
            m_drArgumentationModelIllocutionaryForce = AggregateDensityRecords(adsAM.Values.Select(ana => ana.IllocutionaryForceDensity));
            m_drArgumentationModelLocutionAnchoredIllocutionaryForce = AggregateDensityRecords(adsAM.Values.Select(ana => ana.LocutionAnchoredIllocutionaryForceDensity));
            m_drArgumentationModelAsserting = AggregateDensityRecords(adsAM.Values.Select(ana => ana.AssertingDensity));
            m_drArgumentationModelQuestioning = AggregateDensityRecords(adsAM.Values.Select(ana => ana.QuestioningDensity));
            m_drArgumentationModelChallenging = AggregateDensityRecords(adsAM.Values.Select(ana => ana.ChallengingDensity));
            m_drArgumentationModelPopularConceding = AggregateDensityRecords(adsAM.Values.Select(ana => ana.PopularConcedingDensity));
            m_drArgumentationModelTransitionAnchoredIllocutionaryForce = AggregateDensityRecords(adsAM.Values.Select(ana => ana.TransitionAnchoredIllocutionaryForceDensity));
            m_drArgumentationModelArguing = AggregateDensityRecords(adsAM.Values.Select(ana => ana.ArguingDensity));
            m_drArgumentationModelAgreeing = AggregateDensityRecords(adsAM.Values.Select(ana => ana.AgreeingDensity));
            m_drArgumentationModelDisagreeing = AggregateDensityRecords(adsAM.Values.Select(ana => ana.DisagreeingDensity));
            m_drArgumentationModelRestating = AggregateDensityRecords(adsAM.Values.Select(ana => ana.RestatingDensity));
            m_drArgumentationModelLinkedContextElement = AggregateDensityRecords(adsAM.Values.Select(ana => ana.LinkedContextElementDensity));
            m_drArgumentationModelLinkedTheme = AggregateDensityRecords(adsAM.Values.Select(ana => ana.LinkedThemeDensity));
            m_drArgumentationModelLinkedPosition = AggregateDensityRecords(adsAM.Values.Select(ana => ana.LinkedPositionDensity));
            m_drArgumentationModelLinkedAgent = AggregateDensityRecords(adsAM.Values.Select(ana => ana.LinkedAgentDensity));
            // Counts the argumentation merge step in the progress total.
            ReportProgress(++iActionCount);
            #endregion // On each argumentation model

            #region On each agency model
            // Same pattern again for agency models, with agency-engine analysers and the same null
            // check.
            Dictionary<AgencyEngine.AgencyModel, AgencyEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser> adsAGEM
                = AnalyseDatasets<AgencyEngine.AgencyModel, AgencyEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser>
                (
                lonAGEM,
                aym => new AgencyEngine.Analytics.ConceptualDensity.ConceptualDensityAnalyser(aym),
                ref iActionCount
                );
            if (adsAGEM == null)
                return false;
            AgencyModelCount = lonAGEM.Count;

            m_drAgencyModelElement = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.AgencyModelElementDensity));
            m_drAgencyModelSpeaker = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.SpeakerDensity));
            m_drAgencyModelEntity = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.EntityDensity));
            m_drAgencyModelResponse = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.ResponseDensity));
            m_drAgencyModelLinkedContextElement = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.LinkedContextElementDensity));
            m_drAgencyModelLinkedPosition = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.LinkedPositionDensity));
            m_drAgencyModelLinkedAgent = AggregateDensityRecords(adsAGEM.Values.Select(ana => ana.LinkedAgentDensity));
            // Counts the agency merge step in the progress total.
            ReportProgress(++iActionCount);
            #endregion // On each agency model

            #region Aggregated
            // Each engine's weight is its share of all collected datasets. For 3 ontologies, 1
            // argumentation model and 0 agency models the divisor is 4 and the shares are 0.75,
            // 0.25 and 0. The three shares add up to one, and the divisor cannot be zero after the
            // earlier check.
            double dOntologyFrac = (double)lonODE.Count / (double)(lonODE.Count + lonAME.Count + lonAGEM.Count);
            double dArgumentationFrac = (double)lonAME.Count / (double)(lonODE.Count + lonAME.Count + lonAGEM.Count);
            double dAgencyFrac = (double)lonAGEM.Count / (double)(lonODE.Count + lonAME.Count + lonAGEM.Count);

            // Pairs each engine's element record with its share. Every record here is non-null
            // because AggregateDensityRecords always builds a new one, so an engine without
            // datasets is still listed, with weight zero.
            List<(DensityRecord, double)> tus = new List<(DensityRecord, double)>
                {
                (m_drOntologyElement, dOntologyFrac),
                (m_drArgumentationModelElement, dArgumentationFrac),
                (m_drAgencyModelElement, dAgencyFrac)
                };
            // The Count of the result is the plain sum of the engine counts, while its ratios come
            // from WeightedAverage with the shares as weights.
            m_drAggregatedElement = AggregateDensityRecordsWeighted(tus);

            // The list is rebuilt for each blended kind; each call reads only the list passed to
            // it.
            tus = new List<(DensityRecord, double)>
                {
                (m_drOntologyLinkedContextElement, dOntologyFrac),
                (m_drArgumentationModelLinkedContextElement, dArgumentationFrac),
                (m_drAgencyModelLinkedContextElement, dAgencyFrac)
                };
            m_drAggregatedLinkedContextElement = AggregateDensityRecordsWeighted(tus);

            // Only two pairs are blended here because there is no agency linked-theme record. When
            // agency models exist, these two shares add up to less than one: for example, 1
            // ontology, 1 argumentation model and 2 agency models give 0.25 + 0.25 = 0.5.
            tus = new List<(DensityRecord, double)>
                {
                (m_drOntologyLinkedTheme, dOntologyFrac),
                (m_drArgumentationModelLinkedTheme, dArgumentationFrac)
                };
            m_drAggregatedLinkedTheme = AggregateDensityRecordsWeighted(tus);

            // All three engines supply a linked-position record, so all three shares are used and
            // add up to one.
            tus = new List<(DensityRecord, double)>
                {
                (m_drOntologyLinkedPosition, dOntologyFrac),
                (m_drArgumentationModelLinkedPosition, dArgumentationFrac),
                (m_drAgencyModelLinkedPosition, dAgencyFrac)
                };
            m_drAggregatedLinkedPosition = AggregateDensityRecordsWeighted(tus);

            tus = new List<(DensityRecord, double)>
                {
                (m_drOntologyLinkedAgent, dOntologyFrac),
                (m_drArgumentationModelLinkedAgent, dArgumentationFrac),
                (m_drAgencyModelLinkedAgent, dAgencyFrac)
                };
            m_drAggregatedLinkedAgent = AggregateDensityRecordsWeighted(tus);
            // Counts the final blending step, which fills the progress total.
            ReportProgress(++iActionCount);
            #endregion // Aggregated
            // Closes the progress reporting opened by StartProgressReporting before success is
            // returned.
            EndProgressReporting();

            return true;
            }

        /// <summary>
        /// Merges one kind's records from all ontologies into a corpus record. Null records are
        /// dropped first. Count is the sum of the remaining counts, and each ratio is obtained by
        /// passing those records to AverageValues rather than by dividing summed totals. For
        /// example, counts of 10 and 30 give a Count of 40.
        /// </summary>
        private static DensityRecord AggregateDensityRecords(IEnumerable<OntologyEngine.Analytics.ConceptualDensity.DensityRecord> drs)
            {
            List<OntologyEngine.Analytics.ConceptualDensity.DensityRecord> lonDenRec = drs
                .Where(dr => dr != null)
                .ToList();
            return new DensityRecord
                (
                lonDenRec.Sum(dr => dr.Count),
                lonDenRec.AverageValues(dr => dr.ConceptsPerSentence),
                lonDenRec.AverageValues(dr => dr.ConceptsPerWord),
                lonDenRec.AverageValues(dr => dr.ConceptsPerNSWord),
                lonDenRec.AverageValues(dr => dr.ConceptsPerCharacter),
                lonDenRec.AverageValues(dr => dr.ConceptsPerWFCharacter)
                );
            }

        /// <summary>
        /// Same merge as the ontology overload, for argumentation-engine records; the input
        /// sequence's element type decides which overload is called.
        /// </summary>
        private static DensityRecord AggregateDensityRecords(IEnumerable<ArgumentationEngine.Analytics.ConceptualDensity.DensityRecord> drs)
            {
            List<ArgumentationEngine.Analytics.ConceptualDensity.DensityRecord> lonDenRec = drs
                .Where(dr => dr != null)
                .ToList();
            return new DensityRecord
                (
                lonDenRec
                .Where(dr => dr != null)
                .Sum(dr => dr.Count),
                lonDenRec.AverageValues(dr => dr.ConceptsPerSentence),
                lonDenRec.AverageValues(dr => dr.ConceptsPerWord),
                lonDenRec.AverageValues(dr => dr.ConceptsPerNSWord),
                lonDenRec.AverageValues(dr => dr.ConceptsPerCharacter),
                lonDenRec.AverageValues(dr => dr.ConceptsPerWFCharacter)
                );
            }

        /// <summary>
        /// Same merge again, for agency-engine records.
        /// </summary>
        private static DensityRecord AggregateDensityRecords(IEnumerable<AgencyEngine.Analytics.ConceptualDensity.DensityRecord> drs)
            {
            List<AgencyEngine.Analytics.ConceptualDensity.DensityRecord> lonDenRec = drs
                .Where(dr => dr != null)
                .ToList();
            return new DensityRecord
                (
                lonDenRec
                .Where(dr => dr != null)
                .Sum(dr => dr.Count),
                lonDenRec.AverageValues(dr => dr.ConceptsPerSentence),
                lonDenRec.AverageValues(dr => dr.ConceptsPerWord),
                lonDenRec.AverageValues(dr => dr.ConceptsPerNSWord),
                lonDenRec.AverageValues(dr => dr.ConceptsPerCharacter),
                lonDenRec.AverageValues(dr => dr.ConceptsPerWFCharacter)
                );
            }

        /// <summary>
        /// Blends records from different engines. Count is the sum of the counts of the records
        /// that are not null, and each ratio is passed to WeightedAverage with the share in Item2
        /// as the weight. The ratio selectors read Item1 without a null test, so every Item1 must
        /// be non-null, which Analyse ensures by passing only records built by
        /// AggregateDensityRecords. For example, counts of 12 and 4 with shares 0.75 and 0.25 give
        /// a Count of 16.
        /// </summary>
        private static DensityRecord AggregateDensityRecordsWeighted(List<(DensityRecord, double)> tus)
            {
            return new DensityRecord
                (
                tus.Where(tu => tu.Item1 != null).Sum(tu => tu.Item1.Count),
                tus.WeightedAverage(tu => tu.Item1.ConceptsPerSentence, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ConceptsPerWord, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ConceptsPerNSWord, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ConceptsPerCharacter, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ConceptsPerWFCharacter, tu => tu.Item2)
                );
            }
        }
    }
