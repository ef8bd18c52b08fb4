using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;


namespace Eldevia.LogosLink.CorpusEngine.Analytics.ElementDensity
{
    /// <summary>
    /// The analyser provides density table(s) of different ontological and argumentational elements.
    /// </summary>
    public class ElementDensityAnalyser : CorpusAnalyser
    {
        #region private fields

        /// <summary>
        /// These are the per-kind corpus results for ontologies. Each holds the summed element
        /// count and the mean per-model densities, and stays null until Analyse has got past the
        /// ontology step.
        /// </summary>
        private DensityRecord m_drOntologyElement, m_drOntologyConcept, m_drOntologyEntity, m_drOntologyCategory,
                              m_drOntologyAtom, m_drOntologyFeature, m_drOntologyProperty, m_drOntologyConnection,
                              m_drOntologyAssociation, m_drOntologyFacet, m_drOntologyValue, m_drOntologyReference,
                              m_drOntologyLink, m_drOntologyDenotation, m_drOntologyLinkedContextElement,
                              m_drOntologyLinkedTheme, m_drOntologyLinkedPosition, m_drOntologyLinkedAgent;

        /// <summary>
        /// These are the per-kind corpus results for argumentation models, built by the same rule
        /// as the ontology records.
        /// </summary>
        private DensityRecord m_drArgumentationModelElement, m_drArgumentationModelSpeaker, m_drArgumentationModelDiscourseElement,
                              m_drArgumentationModelLocution, m_drArgumentationModelTransition, m_drArgumentationModelDenotation,
                              m_drArgumentationModelArgumentationElement, m_drArgumentationModelProposition,
                              m_drArgumentationModelArgumentationRelation, m_drArgumentationModelInference,
                              m_drArgumentationModelConflict, m_drArgumentationModelRephrase,
                              m_drArgumentationModelIllocutionaryForce, m_drArgumentationModelLocutionAnchoredIllocutionaryForce,
                              m_drArgumentationModelAsserting, m_drArgumentationModelQuestioning, m_drArgumentationModelChallenging,
                              m_drArgumentationModelPopularConceding, m_drArgumentationModelDirecting, m_drArgumentationModelDeclaring,
                              m_drArgumentationModelTransitionAnchoredIllocutionaryForce,
                              m_drArgumentationModelArguing, m_drArgumentationModelAgreeing, m_drArgumentationModelDisagreeing,
                              m_drArgumentationModelRestating, m_drArgumentationModelLinkedContextElement, m_drArgumentationModelLinkedTheme,
                              m_drArgumentationModelLinkedPosition, m_drArgumentationModelLinkedAgent;

        /// <summary>
        /// These are the per-kind corpus results for agency models. This model kind has no linked
        /// theme record.
        /// </summary>
        private DensityRecord m_drAgencyModelElement, m_drAgencyModelSpeaker, m_drAgencyModelEntity, m_drAgencyModelResponse,
                              m_drAgencyModelLinkedContextElement, m_drAgencyModelLinkedPosition, m_drAgencyModelLinkedAgent;

        /// <summary>
        /// These results are combined across the three model kinds, with each kind weighted by its
        /// share of the analysed models.
        /// </summary>
        private DensityRecord m_drAggregatedElement, m_drAggregatedLinkedContextElement, m_drAggregatedLinkedTheme,
                              m_drAggregatedLinkedPosition, m_drAggregatedLinkedAgent;

