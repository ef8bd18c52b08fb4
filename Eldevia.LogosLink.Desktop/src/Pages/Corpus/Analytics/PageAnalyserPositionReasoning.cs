/*
 * Runs a position reasoning analysis on a loaded corpus and shows its results in three DevExpress
 * tree lists: argumentation model records, agency model records, and both kinds together. SetUp
 * creates the PositionReasoningAnalyser, wires the organise-by menu and adds the export commands.
 * ShowData rebuilds all three trees from the analyser once its status is FinishedSuccess, nesting
 * theme, position, holder, record and then secondary records or supporting text rows. Every row's
 * Tag holds the object it shows, and the selection helpers read those tags to decide what the
 * navigate button opens and from which document. Sorting, holder choice and record captions all
 * read m_ob, so a change of grouping goes through SetOrganiseBy and a full rebuild.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	/// <summary>
	/// Supplies its analyser through the Analyser property and overrides SetUp, ShowData,
	/// ReloadEnvironmentInfo, RefreshUI and ProcessDpiScaling of PageAnalyserCorpus to fill and
	/// refresh the three result trees.
	/// </summary>
	internal class PageAnalyserPositionReasoning : PageAnalyserCorpus
	{
		public PageAnalyserPositionReasoning()
		{
			// Must run first, because the wrapper on the next line needs imglsMain to exist.
			InitializeComponent();
			// The loaders below fill this wrapper around imglsMain, and imglsMain is the
			// StateImageList of all three trees, so IndexOfKey lookups later find only icons added
			// here.
			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_Corpus(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
			UiUtils.LoadImageList_AgencyModel(m_bimglsMain);
			// tsMain4 is hidden in the designer and its items are shown through the merged page
			// toolbar.
			MergeToolStrip(tsMain4);
			// The count labels stay blank until ShowData fills them after a successful run,
			// because the designer text is a placeholder.
			laArgumentationModelCount.Text = string.Empty;
			laAgencyModelCount.Text = string.Empty;
			// Focus goes to the tree on the first tab when the page is shown.
			FocusOnShown = tlArgumentationModels;
		}

		/// <summary>
		/// m_lcor.Corpus is read only after the base SetUp overload has been given lcor, and m_ana
		/// must exist before ReloadEnvironmentInfo, which otherwise stops after the base work.
		/// </summary>
		internal override void SetUp(LoadedCorpus lcor)
		{
			// Grouping starts by adherence degree every time the page is set up.
			m_ob = OrganiseBy.AdherenceDegree;
			// Only this member gets a custom caption. Document keeps the caption BetterEnumType
			// gives it.
			m_betOrganiseBy.AllItems[OrganiseBy.AdherenceDegree].Text = "Adherence Degree";
			UiUtils.LoadDropDownMenuEnum(tsddbuOrganiseBy, m_betOrganiseBy, []);
			// The manager reads m_ob to show the check mark and calls SetOrganiseBy when an item
			// is picked.
			new CheckItemSetManagerToolStrip<OrganiseBy>(tsddbuOrganiseBy, () => m_ob, SetOrganiseBy);
			SetUp(lcor, "Position Reasoning Analytics", false, false);
			// Each command calls one of the three Export methods below, which compose text tables
			// from the analyser's results.
			AddExportCommand("Argumentation Position Reasoning Data", null, ExportArgumentationModelPositionReasoningData);
			AddExportCommand("Agency Position Reasoning Data", null, ExportAgencyModelPositionReasoningData);
			AddExportCommand("Aggregated Position Reasoning Data", null, ExportAggregatedPositionReasoningData);
			// A new analyser is created on every SetUp, so results from an earlier set-up are not
			// carried over.
			m_ana = new PositionReasoningAnalyser(m_lcor.Corpus);
			ReloadEnvironmentInfo();
		}

		/// <summary>
		/// Returns null before SetUp, which is what the null test in ShowData catches.
		/// </summary>
		protected override Analyser Analyser => m_ana;

		/// <summary>
		/// Holders are created while the trees are built, so changing the grouping needs a full
		/// rebuild through ShowData.
		/// </summary>
		private void SetOrganiseBy(OrganiseBy ob)
		{
			// Assigned before ShowData because SortResults, the holder lookups and the record
			// captions all read m_ob while the trees are rebuilt.
			m_ob = ob;
			ShowData();
		}

		/// <summary>
		/// Keeps the agent picker in step with the analyser's reference context and its chosen
		/// agent.
		/// </summary>
		protected override void ReloadEnvironmentInfo()
		{
			base.ReloadEnvironmentInfo();
			// m_ana is null until SetUp assigns it, so calls before that do only the base work.
			if (m_ana == null)
			{
				return;
			}
			// When the reference context is null, m_cxCurrent keeps the last context and the
			// picker keeps its old items, but it is disabled below.
			if (m_ana.ReferenceContext != null)
			{
				// The picker is rebuilt only when the reference context object changes. Its
				// selection is set again from the analyser on every reload.
				if (m_ana.ReferenceContext != m_cxCurrent)
				{
					m_cxCurrent = m_ana.ReferenceContext;
					// The picker lists the agents of the reference context, wrapped as an embedded
					// loaded context.
					itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext, false), true, m_ana.ReferenceContext.Agents, null);
				}
			}
			// Without a reference context there are no agents to choose, and the picker's null
			// text stands for all agents.
			itpkAgent.Enabled = (m_ana.ReferenceContext != null);
			// Assigned even while the picker is disabled, so a null Agent shows the "(all agents)"
			// null text set in the designer.
			itpkAgent.SelectedItem = m_ana.Agent;
		}

		/// <summary>
		/// Each tree is cleared and rebuilt in full on every call. No nodes are reused between
		/// calls.
		/// </summary>
		internal protected override void ShowData()
		{
			base.ShowData();
			// Returns before the labels or trees are touched, so they are rebuilt only when
			// results are ready.
			if ((Analyser == null) || (Analyser.Status != Common.AnalyserStatus.FinishedSuccess))
			{
				return;
			}
			// The argumentation model count comes straight from the analyser, not from the number
			// of rows in the tree.
			laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
			// Updates are batched between BeginUpdate and EndUpdate. ExpandAll runs before
			// BestFitColumns so the nested rows are measured too.
			tlArgumentationModels.BeginUpdate();
			tlArgumentationModels.ClearNodes();
			// Every theme gets a node before its results are filtered, so a theme without
			// positions still shows as an empty node.
			foreach (Theme th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
			{
				// A theme's parent is found only if its node was already appended, so this relies
				// on the ordering placing a parent theme before its children. When no node is
				// found, FirstOrDefault returns null and the theme is appended at the root.
				TreeListNode tlnoParent = tlArgumentationModels.FindNodes(tlno => tlno.Tag is Theme g && g == th.ParentTheme).FirstOrDefault();
				TreeListNode tlnoTheme = AppendContextElementKindNode(tlArgumentationModels, th, tlnoParent);
				// Results are scanned once per theme, keeping only positions owned by that theme,
				// ordered by Id. Work therefore grows with themes times positions.
				foreach (var kvp in m_ana.ArgumentationModelPositionReasoningResults.Where(kvp => kvp.Key.OwnerTheme == th).OrderBy(kvp => kvp.Key.Id))
				{
					TreeListNode tlnoPosition = AppendContextElementKindNode(tlArgumentationModels, kvp.Key, tlnoTheme);
					// Adds the holders and records under the position row; the averaging step
					// below reads the holders it creates.
					AppendPropositionNodes_Argumentation(tlArgumentationModels, kvp.Value, tlnoPosition);
					// Only adherence-degree holders get averaged values. Document holders are
					// created with a caption alone, so their two numeric columns stay empty.
					if (m_ob == OrganiseBy.AdherenceDegree)
					{
						foreach (TreeListNode tlnoAdherenceDegree in tlnoPosition.Nodes)
						{
							// Direct children of an adherence holder are only primary record
							// nodes, because secondary records hang one level lower, so the cast
							// holds and the average covers primary records alone. A holder is
							// created only together with its first record, so Average never sees
							// an empty sequence. Example: cogencies 2.0 and 3.0 give 2.5, shown as
							// "2.5" by the N1 format.
							double dCogency = tlnoAdherenceDegree.Nodes.Average(tlno => ((PrimaryArgumentationPositionReasoningRecord)tlno.Tag).Cogency);
							// Averaged the same way. Example: relative cogencies 0.40 and 0.60
							// give 0.50, which the P2 column shows as "50.00 %".
							double dRelativeCogency = tlnoAdherenceDegree.Nodes.Average(tlno => ((PrimaryArgumentationPositionReasoningRecord)tlno.Tag).RelativeCogency);
							// The holder row gets the averages in the same two columns its record
							// rows use, so the column formats apply to both.
							tlnoAdherenceDegree.SetValue(tlcCogency, dCogency);
							tlnoAdherenceDegree.SetValue(tlcRelativeCogency, dRelativeCogency);
						}
					}
				}
			}
			tlArgumentationModels.ExpandAll();
			tlArgumentationModels.BestFitColumns();
			tlArgumentationModels.EndUpdate();
			// The agency tree follows the same theme and position walk but has one column and no
			// averaging step.
			laAgencyModelCount.Text = DataConversion.Int32ToTextCount(m_ana.AgencyModelCount);
			tlAgencyModels.BeginUpdate();
			tlAgencyModels.ClearNodes();
			foreach (Theme th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
			{
				TreeListNode tlnoParent = tlAgencyModels.FindNodes(tlno => tlno.Tag is Theme g && g == th.ParentTheme).FirstOrDefault();
				TreeListNode tlnoTheme = AppendContextElementKindNode(tlAgencyModels, th, tlnoParent);
				foreach (var kvp in m_ana.AgencyModelPositionReasoningResults.Where(kvp => kvp.Key.OwnerTheme == th).OrderBy(kvp => kvp.Key.Id))
				{
					TreeListNode tlnoPosition = AppendContextElementKindNode(tlAgencyModels, kvp.Key, tlnoTheme);
					// Adds holders, agency records and supporting text rows under the position
					// row.
					AppendResponsePartNodes_Agency(tlAgencyModels, kvp.Value, tlnoPosition);
				}
			}
			tlAgencyModels.ExpandAll();
			tlAgencyModels.BestFitColumns();
			tlAgencyModels.EndUpdate();
			// The aggregated tree has no count label; it mixes primary argumentation and agency
			// records under the same positions.
			tlAggregated.BeginUpdate();
			tlAggregated.ClearNodes();
			foreach (Theme th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
			{
				TreeListNode tlnoParent = tlAggregated.FindNodes(tlno => tlno.Tag is Theme g && g == th.ParentTheme).FirstOrDefault();
				TreeListNode tlnoTheme = AppendContextElementKindNode(tlAggregated, th, tlnoParent);
				foreach (var kvp in m_ana.AggregatedPositionReasoningResults.Where(kvp => kvp.Key.OwnerTheme == th).OrderBy(kvp => kvp.Key.Id))
				{
					TreeListNode tlnoPosition = AppendContextElementKindNode(tlAggregated, kvp.Key, tlnoTheme);
					// Adds holders and records of both kinds under the position row.
					AppendPropositionNodes_Aggregated(tlAggregated, kvp.Value, tlnoPosition);
				}
			}
			tlAggregated.ExpandAll();
			tlAggregated.BestFitColumns();
			tlAggregated.EndUpdate();
		}

		/// <summary>
		/// Used for theme and position rows. The caption honours the ShowIdentifiers setting of the
		/// default context, and because the Tag is the element itself, GetSelectedElement returns
		/// it while GetSelectedDocumentIndirect returns null for it.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
		{
			// Only the first column gets a value, so theme and position rows show no cogency.
			TreeListNode tlno = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false) }, tlnoParent);
			tlno.Tag = cxe;
			// Icons are looked up by the element's type name. IndexOfKey returns -1 for a missing
			// key, and the row then shows no state image.
			tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
			return tlno;
		}

		/// <summary>
		/// Every root must be a primary record, or the casts in the key selectors throw
		/// InvalidCastException. The sort order decides the order in which holders are first
		/// created. Example, organised by degree: roots (D2, doc 5), (D1, doc 7), (D1, doc 2), with
		/// D1 ordering before D2, come out as (D1, 2), (D1, 7), (D2, 5). The D1 holder is therefore
		/// created first and holds two records. OrderBy is stable, so ties in both keys keep their
		/// input order.
		/// </summary>
		private IEnumerable<DataTreeNode<ArgumentationPositionReasoningRecord>> SortResults(IReadOnlyList<DataTreeNode<ArgumentationPositionReasoningRecord>> tnos)
		{
			IEnumerable<DataTreeNode<ArgumentationPositionReasoningRecord>> tnosSorted;
			switch (m_ob)
			{
				case OrganiseBy.AdherenceDegree:
					// Sorting by degree first makes holders appear in degree order, and records
					// inside a holder appear by document id.
					tnosSorted = tnos.OrderBy(tno => ((PrimaryArgumentationPositionReasoningRecord)tno.Content).AdherenceDegree)
					.ThenBy(tno => tno.Content.Document.Id);
					break;
				case OrganiseBy.Document:
					// Sorting by document first makes document holders appear by id, and each
					// document's records appear by degree.
					tnosSorted = tnos.OrderBy(tno => tno.Content.Document.Id)
					.ThenBy(tno => ((PrimaryArgumentationPositionReasoningRecord)tno.Content).AdherenceDegree);
					break;
				default:
					// Reached only for values outside OrganiseBy's members.
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise by", m_ob);
			}
			return tnosSorted;
		}

		/// <summary>
		/// The same two orders as for argumentation roots, but over a flat list, because agency
		/// records have no child records.
		/// </summary>
		private IEnumerable<AgencyPositionReasoningRecord> SortResults(IReadOnlyList<AgencyPositionReasoningRecord> ayprrs)
		{
			IEnumerable<AgencyPositionReasoningRecord> ayprrsSorted;
			switch (m_ob)
			{
				case OrganiseBy.AdherenceDegree:
					ayprrsSorted = ayprrs.OrderBy(ayprr => ayprr.AdherenceDegree)
					.ThenBy(ayprr => ayprr.Document.Id);
					break;
				case OrganiseBy.Document:
					ayprrsSorted = ayprrs.OrderBy(ayprr => ayprr.Document.Id)
					.ThenBy(ayprr => ayprr.AdherenceDegree);
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise by", m_ob);
			}
			return ayprrsSorted;
		}

		/// <summary>
		/// Roots here may be primary argumentation records or agency records, so both keys come
		/// from fields common to the two, through GetAdherenceDegree for the degree.
		/// </summary>
		private IEnumerable<DataTreeNode<PositionReasoningRecord>> SortResults(IReadOnlyList<DataTreeNode<PositionReasoningRecord>> tnos)
		{
			IEnumerable<DataTreeNode<PositionReasoningRecord>> tnosSorted;
			switch (m_ob)
			{
				case OrganiseBy.AdherenceDegree:
					// The common record type exposes no degree, so GetAdherenceDegree reads it
					// from either concrete type.
					tnosSorted = tnos.OrderBy(tno => GetAdherenceDegree(tno.Content))
					.ThenBy(tno => tno.Content.Document.Id);
					break;
				case OrganiseBy.Document:
					tnosSorted = tnos.OrderBy(tno => tno.Content.Document.Id)
					.ThenBy(tno => GetAdherenceDegree(tno.Content));
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise by", m_ob);
			}
			return tnosSorted;
		}

		/// <summary>
		/// Returns the degree of a primary argumentation record or an agency record. Any other
		/// record type throws, including secondary records, which never occur as roots here.
		/// </summary>
		private static AdherenceDegree GetAdherenceDegree(PositionReasoningRecord prr)
		{
			if (prr is PrimaryArgumentationPositionReasoningRecord papr)
			{
				return papr.AdherenceDegree;
			}
			if (prr is AgencyPositionReasoningRecord aypr)
			{
				return aypr.AdherenceDegree;
			}
			// Only a root of an unexpected type reaches this line; the aggregated tree passes only
			// its roots here.
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("position reasoning record", prr);
		}

		/// <summary>
		/// For each sorted root, finds or creates the holder under the position row, appends the
		/// record row and then its secondary records. FindNodes scans the whole tree for each
		/// record, so the cost grows with the tree's size.
		/// </summary>
		private void AppendPropositionNodes_Argumentation(TreeList tl, DataTree<ArgumentationPositionReasoningRecord> treRecords, TreeListNode tlnoParent)
		{
			foreach (DataTreeNode<ArgumentationPositionReasoningRecord> trenoRoot in SortResults(treRecords.RootNodes))
			{
				// The roots of an argumentation result tree must be primary records, or this cast
				// throws.
				PrimaryArgumentationPositionReasoningRecord pprr = (PrimaryArgumentationPositionReasoningRecord)trenoRoot.Content;
				TreeListNode tlnoRecordsHolder;
				switch (m_ob)
				{
					case OrganiseBy.AdherenceDegree:
						// FindNodes searches the whole tree, so the ParentNode test keeps holders
						// per position. The same degree under another position gets its own
						// holder.
						TreeListNode tlnoSameAdherenceDegree = tl.FindNodes(tlno =>
						{
							if (tlno.ParentNode == tlnoParent)
							{
								if (tlno.Tag is AdherenceDegree e)
								{
									return (e == pprr.AdherenceDegree);
								}
							}
							return false;
						}).FirstOrDefault();
						if (tlnoSameAdherenceDegree == null)
						{
							// The holder caption is the relationship of the first record of that
							// degree. Later records with the same degree reuse the holder and its
							// caption.
							tlnoRecordsHolder = tl.AppendNode(new object[] { pprr.Relationship }, tlnoParent);
							// The holder is tagged with the degree value itself. That value is
							// what later lookups match with "is AdherenceDegree", and
							// GetSelectedElement maps it to null, which disables navigation.
							tlnoRecordsHolder.Tag = pprr.AdherenceDegree;
							// The icon key is "AdherenceDegree_" plus the enum member name, so
							// renaming a member changes the key looked up.
							tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + pprr.AdherenceDegree);
						}
						else
						{
							tlnoRecordsHolder = tlnoSameAdherenceDegree;
						}
						break;
					case OrganiseBy.Document:
						TreeListNode tlnoSameDocument = tl.FindNodes(tlno =>
						{
							if (tlno.ParentNode == tlnoParent)
							{
								if (tlno.Tag is CorpusEngine.Document e)
								{
									return (e == trenoRoot.Content.Document);
								}
							}
							return false;
						}).FirstOrDefault();
						if (tlnoSameDocument == null)
						{
							// Document holders are tagged with the document, so selecting one lets
							// the navigate button open that document.
							tlnoRecordsHolder = tl.AppendNode(new object[] { m_lcor.CorpusElementToDisplay(trenoRoot.Content.Document) }, tlnoParent);
							tlnoRecordsHolder.Tag = trenoRoot.Content.Document;
							tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("Document");
						}
						else
						{
							tlnoRecordsHolder = tlnoSameDocument;
						}
						break;
					default:
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise by", m_ob);
				}
				TreeListNode tlnoRecord = tl.AppendNode(new object[] { (m_ob == OrganiseBy.Document? trenoRoot.Content.Relationship + " " : string.Empty) + "from " + (m_ob == OrganiseBy.AdherenceDegree? trenoRoot.Content.Document.Key + " " : string.Empty) + UiUtils.ArgumentationModelElementToDisplay(trenoRoot.Content.Proposition, ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.Anonymise), trenoRoot.Content.Cogency, trenoRoot.Content.RelativeCogency }, tlnoRecordsHolder);
				tlnoRecord.Tag = trenoRoot.Content;
				// A record uses the same degree icon as its holder, so in document mode the degree
				// stays visible per row.
				tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + pprr.AdherenceDegree);
				// Child records of a root are rendered as secondary records under the record row.
				AppendPropositionNodes_Argumentation_Secondary(tl, trenoRoot.Children, tlnoRecord);
			}
		}

		/// <summary>
		/// Every child must be a secondary record, or the cast throws. Rows nest as deep as the
		/// data tree, and the icon is keyed by the relation's type name.
		/// </summary>
		private void AppendPropositionNodes_Argumentation_Secondary(TreeList tl, IReadOnlyList<DataTreeNode<ArgumentationPositionReasoningRecord>> trenosRecords, TreeListNode tlnoParent)
		{
			foreach (DataTreeNode<ArgumentationPositionReasoningRecord> trenoRecord in trenosRecords)
			{
				SecondaryArgumentationPositionReasoningRecord sapr = (SecondaryArgumentationPositionReasoningRecord)trenoRecord.Content;
				// The caption is "<relationship> <relation key> from <proposition>", with cogency
				// and relative cogency in the other two columns.
				TreeListNode tlnoRecord = tl.AppendNode(new object[] { sapr.Relationship + " " + sapr.ArgumentationRelation.Key + " from " + UiUtils.ArgumentationModelElementToDisplay(sapr.Proposition, ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.Anonymise), sapr.Cogency, sapr.RelativeCogency }, tlnoParent);
				tlnoRecord.Tag = sapr;
				tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey(sapr.ArgumentationRelation.GetType().Name);
				AppendPropositionNodes_Argumentation_Secondary(tl, trenoRecord.Children, tlnoRecord);
			}
		}

		/// <summary>
		/// This overload serves the aggregated tree. Every non-root node there must hold a
		/// SecondaryArgumentationPositionReasoningRecord, or the cast throws InvalidCastException.
		/// </summary>
		private void AppendPropositionNodes_Argumentation_Secondary(TreeList tl, IReadOnlyList<DataTreeNode<PositionReasoningRecord>> trenosRecords, TreeListNode tlnoParent)
		{
			foreach (DataTreeNode<PositionReasoningRecord> trenoRecord in trenosRecords)
			{
				SecondaryArgumentationPositionReasoningRecord sapr = (SecondaryArgumentationPositionReasoningRecord)trenoRecord.Content;
				TreeListNode tlnoRecord = tl.AppendNode(new object[] { sapr.Relationship + " " + sapr.ArgumentationRelation.Key + " from " + UiUtils.ArgumentationModelElementToDisplay(sapr.Proposition, ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.Anonymise), sapr.Cogency, sapr.RelativeCogency }, tlnoParent);
				tlnoRecord.Tag = sapr;
				tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey(sapr.ArgumentationRelation.GetType().Name);
				AppendPropositionNodes_Argumentation_Secondary(tl, trenoRecord.Children, tlnoRecord);
			}
		}

		/// <summary>
		/// Mirrors the argumentation method for flat agency lists: find or create a holder per
		/// degree or document, then append the record row and its supporting text rows.
		/// </summary>
		private void AppendResponsePartNodes_Agency(TreeList tl, IReadOnlyList<AgencyPositionReasoningRecord> prrs, TreeListNode tlnoParent)
		{
			foreach (AgencyPositionReasoningRecord prr in SortResults(prrs))
			{
				TreeListNode tlnoRecordsHolder;
				switch (m_ob)
				{
					case OrganiseBy.AdherenceDegree:
						TreeListNode tlnoSameAdherenceDegree = tl.FindNodes(tlno =>
						{
							if (tlno.ParentNode == tlnoParent)
							{
								if (tlno.Tag is AdherenceDegree e)
								{
									return (e == prr.AdherenceDegree);
								}
							}
							return false;
						}).FirstOrDefault();
						if (tlnoSameAdherenceDegree == null)
						{
							// The holder caption is the first record's relationship, and later
							// records of the same degree reuse it.
							tlnoRecordsHolder = tl.AppendNode(new object[] { prr.Relationship }, tlnoParent);
							tlnoRecordsHolder.Tag = prr.AdherenceDegree;
							tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + prr.AdherenceDegree);
						}
						else
						{
							tlnoRecordsHolder = tlnoSameAdherenceDegree;
						}
						break;
					case OrganiseBy.Document:
						TreeListNode tlnoSameDocument = tl.FindNodes(tlno =>
						{
							if (tlno.ParentNode == tlnoParent)
							{
								if (tlno.Tag is CorpusEngine.Document e)
								{
									return (e == prr.Document);
								}
							}
							return false;
						}).FirstOrDefault();
						if (tlnoSameDocument == null)
						{
							tlnoRecordsHolder = tl.AppendNode(new object[] { m_lcor.CorpusElementToDisplay(prr.Document) }, tlnoParent);
							tlnoRecordsHolder.Tag = prr.Document;
							tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("Document");
						}
						else
						{
							tlnoRecordsHolder = tlnoSameDocument;
						}
						break;
					default:
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise by", m_ob);
				}
				// The caption rule is the same as for argumentation records, but with the response
				// part shown through the ShowIdentifiers setting of the default agency model.
				TreeListNode tlnoRecord = tl.AppendNode(new object[] { (m_ob == OrganiseBy.Document? prr.Relationship + " " : string.Empty) + "from " + (m_ob == OrganiseBy.AdherenceDegree? prr.Document.Key + " " : string.Empty) + UiUtils.ResponsePartToDisplay(prr.ResponsePart, ServiceFacade.AppSettings.Settings.DefaultAgencyModel.ShowIdentifiers) }, tlnoRecordsHolder);
				tlnoRecord.Tag = prr;
				tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + prr.AdherenceDegree);
				// A record with no supporting ranges gets no child rows.
				foreach (TextRange tr in prr.SupportingTextRanges)
				{
					// Supporting-text rows are tagged with their TextRange and always sit directly
					// under the agency record row. The selection code reads ParentNode.Tag to
					// recover the record, so this nesting must be kept.
					TreeListNode tlnoSupportingText = tl.AppendNode(new object[] { prr.ResponsePart.OwnerResponse.Owner.TextContent.GetTextFromRange(tr) }, tlnoRecord);
					tlnoSupportingText.Tag = tr;
				}
			}
		}

		/// <summary>
		/// Builds holders from either root type. In document mode, primary and agency records from
		/// the same document share one holder, because the lookup matches on Document alone.
		/// </summary>
		private void AppendPropositionNodes_Aggregated(TreeList tl, DataTree<PositionReasoningRecord> treRecords, TreeListNode tlnoParent)
		{
			foreach (var trenoRoot in SortResults(treRecords.RootNodes))
			{
				TreeListNode tlnoRecordsHolder;
				switch (m_ob)
				{
					case OrganiseBy.AdherenceDegree:
						// Aggregated roots can be primary argumentation records or agency records.
						// Both carry an adherence degree, so records of either kind with the same
						// degree share one holder, captioned by whichever record came first in
						// sort order.
						if (trenoRoot.Content is PrimaryArgumentationPositionReasoningRecord preprrApr)
						{
							TreeListNode tlnoSameAdherenceDegree = tl.FindNodes(tlno =>
							{
								if (tlno.ParentNode == tlnoParent)
								{
									if (tlno.Tag is AdherenceDegree e)
									{
										return (e == preprrApr.AdherenceDegree);
									}
								}
								return false;
							}).FirstOrDefault();
							if (tlnoSameAdherenceDegree == null)
							{
								// The holder takes the caption of the first record of that degree,
								// whichever kind it is.
								tlnoRecordsHolder = tl.AppendNode(new object[] { preprrApr.Relationship }, tlnoParent);
								tlnoRecordsHolder.Tag = preprrApr.AdherenceDegree;
								tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + preprrApr.AdherenceDegree);
							}
							else
							{
								tlnoRecordsHolder = tlnoSameAdherenceDegree;
							}
						}
						else if (trenoRoot.Content is AgencyPositionReasoningRecord preprrAgy)
						{
							TreeListNode tlnoSameAdherenceDegree = tl.FindNodes(tlno =>
							{
								if (tlno.ParentNode == tlnoParent)
								{
									if (tlno.Tag is AdherenceDegree e)
									{
										return (e == preprrAgy.AdherenceDegree);
									}
								}
								return false;
							}).FirstOrDefault();
							if (tlnoSameAdherenceDegree == null)
							{
								tlnoRecordsHolder = tl.AppendNode(new object[] { preprrAgy.Relationship }, tlnoParent);
								tlnoRecordsHolder.Tag = preprrAgy.AdherenceDegree;
								tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + preprrAgy.AdherenceDegree);
							}
							else
							{
								tlnoRecordsHolder = tlnoSameAdherenceDegree;
							}
						}
						else
						{
							// A root that is neither a primary argumentation record nor an agency
							// record stops the rebuild with an exception.
							throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("content of root node", trenoRoot.Content);
						}
						break;
					case OrganiseBy.Document:
						// The lookup is limited to children of this position row, as in the
						// per-model methods.
						TreeListNode tlnoSameDocument = tl.FindNodes(tlno =>
						{
							if (tlno.ParentNode == tlnoParent)
							{
								if (tlno.Tag is CorpusEngine.Document e)
								{
									return (e == trenoRoot.Content.Document);
								}
							}
							return false;
						}).FirstOrDefault();
						if (tlnoSameDocument == null)
						{
							tlnoRecordsHolder = tl.AppendNode(new object[] { m_lcor.CorpusElementToDisplay(trenoRoot.Content.Document) }, tlnoParent);
							tlnoRecordsHolder.Tag = trenoRoot.Content.Document;
							tlnoRecordsHolder.StateImageIndex = imglsMain.Images.IndexOfKey("Document");
						}
						else
						{
							tlnoRecordsHolder = tlnoSameDocument;
						}
						break;
					default:
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise by", m_ob);
				}

				// The root's concrete type decides the label, the icon and what kind of children
				// follow.
				if (trenoRoot.Content is PrimaryArgumentationPositionReasoningRecord papr)
				{
					TreeListNode tlnoRecord = tl.AppendNode(new object[] { (m_ob == OrganiseBy.Document? trenoRoot.Content.Relationship + " " : string.Empty) + "from " + (m_ob == OrganiseBy.AdherenceDegree? trenoRoot.Content.Document.Key + " " : string.Empty) + UiUtils.ArgumentationModelElementToDisplay(papr.Proposition, ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.Anonymise), papr.Cogency, papr.RelativeCogency }, tlnoRecordsHolder);
					tlnoRecord.Tag = trenoRoot.Content;
					tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + papr.AdherenceDegree);
					// Uses the overload for PositionReasoningRecord children, which casts each
					// child to a secondary argumentation record.
					AppendPropositionNodes_Argumentation_Secondary(tl, trenoRoot.Children, tlnoRecord);
				}
				else if (trenoRoot.Content is AgencyPositionReasoningRecord aypr)
				{
					TreeListNode tlnoRecord = tl.AppendNode(new object[] { (m_ob == OrganiseBy.Document? trenoRoot.Content.Relationship + " " : string.Empty) + "from " + (m_ob == OrganiseBy.AdherenceDegree? trenoRoot.Content.Document.Key + " " : string.Empty) + UiUtils.ResponsePartToDisplay(aypr.ResponsePart, ServiceFacade.AppSettings.Settings.DefaultAgencyModel.ShowIdentifiers) }, tlnoRecordsHolder);
					tlnoRecord.Tag = aypr;
					tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey("AdherenceDegree_" + aypr.AdherenceDegree);
					// Supporting text rows sit directly under the agency record here too, because
					// GetSelectedElement_Aggregated and GetSelectedDocumentIndirect_Aggregated
					// read ParentNode.Tag for TextRange rows.
					foreach (TextRange tr in aypr.SupportingTextRanges)
					{
						TreeListNode tlnoSupportingText = tl.AppendNode(new object[] { aypr.ResponsePart.OwnerResponse.Owner.TextContent.GetTextFromRange(tr) }, tlnoRecord);
						tlnoSupportingText.Tag = tr;
					}
				}
				else
				{
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("content of root node", trenoRoot.Content);
				}
			}
		}

		/// <summary>
		/// Called after a selection change, a tab change or an agent change. It sets the navigate
		/// button and the organise-by caption.
		/// </summary>
		protected internal override void RefreshUI()
		{
			base.RefreshUI();
			// Throws when the selected tab's Name is not one of the three tab page names.
			Element elem = GetSelectedElement();
			// Navigation is allowed only when the selected row maps to an element. Holder rows
			// tagged with an AdherenceDegree map to null.
			tsbuNav.Enabled = (elem != null);
			// Example: after SetUp this reads "Organise by Adherence Degree"; for Document it uses
			// the caption from BetterEnumType.
			tsddbuOrganiseBy.Text = "Organise by " + m_betOrganiseBy.AllItems[m_ob].Text;
		}

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			// The base page scales its own parts first.
			base.ProcessDpiScaling(dpisc);
			// Scales the wrapper that holds the node icons, so state images follow the DPI.
			dpisc.ScaleImageList(m_bimglsMain);
		}

		/// <summary>
		/// Chooses the helper for the visible tab. Each helper reads only the first selected row of
		/// its own tree.
		/// </summary>
		private Element GetSelectedElement()
		{
			Element elem;
			// Tabs are matched by their designer Name. Renaming a TabPage makes this throw.
			switch (tabMain.SelectedTab?.Name)
			{
				case "tapArgumentationModels":
					elem = GetSelectedElement_Argumentation();
					break;
				case "tapAgencyModels":
					elem = GetSelectedElement_Agency();
					break;
				case "tapAggregated":
					elem = GetSelectedElement_Aggregated();
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
			}
			return elem;
		}

		/// <summary>
		/// Maps the selected row to the element to navigate to. A primary record leads to its
		/// proposition and a secondary record to its argumentation relation.
		/// </summary>
		private Element GetSelectedElement_Argumentation()
		{
			// Only the first selected row is considered, and no selection gives null.
			TreeListNode tlno = tlArgumentationModels.Selection.FirstOrDefault();
			if (tlno == null)
			{
				return null;
			}
			object tag = tlno.Tag;
			Element elem;
			// Theme and position rows lead to their own element.
			if (tag is ContextElement cxe)
			{
				elem = cxe;
			}
			else if (tag is CorpusEngine.Document doc)
			{
				elem = doc;
			}
			else if (tag is PrimaryArgumentationPositionReasoningRecord papr)
			{
				elem = papr.Proposition;
			}
			else if (tag is SecondaryArgumentationPositionReasoningRecord sapr)
			{
				elem = sapr.ArgumentationRelation;
			}
			else
			{
				// Degree holder rows and any other tag end here with null.
				elem = null;
			}
			return elem;
		}

		/// <summary>
		/// An agency record and its supporting-text rows both lead to the owning response of the
		/// response part.
		/// </summary>
		private Element GetSelectedElement_Agency()
		{
			// No selection gives null, which disables navigation.
			TreeListNode tlno = tlAgencyModels.Selection.FirstOrDefault();
			if (tlno == null)
			{
				return null;
			}
			object tag = tlno.Tag;
			Element elem;
			if (tag is ContextElement cxe)
			{
				elem = cxe;
			}
			else if (tag is CorpusEngine.Document doc)
			{
				elem = doc;
			}
			else if (tag is AgencyPositionReasoningRecord aypr)
			{
				elem = aypr.ResponsePart.OwnerResponse;
			}
			else if (tag is TextRange)
			{
				// A TextRange row's parent is always the agency record row appended just before
				// it, so the cast recovers that record.
				elem = ((AgencyPositionReasoningRecord)tlno.ParentNode.Tag).ResponsePart.OwnerResponse;
			}
			else
			{
				elem = null;
			}
			return elem;
		}

		private Element GetSelectedElement_Aggregated()
		{
			// Combines the two per-model mappings, because this tree holds rows of both kinds.
			TreeListNode tlno = tlAggregated.Selection.FirstOrDefault();
			if (tlno == null)
			{
				return null;
			}
			object tag = tlno.Tag;
			Element elem;
			if (tag is ContextElement cxe)
			{
				elem = cxe;
			}
			else if (tag is CorpusEngine.Document doc)
			{
				elem = doc;
			}
			else if (tag is PrimaryArgumentationPositionReasoningRecord papr)
			{
				elem = papr.Proposition;
			}
			else if (tag is SecondaryArgumentationPositionReasoningRecord sapr)
			{
				elem = sapr.ArgumentationRelation;
			}
			else if (tag is AgencyPositionReasoningRecord aypr)
			{
				elem = aypr.ResponsePart.OwnerResponse;
			}
			else if (tag is TextRange)
			{
				// Same parent rule as in the agency tree; it holds because
				// AppendPropositionNodes_Aggregated adds TextRange rows only under agency records.
				elem = ((AgencyPositionReasoningRecord)tlno.ParentNode.Tag).ResponsePart.OwnerResponse;
			}
			else
			{
				elem = null;
			}
			return elem;
		}

		/// <summary>
		/// Finds the document that owns the selected row. Argumentation and agency model files are
		/// opened per document.
		/// </summary>
		private CorpusEngine.Document GetSelectedDocumentIndirect()
		{
			CorpusEngine.Document doc;
			// The tab dispatch matches GetSelectedElement, so the element and its document always
			// come from the same tree.
			switch (tabMain.SelectedTab?.Name)
			{
				case "tapArgumentationModels":
					doc = GetSelectedDocumentIndirect_Argumentation();
					break;
				case "tapAgencyModels":
					doc = GetSelectedDocumentIndirect_Agency();
					break;
				case "tapAggregated":
					doc = GetSelectedDocumentIndirect_Aggregated();
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
			}
			return doc;
		}

		private CorpusEngine.Document GetSelectedDocumentIndirect_Argumentation()
		{
			TreeListNode tlno = tlArgumentationModels.Selection.FirstOrDefault();
			if (tlno == null)
			{
				return null;
			}
			object tag = tlno.Tag;
			CorpusEngine.Document doc;
			// Theme and position rows belong to the context, not to one document, so they yield no
			// document.
			if (tag is ContextElement)
			{
				doc = null;
			}
			else if (tag is CorpusEngine.Document doc1)
			{
				doc = doc1;
			}
			else if (tag is PrimaryArgumentationPositionReasoningRecord papr)
			{
				// Primary and secondary records each carry their own Document, so a nested
				// secondary row gives its document without walking up the tree.
				doc = papr.Document;
			}
			else if (tag is SecondaryArgumentationPositionReasoningRecord sapr)
			{
				doc = sapr.Document;
			}
			else
			{
				doc = null;
			}
			return doc;
		}

		private CorpusEngine.Document GetSelectedDocumentIndirect_Agency()
		{
			TreeListNode tlno = tlAgencyModels.Selection.FirstOrDefault();
			if (tlno == null)
			{
				return null;
			}
			object tag = tlno.Tag;
			CorpusEngine.Document doc;
			if (tag is ContextElement)
			{
				doc = null;
			}
			else if (tag is CorpusEngine.Document doc1)
			{
				doc = doc1;
			}
			else if (tag is AgencyPositionReasoningRecord aypr)
			{
				doc = aypr.Document;
			}
			else if (tag is TextRange)
			{
				// The cast recovers the agency record from the row above.
				doc = ((AgencyPositionReasoningRecord)tlno.ParentNode.Tag).Document;
			}
			else
			{
				doc = null;
			}
			return doc;
		}

		private CorpusEngine.Document GetSelectedDocumentIndirect_Aggregated()
		{
			TreeListNode tlno = tlAggregated.Selection.FirstOrDefault();
			if (tlno == null)
			{
				return null;
			}
			object tag = tlno.Tag;
			CorpusEngine.Document doc;
			// Theme and position rows yield no document, which tsbuNav_Click never needs, because
			// they navigate as context elements.
			if (tag is ContextElement)
			{
				doc = null;
			}
			else if (tag is CorpusEngine.Document doc1)
			{
				doc = doc1;
			}
			else if (tag is PrimaryArgumentationPositionReasoningRecord papr)
			{
				doc = papr.Document;
			}
			else if (tag is SecondaryArgumentationPositionReasoningRecord sapr)
			{
				doc = sapr.Document;
			}
			else if (tag is AgencyPositionReasoningRecord aypr)
			{
				doc = aypr.Document;
			}
			else if (tag is TextRange)
			{
				doc = ((AgencyPositionReasoningRecord)tlno.ParentNode.Tag).Document;
			}
			else
			{
				doc = null;
			}
			return doc;
		}

		private void ExportArgumentationModelPositionReasoningData()
		{
			// The text is handed to ServiceFacade.ExportSaveText together with the loaded corpus
			// and a title.
			string s = m_ana.ComposeArgumentationPositionReasoningTable(pbk: 2);
			ServiceFacade.ExportSaveText(m_lcor, "Argumentation Position Reasoning", s);
		}

		private void ExportAgencyModelPositionReasoningData()
		{
			// The agency table is composed without the parameter given to the argumentation table.
			string s = m_ana.ComposeAgencyPositionReasoningTable();
			ServiceFacade.ExportSaveText(m_lcor, "Agency Position Reasoning", s);
		}

		private void ExportAggregatedPositionReasoningData()
		{
			// The aggregated results are the argumentation and the agency records together, so
			// both tables go into the file, one after the other.
			string s = m_ana.ComposeArgumentationPositionReasoningTable(pbk: 2) + Environment.NewLine + Environment.NewLine + m_ana.ComposeAgencyPositionReasoningTable();
			// Saved under its own title, separate from the two per-model exports.
			ServiceFacade.ExportSaveText(m_lcor, "Aggregated Position Reasoning", s);
		}

		/// <summary>
		/// elem is non-null here only because tsbuNav is enabled solely for a selection that maps
		/// to an element. A null elem would match no case and throw.
		/// </summary>
		private void tsbuNav_Click(object sender, EventArgs e)
		{
			Element elem = GetSelectedElement();
			switch (elem)
			{
				case CorpusElement ce:
					// Corpus elements such as documents are opened inside this page's panel, not
					// as an external navigation.
					RaiseNavRequested(ce, base.Panel);
					break;
				case ContextElement cxe:
					// Elements open read-only whenever the corpus cannot be written.
					RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, bIsReadOnly: m_lcor.CanWrite == false), cxe);
					break;
				case ArgumentationModelElement arme:
					// arme came from a primary or secondary record row on the same tab, so this
					// returns that record's Document.
					CorpusEngine.Document docAp = GetSelectedDocumentIndirect();
					// The model element is opened from the model file of the document behind the
					// selected row, not through the element alone.
					RaiseExternalNavRequested(LoadedArgumentationModel.FromStandAlone(arme.Owner, docAp.ArgumentationModelFile.FullPath, docAp, bIsReadOnly: m_lcor.CanWrite == false), arme);
					break;
				case AgencyModelElement army:
					CorpusEngine.Document docAy = GetSelectedDocumentIndirect();
					// The selected row is an agency record or its supporting text row, and both
					// yield the record's Document.
					RaiseExternalNavRequested(LoadedAgencyModel.FromStandAlone(army.Owner, docAy.AgencyModelFile.FullPath, docAy, bIsReadOnly: m_lcor.CanWrite == false), army);
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", elem);
			}
		}

		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			// No tree is rebuilt here; only the toolbar state is refreshed.
			m_ana.Agent = (Agent)itpkAgent.SelectedItem;
			RefreshUI();
		}

		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The navigate button depends on the newly visible tree's selection, so it is
			// refreshed on every tab switch.
			RefreshUI();
		}

		/// <summary>
		/// PerformClick does nothing while tsbuNav is disabled, so double-clicking a row without an
		/// element has no effect.
		/// </summary>
		private void tlArgumentationModels_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlArgumentationModels_SelectionChanged(object sender, EventArgs e)
		{
			// Each tree's selection change refreshes the navigate button and caption.
			RefreshUI();
		}

		private void tlAgencyModels_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlAgencyModels_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		private void tlAggregated_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlAggregated_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns imglsMain, which the designer creates with this container, so
			// disposing it also disposes the image list.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls such as paResults, paMainParameters, pupSecondaryParameters and bmanMain are
		/// not declared in this class and come from the base page. The tab page Names set here are
		/// the strings matched by GetSelectedElement and GetSelectedDocumentIndirect.
		/// tlAgencyModels and tlAggregated have one column each, while tlArgumentationModels adds
		/// Cogency in N1 format and Relative in P2 format.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserPositionReasoning));
			this.tsMain4 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuNav = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsddbuOrganiseBy = new System.Windows.Forms.ToolStripDropDownButton();
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tapArgumentationModels = new System.Windows.Forms.TabPage();
			this.paArgumentationModels = new System.Windows.Forms.Panel();
			this.tlArgumentationModels = new DevExpress.XtraTreeList.TreeList();
			this.tlcPositionProposition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcCogency = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcRelativeCogency = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.laArgumentationModelCount = new System.Windows.Forms.Label();
			this.tapAgencyModels = new System.Windows.Forms.TabPage();
			this.paAgencyModels = new System.Windows.Forms.Panel();
			this.tlAgencyModels = new DevExpress.XtraTreeList.TreeList();
			this.tlcPositionResponseParts = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.label4 = new System.Windows.Forms.Label();
			this.laAgencyModelCount = new System.Windows.Forms.Label();
			this.tapAggregated = new System.Windows.Forms.TabPage();
			this.tlAggregated = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
			this.paResults.SuspendLayout();
			this.paMainParameters.SuspendLayout();
			this.tsMain4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
			this.tabMain.SuspendLayout();
			this.tapArgumentationModels.SuspendLayout();
			this.paArgumentationModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlArgumentationModels)).BeginInit();
			this.tapAgencyModels.SuspendLayout();
			this.paAgencyModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlAgencyModels)).BeginInit();
			this.tapAggregated.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlAggregated)).BeginInit();
			this.SuspendLayout();
			// 
			// paResults
			// 
			this.paResults.Controls.Add(this.tsMain4);
			this.paResults.Controls.Add(this.tabMain);
			this.paResults.Controls.SetChildIndex(this.tabMain, 0);
			this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
			this.paResults.Controls.SetChildIndex(this.tsMain4, 0);
			// 
			// paMainParameters
			// 
			this.paMainParameters.Controls.Add(this.itpkAgent);
			// 
			// tsMain4
			// 
			this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav,
            this.toolStripSeparator2,
            this.tsddbuOrganiseBy});
			this.tsMain4.Location = new System.Drawing.Point(-3, 245);
			this.tsMain4.Name = "tsMain4";
			this.tsMain4.Size = new System.Drawing.Size(800, 25);
			this.tsMain4.TabIndex = 15;
			this.tsMain4.Visible = false;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuNav
			// 
			this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuNav.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
			this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuNav.Name = "tsbuNav";
			this.tsbuNav.Size = new System.Drawing.Size(23, 22);
			this.tsbuNav.ToolTipText = "Navigate to the selected element";
			this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsddbuOrganiseBy
			// 
			this.tsddbuOrganiseBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsddbuOrganiseBy.Image = ((System.Drawing.Image)(resources.GetObject("tsddbuOrganiseBy.Image")));
			this.tsddbuOrganiseBy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbuOrganiseBy.Name = "tsddbuOrganiseBy";
			this.tsddbuOrganiseBy.Size = new System.Drawing.Size(29, 22);
			this.tsddbuOrganiseBy.Text = "(tsddbuOrganiseBy)";
			// 
			// imglsMain
			// 
			this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// itpkAgent
			// 
			this.itpkAgent.Location = new System.Drawing.Point(7, 2);
			this.itpkAgent.MenuManager = this.bmanMain;
			this.itpkAgent.Name = "itpkAgent";
			this.itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.itpkAgent.Properties.NullText = "(all agents)";
			this.itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
			this.itpkAgent.Size = new System.Drawing.Size(150, 20);
			this.itpkAgent.TabIndex = 0;
			this.itpkAgent.EditValueChanged += new System.EventHandler(this.itpkAgent_EditValueChanged);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tapArgumentationModels);
			this.tabMain.Controls.Add(this.tapAgencyModels);
			this.tabMain.Controls.Add(this.tapAggregated);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(794, 515);
			this.tabMain.TabIndex = 16;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
			// 
			// tapArgumentationModels
			// 
			this.tapArgumentationModels.Controls.Add(this.paArgumentationModels);
			this.tapArgumentationModels.Location = new System.Drawing.Point(4, 24);
			this.tapArgumentationModels.Name = "tapArgumentationModels";
			this.tapArgumentationModels.Padding = new System.Windows.Forms.Padding(3);
			this.tapArgumentationModels.Size = new System.Drawing.Size(786, 487);
			this.tapArgumentationModels.TabIndex = 1;
			this.tapArgumentationModels.Text = "Argumentation models";
			this.tapArgumentationModels.UseVisualStyleBackColor = true;
			// 
			// paArgumentationModels
			// 
			this.paArgumentationModels.Controls.Add(this.tlArgumentationModels);
			this.paArgumentationModels.Controls.Add(this.label1);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelCount);
			this.paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paArgumentationModels.Location = new System.Drawing.Point(3, 3);
			this.paArgumentationModels.Name = "paArgumentationModels";
			this.paArgumentationModels.Size = new System.Drawing.Size(780, 481);
			this.paArgumentationModels.TabIndex = 2;
			// 
			// tlArgumentationModels
			// 
			this.tlArgumentationModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlArgumentationModels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPositionProposition,
            this.tlcCogency,
            this.tlcRelativeCogency});
			this.tlArgumentationModels.Location = new System.Drawing.Point(0, 18);
			this.tlArgumentationModels.MenuManager = this.bmanMain;
			this.tlArgumentationModels.Name = "tlArgumentationModels";
			this.tlArgumentationModels.OptionsBehavior.Editable = false;
			this.tlArgumentationModels.Size = new System.Drawing.Size(780, 463);
			this.tlArgumentationModels.StateImageList = this.imglsMain;
			this.tlArgumentationModels.TabIndex = 2;
			this.tlArgumentationModels.DoubleClick += new System.EventHandler(this.tlArgumentationModels_DoubleClick);
			this.tlArgumentationModels.SelectionChanged += new System.EventHandler(this.tlArgumentationModels_SelectionChanged);
			// 
			// tlcPositionProposition
			// 
			this.tlcPositionProposition.Caption = "Position/Proposition";
			this.tlcPositionProposition.FieldName = "Position/Proposition";
			this.tlcPositionProposition.Name = "tlcPositionProposition";
			this.tlcPositionProposition.Visible = true;
			this.tlcPositionProposition.VisibleIndex = 0;
			// 
			// tlcCogency
			// 
			this.tlcCogency.AppearanceCell.Options.UseTextOptions = true;
			this.tlcCogency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tlcCogency.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcCogency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tlcCogency.Caption = "Cogency";
			this.tlcCogency.FieldName = "Cogency";
			this.tlcCogency.Format.FormatString = "N1";
			this.tlcCogency.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcCogency.Name = "tlcCogency";
			this.tlcCogency.Visible = true;
			this.tlcCogency.VisibleIndex = 1;
			// 
			// tlcRelativeCogency
			// 
			this.tlcRelativeCogency.AppearanceCell.Options.UseTextOptions = true;
			this.tlcRelativeCogency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tlcRelativeCogency.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcRelativeCogency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tlcRelativeCogency.Caption = "Relative";
			this.tlcRelativeCogency.FieldName = "Relative";
			this.tlcRelativeCogency.Format.FormatString = "P2";
			this.tlcRelativeCogency.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcRelativeCogency.Name = "tlcRelativeCogency";
			this.tlcRelativeCogency.Visible = true;
			this.tlcRelativeCogency.VisibleIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Count:";
			// 
			// laArgumentationModelCount
			// 
			this.laArgumentationModelCount.AutoSize = true;
			this.laArgumentationModelCount.Location = new System.Drawing.Point(52, 0);
			this.laArgumentationModelCount.Name = "laArgumentationModelCount";
			this.laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
			this.laArgumentationModelCount.TabIndex = 1;
			this.laArgumentationModelCount.Text = "(laCount)";
			// 
			// tapAgencyModels
			// 
			this.tapAgencyModels.Controls.Add(this.paAgencyModels);
			this.tapAgencyModels.Location = new System.Drawing.Point(4, 24);
			this.tapAgencyModels.Name = "tapAgencyModels";
			this.tapAgencyModels.Padding = new System.Windows.Forms.Padding(3);
			this.tapAgencyModels.Size = new System.Drawing.Size(786, 487);
			this.tapAgencyModels.TabIndex = 0;
			this.tapAgencyModels.Text = "Agency models";
			this.tapAgencyModels.UseVisualStyleBackColor = true;
			// 
			// paAgencyModels
			// 
			this.paAgencyModels.Controls.Add(this.tlAgencyModels);
			this.paAgencyModels.Controls.Add(this.label4);
			this.paAgencyModels.Controls.Add(this.laAgencyModelCount);
			this.paAgencyModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paAgencyModels.Location = new System.Drawing.Point(3, 3);
			this.paAgencyModels.Name = "paAgencyModels";
			this.paAgencyModels.Size = new System.Drawing.Size(780, 481);
			this.paAgencyModels.TabIndex = 8;
			// 
			// tlAgencyModels
			// 
			this.tlAgencyModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlAgencyModels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPositionResponseParts});
			this.tlAgencyModels.Location = new System.Drawing.Point(0, 18);
			this.tlAgencyModels.MenuManager = this.bmanMain;
			this.tlAgencyModels.Name = "tlAgencyModels";
			this.tlAgencyModels.OptionsBehavior.Editable = false;
			this.tlAgencyModels.Size = new System.Drawing.Size(780, 463);
			this.tlAgencyModels.StateImageList = this.imglsMain;
			this.tlAgencyModels.TabIndex = 2;
			this.tlAgencyModels.DoubleClick += new System.EventHandler(this.tlAgencyModels_DoubleClick);
			this.tlAgencyModels.SelectionChanged += new System.EventHandler(this.tlAgencyModels_SelectionChanged);
			// 
			// tlcPositionResponseParts
			// 
			this.tlcPositionResponseParts.Caption = "Position/Response part";
			this.tlcPositionResponseParts.FieldName = "Position/Response part";
			this.tlcPositionResponseParts.Name = "tlcPositionResponseParts";
			this.tlcPositionResponseParts.Visible = true;
			this.tlcPositionResponseParts.VisibleIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "Count:";
			// 
			// laAgencyModelCount
			// 
			this.laAgencyModelCount.AutoSize = true;
			this.laAgencyModelCount.Location = new System.Drawing.Point(52, 0);
			this.laAgencyModelCount.Name = "laAgencyModelCount";
			this.laAgencyModelCount.Size = new System.Drawing.Size(57, 15);
			this.laAgencyModelCount.TabIndex = 1;
			this.laAgencyModelCount.Text = "(laCount)";
			// 
			// tapAggregated
			// 
			this.tapAggregated.Controls.Add(this.tlAggregated);
			this.tapAggregated.Location = new System.Drawing.Point(4, 24);
			this.tapAggregated.Name = "tapAggregated";
			this.tapAggregated.Padding = new System.Windows.Forms.Padding(3);
			this.tapAggregated.Size = new System.Drawing.Size(786, 487);
			this.tapAggregated.TabIndex = 2;
			this.tapAggregated.Text = "Aggregated";
			this.tapAggregated.UseVisualStyleBackColor = true;
			// 
			// tlAggregated
			// 
			this.tlAggregated.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn17});
			this.tlAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlAggregated.Location = new System.Drawing.Point(3, 3);
			this.tlAggregated.MenuManager = this.bmanMain;
			this.tlAggregated.Name = "tlAggregated";
			this.tlAggregated.OptionsBehavior.Editable = false;
			this.tlAggregated.Size = new System.Drawing.Size(780, 481);
			this.tlAggregated.StateImageList = this.imglsMain;
			this.tlAggregated.TabIndex = 0;
			this.tlAggregated.DoubleClick += new System.EventHandler(this.tlAggregated_DoubleClick);
			this.tlAggregated.SelectionChanged += new System.EventHandler(this.tlAggregated_SelectionChanged);
			// 
			// treeListColumn17
			// 
			this.treeListColumn17.Caption = "Position/Element";
			this.treeListColumn17.FieldName = "Position/Element";
			this.treeListColumn17.Name = "treeListColumn17";
			this.treeListColumn17.Visible = true;
			this.treeListColumn17.VisibleIndex = 0;
			// 
			// PageAnalyserPositionReasoning
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PageAnalyserPositionReasoning";
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.paResults.PerformLayout();
			this.paMainParameters.ResumeLayout(false);
			this.tsMain4.ResumeLayout(false);
			this.tsMain4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.tapArgumentationModels.ResumeLayout(false);
			this.paArgumentationModels.ResumeLayout(false);
			this.paArgumentationModels.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlArgumentationModels)).EndInit();
			this.tapAgencyModels.ResumeLayout(false);
			this.paAgencyModels.ResumeLayout(false);
			this.paAgencyModels.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlAgencyModels)).EndInit();
			this.tapAggregated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlAggregated)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Wraps imglsMain so the loaders can fill it and ProcessDpiScaling can scale it.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;
		/// <summary>
		/// Null until SetUp. ShowData, ReloadEnvironmentInfo and the exports all read results and
		/// settings through it.
		/// </summary>
		private PositionReasoningAnalyser m_ana;
		/// <summary>
		/// Supplies the captions for the organise-by menu and button; SetUp replaces only the
		/// AdherenceDegree caption.
		/// </summary>
		private readonly BetterEnumType<OrganiseBy> m_betOrganiseBy = new BetterEnumType<OrganiseBy>();
		/// <summary>
		/// Holds the default value until SetUp sets AdherenceDegree, and SetOrganiseBy changes it
		/// afterwards.
		/// </summary>
		private OrganiseBy m_ob;
		/// <summary>
		/// The reference context the agent picker was last built from, compared by reference in
		/// ReloadEnvironmentInfo.
		/// </summary>
		private ContextEngine.Context m_cxCurrent;
		/// <summary>
		/// Hidden in the designer; its navigate button and organise-by menu reach the user through
		/// MergeToolStrip.
		/// </summary>
		private ToolStrip tsMain4;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbuNav;
		/// <summary>
		/// The state image list of all three trees; icons are looked up by type name,
		/// "AdherenceDegree_" plus a degree name, or "Document".
		/// </summary>
		private ImageList imglsMain;
		/// <summary>
		/// Its selection is copied to m_ana.Agent on every edit value change.
		/// </summary>
		private Controls.ItemPicker itpkAgent;
		private IContainer components;
		/// <summary>
		/// Its tab page Names select the tree used by the selection helpers.
		/// </summary>
		private TabControl tabMain;
		private TabPage tapArgumentationModels;
		private Panel paArgumentationModels;
		private Label label1;
		private Label laArgumentationModelCount;
		private TabPage tapAgencyModels;
		private Panel paAgencyModels;
		private Label label4;
		private Label laAgencyModelCount;
		private TabPage tapAggregated;
		private DevExpress.XtraTreeList.TreeList tlAggregated;
		/// <summary>
		/// The single column of the aggregated tree, captioned "Position/Element".
		/// </summary>
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
		private DevExpress.XtraTreeList.TreeList tlArgumentationModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionProposition;
		/// <summary>
		/// Filled by record rows and, in degree mode, by the averaged values ShowData writes on
		/// holder rows.
		/// </summary>
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCogency;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRelativeCogency;
		private DevExpress.XtraTreeList.TreeList tlAgencyModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionResponseParts;
		private ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// The drop-down whose items CheckItemSetManagerToolStrip checks from m_ob.
		/// </summary>
		private ToolStripDropDownButton tsddbuOrganiseBy;

		/// <summary>
		/// Values start at 1, so a default-valued OrganiseBy matches no member and falls into the
		/// throwing default branches.
		/// </summary>
		private enum OrganiseBy
		{
			/// <summary>
			/// The grouping SetUp selects each time the page is set up.
			/// </summary>
			AdherenceDegree = 1,
			Document = 2,
		}
	}
}
