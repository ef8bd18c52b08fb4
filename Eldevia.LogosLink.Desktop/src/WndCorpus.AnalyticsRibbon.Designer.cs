using System;
using System.ComponentModel;

using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms.Controls;

using Eldevia.CustomProperties.UserInterface;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using WinForms = System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
	partial class WndCorpus
	{
		#pragma warning disable CS8618

		/// <summary>
		/// Element buttons are linked into the Home, Topic and Document groups, so edits affect all
		/// three.
		/// </summary>
		private void InitializeComponentPart5()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WndCorpus));

			// Bar items
			bbuDocumentOrganiseAddToCollection.ActAsDropDown = true;
			bbuDocumentOrganiseAddToCollection.ButtonStyle = BarButtonStyle.DropDown;
			bbuDocumentOrganiseAddToCollection.Caption = "Add to Collection";
			bbuDocumentOrganiseAddToCollection.DropDownControl = pmuDocumentOrganiseAddToCollection;
			bbuDocumentOrganiseAddToCollection.Id = 196;
			bbuDocumentOrganiseAddToCollection.ImageOptions.Image = Properties.Resources.AddToCollection32;
			bbuDocumentOrganiseAddToCollection.ImageOptions.LargeImage = Properties.Resources.AddToCollection32;
			bbuDocumentOrganiseAddToCollection.Name = "bbuDocumentOrganiseAddToCollection";
			pmuDocumentOrganiseAddToCollection.Name = "pmuDocumentOrganiseAddToCollection";
			pmuDocumentOrganiseAddToCollection.Ribbon = ribMain;
			pmuDocumentOrganiseAddToCollection.BeforePopup += pmuDocumentOrganiseAddToCollection_BeforePopup;

			bbuDocumentOrganiseRemoveFromCollection.ActAsDropDown = true;
			bbuDocumentOrganiseRemoveFromCollection.ButtonStyle = BarButtonStyle.DropDown;
			bbuDocumentOrganiseRemoveFromCollection.Caption = "Remove from Collection";
			bbuDocumentOrganiseRemoveFromCollection.DropDownControl = pmuDocumentOrganiseRemoveFromCollection;
			bbuDocumentOrganiseRemoveFromCollection.Id = 197;
			bbuDocumentOrganiseRemoveFromCollection.ImageOptions.Image = Properties.Resources.RemoveFromCollection32;
			bbuDocumentOrganiseRemoveFromCollection.ImageOptions.LargeImage = Properties.Resources.RemoveFromCollection32;
			bbuDocumentOrganiseRemoveFromCollection.Name = "bbuDocumentOrganiseRemoveFromCollection";
			pmuDocumentOrganiseRemoveFromCollection.Name = "pmuDocumentOrganiseRemoveFromCollection";
			pmuDocumentOrganiseRemoveFromCollection.Ribbon = ribMain;
			pmuDocumentOrganiseRemoveFromCollection.BeforePopup += pmuDocumentOrganiseRemoveFromCollection_BeforePopup;

			bchkViewPanelsFilter.Caption = "Filter";
			bchkViewPanelsFilter.Id = 198;
			bchkViewPanelsFilter.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bchkViewPanelsFilter.ImageOptions.LargeImage");
			bchkViewPanelsFilter.ItemShortcut = new BarShortcut(WinForms.Keys.Control | WinForms.Keys.Alt | WinForms.Keys.F);
			bchkViewPanelsFilter.Name = "bchkViewPanelsFilter";

			bbuActiveDocumentsDocumentsDeleteDiscard.Caption = "Delete Discard";
			bbuActiveDocumentsDocumentsDeleteDiscard.Id = 199;
			bbuActiveDocumentsDocumentsDeleteDiscard.ImageOptions.Image = Properties.Resources.DeleteDiscard32;
			bbuActiveDocumentsDocumentsDeleteDiscard.ImageOptions.LargeImage = Properties.Resources.DeleteDiscard32;
			bbuActiveDocumentsDocumentsDeleteDiscard.Name = "bbuActiveDocumentsDocumentsDeleteDiscard";
			bbuActiveDocumentsDocumentsDeleteDiscard.ItemClick += bbuActiveDocumentsDocumentsDeleteDiscard_ItemClick;

			bbuAnalyticsStructureContextCoverage.Caption = "Context Coverage";
			bbuAnalyticsStructureContextCoverage.Id = 201;
			bbuAnalyticsStructureContextCoverage.ImageOptions.Image = Properties.Resources.AnalyticsContextCoverage;
			bbuAnalyticsStructureContextCoverage.ImageOptions.LargeImage = Properties.Resources.AnalyticsContextCoverage32;
			bbuAnalyticsStructureContextCoverage.Name = "bbuAnalyticsStructureContextCoverage";
			bbuAnalyticsStructureContextCoverage.ItemClick += bbuAnalyticsStructureContextCoverage_ItemClick;

			bbuAnalyticsStructureCentrality.Caption = "Centrality";
			bbuAnalyticsStructureCentrality.Id = 202;
			bbuAnalyticsStructureCentrality.ImageOptions.Image = Properties.Resources.AnalyticsCentrality;
			bbuAnalyticsStructureCentrality.ImageOptions.LargeImage = Properties.Resources.AnalyticsCentrality32;
			bbuAnalyticsStructureCentrality.Name = "bbuAnalyticsStructureCentrality";
			bbuAnalyticsStructureCentrality.ItemClick += bbuAnalyticsStructureCentrality_ItemClick;

			bbuAnalyticsStructureCentralityOntology.Caption = "Ontology";
			bbuAnalyticsStructureCentralityOntology.Id = 203;
			bbuAnalyticsStructureCentralityOntology.ImageOptions.Image = Properties.Resources.Ontology;
			bbuAnalyticsStructureCentralityOntology.Name = "bbuAnalyticsStructureCentralityOntology";

			bbuAnalyticsStructureCentralityArgumentationModel.Caption = "Argumentation Model";
			bbuAnalyticsStructureCentralityArgumentationModel.Id = 204;
			bbuAnalyticsStructureCentralityArgumentationModel.ImageOptions.Image = Properties.Resources.ArgumentationModel;
			bbuAnalyticsStructureCentralityArgumentationModel.Name = "bbuAnalyticsStructureCentralityArgumentationModel";

			bbuViewShowGroupsOnly.Caption = "Groups Only";
			bbuViewShowGroupsOnly.Id = 205;
			bbuViewShowGroupsOnly.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbuViewShowGroupsOnly.ImageOptions.Image");
			bbuViewShowGroupsOnly.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbuViewShowGroupsOnly.ImageOptions.LargeImage");
			bbuViewShowGroupsOnly.Name = "bbuViewShowGroupsOnly";
			bbuViewShowGroupsOnly.RibbonStyle = RibbonItemStyles.SmallWithText;
			bbuViewShowGroupsOnly.ItemClick += bbuViewShowGroupsOnly_ItemClick;

			bbuAnalyticsContentWordFrequency.Caption = "Word Frequency";
			bbuAnalyticsContentWordFrequency.Id = 206;
			bbuAnalyticsContentWordFrequency.ImageOptions.Image = Properties.Resources.AnalyticsWordFrequency;
			bbuAnalyticsContentWordFrequency.ImageOptions.LargeImage = Properties.Resources.AnalyticsWordFrequency32;
			bbuAnalyticsContentWordFrequency.Name = "bbuAnalyticsContentWordFrequency";
			bbuAnalyticsContentWordFrequency.ItemClick += bbuAnalyticsContentWordFrequency_ItemClick;

			bbuAnalyticsContentReadability.Caption = "Readability";
			bbuAnalyticsContentReadability.Id = 207;
			bbuAnalyticsContentReadability.ImageOptions.Image = Properties.Resources.AnalyticsReadability;
			bbuAnalyticsContentReadability.ImageOptions.LargeImage = Properties.Resources.AnalyticsReadability32;
			bbuAnalyticsContentReadability.Name = "bbuAnalyticsContentReadability";
			bbuAnalyticsContentReadability.ItemClick += bbuAnalyticsContentReadability_ItemClick;

			bbuAnalyticsContentElementDensity.Caption = "Element Density";
			bbuAnalyticsContentElementDensity.Id = 208;
			bbuAnalyticsContentElementDensity.ImageOptions.Image = Properties.Resources.AnalyticsElementDensity;
			bbuAnalyticsContentElementDensity.ImageOptions.LargeImage = Properties.Resources.AnalyticsElementDensity32;
			bbuAnalyticsContentElementDensity.Name = "bbuAnalyticsContentElementDensity";
			bbuAnalyticsContentElementDensity.ItemClick += bbuAnalyticsContentElementDensity_ItemClick;

			bbuAnalyticsArgumentationC3.Caption = "C3";
			bbuAnalyticsArgumentationC3.Id = 209;
			bbuAnalyticsArgumentationC3.ImageOptions.Image = Properties.Resources.AnalyticsC3;
			bbuAnalyticsArgumentationC3.ImageOptions.LargeImage = Properties.Resources.AnalyticsC332;
			bbuAnalyticsArgumentationC3.Name = "bbuAnalyticsArgumentationC3";
			bbuAnalyticsArgumentationC3.ItemClick += bbuAnalyticsArgumentationC3_ItemClick;

			bbuAnalyticsContextPositionAdherence.Caption = "Position Adherence";
			bbuAnalyticsContextPositionAdherence.Id = 215;
			bbuAnalyticsContextPositionAdherence.ImageOptions.Image = Properties.Resources.AnalyticsPositionAdherence;
			bbuAnalyticsContextPositionAdherence.ImageOptions.LargeImage = Properties.Resources.AnalyticsPositionAdherence32;
			bbuAnalyticsContextPositionAdherence.Name = "bbuAnalyticsContextPositionAdherence";
			bbuAnalyticsContextPositionAdherence.ItemClick += bbuAnalyticsContextPositionAdherence_ItemClick;

			bchkViewShowAnonymise.Caption = "Anonymise";
			bchkViewShowAnonymise.Id = 216;
			bchkViewShowAnonymise.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bchkViewShowAnonymise.ImageOptions.Image");
			bchkViewShowAnonymise.Name = "bchkViewShowAnonymise";

			bbuAnalyticsPatternsCollocation.ActAsDropDown = true;
			bbuAnalyticsPatternsCollocation.ButtonStyle = BarButtonStyle.DropDown;
			bbuAnalyticsPatternsCollocation.Caption = "Collocation";
			bbuAnalyticsPatternsCollocation.DropDownControl = pmuAnalyticsPatternsCollocation;
			bbuAnalyticsPatternsCollocation.Id = 217;
			bbuAnalyticsPatternsCollocation.ImageOptions.Image = Properties.Resources.AnalyticsCollocation;
			bbuAnalyticsPatternsCollocation.ImageOptions.LargeImage = Properties.Resources.AnalyticsCollocation32;
			bbuAnalyticsPatternsCollocation.Name = "bbuAnalyticsPatternsCollocation";
			pmuAnalyticsPatternsCollocation.ItemLinks.Add(bbuAnalyticsPatternsCollocationLexical);
			pmuAnalyticsPatternsCollocation.ItemLinks.Add(bbuAnalyticsPatternsCollocationLexicalSemantic);
			pmuAnalyticsPatternsCollocation.ItemLinks.Add(bbuAnalyticsPatternsCollocationSemanticLexical);
			pmuAnalyticsPatternsCollocation.ItemLinks.Add(bbuAnalyticsPatternsCollocationSemantic);
			pmuAnalyticsPatternsCollocation.Name = "pmuAnalyticsPatternsCollocation";
			pmuAnalyticsPatternsCollocation.Ribbon = ribMain;

			bbuAnalyticsPatternsCollocationLexical.Caption = "Lexical";
			bbuAnalyticsPatternsCollocationLexical.Id = 218;
			bbuAnalyticsPatternsCollocationLexical.Name = "bbuAnalyticsPatternsCollocationLexical";
			bbuAnalyticsPatternsCollocationLexical.ItemClick += bbuAnalyticsPatternsCollocationLexical_ItemClick;

			bbuAnalyticsPatternsCollocationLexicalSemantic.Caption = "Lexical/Semantic";
			bbuAnalyticsPatternsCollocationLexicalSemantic.Id = 219;
			bbuAnalyticsPatternsCollocationLexicalSemantic.Name = "bbuAnalyticsPatternsCollocationLexicalSemantic";
			bbuAnalyticsPatternsCollocationLexicalSemantic.ItemClick += bbuAnalyticsPatternsCollocationLexicalSemantic_ItemClick;

			bbuAnalyticsPatternsCollocationSemanticLexical.Caption = "Semantic/Lexical";
			bbuAnalyticsPatternsCollocationSemanticLexical.Id = 220;
			bbuAnalyticsPatternsCollocationSemanticLexical.Name = "bbuAnalyticsPatternsCollocationSemanticLexical";
			bbuAnalyticsPatternsCollocationSemanticLexical.ItemClick += bbuAnalyticsPatternsCollocationSemanticLexical_ItemClick;

			bbuAnalyticsPatternsCollocationSemantic.Caption = "Semantic";
			bbuAnalyticsPatternsCollocationSemantic.Id = 221;
			bbuAnalyticsPatternsCollocationSemantic.Name = "bbuAnalyticsPatternsCollocationSemantic";
			bbuAnalyticsPatternsCollocationSemantic.ItemClick += bbuAnalyticsPatternsCollocationSemantic_ItemClick;

			bbuAnalyticsSemanticsDenotation.Caption = "Denotation";
			bbuAnalyticsSemanticsDenotation.Id = 222;
			bbuAnalyticsSemanticsDenotation.ImageOptions.Image = Properties.Resources.AnalyticsDenotation;
			bbuAnalyticsSemanticsDenotation.ImageOptions.LargeImage = Properties.Resources.AnalyticsDenotation32;
			bbuAnalyticsSemanticsDenotation.Name = "bbuAnalyticsSemanticsDenotation";
			bbuAnalyticsSemanticsDenotation.ItemClick += bbuAnalyticsSemanticsDenotation_ItemClick;

			bbuAnalyticsDiscourseCanonicity.Caption = "Canonicity";
			bbuAnalyticsDiscourseCanonicity.Id = 223;
			bbuAnalyticsDiscourseCanonicity.ImageOptions.Image = Properties.Resources.AnalyticsCanonicity;
			bbuAnalyticsDiscourseCanonicity.ImageOptions.LargeImage = Properties.Resources.AnalyticsCanonicity32;
			bbuAnalyticsDiscourseCanonicity.Name = "bbuAnalyticsDiscourseCanonicity";
			bbuAnalyticsDiscourseCanonicity.ItemClick += bbuAnalyticsDiscourseCanonicity_ItemClick;

			bbuAnalyticsContextLikeMindedness.Caption = "Like-Mindedness";
			bbuAnalyticsContextLikeMindedness.Id = 224;
			bbuAnalyticsContextLikeMindedness.ImageOptions.Image = Properties.Resources.AnalyticsLikeMindedness;
			bbuAnalyticsContextLikeMindedness.ImageOptions.LargeImage = Properties.Resources.AnalyticsLikeMindedness32;
			bbuAnalyticsContextLikeMindedness.Name = "bbuAnalyticsContextLikeMindedness";
			bbuAnalyticsContextLikeMindedness.ItemClick += bbuAnalyticsContextLikeMindedness_ItemClick;

			bbuAnalyticsContextLikeAboutness.Caption = "Like-Aboutness";
			bbuAnalyticsContextLikeAboutness.Id = 225;
			bbuAnalyticsContextLikeAboutness.ImageOptions.Image = Properties.Resources.AnalyticsLikeAboutness;
			bbuAnalyticsContextLikeAboutness.ImageOptions.LargeImage = Properties.Resources.AnalyticsLikeAboutness32;
			bbuAnalyticsContextLikeAboutness.Name = "bbuAnalyticsContextLikeAboutness";
			bbuAnalyticsContextLikeAboutness.ItemClick += bbuAnalyticsContextLikeAboutness_ItemClick;

			bbuAnalyticsContextPositionReasoning.Caption = "Position Reasoning";
			bbuAnalyticsContextPositionReasoning.Id = 226;
			bbuAnalyticsContextPositionReasoning.ImageOptions.Image = Properties.Resources.AnalyticsPositionReasoning;
			bbuAnalyticsContextPositionReasoning.ImageOptions.LargeImage = Properties.Resources.AnalyticsPositionReasoning32;
			bbuAnalyticsContextPositionReasoning.Name = "bbuAnalyticsContextPositionReasoning";
			bbuAnalyticsContextPositionReasoning.ItemClick += bbuAnalyticsContextPositionReasoning_ItemClick;

			// Command bars
			ripHome.Groups.AddRange([ripgHomeCorpus, ripgHomeElement, ripgHomeInfo, ripgHomeEmbedded, ripgHomeTeam]);
			ripHome.Name = "ripHome";
			ripHome.Text = "Home";

			ripgHomeCorpus.ItemLinks.Add (bbuHomeCorpusSave);
			ripgHomeCorpus.ItemLinks.Add (bbuViewShowReload);
			ripgHomeCorpus.ItemLinks.Add (bbuHomeCorpusAccessMode);
			ripgHomeCorpus.Name = "ripgHomeCorpus";
			ripgHomeCorpus.Text = "Corpus";

			ripgHomeElement.ItemLinks.Add (bbuHomeElementProperties);
			ripgHomeElement.ItemLinks.Add (bbuHomeElementDelete);
			ripgHomeElement.ItemLinks.Add (bbuHomeElementMove, true);
			ripgHomeElement.ItemLinks.Add (bbuHomeElementFindDuplicates);
			ripgHomeElement.ItemLinks.Add (bbuHomeElementExplore, true);
			ripgHomeElement.Name = "ripgHomeElement";
			ripgHomeElement.Text = "Element";

			ripgHomeInfo.ItemLinks.Add (bbuHomeInfoCorpusStats);
			ripgHomeInfo.ItemLinks.Add (bbuHomeInfoAggregateStats);
			ripgHomeInfo.Name = "ripgHomeInfo";
			ripgHomeInfo.Text = "Info";

			ripgHomeEmbedded.ItemLinks.Add (bbuHomeEmbeddedContext);
			ripgHomeEmbedded.ItemLinks.Add (bbuHomeEmbeddedOntology);
			ripgHomeEmbedded.ItemLinks.Add (bbuHomeEmbeddedQuestionSet);
			ripgHomeEmbedded.Name = "ripgHomeEmbedded";
			ripgHomeEmbedded.Text = "Embedded";

			ripgHomeTeam.ItemLinks.Add(bbuHomeTeamAnalysts);
			ripgHomeTeam.Name = "ripgHomeTeam";
			ripgHomeTeam.Text = "Team";

			ripView.Groups.AddRange([ripgViewShow, ripgViewHighlights, ripgViewPanels, ripgViewWindows]);
			ripView.Name = "ripView";
			ripView.Text = "View";

			ripgViewShow.ItemLinks.Add (bbuViewShowReload); 
			ripgViewShow.ItemLinks.Add (bbuViewShowCollapseAll, true);
			ripgViewShow.ItemLinks.Add (bbuViewShowGroupsOnly);
			ripgViewShow.ItemLinks.Add (bbuViewShowExpandAll);
			ripgViewShow.ItemLinks.Add (bbuViewShowOrganise, true);
			ripgViewShow.ItemLinks.Add (bbuViewShowViewBy);
			ripgViewShow.ItemLinks.Add (bchkViewShowSourceIds, true);
			ripgViewShow.ItemLinks.Add (bchkViewShowAnonymise);
			ripgViewShow.ItemLinks.Add (bchkViewShowHighlightGroups, true);
			ripgViewShow.ItemLinks.Add (bchkViewShowEmptyGroups);
			ripgViewShow.Name = "ripgViewShow";
			ripgViewShow.Text = "Show";

			ripgViewHighlights.ItemLinks.Add (bchkViewHighlightsToggle);
			ripgViewHighlights.ItemLinks.Add (bbuViewHighlightsManage);
			ripgViewHighlights.Name = "ripgViewHighlights";
			ripgViewHighlights.Text = "Highlights";

			ripgViewPanels.ItemLinks.Add(bchkViewPanelsFilter);
			ripgViewPanels.ItemLinks.Add(bchkViewPanelsBookmarks, true);
			ripgViewPanels.ItemLinks.Add (bchkViewPanelsComments);
			ripgViewPanels.Name = "ripgViewPanels";
			ripgViewPanels.Text = "Panels";

			ripgViewWindows.ItemLinks.Add (bbuViewWindowsCloseAllPages);
			ripgViewWindows.ItemLinks.Add (bchkViewWindowsSplitNone, true);
			ripgViewWindows.ItemLinks.Add (bchkViewWindowsSplitHorizontal);
			ripgViewWindows.ItemLinks.Add (bchkViewWindowsSplitVertical);
			ripgViewWindows.ItemLinks.Add (bbuViewWindowsList, true);
			ripgViewWindows.Name = "ripgViewWindows";
			ripgViewWindows.Text = "Windows";

			ripShared.Groups.AddRange(new RibbonPageGroup[] { ripgSharedSync, ripgSharedCheck, ripgSharedManage });
			ripShared.Name = "ripShared";
			ripShared.Text = "Shared";

			ripgSharedSync.ItemLinks.Add(bbuSharedSyncSync);
			ripgSharedSync.Name = "ripgSharedSync";
			ripgSharedSync.Text = "Sync";

			ripgSharedCheck.ItemLinks.Add(bbuSharedCheckOut);
			ripgSharedCheck.ItemLinks.Add(bbuSharedCheckIn);
			ripgSharedCheck.ItemLinks.Add(bbuSharedCheckOutUndo);
			ripgSharedCheck.Name = "ripgSharedCheck";
			ripgSharedCheck.Text = "Check In && Out";

			ripgSharedManage.ItemLinks.Add(bbuSharedManagePermission);
			ripgSharedManage.Name = "ripgSharedManage";
			ripgSharedManage.Text = "Manage";

			ripCorpus.Groups.AddRange([ripgCorpusSearch, ripgCorpusFilter, ripgCorpusCollections, ripgCorpusElements, ripgCorpusFiles, ripgCorpusCustomise]);
			ripCorpus.Name = "ripCorpus";
			ripCorpus.Text = "Corpus";

			ripgCorpusSearch.ItemLinks.Add(bbuCorpusSearchSearchAndReplace);
			ripgCorpusSearch.Name = "ripgCorpusSearch";
			ripgCorpusSearch.Text = "Search";

			ripgCorpusFilter.ItemLinks.Add(bbuCorpusFilterEdit);
			ripgCorpusFilter.ItemLinks.Add(bbuCorpusFilterRemove);
			ripgCorpusFilter.Name = "ripgCorpusFilter";
			ripgCorpusFilter.Text = "Filter";

			ripgCorpusCollections.ItemLinks.Add (bbuCorpusCollectionsCreate);
			ripgCorpusCollections.ItemLinks.Add (bbuCorpusCollectionsManage);
			ripgCorpusCollections.Name = "ripgCorpusCollections";
			ripgCorpusCollections.Text = "Collections";

			ripgCorpusElements.ItemLinks.Add (bbuCorpusElementsManageFolders);
			ripgCorpusElements.ItemLinks.Add (bbuCorpusElementsManageLabels);
			ripgCorpusElements.ItemLinks.Add (bbuCorpusElementsManageTopics);
			ripgCorpusElements.ItemLinks.Add (bbuCorpusElementsManageAuthors);
			ripgCorpusElements.Name = "ripgCorpusElements";
			ripgCorpusElements.Text = "Elements";

			ripgCorpusFiles.ItemLinks.Add (bbuCorpusFilesPersistStructure);
			ripgCorpusFiles.ItemLinks.Add (bbuCorpusFilesUpdateVersions);
			ripgCorpusFiles.ItemLinks.Add (bbuCorpusFilesManage);
			ripgCorpusFiles.Name = "ripgCorpusFiles";
			ripgCorpusFiles.Text = "Files";

			ripgCorpusCustomise.ItemLinks.Add (bbuCorpusCustomiseOptionLists);
			ripgCorpusCustomise.ItemLinks.Add (bbuCorpusCustomiseCustomProperties);
			ripgCorpusCustomise.Name = "ripgCorpusCustomise";
			ripgCorpusCustomise.Text = "Customise";

			ripTopic.Groups.AddRange (new RibbonPageGroup[] { ripgTopicTopic, ripgTopicEmbedded });
			ripTopic.Name = "ripTopic";
			ripTopic.Text = "Topic";

			ripgTopicTopic.ItemLinks.Add(bbuHomeElementProperties);
			ripgTopicTopic.ItemLinks.Add(bbuHomeElementDelete);
			ripgTopicTopic.ItemLinks.Add(bbuHomeElementMove, true);
			ripgTopicTopic.ItemLinks.Add(bbuHomeElementFindDuplicates);
			ripgTopicTopic.ItemLinks.Add(bbuHomeElementExplore, true);
			ripgTopicTopic.Name = "ripgTopicTopic";
			ripgTopicTopic.Text = "Topic";

			ripgTopicEmbedded.ItemLinks.Add(bbuTopicEmbeddedContext);
			ripgTopicEmbedded.ItemLinks.Add(bbuTopicEmbeddedOntology);
			ripgTopicEmbedded.ItemLinks.Add(bbuTopicEmbeddedQuestionSet);
			ripgTopicEmbedded.Name = "ripgTopicEmbedded";
			ripgTopicEmbedded.Text = "Embedded";

			ripActiveDocuments.Groups.AddRange([ripgActiveDocumentsDocuments, ripgActiveDocumentsAuto, ripgActiveDocumentsOrganise, ripgActiveDocumentsText, ripgActiveDocumentsDependent]);
			ripActiveDocuments.Name = "ripActiveDocuments";
			ripActiveDocuments.Text = "Active Documents";
			
			ripgActiveDocumentsDocuments.ItemLinks.Add (bbuActiveDocumentsDocumentsDelete, true);
			ripgActiveDocumentsDocuments.ItemLinks.Add(bbuActiveDocumentsDocumentsDeleteDiscard);
			ripgActiveDocumentsDocuments.ItemLinks.Add (bbuActiveDocumentsDocumentsMove, true);
			ripgActiveDocumentsDocuments.ItemLinks.Add (bbuActiveDocumentsDocumentsExplore, true);
			ripgActiveDocumentsDocuments.Name = "ripgActiveDocumentsDocuments";
			ripgActiveDocumentsDocuments.Text = "Documents";

			ripgActiveDocumentsAuto.ItemLinks.Add (bbuActiveDocumentsAutoTitle);
			ripgActiveDocumentsAuto.ItemLinks.Add (bbuActiveDocumentsAutoLanguage);
			ripgActiveDocumentsAuto.ItemLinks.Add (bbuActiveDocumentsAutoSourceId);
			ripgActiveDocumentsAuto.Name = "ripgActiveDocumentsAuto";
			ripgActiveDocumentsAuto.Text = "Auto";

			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseAddLabel);
			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseAddTopic);
			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseAddAuthor);
			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseDiscard, true);
			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseDoNotDiscard);
			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseAddToCollection, true);
			ripgActiveDocumentsOrganise.ItemLinks.Add (bbuActiveDocumentsOrganiseRemoveFromCollection);
			ripgActiveDocumentsOrganise.Name = "ripgActiveDocumentsOrganise";
			ripgActiveDocumentsOrganise.Text = "Organise";

			ripgActiveDocumentsText.ItemLinks.Add(bbuActiveDocumentsTextExtract);
			ripgActiveDocumentsText.ItemLinks.Add(bbuActiveDocumentsTextCreateTextFiles, true);
			ripgActiveDocumentsText.ItemLinks.Add(bbuActiveDocumentsTextAddTitle);
			ripgActiveDocumentsText.ItemLinks.Add(bbuActiveDocumentsTextNormalise, true);
			ripgActiveDocumentsText.ItemLinks.Add(bbuActiveDocumentsTextCleanUp);
			ripgActiveDocumentsText.Name = "ripgActiveDocumentsText";
			ripgActiveDocumentsText.Text = "Text";

			ripgActiveDocumentsDependent.ItemLinks.Add (bbuActiveDocumentsDependentContext);
			ripgActiveDocumentsDependent.ItemLinks.Add (bbuActiveDocumentsDependentOntology);
			ripgActiveDocumentsDependent.ItemLinks.Add (bbuActiveDocumentsDependentArgumentationModel);
			ripgActiveDocumentsDependent.ItemLinks.Add(bbuActiveDocumentsDependentAgencyModel);
			ripgActiveDocumentsDependent.Name = "ripgActiveDocumentsDependent";
			ripgActiveDocumentsDependent.Text = "Embedded";

			ripDocument.Groups.AddRange(new RibbonPageGroup[] { ripgDocumentDocument, ripgDocumentOrganise, ripgDocumentText, ripgDocumentDependent });
			ripDocument.Name = "ripDocument";
			ripDocument.Text = "Document";

			ripgDocumentDocument.ItemLinks.Add (bbuHomeElementProperties);
			ripgDocumentDocument.ItemLinks.Add (bbuHomeElementDelete);
			ripgDocumentDocument.ItemLinks.Add (bbuHomeElementMove, true);
			ripgDocumentDocument.ItemLinks.Add (bbuHomeElementFindDuplicates);
			ripgDocumentDocument.ItemLinks.Add (bbuHomeElementExplore, true);
			ripgDocumentDocument.Name = "ripgDocumentDocument";
			ripgDocumentDocument.Text = "Document";

			ripgDocumentOrganise.ItemLinks.Add (bbuDocumentOrganiseAddToCollection);
			ripgDocumentOrganise.ItemLinks.Add (bbuDocumentOrganiseRemoveFromCollection);
			ripgDocumentOrganise.Name = "ripgDocumentOrganise";
			ripgDocumentOrganise.Text = "Organise";

			ripgDocumentText.ItemLinks.Add (bbuDocumentTextExtract);
			ripgDocumentText.ItemLinks.Add (bbuDocumentTextCreateTextFile, true);
			ripgDocumentText.ItemLinks.Add (bbuDocumentTextNormalise); 
			ripgDocumentText.ItemLinks.Add (bbuDocumentTextCleanUp); 
			ripgDocumentText.Name = "ripgDocumentText";
			ripgDocumentText.Text = "Text";

			ripgDocumentDependent.ItemLinks.Add (bbuDocumentDependentContext);
			ripgDocumentDependent.ItemLinks.Add (bbuDocumentDependentOntology);
			ripgDocumentDependent.ItemLinks.Add (bbuDocumentDependentArgumentationModel);
			ripgDocumentDependent.ItemLinks.Add (bbuDocumentDependentAgencyModel);
			ripgDocumentDependent.Name = "ripgDocumentDependent";
			ripgDocumentDependent.Text = "Embedded";

			ripInsert.Groups.AddRange(new RibbonPageGroup[] { ripgInsertElements, ripgInsertDocuments });
			ripInsert.Name = "ripInsert";
			ripInsert.Text = "Insert";

			ripgInsertElements.ItemLinks.Add (bbuInsertFoldersNewFolders);
			ripgInsertElements.ItemLinks.Add (bbuInsertLabelsNewLabels, true);
			ripgInsertElements.ItemLinks.Add (bbuInsertTopicsNewTopics);
			ripgInsertElements.ItemLinks.Add (bbuInsertAuthorsNewAuthors);
			ripgInsertElements.Name = "ripgInsertElements";
			ripgInsertElements.Text = "Elements";

			ripgInsertDocuments.ItemLinks.Add(bbuInsertDocumentsNewDocuments);
			ripgInsertDocuments.ItemLinks.Add(bbuInsertDocumentsSync);
			ripgInsertDocuments.ItemLinks.Add(bbuInsertDocumentsNewDocumentReference, true);
			ripgInsertDocuments.Name = "ripgInsertDocuments";
			ripgInsertDocuments.Text = "Documents";

			ripAnalytics.Groups.AddRange(new RibbonPageGroup[] { ripgAnalyticsVolume, ripgAnalyticsContent, ripgAnalyticsStructure, ripgAnalyticsDiscourse, ripgAnalyticsPatterns, ripgAnalyticsArgumentation, ripgAnalyticsSemantics, ripgAnalyticsContext});
			ripAnalytics.Name = "ripAnalytics";
			ripAnalytics.Text = "Analytics";

			ripgAnalyticsVolume.ItemLinks.Add (bbuAnalyticsVolumeSize);
			ripgAnalyticsVolume.ItemLinks.Add (bbuAnalyticsVolumeEvolution);
			ripgAnalyticsVolume.ItemLinks.Add (bbuAnalyticsVolumeAnalysisProgress);
			ripgAnalyticsVolume.Name = "ripgAnalyticsVolume";
			ripgAnalyticsVolume.Text = "Volume";

			ripgAnalyticsContent.ItemLinks.Add(bbuAnalyticsContentWordFrequency);
			ripgAnalyticsContent.ItemLinks.Add(bbuAnalyticsContentReadability);
			ripgAnalyticsContent.ItemLinks.Add(bbuAnalyticsContentElementDensity);
			ripgAnalyticsContent.Name = "ripgAnalyticsContent";
			ripgAnalyticsContent.Text = "Content";

			ripgAnalyticsStructure.ItemLinks.Add(bbuAnalyticsStructureContextCoverage);
			ripgAnalyticsStructure.ItemLinks.Add(bbuAnalyticsStructureCentrality);
			ripgAnalyticsStructure.Name = "ripgAnalyticsStructure";
			ripgAnalyticsStructure.Text = "Structure";

			ripgAnalyticsDiscourse.ItemLinks.Add(bbuAnalyticsDiscourseCanonicity);
			ripgAnalyticsDiscourse.Name = "ripgAnalyticsDiscourse";
			ripgAnalyticsDiscourse.Text = "Discourse";

			ripgAnalyticsPatterns.ItemLinks.Add(bbuAnalyticsPatternsCollocation);
			ripgAnalyticsPatterns.ItemLinks.Add(bbuAnalyticsPatternsCoOccurrence);
			ripgAnalyticsPatterns.ItemLinks.Add(bbuAnalyticsPatternsSignificance);
			ripgAnalyticsPatterns.ItemLinks.Add(bbuAnalyticsPatternsIntertextuality);
			ripgAnalyticsPatterns.Name = "ripgAnalyticsPatterns";
			ripgAnalyticsPatterns.Text = "Patterns";

			ripgAnalyticsArgumentation.ItemLinks.Add(bbuAnalyticsArgumentationC3);
			ripgAnalyticsArgumentation.Name = "ripgAnalyticsArgumentation";
			ripgAnalyticsArgumentation.Text = "Argumentation";

			ripgAnalyticsSemantics.ItemLinks.Add(bbuAnalyticsSemanticsDenotation);
			ripgAnalyticsSemantics.ItemLinks.Add(bbuAnalyticsSemanticsConceptDistribution);
			ripgAnalyticsSemantics.Name = "ripgAnalyticsSemantics";
			ripgAnalyticsSemantics.Text = "Semantics";

			ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextLikeAboutness);
			ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextLikeMindedness);
			ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextPositionReasoning);
			ripgAnalyticsContext.ItemLinks.Add(bbuAnalyticsContextPositionAdherence);
			ripgAnalyticsContext.Name = "ripgAnalyticsContext";
			ripgAnalyticsContext.Text = "Context";

			ripHelp.Groups.AddRange(new RibbonPageGroup[] { ripgHelpHelp });
			ripHelp.Name = "ripHelp";
			ripHelp.Text = "Help";

			ripgHelpHelp.ItemLinks.Add (bbuHelpHelpUsersManual);
			ripgHelpHelp.ItemLinks.Add (bbuHelpHelpIatMlResources);
			ripgHelpHelp.ItemLinks.Add (bbuHelpHelpReleaseHistory);
			ripgHelpHelp.ItemLinks.Add (bbuHelpHelpAbout);
			ripgHelpHelp.Name = "ripgHelpHelp";
			ripgHelpHelp.Text = "Help";

			// Status bar
			rsbMain.ItemLinks.Add (bsiMessage);
			rsbMain.ItemLinks.Add (beiProgress);
			rsbMain.ItemLinks.Add(bsiDocumentCount);
			rsbMain.ItemLinks.Add (bsiAccessMode);
			rsbMain.ItemLinks.Add (bsiShared);
			rsbMain.ItemLinks.Add (bsiUserName);
			rsbMain.ItemLinks.Add (bsiIsDirty);
			rsbMain.Location = new System.Drawing.Point(0, 702);
			rsbMain.Name = "rsbMain";
			rsbMain.Ribbon = ribMain;
			rsbMain.Size = new System.Drawing.Size(1008, 27);

			// Docked panels
			dopaFilter.Controls.Add(dopacFilter);
			dopaFilter.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			dopaFilter.ID = new System.Guid("012b9193-774d-4e72-8ca0-a2bcc6420fd4");
			dopaFilter.Location = new System.Drawing.Point(3, 26);
			dopaFilter.Name = "dopaFilter";
			dopaFilter.Options.AllowDockAsTabbedDocument = false;
			dopaFilter.Options.ShowMaximizeButton = false;
			dopaFilter.Options.ShowMinimizeButton = false;
			dopaFilter.OriginalSize = new System.Drawing.Size(335, 473);
			dopaFilter.Size = new System.Drawing.Size(335, 497);
			dopaFilter.Text = "Filter";
			dopaFilter.ClosedPanel += dopaFilter_ClosedPanel;
			dopacFilter.Controls.Add(fedMain);
			dopacFilter.Location = new System.Drawing.Point(0, 0);
			dopacFilter.Name = "dopacFilter";
			dopacFilter.Size = new System.Drawing.Size(335, 497);
			dopacFilter.TabIndex = 0;
			fedMain.Dock = WinForms.DockStyle.Fill;
			fedMain.Location = new System.Drawing.Point(0, 0);
			fedMain.Name = "fedMain";
			fedMain.Size = new System.Drawing.Size(335, 497);
			fedMain.TabIndex = 0;

			dopaBookmarks.Controls.Add(dopacBookmarks);
			dopaBookmarks.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			dopaBookmarks.ID = new System.Guid("83a79bfc-2ad2-4bfe-9172-d41c67290356");
			dopaBookmarks.Location = new System.Drawing.Point(3, 26);
			dopaBookmarks.Name = "dopaBookmarks";
			dopaBookmarks.Options.AllowDockAsTabbedDocument = false;
			dopaBookmarks.Options.ShowMaximizeButton = false;
			dopaBookmarks.Options.ShowMinimizeButton = false;
			dopaBookmarks.OriginalSize = new System.Drawing.Size(335, 473);
			dopaBookmarks.Size = new System.Drawing.Size(335, 497);
			dopaBookmarks.Text = "Bookmarks";
			dopaBookmarks.ClosedPanel += dopaBookmarks_ClosedPanel;
			dopacBookmarks.Controls.Add(bmkedMain);
			dopacBookmarks.Location = new System.Drawing.Point(0, 0);
			dopacBookmarks.Name = "dopacBookmarks";
			dopacBookmarks.Size = new System.Drawing.Size(335, 497);
			dopacBookmarks.TabIndex = 0;
			bmkedMain.Dock = WinForms.DockStyle.Fill;
			bmkedMain.ImageList = imglsMain;
			bmkedMain.Location = new System.Drawing.Point(0, 0);
			bmkedMain.Name = "bmkedMain";
			bmkedMain.Size = new System.Drawing.Size(335, 497);
			bmkedMain.TabIndex = 0;

			dopaComments.Controls.Add(dopacComments);
			dopaComments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			dopaComments.ID = new System.Guid("3699f3e6-06b5-4783-a492-58d06abc9257");
			dopaComments.Location = new System.Drawing.Point(3, 26);
			dopaComments.Name = "dopaComments";
			dopaComments.Options.AllowDockAsTabbedDocument = false;
			dopaComments.Options.ShowMaximizeButton = false;
			dopaComments.Options.ShowMinimizeButton = false;
			dopaComments.OriginalSize = new System.Drawing.Size(335, 473);
			dopaComments.Size = new System.Drawing.Size(335, 497);
			dopaComments.Text = "Comments";
			dopaComments.ClosedPanel += dopaComments_ClosedPanel;
			dopacComments.Controls.Add(comedMain);
			dopacComments.Location = new System.Drawing.Point(0, 0);
			dopacComments.Name = "dopacComments";
			dopacComments.Size = new System.Drawing.Size(335, 497);
			dopacComments.TabIndex = 0;
			comedMain.Dock = WinForms.DockStyle.Fill;
			comedMain.ImageList = imglsMain;
			comedMain.Location = new System.Drawing.Point(0, 0);
			comedMain.Name = "comedMain";
			comedMain.Size = new System.Drawing.Size(335, 497);
		}
		#pragma warning restore CS8618
	}
}