        #endregion private fields

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cor">the corpus</param>
        public ElementDensityAnalyser(Corpus cor) : 
            base(cor)
        {
            // Prepare is virtual, so this call runs the most derived override before that type's
            // constructor body has run. The reference context is therefore set before any
            // analysis.
            Prepare();
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// Number of analysed ontologies
        /// </summary>
        public int OntologyCount
        {
            // The count is assigned only after all ontologies were analysed, and it is reset to 0
            // by CleanUpResults.
            get;
            private set;
        }

        #region ontology element density properties

        /// <summary>
        /// Density of ontological elements
        /// </summary>
        public DensityRecord OntologyElementDensity
        {
            get
            {
                // This is null before a successful analysis and after CleanUpResults, as are all
                // density properties of this class.
                return m_drOntologyElement;
            }
        }

        /// <summary>
        /// Density of ontological concepts
        /// </summary>
        public DensityRecord OntologyConceptDensity
        {
            get
            {
                return m_drOntologyConcept;
            }
        }

        /// <summary>
        /// Density of ontological entities
        /// </summary>
        public DensityRecord OntologyEntityDensity
        {
            get
            {
                return m_drOntologyEntity;
            }
        }

        /// <summary>
        /// Density of ontological categories
        /// </summary>
        public DensityRecord OntologyCategoryDensity
        {
            get
            {
                return m_drOntologyCategory;
            }
        }

        /// <summary>
        /// Density of ontological atoms
        /// </summary>
        public DensityRecord OntologyAtomDensity
        {
            get
            {
                return m_drOntologyAtom;
            }
        }

        /// <summary>
        /// Density of ontological features
        /// </summary>
        public DensityRecord OntologyFeatureDensity
        {
            get
            {
                return m_drOntologyFeature;
            }
        }

        /// <summary>
        /// Density of ontological properties
        /// </summary>
        public DensityRecord OntologyPropertyDensity
        {
            get
            {
                return m_drOntologyProperty;
            }
        }

        /// <summary>
        /// Density of ontological connections
        /// </summary>
        public DensityRecord OntologyConnectionDensity
        {
            get
            {
                return m_drOntologyConnection;
            }
        }

        /// <summary>
        /// Density of ontological association
        /// </summary>
        public DensityRecord OntologyAssociationDensity
        {
            get
            {
                return m_drOntologyAssociation;
            }
        }

        /// <summary>
        /// Density of ontological facets
        /// </summary>
        public DensityRecord OntologyFacetDensity
        {
            get
            {
                return m_drOntologyFacet;
            }
        }

        /// <summary>
        /// Density of ontological values
        /// </summary>
        public DensityRecord OntologyValueDensity
        {
            get
            {
                return m_drOntologyValue;
            }
        }

        /// <summary>
        /// Density of ontological references
        /// </summary>
        public DensityRecord OntologyReferenceDensity
        {
            get
            {
                return m_drOntologyReference;
            }
        }

        /// <summary>
        /// Density of ontological links
        /// </summary>
        public DensityRecord OntologyLinkDensity
        {
            get
            {
                return m_drOntologyLink;
            }
        }

        /// <summary>
        /// Density of ontological denotations
        /// </summary>
        public DensityRecord OntologyDenotationDensity
        {
            get
            {
                return m_drOntologyDenotation;
            }
        }

        /// <summary>
        /// Density of linked context elements of ontological elements
        /// </summary>
        public DensityRecord OntologyLinkedContextElementDensity
        {
            get
            {
                return m_drOntologyLinkedContextElement;
            }
        }

        /// <summary>
        /// Density of linked communication themes of ontological elements
        /// </summary>
        public DensityRecord OntologyLinkedThemeDensity
        {
            get
            {
                return m_drOntologyLinkedTheme;
            }
        }

        /// <summary>
        /// Density of linked communication positions of ontological elements
        /// </summary>
        public DensityRecord OntologyLinkedPositionDensity
        {
            get
            {
                return m_drOntologyLinkedPosition;
            }
        }

        /// <summary>
        /// Density of linked agents of ontological elements
        /// </summary>
        public DensityRecord OntologyLinkedAgentDensity
        {
            get
            {
                return m_drOntologyLinkedAgent;
            }
        }

        #endregion ontology element density properties

        #region argumentation element density properties

        /// <summary>
        /// Number of analysed argumentation models
        /// </summary>
        public int ArgumentationModelCount
        {
            // The count is assigned only after all argumentation models were analysed, and it is
            // reset to 0 by CleanUpResults.
            get;
            private set;
        }

        /// <summary>
        /// Density of argumentation elements
        /// </summary>
        public DensityRecord ArgumentationModelElementDensity
        {
            get
            {
                return m_drArgumentationModelElement;
            }
        }

        /// <summary>
        /// Density of argumentation speakers
        /// </summary>
        public DensityRecord ArgumentationModelSpeakerDensity
        {
            get
            {
                return m_drArgumentationModelSpeaker;
            }
        }

        /// <summary>
        /// Density of argumentation discourse elements
        /// </summary>
        public DensityRecord ArgumentationModelDiscourseElementDensity
        {
            get
            {
                return m_drArgumentationModelDiscourseElement;
            }
        }

        /// <summary>
        /// Density of argumentation locutions
        /// </summary>
        public DensityRecord ArgumentationModelLocutionDensity
        {
            get
            {
                return m_drArgumentationModelLocution;
            }
        }

        /// <summary>
        /// Density of argumentation transitions
        /// </summary>
        public DensityRecord ArgumentationModelTransitionDensity
        {
            get
            {
                return m_drArgumentationModelTransition;
            }
        }

        /// <summary>
        /// Density of argumentation denotations
        /// </summary>
        public DensityRecord ArgumentationModelDenotationDensity
        {
            get
            {
                return m_drArgumentationModelDenotation;
            }
        }

        /// <summary>
        /// Density of argumentation relation elements
        /// </summary>
        public DensityRecord ArgumentationModelArgumentationElementDensity
        {
            get
            {
                return m_drArgumentationModelArgumentationElement;
            }
        }

        /// <summary>
        /// Density of argumentation propositions
        /// </summary>
        public DensityRecord ArgumentationModelPropositionDensity
        {
            get
            {
                return m_drArgumentationModelProposition;
            }
        }

        /// <summary>
        /// Density of argumentation relations
        /// </summary>
        public DensityRecord ArgumentationModelArgumentationRelationDensity
        {
            get
            {
                return m_drArgumentationModelArgumentationRelation;
            }
        }

        /// <summary>
        /// Density of inferences
        /// </summary>
        public DensityRecord ArgumentationModelInferenceDensity
        {
            get
            {
                return m_drArgumentationModelInference;
            }
        }

        /// <summary>
        /// Density of conflicts
        /// </summary>
        public DensityRecord ArgumentationModelConflictDensity
        {
            get
            {
                return m_drArgumentationModelConflict;
            }
        }

        /// <summary>
        /// Density of rephrases
        /// </summary>
        public DensityRecord ArgumentationModelRephraseDensity
        {
            get
            {
                return m_drArgumentationModelRephrase;
            }
        }

        /// <summary>
        /// Density of illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelIllocutionaryForceDensity
        {
            get
            {
                return m_drArgumentationModelIllocutionaryForce;
            }
        }

        /// <summary>
        /// Density of locution anchored illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelLocutionAnchoredIllocutionaryForceDensity
        {
            get
            {
                return m_drArgumentationModelLocutionAnchoredIllocutionaryForce;
            }
        }

        /// <summary>
        /// Density of asserting illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelAssertingDensity
        {
            get
            {
                return m_drArgumentationModelAsserting;
            }
        }

        /// <summary>
        /// Density of questioning downlink illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelQuestioningDensity
        {
            get
            {
                return m_drArgumentationModelQuestioning;
            }
        }

        /// <summary>
        /// Density of challenging downlink illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelChallengingDensity
        {
            get
            {
                return m_drArgumentationModelChallenging;
            }
        }

        /// <summary>
        /// Density of popular conceding illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelPopularConcedingDensity
        {
            get
            {
                return m_drArgumentationModelPopularConceding;
            }
        }

        /// <summary>
        /// Density of directing downlink illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelDirectingDensity
        {
            get
            {
                return m_drArgumentationModelDirecting;
            }
        }

        /// <summary>
        /// Density of declaring uplink illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelDeclaringDensity
        {
            get
            {
                return m_drArgumentationModelDeclaring;
            }
        }

        /// <summary>
        /// Density of transition anchored illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelTransitionAnchoredIllocutionaryForceDensity
        {
            get
            {
                return m_drArgumentationModelTransitionAnchoredIllocutionaryForce;
            }
        }

        /// <summary>
        /// Density of arguing transition anchored illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelArguingDensity
        {
            get
            {
                return m_drArgumentationModelArguing;
            }
        }

        /// <summary>
        /// Density of agreeing transition anchored illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelAgreeingDensity
        {
            get
            {
                return m_drArgumentationModelAgreeing;
            }
        }

        /// <summary>
        /// Density of disagreeing transition anchored illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelDisagreeingDensity
        {
            get
            {
                return m_drArgumentationModelDisagreeing;
            }
        }

        /// <summary>
        /// Density of restating transition anchored illocutionary forces
        /// </summary>
        public DensityRecord ArgumentationModelRestatingDensity
        {
            get
            {
                return m_drArgumentationModelRestating;
            }
        }

        /// <summary>
        /// Density of linked context elements of argumentation elements
        /// </summary>
        public DensityRecord ArgumentationModelLinkedContextElementDensity
        {
            get
            {
                return m_drArgumentationModelLinkedContextElement;
            }
        }

        /// <summary>
        /// Density of linked communication themes of argumentation elements
        /// </summary>
        public DensityRecord ArgumentationModelLinkedThemeDensity
        {
            get
            {
                return m_drArgumentationModelLinkedTheme;
            }
        }

        /// <summary>
        /// Density of linked communication positions of argumentation elements
        /// </summary>
        public DensityRecord ArgumentationModelLinkedPositionDensity
        {
            get
            {
                return m_drArgumentationModelLinkedPosition;
            }
        }

        /// <summary>
        /// Density of linked agents of argumentation elements
        /// </summary>
        public DensityRecord ArgumentationModelLinkedAgentDensity
        {
            get
            {
                return m_drArgumentationModelLinkedAgent;
            }
        }

        #endregion argumentation element density properties

        #region agency element density properties

        /// <summary>
        /// Number of analysed agency models
        /// </summary>
        public int AgencyModelCount
        {
            // The count is assigned only after all agency models were analysed, and it is reset to
            // 0 by CleanUpResults.
            get;
            private set;
        }

        /// <summary>
        /// Density of agency elements
        /// </summary>
        public DensityRecord AgencyModelElementDensity
        {
            get
            {
                return m_drAgencyModelElement;
            }
        }

        /// <summary>
        /// Density of agency speakers
        /// </summary>
        public DensityRecord AgencyModelSpeakerDensity
        {
            get
            {
                return m_drAgencyModelSpeaker;
            }
        }

        /// <summary>
        /// Density of agency entities
        /// </summary>
        public DensityRecord AgencyModelEntityDensity
        {
            get
            {
                return m_drAgencyModelEntity;
            }
        }

        /// <summary>
        /// Density of agency responses
        /// </summary>
        public DensityRecord AgencyModelResponseDensity
        {
            get
            {
                return m_drAgencyModelResponse;
            }
        }

        /// <summary>
        /// Density of linked context elements of agency elements
        /// </summary>
        public DensityRecord AgencyModelLinkedContextElementDensity
        {
            get
            {
                return m_drAgencyModelLinkedContextElement;
            }
        }

        /// <summary>
        /// Density of linked communication positions of agency elements
        /// </summary>
        public DensityRecord AgencyModelLinkedPositionDensity
        {
            get
            {
                return m_drAgencyModelLinkedPosition;
            }
        }

        /// <summary>
        /// Density of linked agents of agency elements
        /// </summary>
        public DensityRecord AgencyModelLinkedAgentDensity
        {
            get
            {
                return m_drAgencyModelLinkedAgent;
            }
        }

        #endregion agency element density properties

        #region aggregated element density properties

        /// <summary>
        /// Density of elements aggregated from the ontological elements, argumentation elements, and agency elements
        /// </summary>
        public DensityRecord AggregatedElementDensity
        {
            get
            {
                return m_drAggregatedElement;
            }
        }

        /// <summary>
        /// Density of context elements aggregated from the ontological elements, argumentation elements, and agency elements
        /// </summary>
        public DensityRecord AggregatedLinkedContextElementDensity
        {
            get
            {
                return m_drAggregatedLinkedContextElement;
            }
        }

        /// <summary>
        /// Density of communication themes aggregated from the ontological elements and argumentation elements
        /// </summary>
        public DensityRecord AggregatedLinkedThemeDensity
        {
            get
            {
                return m_drAggregatedLinkedTheme;
            }
        }

        /// <summary>
        /// Density of communication positions aggregated from the ontological elements, argumentation elements, and agency elements
        /// </summary>
        public DensityRecord AggregatedLinkedPositionDensity
        {
            get
            {
                return m_drAggregatedLinkedPosition;
            }
        }

        /// <summary>
        /// Density of agents aggregated from the ontological elements, argumentation elements, and agency elements
        /// </summary>
        public DensityRecord AggregatedLinkedAgentDensity
        {
            get
            {
                return m_drAggregatedLinkedAgent;
            }
        }

        #endregion aggregated element density properties

        #endregion properties

        #region BaseAnalyser overrides

        /// <summary>
        /// Helper method that is called after the analyser constructor has created an incomplete analyser instance; it identifies the reference context of the corpus dataset.
        /// </summary>
        public override void Prepare()
        {
            //-- base method call (at first) --
            base.Prepare();

            //-- identify the context for the corpus reference document --
            ReferenceContext = Dataset.GetReferenceContext();
        }

        /// <summary>
        /// Returns a text table presenting the ontology element density analytics: For each kind of ontological element the densities in elements per sentence, elements per word,
        /// elements per non-stop-word, and elements per character are shown.
        /// </summary>
        /// <param name="iDecimalDigits">number of decimal digits for the output</param>
        /// <returns>text containing the whole text table</returns>
        public string ComposeOntologyDensitiesTable(int iDecimalDigits = 2)
        {
            //-- initialise a text table builder --
            TextTableBuilder ttb = new TextTableBuilder("\t");  // uses tabs as column separators - should it be improved, one would have to check the column values for tabs or newlines

            //-- set up the columns --
            ttb.AddColumns("Element Kind");
            // The six columns after the kind column must stay in the order in which
            // AddTableRowForKind supplies its values: count, then the densities per sentence,
            // word, non-stop word, character and word-forming character.
            ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

            //-- add one row for each kind of element --
            AddTableRowForKind(ttb, "Ontology Element", OntologyElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Concept", OntologyConceptDensity, iDecimalDigits);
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
            AddTableRowForKind(ttb, "Denotation", OntologyDenotationDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element", OntologyLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", OntologyLinkedThemeDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", OntologyLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", OntologyLinkedAgentDensity, iDecimalDigits);

            //-- return text --
            return ttb.Text;
        }

        /// <summary>
        /// Returns a text table presenting the argumentation model element density analytics: For each kind of argumentation element the densities in elements per sentence, elements per word,
        /// elements per non-stop-word, and elements per character are shown.
        /// </summary>
        /// <param name="iDecimalDigits">number of decimal digits for the output</param>
        /// <returns>text containing the whole text table</returns>
        public string ComposeArgumentationModelDensitiesTable(int iDecimalDigits = 2)
        {
            //-- initialise a text table builder --
            TextTableBuilder ttb = new TextTableBuilder("\t");  // uses tabs as column separators - should it be improved, one would have to check the column values for tabs or newlines

            //-- set up the columns --
            ttb.AddColumns("Element Kind");
            // This is the same column layout as the ontology table; it must keep matching the
            // value order in AddTableRowForKind.
            ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

            //-- add one row for each kind of element --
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
            // The denotation row is placed after rephrase although its field is declared after
            // transition; only the order of these calls decides the row order.
            AddTableRowForKind(ttb, "Denotation Density", ArgumentationModelDenotationDensity, iDecimalDigits);

            AddTableRowForKind(ttb, "Illocutionary Force Density", ArgumentationModelIllocutionaryForceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Locution-Anchored Illocutionary Force Density", ArgumentationModelLocutionAnchoredIllocutionaryForceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Asserting Density", ArgumentationModelAssertingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Questioning Density", ArgumentationModelQuestioningDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Challenging Density", ArgumentationModelChallengingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Popular Conceding Density", ArgumentationModelPopularConcedingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Directing Density", ArgumentationModelDirectingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Declaring Density", ArgumentationModelDeclaringDensity, iDecimalDigits);

            AddTableRowForKind(ttb, "Transition-Anchored Illocutionary Force Density", ArgumentationModelTransitionAnchoredIllocutionaryForceDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Arguing Density", ArgumentationModelArguingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Agreeing Density", ArgumentationModelAgreeingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Disagreeing Density", ArgumentationModelDisagreeingDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Restating Density", ArgumentationModelRestatingDensity, iDecimalDigits);

            AddTableRowForKind(ttb, "Linked Context Element", ArgumentationModelLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", ArgumentationModelLinkedThemeDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", ArgumentationModelLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", ArgumentationModelLinkedAgentDensity, iDecimalDigits);

            //-- return text --
            return ttb.Text;
        }

        /// <summary>
        /// Returns a text table presenting the agency model element density analytics: For each kind of agency element the densities in elements per sentence, elements per word,
        /// elements per non-stop-word, and elements per character are shown.
        /// </summary>
        /// <param name="iDecimalDigits">number of decimal digits for the output</param>
        /// <returns>text containing the whole text table</returns>
        public string ComposeAgencyModelDensitiesTable(int iDecimalDigits = 2)
        {
            //-- initialise a text table builder --
            TextTableBuilder ttb = new TextTableBuilder("\t");  // uses tabs as column separators - should it be improved, one would have to check the column values for tabs or newlines

            //-- set up the columns --
            ttb.AddColumns("Element Kind");
            // This is the same column layout as the ontology table; it must keep matching the
            // value order in AddTableRowForKind.
            ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

            //-- add one row for each kind of element --
            AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker Density", AgencyModelSpeakerDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Entity Density", AgencyModelEntityDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Response Density", AgencyModelResponseDensity, iDecimalDigits);

            AddTableRowForKind(ttb, "Linked Context Element", AgencyModelLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", AgencyModelLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", AgencyModelLinkedAgentDensity, iDecimalDigits);

            //-- return text --
            return ttb.Text;
        }

        /// <summary>
        /// Returns a text table presenting the aggregated element density analytics: For each aggregated kind of element the densities in elements per sentence, elements per word,
        /// elements per non-stop-word, and elements per character are shown.
        /// </summary>
        /// <param name="iDecimalDigits">number of decimal digits for the output</param>
        /// <returns>text containing the whole text table</returns>
        public string ComposeAggregatedDensitiesTable(int iDecimalDigits = 2)
        {
            //-- initialise a text table builder --
            TextTableBuilder ttb = new TextTableBuilder("\t");  // uses tabs as column separators - should it be improved, one would have to check the column values for tabs or newlines

            //-- set up the columns --
            ttb.AddColumns("Element Kind");
            // This is the same column layout as the ontology table; it must keep matching the
            // value order in AddTableRowForKind.
            ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

            //-- add one row for each kind of element --
            AddTableRowForKind(ttb, "Element", AggregatedElementDensity, iDecimalDigits);

            AddTableRowForKind(ttb, "Linked Context Element", AggregatedLinkedContextElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", AggregatedLinkedPositionDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", AggregatedLinkedAgentDensity, iDecimalDigits);

            //-- return text --
            return ttb.Text;
        }

        /// <summary>
        /// Helper method that appends a table row of a certain element kind density to an ongoing text table
        /// </summary>
        /// <param name="ttb">the text table builder into which to add the row</param>
        /// <param name="strKind">text naming the element kind</param>
        /// <param name="dr">the density record for the element kind</param>
        /// <param name="iDecimalDigits">number of decimal digits for the output</param>
        private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, DensityRecord dr, int iDecimalDigits)
        {
            // The record must not be null, which holds only after a successful analysis. Before
            // that and after CleanUpResults the fields are null. Count is written as an integer,
            // and each density is rounded to iDecimalDigits decimals. The order of values here
            // must match the column order set up by the table methods.
            ttb.AddFullRow(strKind, DataConversion.Int32ToText(dr.Count), DataConversion.DoubleToText(dr.ElementsPerSentence, iDecimalDigits), 
                           DataConversion.DoubleToText(dr.ElementsPerWord, iDecimalDigits), DataConversion.DoubleToText(dr.ElementsPerNSWord, iDecimalDigits), 
                           DataConversion.DoubleToText(dr.ElementsPerCharacter, iDecimalDigits), DataConversion.DoubleToText(dr.ElementsPerWFCharacter, iDecimalDigits));
        }

        /// <summary>
        /// Helper method that clears the results (analytics results) stored in the analyser.
        /// </summary>
        protected override void CleanUpResults()
        {
            //-- base method call --
            base.CleanUpResults();

            //-- clean up ontology results --
            OntologyCount = 0;

            // Nulling every record makes the properties return null until the next analysis fills
            // them, so results of an earlier run are not reported as new ones.
            m_drOntologyElement = null;
            m_drOntologyConcept = null;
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
            m_drOntologyDenotation = null;
            m_drOntologyLinkedContextElement = null;
            m_drOntologyLinkedTheme = null;
            m_drOntologyLinkedPosition = null;
            m_drOntologyLinkedAgent = null;

            //-- clean up argumentation model results --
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
            m_drArgumentationModelDirecting = null;
            m_drArgumentationModelDeclaring = null;
            m_drArgumentationModelTransitionAnchoredIllocutionaryForce = null;
            m_drArgumentationModelArguing = null;
            m_drArgumentationModelAgreeing = null;
            m_drArgumentationModelDisagreeing = null;
            m_drArgumentationModelRestating = null;
            m_drArgumentationModelLinkedContextElement = null;
            m_drArgumentationModelLinkedTheme = null;
            m_drArgumentationModelLinkedPosition = null;
            m_drArgumentationModelLinkedAgent = null;

            //-- clean up agency model results --
            AgencyModelCount = 0;

            m_drAgencyModelElement = null;
            m_drAgencyModelSpeaker = null;
            m_drAgencyModelEntity = null;
            m_drAgencyModelResponse = null;
            m_drAgencyModelLinkedContextElement = null;
            m_drAgencyModelLinkedPosition = null;
            m_drAgencyModelLinkedAgent = null;

            //-- clean up aggregated model results --
            m_drAggregatedElement = null;
            // The aggregated records are cleared as well, since they are derived from the per-kind
            // records above.
            m_drAggregatedLinkedContextElement = null;
            m_drAggregatedLinkedTheme = null;
            m_drAggregatedLinkedPosition = null;
            m_drAggregatedLinkedAgent = null;
        }

        
        /// <summary>
        /// Carries out the element density analysis on our corpus.
        /// </summary>
        /// <returns>flag whether the analysis could be completed - or not</returns>
        protected override bool Analyse()
        {
            //-- collect the ontologies and the reference document of each one --
            var odOntologies = CollectOntologies(on => !on.TextContent.IsEmpty);             // collect all non-empty-textual ontologies

            //-- collect the argumentation models and the reference document of each one --
            var amdArgumentationModels = CollectArgumentationModels(arm => !arm.TextContent.IsEmpty);    // collect all non-empty-textual argumentation models

            //-- collect the agency models and the reference document of each one --
            var admAgencyModels = CollectAgencyModels(aym => !aym.TextContent.IsEmpty);             // collect all non-empty-textual agency models;

            //-- are there any models for the analysis --
            if (odOntologies.Count == 0 && amdArgumentationModels.Count == 0 && admAgencyModels.Count == 0)
            {
                // Only models with non-empty text are collected, since their densities relate
                // element counts to that text. This early exit also guarantees that the model
                // count total used as the denominator for the weights further down is never zero.
                FailMessage = "There are no ontologies, argumentation models or agency models with non-empty text in the corpus, so the analytics cannot be carried out.";
                return false;
            }
            //-- progress reporting start --
            StartProgressReporting((odOntologies.Count) + 1 + (amdArgumentationModels.Count) + 1 + (admAgencyModels.Count) + 1 + 1);

            //-- variable holding the number of steps we already accomplished in the analysis, later passed to the additional analysis steps --
            int iPartialStepCount = 0;


            //-- carry out the element density analysis for each of our ontologies --
            var dnElementDensityAnalyserOntology = AnalyseDatasets(odOntologies.Keys.ToList(), on => new OntologyEngine.Analytics.ElementDensity.ElementDensityAnalyser(on), ref iPartialStepCount);
            // The progress total reserves one step per model, which AnalyseDatasets advances
            // through the counter passed by reference. It also reserves one step after each kind's
            // aggregation and one for the overall aggregation. With 2 ontologies, 3 argumentation
            // models and no agency models that is 2 + 1 + 3 + 1 + 0 + 1 + 1 = 9. A null result
            // means the per-ontology analysis did not complete, so the corpus analysis stops here,
            // reports failure and leaves OntologyCount unassigned.
            if (dnElementDensityAnalyserOntology == null)
                return false;

            //-- memorise the ontology count --
            OntologyCount = odOntologies.Count;


            //-- aggregate the element density analytics of all ontologies and memorise them as corpus results --
            m_drOntologyElement = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.OntologyElementDensity));
            // An ontology whose analyser reports a null record for a kind is left out of that
            // kind's average. Different kinds may therefore be averaged over different numbers of
            // ontologies.
            m_drOntologyConcept = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.ConceptDensity));
            m_drOntologyEntity = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.EntityDensity));
            m_drOntologyCategory = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.CategoryDensity));
            m_drOntologyAtom = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.AtomDensity));
            m_drOntologyFeature = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.FeatureDensity));
            m_drOntologyProperty = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.PropertyDensity));
            m_drOntologyConnection = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.ConnectionDensity));
            m_drOntologyAssociation = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.AssociationDensity));
            m_drOntologyFacet = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.FacetDensity));
            m_drOntologyValue = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.ValueDensity));
            m_drOntologyReference = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.ReferenceDensity));
            m_drOntologyLink = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.LinkDensity));
            m_drOntologyDenotation = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.DenotationDensity));
            m_drOntologyLinkedContextElement = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.LinkedContextElementDensity));
            m_drOntologyLinkedTheme = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.LinkedThemeDensity));
            m_drOntologyLinkedPosition = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.LinkedPositionDensity));
            m_drOntologyLinkedAgent = AggregateDensityRecords(dnElementDensityAnalyserOntology.Values.Select(ana => ana.LinkedAgentDensity));


            //-- progress reporting tick --
            ReportProgress(++iPartialStepCount);


            //-- carry out the element density analysis for each of our argumentation models --
            var dnElementDensityAnalyserArgumentationModel = AnalyseDatasets(amdArgumentationModels.Keys.ToList(), arm => new ArgumentationEngine.Analytics.ElementDensity.ElementDensityAnalyser(arm), 
                                                                             ref iPartialStepCount);
            // A null result stops the corpus analysis before the argumentation count and records
            // are assigned; the ontology records set above remain in place.
            if (dnElementDensityAnalyserArgumentationModel == null)
                return false;

            //-- memorise the argumentation model count --
            ArgumentationModelCount = amdArgumentationModels.Count;


            //-- aggregate the element density analytics of all argumentation models and memorise them as corpus results --
            m_drArgumentationModelElement = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.ArgumentationModelElementDensity));
            // The argumentation engine names its records without the model prefix. Each one is
            // paired with the corpus field of the same kind, and it is this pairing, not the order
            // of these lines, that decides which table row shows it.
            m_drArgumentationModelSpeaker = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.SpeakerDensity));
            m_drArgumentationModelDiscourseElement = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.DiscourseElementDensity));
            m_drArgumentationModelLocution = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.LocutionDensity));
            m_drArgumentationModelTransition = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.TransitionDensity));
            m_drArgumentationModelArgumentationElement = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.ArgumentationElementDensity));
            m_drArgumentationModelProposition = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.PropositionDensity));
            m_drArgumentationModelArgumentationRelation = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.ArgumentationRelationDensity));
            m_drArgumentationModelInference = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.InferenceDensity));
            m_drArgumentationModelConflict = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.ConflictDensity));
            m_drArgumentationModelRephrase = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.RephraseDensity));
            m_drArgumentationModelDenotation = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.DenotationDensity));
            m_drArgumentationModelIllocutionaryForce = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.IllocutionaryForceDensity));
            m_drArgumentationModelLocutionAnchoredIllocutionaryForce = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.LocutionAnchoredIllocutionaryForceDensity));
            m_drArgumentationModelAsserting = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.AssertingDensity));
            m_drArgumentationModelQuestioning = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.QuestioningDensity));
            m_drArgumentationModelChallenging = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.ChallengingDensity));
            m_drArgumentationModelPopularConceding = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.PopularConcedingDensity));
            m_drArgumentationModelDirecting = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.DirectingDensity));
            m_drArgumentationModelDeclaring = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.DeclaringDensity));
            m_drArgumentationModelTransitionAnchoredIllocutionaryForce = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.TransitionAnchoredIllocutionaryForceDensity));
            m_drArgumentationModelArguing = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.ArguingDensity));
            m_drArgumentationModelAgreeing = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.AgreeingDensity));
            m_drArgumentationModelDisagreeing = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.DisagreeingDensity));
            m_drArgumentationModelRestating = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.RestatingDensity));
            m_drArgumentationModelLinkedContextElement = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.LinkedContextElementDensity));
            m_drArgumentationModelLinkedTheme = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.LinkedThemeDensity));
            m_drArgumentationModelLinkedPosition = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.LinkedPositionDensity));
            m_drArgumentationModelLinkedAgent = AggregateDensityRecords(dnElementDensityAnalyserArgumentationModel.Values.Select(ana => ana.LinkedAgentDensity));



            //-- progress reporting tick --
            ReportProgress(++iPartialStepCount);


            //-- carry out the element density analysis for each of our agency models --
            var dnElementDensityAnalyserAgencyModel = AnalyseDatasets(admAgencyModels.Keys.ToList(), aym => new AgencyEngine.Analytics.ElementDensity.ElementDensityAnalyser(aym),
                                                                      ref iPartialStepCount);
            // A null result stops the corpus analysis before the agency count and records are
            // assigned, and before any aggregated record is computed.
            if (dnElementDensityAnalyserAgencyModel == null)
                return false;

            //-- memorise the agency model count --
            AgencyModelCount = admAgencyModels.Count;


            //-- aggregate the element density analytics of all agency models and memorise them as corpus results --
            m_drAgencyModelElement = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.AgencyModelElementDensity));
            // Agency models provide no linked theme record, so this kind has no theme field to
            // fill.
            m_drAgencyModelSpeaker = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.SpeakerDensity));
            m_drAgencyModelEntity = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.EntityDensity));
            m_drAgencyModelResponse = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.ResponseDensity));
            m_drAgencyModelLinkedContextElement = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.LinkedContextElementDensity));
            m_drAgencyModelLinkedPosition = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.LinkedPositionDensity));
            m_drAgencyModelLinkedAgent = AggregateDensityRecords(dnElementDensityAnalyserAgencyModel.Values.Select(ana => ana.LinkedAgentDensity));


            //-- progress reporting tick --
            ReportProgress(++iPartialStepCount);



            //-- aggregate the element density analytics of all models and memorise them as corpus results --
            double dOntologyFrac = (double)(odOntologies.Count) / (double)(odOntologies.Count + amdArgumentationModels.Count + admAgencyModels.Count);        // portion of ontological elements in the overall count
            // These weights are each model kind's share of all analysed models, not of all
            // elements. A kind with many short models therefore outweighs a kind with a few long
            // ones. With 3 ontologies, 1 argumentation model and 0 agency models they come to
            // 0.75, 0.25 and 0, and the three always add up to one. The shared denominator cannot
            // be zero, because the analysis returns early when all three model counts are zero.
            // The lists below read the per-kind records through the properties, so this whole step
            // must stay after all three per-kind aggregations.
            double dArgumentationFrac = (double)(amdArgumentationModels.Count) / (double)(odOntologies.Count + amdArgumentationModels.Count + admAgencyModels.Count);        // portion of argumentational elements in the overall count
            // Agency models carry no linked theme record, so the theme aggregation below pairs
            // only the ontology and argumentation records. Their two weights add up to less than
            // one whenever agency models were analysed.
            double dAgencyFrac = (double)(admAgencyModels.Count) / (double)(odOntologies.Count + amdArgumentationModels.Count + admAgencyModels.Count);        // portion of agency elements in the overall count

            //-- // aggregate all records --
            var lstCombinedAggregation = new List<(DensityRecord, double)>
            {
                (OntologyElementDensity, dOntologyFrac),
                (ArgumentationModelElementDensity, dArgumentationFrac),
                (AgencyModelElementDensity, dAgencyFrac)
            };

            //-- carry out the count-weighed aggregation --
            m_drAggregatedElement = AggregateDensityRecordsWeighted(lstCombinedAggregation);


            //-- aggregate the element density analytics of all context elements linked from the models --

            //-- // aggregate all records --
            var lstCombinedAggregationContextElement = new List<(DensityRecord, double)>
            {
                (OntologyLinkedContextElementDensity, dOntologyFrac),
                (ArgumentationModelLinkedContextElementDensity, dArgumentationFrac),
                (AgencyModelLinkedContextElementDensity, dAgencyFrac)
            };

            //-- carry out the count-weighed aggregation --
            m_drAggregatedLinkedContextElement = AggregateDensityRecordsWeighted(lstCombinedAggregationContextElement);


            //-- aggregate the element density analytics of all communication themes linked from the models --

            //-- // aggregate all records --
            var lstCombinedAggregationTheme = new List<(DensityRecord, double)>
            {
                (OntologyLinkedThemeDensity, dOntologyFrac),
                (ArgumentationModelLinkedThemeDensity, dArgumentationFrac)
            };

            //-- carry out the count-weighed aggregation --
            m_drAggregatedLinkedTheme = AggregateDensityRecordsWeighted(lstCombinedAggregationTheme);


            //-- aggregate the element density analytics of all communication positions linked from the models --

            //-- // aggregate all records --
            var lstCombinedAggregationPosition = new List<(DensityRecord, double)>
            {
                (OntologyLinkedPositionDensity, dOntologyFrac),
                (ArgumentationModelLinkedPositionDensity, dArgumentationFrac),
                (AgencyModelLinkedPositionDensity, dAgencyFrac)
            };

            //-- carry out the count-weighed aggregation --
            m_drAggregatedLinkedPosition = AggregateDensityRecordsWeighted(lstCombinedAggregationPosition);

            //-- aggregate the element density analytics of all communication agents linked from the models --

            //-- // aggregate all records --
            var lstCombinedAggregationAgent = new List<(DensityRecord, double)>
            {
                (OntologyLinkedAgentDensity, dOntologyFrac),
                (ArgumentationModelLinkedAgentDensity, dArgumentationFrac),
                (AgencyModelLinkedAgentDensity, dAgencyFrac)
            };

            //-- carry out the count-weighed aggregation --
            m_drAggregatedLinkedAgent = AggregateDensityRecordsWeighted(lstCombinedAggregationAgent);


            //-- progress reporting tick --
            ReportProgress(++iPartialStepCount);


            //-- progress reporting end --
            EndProgressReporting();

            //-- analysis completed --
            return true;
        }

        #endregion BaseAnalyser overrides

        #region helpers

        /// <summary>
        /// Helper method that aggregates a bunch of density records of ontological elements:
        /// We simply add up the 'Count' properties of all records and apply the MathOperations.AverageValues method to all other properties.
        /// </summary>
        /// <param name="drs">the collection of density analytics results to be aggregated into a single result</param>
        /// <returns>the aggregated result</returns>
        private static DensityRecord AggregateDensityRecords(IEnumerable<OntologyEngine.Analytics.ElementDensity.DensityRecord?> drs)
        {
            //-- make a straight list, next to filtering out the null entries --
            var drsList = drs.Where(dr => dr != null).ToList();

            // The count is the plain sum of elements over all models. Every density, however, is
            // an unweighted mean of the per-model densities, so each model counts equally however
            // long its text is. For example, a model with 10 elements in 5 sentences (2.0 per
            // sentence) and one with 2 elements in 20 sentences (0.1) give a count of 12 and 1.05
            // per sentence, not 12 / 25 = 0.48. Null records are dropped before both the sum and
            // the means.
            return new DensityRecord(
                drsList.Where(dr => dr != null).Sum(dr => dr.Count),    // add up all entries in case there is no count weight - would be better: average the counts

                drsList.AverageValues(dr => dr.ElementsPerSentence),
                drsList.AverageValues(dr => dr.ElementsPerWord),
                drsList.AverageValues(dr => dr.ElementsPerNSWord),
                drsList.AverageValues(dr => dr.ElementsPerCharacter),
                drsList.AverageValues(dr => dr.ElementsPerWFCharacter)
            );
        }

        /// <summary>
        /// Helper method that aggregates a bunch of density records of argumentation elements:
        /// We simply add up the 'Count' properties of all records and apply the MathOperations.AverageValues method to all other properties.
        /// </summary>
        /// <param name="drs">the collection of density analytics results to be aggregated into a single result</param>
        /// <returns>the aggregated result</returns>
        private static DensityRecord AggregateDensityRecords(IEnumerable<ArgumentationEngine.Analytics.ElementDensity.DensityRecord?> drs)
        {
            //-- make a straight list, next to filtering out the null entries --
            var drsList = drs.Where(dr => dr != null).ToList();

            // The same rule as the ontology overload applies: a summed count and an unweighted
            // per-model mean of each density over the non-null records. The argumentation engine
            // has its own record type, which is why a separate overload converts it into the
            // corpus-level record.
            return new DensityRecord(
                drsList.Where(dr => dr != null).Sum(dr => dr.Count),    // add up all entries in case there is no count weight - would be better: average the counts

                drsList.AverageValues(dr => dr.ElementsPerSentence),
                drsList.AverageValues(dr => dr.ElementsPerWord),
                drsList.AverageValues(dr => dr.ElementsPerNSWord),
                drsList.AverageValues(dr => dr.ElementsPerCharacter),
                drsList.AverageValues(dr => dr.ElementsPerWFCharacter)
            );
        }

        /// <summary>
        /// Helper method that aggregates a bunch of density records of agency elements:
        /// We simply add up the 'Count' properties of all records and apply the MathOperations.AverageValues method to all other properties.
        /// </summary>
        /// <param name="drs">the collection of density analytics results to be aggregated into a single result</param>
        /// <returns>the aggregated result</returns>
        private static DensityRecord AggregateDensityRecords(IEnumerable<AgencyEngine.Analytics.ElementDensity.DensityRecord?> drs)
        {
            //-- make a straight list, next to filtering out the null entries --
            var drsList = drs.Where(dr => dr != null).ToList();

            // The same rule again, for the agency engine's own record type: a summed count and an
            // unweighted per-model mean of each density, with nulls dropped.
            return new DensityRecord(
                drsList.Where(dr => dr != null).Sum(dr => dr.Count),    // add up all entries in case there is no count weight - would be better: average the counts

                drsList.AverageValues(dr => dr.ElementsPerSentence),
                drsList.AverageValues(dr => dr.ElementsPerWord),
                drsList.AverageValues(dr => dr.ElementsPerNSWord),
                drsList.AverageValues(dr => dr.ElementsPerCharacter),
                drsList.AverageValues(dr => dr.ElementsPerWFCharacter)
            );
        }

        /// <summary>
        /// Helper method that aggregates a bunch of density records and weights them with a weighing factor:
        /// We simply add up the 'Count' properties of all records and apply the MathOperations.WeightedAverage method to all other properties.
        /// </summary>
        /// <param name="tus">the collection of pairs consisting of density analytics results and weighing factors to be aggregated into a single result</param>
        /// <returns>the aggregated result</returns>
        private static DensityRecord AggregateDensityRecordsWeighted(List<(DensityRecord?, double)> tus)
        {
            // The count stays a plain sum across the model kinds, since a count cannot be scaled
            // by fractional weights. Each density is averaged with the weight paired to its
            // record. With per-sentence densities of 2.0 at weight 0.75 and 0.4 at weight 0.25 the
            // result is 1.6 per sentence, while the count is the total of both element counts.
            return new DensityRecord(
                tus.Where(tu => tu.Item1 != null).Sum(tu => tu.Item1.Count),    // add up all entries (we cannot weigh with fractional counts)

                tus.WeightedAverage(tu => tu.Item1.ElementsPerSentence, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ElementsPerWord, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ElementsPerNSWord, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ElementsPerCharacter, tu => tu.Item2),
                tus.WeightedAverage(tu => tu.Item1.ElementsPerWFCharacter, tu => tu.Item2)
            );
        }

        #endregion helpers
    }
}
