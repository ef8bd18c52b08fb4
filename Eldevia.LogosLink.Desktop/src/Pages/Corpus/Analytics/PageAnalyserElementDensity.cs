/*
 * Shows the results of an ElementDensityAnalyser as four read-only tree lists (ontologies,
 * argumentation models, agency models, aggregated) and exports each as a text table. SetUp must
 * run first: it registers the four export commands, creates the analyser that every other member
 * reads, and blanks the count labels. ShowData then rebuilds each tree in turn. For each tree it
 * clears the nodes, adds a root row for the overall element kind, and nests a row under it for
 * each sub-kind. When a reference context is present, each tree also gets a second root for linked
 * context elements. Each export asks the analyser for a composed table and passes it, with a
 * title, to ServiceFacade.ExportSaveText.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine.Analytics.ElementDensity;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	/// <summary>Corpus page that allows for displaying analytical results on, and exporting data about, average element density in dependent model sets.</summary>
	internal partial class PageAnalyserElementDensity : PageAnalyserCorpus
	{
		/// <summary>
		/// Created in SetUp and null until then, so the Analyser property, ShowData and the exports
		/// all depend on SetUp having run.
		/// </summary>
		private ElementDensityAnalyser m_ana;

		/// <summary>
		/// InitializeComponent builds the four tabs and their trees, so it must run before the
		/// ontology tree is chosen as the control that takes focus when the page is shown.
		/// </summary>
		public PageAnalyserElementDensity()
		{
			this.InitializeComponent();
			this.FocusOnShown = this.tlOntologies;
		}

		/// <summary>
		/// The base overload runs first, with chart resizing and value toggling turned off, and
		/// m_lcor is read only after it returns. The export commands are added in the same order as
		/// the tabs.
		/// </summary>
		internal override void SetUp(LoadedCorpus lcor)
		{
			this.SetUp(lcor, "Element Density Analytics", bAllowChartResize: false, bAllowChartToggleValues: false);
			this.AddExportCommand("Ontology Element Density Data", null, this.ExportOntologiesElementDensityData);
			this.AddExportCommand("Argumentation Model Element Density Data", null, this.ExportArgumentationModelsElementDensityData);
			this.AddExportCommand("Agency Model Element Density Data", null, this.ExportAgencyModelsElementDensityData);
			this.AddExportCommand("Aggregated Element Density Data", null, this.ExportAggregatedElementDensityData);
			// A new analyser replaces any earlier one each time SetUp runs.
			m_ana = new ElementDensityAnalyser(m_lcor.Corpus);
			// Replaces the "(laCount)" placeholder set in the designer, so no count appears until
			// ShowData fills it.
			this.laOntologyCount.Text = string.Empty;
			this.laArgumentationModelCount.Text = string.Empty;
			this.laAgencyModelCount.Text = string.Empty;
		}

		#region Private Methods
		/// <summary>
		/// Gives the base page access to the analyser created in SetUp; it returns null before
		/// SetUp.
		/// </summary>
		protected override Analyser Analyser
		{
			get { return m_ana; }
		}

		protected internal override void ShowData()
		{
			// The base ShowData runs before the status check, so it runs even when there are no
			// results.
			base.ShowData();
			// Any status other than FinishedSuccess returns before ClearNodes, so the trees keep
			// whatever they showed before.
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
				return;

			//ontologies
			TreeListNode tlnoEle;
			// These variables hold parent nodes, so later rows can be nested under them.
			TreeListNode tlnoCon;
			TreeListNode tlnoEnt;
			TreeListNode tlnoFea;
			TreeListNode tlnoFac;
			this.laOntologyCount.Text = DataConversion.Int32ToTextCount(m_ana.OntologyCount);
			// BeginUpdate and EndUpdate bracket the rebuild so the tree redraws once. ClearNodes
			// stops a second ShowData call from adding the rows twice.
			this.tlOntologies.BeginUpdate();
			this.tlOntologies.ClearNodes();
			// Passing null makes a root. Children appear under a parent in the order they are
			// appended: Concept and Denotation sit under the root; Entity, Feature, Association,
			// Facet and Link sit under Concept; and Category, Atom, Property, Connection, Value
			// and Reference sit one level lower.
			tlnoEle = AppendElementKindNode(this.tlOntologies, "Ontology Element", m_ana.OntologyElementDensity, null);
			tlnoCon = AppendElementKindNode(this.tlOntologies, "Concept", m_ana.OntologyConceptDensity, tlnoEle);
			tlnoEnt = AppendElementKindNode(this.tlOntologies, "Entity", m_ana.OntologyEntityDensity, tlnoCon);
			AppendElementKindNode(this.tlOntologies, "Category", m_ana.OntologyCategoryDensity, tlnoEnt);
			AppendElementKindNode(this.tlOntologies, "Atom", m_ana.OntologyAtomDensity, tlnoEnt);
			tlnoFea = AppendElementKindNode(this.tlOntologies, "Feature", m_ana.OntologyFeatureDensity, tlnoCon);
			AppendElementKindNode(this.tlOntologies, "Property", m_ana.OntologyPropertyDensity, tlnoFea);
			AppendElementKindNode(this.tlOntologies, "Connection", m_ana.OntologyConnectionDensity, tlnoFea);
			AppendElementKindNode(this.tlOntologies, "Association", m_ana.OntologyAssociationDensity, tlnoCon);
			tlnoFac = AppendElementKindNode(this.tlOntologies, "Facet", m_ana.OntologyFacetDensity, tlnoCon);
			AppendElementKindNode(this.tlOntologies, "Value", m_ana.OntologyValueDensity, tlnoFac);
			AppendElementKindNode(this.tlOntologies, "Reference", m_ana.OntologyReferenceDensity, tlnoFac);
			AppendElementKindNode(this.tlOntologies, "Link", m_ana.OntologyLinkDensity, tlnoCon);
			AppendElementKindNode(this.tlOntologies, "Denotation", m_ana.OntologyDenotationDensity, tlnoEle);
			// Linked-context rows appear only when the analyser has a reference context. tlnoEle
			// is reused here to hold a second root.
			if (this.m_ana.ReferenceContext is not null)
			{
				tlnoEle = AppendElementKindNode(this.tlOntologies, "Linked Context Element", m_ana.OntologyLinkedContextElementDensity, null);
				AppendElementKindNode(this.tlOntologies, "Theme", m_ana.OntologyLinkedThemeDensity, tlnoEle);
				AppendElementKindNode(this.tlOntologies, "Position", m_ana.OntologyLinkedPositionDensity, tlnoEle);
				AppendElementKindNode(this.tlOntologies, "Agent", m_ana.OntologyLinkedAgentDensity, tlnoEle);
			}
			// The designer turns off expand-on-double-click, so every level is expanded here.
			// BestFitColumns runs after all rows exist, so the column widths fit the values.
			this.tlOntologies.ExpandAll();
			this.tlOntologies.BestFitColumns();
			this.tlOntologies.EndUpdate();

			//argumentation models
			this.laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
			this.tlArgumentationModels.BeginUpdate();
			this.tlArgumentationModels.ClearNodes();
			TreeListNode tlnoDis;
			TreeListNode tlnoAgf;
			TreeListNode tlnoRel;
			// Speaker, Discourse Element, Argumentation Element, Denotation and Illocutionary
			// Force are direct children of this root. Locutions and transitions nest under
			// discourse elements, and propositions and relations nest under argumentation
			// elements.
			tlnoEle = AppendElementKindNode(this.tlArgumentationModels, "Argumentation Model Element", m_ana.ArgumentationModelElementDensity, null);
			AppendElementKindNode(this.tlArgumentationModels, "Speaker", m_ana.ArgumentationModelSpeakerDensity, tlnoEle);
			tlnoDis = AppendElementKindNode(this.tlArgumentationModels, "Discourse Element", m_ana.ArgumentationModelDiscourseElementDensity, tlnoEle);
			AppendElementKindNode(this.tlArgumentationModels, "Locution", m_ana.ArgumentationModelLocutionDensity, tlnoDis);
			AppendElementKindNode(this.tlArgumentationModels, "Transition", m_ana.ArgumentationModelTransitionDensity, tlnoDis);
			tlnoAgf = AppendElementKindNode(this.tlArgumentationModels, "Argumentation Element", m_ana.ArgumentationModelArgumentationElementDensity, tlnoEle);
			AppendElementKindNode(this.tlArgumentationModels, "Proposition", m_ana.ArgumentationModelPropositionDensity, tlnoAgf);
			tlnoRel = AppendElementKindNode(this.tlArgumentationModels, "Argumentation Relation", m_ana.ArgumentationModelArgumentationRelationDensity, tlnoAgf);
			AppendElementKindNode(this.tlArgumentationModels, "Inference", m_ana.ArgumentationModelInferenceDensity, tlnoRel);
			AppendElementKindNode(this.tlArgumentationModels, "Conflict", m_ana.ArgumentationModelConflictDensity, tlnoRel);
			AppendElementKindNode(this.tlArgumentationModels, "Rephrase", m_ana.ArgumentationModelRephraseDensity, tlnoRel);
			AppendElementKindNode(this.tlArgumentationModels, "Denotation", m_ana.ArgumentationModelDenotationDensity, tlnoEle);
			TreeListNode tlnoIff;
			TreeListNode tlnoLai;
			TreeListNode tlnoTai;
			// Illocutionary force has two branches: the locution-anchored branch holds six kinds
			// (Asserting to Declaring), and the transition-anchored branch holds four (Arguing to
			// Restating).
			tlnoIff = AppendElementKindNode(this.tlArgumentationModels, "Illocutionary Force", m_ana.ArgumentationModelIllocutionaryForceDensity, tlnoEle);
			tlnoLai = AppendElementKindNode(this.tlArgumentationModels, "Locution-Anchored Illocutionary Force", m_ana.ArgumentationModelLocutionAnchoredIllocutionaryForceDensity, tlnoIff);
			AppendElementKindNode(this.tlArgumentationModels, "Asserting", m_ana.ArgumentationModelAssertingDensity, tlnoLai);
			AppendElementKindNode(this.tlArgumentationModels, "Questioning", m_ana.ArgumentationModelQuestioningDensity, tlnoLai);
			AppendElementKindNode(this.tlArgumentationModels, "Challenging", m_ana.ArgumentationModelChallengingDensity, tlnoLai);
			AppendElementKindNode(this.tlArgumentationModels, "Popular Conceding", m_ana.ArgumentationModelPopularConcedingDensity, tlnoLai);
			AppendElementKindNode(this.tlArgumentationModels, "Directing", m_ana.ArgumentationModelDirectingDensity, tlnoLai);
			AppendElementKindNode(this.tlArgumentationModels, "Declaring", m_ana.ArgumentationModelDeclaringDensity, tlnoLai);
			tlnoTai = AppendElementKindNode(this.tlArgumentationModels, "Transition-Anchored Illocutionary Force", m_ana.ArgumentationModelTransitionAnchoredIllocutionaryForceDensity, tlnoIff);
			AppendElementKindNode(this.tlArgumentationModels, "Arguing", m_ana.ArgumentationModelArguingDensity, tlnoTai);
			AppendElementKindNode(this.tlArgumentationModels, "Agreeing", m_ana.ArgumentationModelAgreeingDensity, tlnoTai);
			AppendElementKindNode(this.tlArgumentationModels, "Disagreeing", m_ana.ArgumentationModelDisagreeingDensity, tlnoTai);
			AppendElementKindNode(this.tlArgumentationModels, "Restating", m_ana.ArgumentationModelRestatingDensity, tlnoTai);
			if (this.m_ana.ReferenceContext is not null)
			{
				tlnoEle = AppendElementKindNode(this.tlArgumentationModels, "Linked Context Element", m_ana.ArgumentationModelLinkedContextElementDensity, null);
				AppendElementKindNode(this.tlArgumentationModels, "Theme", m_ana.ArgumentationModelLinkedThemeDensity, tlnoEle);
				AppendElementKindNode(this.tlArgumentationModels, "Position", m_ana.ArgumentationModelLinkedPositionDensity, tlnoEle);
				AppendElementKindNode(this.tlArgumentationModels, "Agent", m_ana.ArgumentationModelLinkedAgentDensity, tlnoEle);
			}
			this.tlArgumentationModels.ExpandAll();
			this.tlArgumentationModels.BestFitColumns();
			this.tlArgumentationModels.EndUpdate();

			//agency models
			this.laAgencyModelCount.Text = DataConversion.Int32ToTextCount(m_ana.AgencyModelCount);
			this.tlAgencyModels.BeginUpdate();
			this.tlAgencyModels.ClearNodes();
			// The agency tree is flat under its root. Its linked-context section has Position and
			// Agent rows but, unlike the other trees, no Theme row.
			tlnoEle = AppendElementKindNode(this.tlAgencyModels, "Agency Model Element", m_ana.AgencyModelElementDensity, null);
			AppendElementKindNode(this.tlAgencyModels, "Speaker", m_ana.AgencyModelSpeakerDensity, tlnoEle);
			AppendElementKindNode(this.tlAgencyModels, "Entity", m_ana.AgencyModelEntityDensity, tlnoEle);
			AppendElementKindNode(this.tlAgencyModels, "Response", m_ana.AgencyModelResponseDensity, tlnoEle);
			if (this.m_ana.ReferenceContext is not null)
			{
				tlnoEle = AppendElementKindNode(this.tlAgencyModels, "Linked Context Element", m_ana.AgencyModelLinkedContextElementDensity, null);
				AppendElementKindNode(this.tlAgencyModels, "Position", m_ana.AgencyModelLinkedPositionDensity, tlnoEle);
				AppendElementKindNode(this.tlAgencyModels, "Agent", m_ana.AgencyModelLinkedAgentDensity, tlnoEle);
			}
			this.tlAgencyModels.ExpandAll();
			this.tlAgencyModels.BestFitColumns();
			this.tlAgencyModels.EndUpdate();

			//aggregated
			this.tlAggregated.BeginUpdate();
			this.tlAggregated.ClearNodes();
			AppendElementKindNode(this.tlAggregated, "Element", m_ana.AggregatedElementDensity, null);
			if (this.m_ana.ReferenceContext is not null)
			{
				tlnoEle = AppendElementKindNode(this.tlAggregated, "Linked Context Element", m_ana.AggregatedLinkedContextElementDensity, null);
				AppendElementKindNode(this.tlAggregated, "Theme", m_ana.AggregatedLinkedThemeDensity, tlnoEle);
				AppendElementKindNode(this.tlAggregated, "Position", m_ana.AggregatedLinkedPositionDensity, tlnoEle);
				AppendElementKindNode(this.tlAggregated, "Agent", m_ana.AggregatedLinkedAgentDensity, tlnoEle);
			}
			this.tlAggregated.ExpandAll();
			this.tlAggregated.BestFitColumns();
			this.tlAggregated.EndUpdate();
		}

		/// <summary>
		/// The values must follow the column order set in the designer: caption, Count, per
		/// sentence, per word, per NS word, per char, per WF char. Count is shown with format N0
		/// and the other values with N4, so an ElementsPerWord of 0.12345 shows as 0.1235. A null
		/// parent makes a root node. The node is returned so callers can nest rows under it.
		/// </summary>
		private static TreeListNode AppendElementKindNode(TreeList tl, string strCaption, DensityRecord dr, TreeListNode? tlnoParent)
		{
			return tl.AppendNode(new object[] { strCaption, dr.Count, dr.ElementsPerSentence, dr.ElementsPerWord, dr.ElementsPerNSWord, dr.ElementsPerCharacter, dr.ElementsPerWFCharacter }, tlnoParent);
		}

		private void ExportOntologiesElementDensityData()
		{
			// All four exports follow the same pattern: the analyser composes the table text, and
			// the title and the loaded corpus go to ExportSaveText with it.
			var strTable = this.m_ana.ComposeOntologyDensitiesTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Ontologies Element Density", strTable);
		}

		private void ExportArgumentationModelsElementDensityData()
		{
			var strTable = this.m_ana.ComposeArgumentationModelDensitiesTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Element Density", strTable);
		}

		private void ExportAgencyModelsElementDensityData()
		{
			var strTable = this.m_ana.ComposeAgencyModelDensitiesTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Agency Model Element Density", strTable);
		}

		private void ExportAggregatedElementDensityData()
		{
			var strTable = this.m_ana.ComposeAggregatedDensitiesTable(2);
			ServiceFacade.ExportSaveText(m_lcor, "Aggregated Element Density", strTable);
		}
		#endregion
	}
}
