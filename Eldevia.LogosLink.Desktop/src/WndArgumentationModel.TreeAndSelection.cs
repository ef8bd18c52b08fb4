/*
 * Rebuilds the element tree of the argumentation model window and keeps selection and highlight
 * colours in step with it. ShowData clears the tree and the item map m_tvim, then builds a fixed
 * folder hierarchy. It filters each element collection by the quick-find text, sorts it by the
 * view option and adds one node per element, recording each node in m_tvim. It then restores the
 * earlier selection and refreshes the other view managers and the diagram. The selection getters
 * branch on m_sloc to read from the tree, the active tab page or the diagram, and
 * UpdateElementAfterChange either retitles the existing nodes through m_tvim or reruns ShowData.
 */
using DevExpress.XtraBars;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.DecisionKeyWizard.Engine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using DecisionKeyWizardEngine = Eldevia.DecisionKeyWizard.Engine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.TeamEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Speaker = Eldevia.LogosLink.ArgumentationEngine.Speaker;
using Denotation = Eldevia.LogosLink.ArgumentationEngine.Denotation;


namespace Eldevia.LogosLink.Desktop 
{
    internal partial class WndArgumentationModel : WndDataset
    {
        /// <summary>
        /// Full rebuild of the tree from the loaded model, followed by a refresh of every dependent
        /// view; UpdateElementAfterChange also calls it for changes at the All level.
        /// </summary>
        protected internal override void ShowData()
        {
            // While m_bIsInitialising is set this returns at once, so no logging, no
            // long-operation state and no tree changes happen during setup.
            if (m_bIsInitialising)
            {
                return;
            }

            Logger? logger = ServiceFacade.Logger;
            // The request id returned here is passed to the success entry at the end so the two
            // log entries are paired; with no logger, both calls are skipped through the
            // null-conditional.
            int? iRqsID = logger?.MayLogTaggedMessageRequest("UI_ReportShowData", nameof(WndArgumentationModel), nameof(ShowData), string.Empty, LoadedDataset.Dataset.Session.Identifier);



            BeginLongOperation("Showing data...");

            // The selection is read before the tree is cleared, because ClearNodes discards the
            // selected node; it is put back by SetSelectedElement_Tree once the nodes exist again.
            ArgumentationModelElement? arme_old = GetSelectedElement_Tree();

            #region Tree

            string strQuickFind = txQuickFind!.Text;

            // BeginUpdate and the EndUpdate after all insertions bracket the bulk rebuild.
            // Clearing the nodes and m_tvim together keeps the map from pointing at removed nodes.
            tvElements!.BeginUpdate();
            tvElements!.ClearNodes();
            m_tvim.ClearItems();


            // Each folder takes a key, a caption and a parent, and a null parent makes it top
            // level. Folders are created even when a quick-find leaves them with no entries.
            TreeNode tnoFolderSpeakers = tvElements.AddFolder("Speakers", "Speakers", null);
            TreeNode tnoFolderDiscourse = tvElements.AddFolder("Discourse", "Discourse", null);
                TreeNode tnoFolderLocutions = tvElements.AddFolder("Locutions", "Locutions", tnoFolderDiscourse);
                TreeNode tnoFolderTransitions = tvElements.AddFolder("Transitions", "Transitions", tnoFolderDiscourse);
            TreeNode tnoFolderArgumentation = tvElements.AddFolder("Argumentation", "Argumentation", null);
                TreeNode tnoFolderPropositions = tvElements.AddFolder("Propositions", "Propositions", tnoFolderArgumentation);
                TreeNode tnoFolderInferences = tvElements.AddFolder("Inferences", "Inferences", tnoFolderArgumentation);
                TreeNode tnoFolderConflicts = tvElements.AddFolder("Conflicts", "Conflicts", tnoFolderArgumentation);
                TreeNode tnoFolderRephrases = tvElements.AddFolder("Rephrases", "Rephrases", tnoFolderArgumentation);
            TreeNode tnoFolderIllocutionaryForces = tvElements.AddFolder("IllocutionaryForces", "Illocutionary Forces", null);
                TreeNode tnoFolderAssertings = tvElements.AddFolder("Assertings", "Assertings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderQuestionings = tvElements.AddFolder("Questionings", "Questionings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderChallengings = tvElements.AddFolder("Challengings", "Challengings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderPopularConcedings = tvElements.AddFolder("PopularConcedings", "Popular Concedings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderDirectings = tvElements.AddFolder("Directings", "Directings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderDeclarings = tvElements.AddFolder("Declarings", "Declarings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderArguings = tvElements.AddFolder("Arguings", "Arguings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderAgreeings = tvElements.AddFolder("Agreeings", "Agreeings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderDisagreeings = tvElements.AddFolder("Disagreeings", "Disagreeings", tnoFolderIllocutionaryForces);
                TreeNode tnoFolderRestatings = tvElements.AddFolder("Restatings", "Restatings", tnoFolderIllocutionaryForces);

            // These are plain sequences, and the Where calls below only wrap them; the filtering
            // actually runs when AddTreeEntities and ForEach enumerate them.
            IEnumerable<Speaker> speas = LoadedArgumentationModel.ArgumentationModel.Speakers;
            IEnumerable<Locution> locs = LoadedArgumentationModel.ArgumentationModel.Locutions;
            IEnumerable<Transition> tras = LoadedArgumentationModel.ArgumentationModel.Transitions;
            IEnumerable<Proposition> props = LoadedArgumentationModel.ArgumentationModel.Propositions;
            IEnumerable<Inference> infs = LoadedArgumentationModel.ArgumentationModel.Inferences;
            IEnumerable<Conflict> cflcts = LoadedArgumentationModel.ArgumentationModel.Conflicts;
            IEnumerable<Rephrase> rphs = LoadedArgumentationModel.ArgumentationModel.Rephrases;
            IEnumerable<Asserting> assts = LoadedArgumentationModel.ArgumentationModel.Assertings;
            IEnumerable<Questioning> quests = LoadedArgumentationModel.ArgumentationModel.Questionings;
            IEnumerable<Challenging> challs = LoadedArgumentationModel.ArgumentationModel.Challengings;
            IEnumerable<PopularConceding> concs = LoadedArgumentationModel.ArgumentationModel.PopularConcedings;
            IEnumerable<Directing> dirs = LoadedArgumentationModel.ArgumentationModel.Directings;
            IEnumerable<Declaring> decls = LoadedArgumentationModel.ArgumentationModel.Declarings;
            IEnumerable<Arguing> args = LoadedArgumentationModel.ArgumentationModel.Arguings;
            IEnumerable<Agreeing> agrs = LoadedArgumentationModel.ArgumentationModel.Agreeings;
            IEnumerable<Disagreeing> dagrs = LoadedArgumentationModel.ArgumentationModel.Disagreeings;
            IEnumerable<Restating> rsts = LoadedArgumentationModel.ArgumentationModel.Restatings;


            // An empty quick-find box skips filtering, so every element of each kind is listed.
            // Each collection is filtered on its own, so an inference can be shown while the
            // propositions it relates are hidden.
            if (strQuickFind.Length > 0)
            {
                speas = speas.Where(sp => ((Item)sp).MatchesText(strQuickFind, false, true));
                locs = locs.Where(loc => ((Item)loc).MatchesText(strQuickFind, false, true));
                tras = tras.Where(tra => ((Item)tra).MatchesText(strQuickFind, false, true));
                props = props.Where(prop => ((Item)prop).MatchesText(strQuickFind, false, true));
                infs = infs.Where(inf => ((Item)inf).MatchesText(strQuickFind, false, true));
                cflcts = cflcts.Where(cfl => ((Item)cfl).MatchesText(strQuickFind, false, true));
                rphs = rphs.Where(rph => ((Item)rph).MatchesText(strQuickFind, false, true));
                assts = assts.Where(rst => ((Item)rst).MatchesText(strQuickFind, false, true));
                quests = quests.Where(qst => ((Item)qst).MatchesText(strQuickFind, false, true));
                challs = challs.Where(cha => ((Item)cha).MatchesText(strQuickFind, false, true));
                concs = concs.Where(pop => ((Item)pop).MatchesText(strQuickFind, false, true));
                dirs = dirs.Where(dir => ((Item)dir).MatchesText(strQuickFind, false, true));
                decls = decls.Where(dec => ((Item)dec).MatchesText(strQuickFind, false, true));
                args = args.Where(ar => ((Item)ar).MatchesText(strQuickFind, false, true));
                agrs = agrs.Where(ag => ((Item)ag).MatchesText(strQuickFind, false, true));
                dagrs = dagrs.Where(dag => ((Item)dag).MatchesText(strQuickFind, false, true));
                rsts = rsts.Where(rst => ((Item)rst).MatchesText(strQuickFind, false, true));
            }

            // Every collection is ordered by Options.ViewBy, and the ten illocutionary-force kinds
            // share one generic sort helper.
            speas = UiUtils.SortSpeakers(speas, Options.ViewBy);
            locs = UiUtils.SortLocutions(locs, Options.ViewBy);
            tras = UiUtils.SortTransitions(tras, Options.ViewBy);
            props = UiUtils.SortPropositions(props, Options.ViewBy);
            infs = UiUtils.SortInferences(infs, Options.ViewBy);
            cflcts = UiUtils.SortConflicts(cflcts, Options.ViewBy);
            rphs = UiUtils.SortRephrases(rphs, Options.ViewBy);
            assts = UiUtils.SortIllocutionaryForces(assts, Options.ViewBy);
            quests = UiUtils.SortIllocutionaryForces(quests, Options.ViewBy);
            challs = UiUtils.SortIllocutionaryForces(challs, Options.ViewBy);
            concs = UiUtils.SortIllocutionaryForces(concs, Options.ViewBy);
            dirs = UiUtils.SortIllocutionaryForces(dirs, Options.ViewBy);
            decls = UiUtils.SortIllocutionaryForces(decls, Options.ViewBy);
            args = UiUtils.SortIllocutionaryForces(args, Options.ViewBy);
            agrs = UiUtils.SortIllocutionaryForces(agrs, Options.ViewBy);
            dagrs = UiUtils.SortIllocutionaryForces(dagrs, Options.ViewBy);
            rsts = UiUtils.SortIllocutionaryForces(rsts, Options.ViewBy);

            AddTreeEntities(speas, tnoFolderSpeakers);

            // Locutions go through ShowData_Locution instead of AddTreeEntities, because each
            // locution node also receives its denotations as child nodes.
            locs.ForEach(loc => { ShowData_Locution(loc, tnoFolderLocutions, strQuickFind); });

            AddTreeEntities(tras, tnoFolderTransitions);
            AddTreeEntities(props, tnoFolderPropositions);
            AddTreeEntities(infs, tnoFolderInferences);
            AddTreeEntities(cflcts, tnoFolderConflicts);
            AddTreeEntities(rphs, tnoFolderRephrases);
            AddTreeEntities(assts, tnoFolderAssertings);
            AddTreeEntities(quests, tnoFolderQuestionings);
            AddTreeEntities(challs, tnoFolderChallengings);
            AddTreeEntities(concs, tnoFolderPopularConcedings);
            AddTreeEntities(dirs, tnoFolderDirectings);
            AddTreeEntities(decls, tnoFolderDeclarings);
            AddTreeEntities(args, tnoFolderArguings);
            AddTreeEntities(agrs, tnoFolderAgreeings);
            AddTreeEntities(dagrs, tnoFolderDisagreeings);
            AddTreeEntities(rsts, tnoFolderRestatings);

            // Only the three top-level folders that contain subfolders are expanded here; the
            // Speakers folder and the subfolders are left as AddFolder created them.
            tvElements!.EndUpdate();
            tnoFolderDiscourse.Expand();
            tnoFolderArgumentation.Expand();
            tnoFolderIllocutionaryForces.Expand();

            // Reselects the element held before the rebuild, or clears the selection when nothing
            // was selected.
            SetSelectedElement_Tree(arme_old);

            #endregion

            // The tree is complete at this point; the remaining view managers and the diagram then
            // refresh from the same model.
            m_bmkvman.Show();
            m_comvman.Show();
            m_txconvman.Show();
            m_diagvman.Reload();

            // Tab pages that show element properties are recoloured to match the current highlight
            // toggle, and the diagram follows the same toggle.
            Pages.Values.OfType<PageArgumentationModelElementProperties>().ForEach(FormatTabPageForHighlights);
            diagedMain!.VisibleHighlights = bchkViewHighlightsToggle!.Checked;

            ShowSelectedElementInTextContent();
            ShowSelectedElementInDiagram();

            EndLongOperation();

            // The base implementation runs only after the long operation has ended.
            base.ShowData();

            logger?.MayLogTaggedMessageSuccess("UI_ReportShowData", nameof(WndArgumentationModel), nameof(ShowData), string.Empty, LoadedDataset.Dataset.Session.Identifier, null, iRqsID);
        }

        /// <summary>
        /// Adds one locution node and records it in m_tvim, then adds its denotations under it.
        /// Denotations are filtered by the same quick-find text on their own, so a matching
        /// locution can appear with none of its denotations. Denotations of locutions that did not
        /// match never appear.
        /// </summary>
        private void ShowData_Locution(Locution loc, TreeNode tnoParent, string strQuickFind)
        {
            TreeNode tno = tvElements!.AddEntity(loc, tnoParent);
            m_tvim.AddItem(loc, tno);

            if (bchkViewHighlightsToggle!.Checked)
            {
                FormatTreeNodeForHighlights(tno, loc);
            }

            // Highlight formatting for the locution node happens above only when the toggle is on;
            // otherwise the node keeps the colours AddEntity gave it.
            IEnumerable<Denotation> dens = loc.Denotations;

            if (strQuickFind.Length > 0)
            {
                dens = dens.Where(den => ((Item)den).MatchesText(strQuickFind, false, true));
            }

            dens = UiUtils.SortDenotations(dens, Options.ViewBy);
            AddTreeEntities(dens, tno);
        }

        /// <summary>
        /// Adds one node per element under tnoParent. Each node's Tag holds its element, and that
        /// Tag is used as the key when the node is recorded in m_tvim, so later lookups by element
        /// find the node.
        /// </summary>
        private void AddTreeEntities<T>(IEnumerable<T> armes, TreeNode tnoParent) where T : ArgumentationModelElement
        {
            IEnumerable<TreeNode> tnos = tvElements!.AddEntities(armes, tnoParent);

            tnos.ForEach(tno => { m_tvim.AddItem((T)tno.Tag!, tno); });

            // Nodes are only recoloured when highlights are shown; otherwise they keep the colours
            // AddEntities gave them.
            if (bchkViewHighlightsToggle!.Checked)
            {
                tnos.ForEach(tno => { FormatTreeNodeForHighlights(tno, (ArgumentationModelElement)tno.Tag!); });
            }
        }

        /// <summary>
        /// Applies a change notification at the requested level. Element refreshes the one element
        /// in place. All rebuilds everything through ShowData. None does nothing, and any other
        /// value throws.
        /// </summary>
        private void UpdateElementAfterChange(ArgumentationModelElement arme, ElementChangeEventArgs.ChangeUpdateLevel chul)
        {
            switch (chul)
            {
                case ElementChangeEventArgs.ChangeUpdateLevel.Element:
                    // An m_tvim entry holds the primary node in Item1 and further nodes for the
                    // same element in Item2; all of them get new text and colours. An element
                    // hidden by quick-find has no entry and is skipped, but the diagram is still
                    // updated.
                    if (m_tvim.ContainsItem(arme))
                    {
                        m_tvim[arme].Item1.Text = GetElementText(arme);
                        FormatTreeNodeForHighlights(m_tvim[arme].Item1, arme);
                        m_tvim[arme].Item2.ForEach(tno => { tno.Text = GetElementText(arme); FormatTreeNodeForHighlights(tno, arme); });
                    }
                    m_diagvman.UpdateElement(arme);
                    break;
                case ElementChangeEventArgs.ChangeUpdateLevel.All:
                    ShowData();
                    break;
                case ElementChangeEventArgs.ChangeUpdateLevel.None:
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ElementChangeEventArgs.ChangeUpdateLevel>("change update level", chul);
            }
        }

        /// <summary>
        /// Display text for a tree node, anonymised when Options.Anonymise is set.
        /// </summary>
        private string GetElementText(ArgumentationModelElement arme) => UiUtils.ArgumentationModelElementToDisplay(arme, Options.Anonymise);

        /// <summary>
        /// With highlights off, or with no highlight matching the element, the node takes the
        /// tree's own colours. Because of that, turning the toggle off and reformatting clears
        /// colours set earlier.
        /// </summary>
        private void FormatTreeNodeForHighlights(TreeNode tno, ArgumentationModelElement arme)
        {
            Highlight<ArgumentationModelElementKind>? hglt = null;

            if (bchkViewHighlightsToggle!.Checked)
            {
                hglt = UiUtils.GetApplicableHighlight(arme);
            }

            if (hglt == null)
            {
                tno.ForeColor = tvElements!.ForeColor;
                tno.BackColor = tvElements!.BackColor;
            }
            else
            {
                tno.ForeColor = hglt.TextColour;
                tno.BackColor = hglt.BackgroundColour;
            }
        }

        /// <summary>
        /// Same rule as for tree nodes, applied to a properties tab: either the highlight's colours
        /// or the page's default colours.
        /// </summary>
        private void FormatTabPageForHighlights(PageArgumentationModelElementProperties pa)
        {
            Highlight<ArgumentationModelElementKind>? hglt = null;

            if (bchkViewHighlightsToggle!.Checked)
            {
                hglt = UiUtils.GetApplicableHighlight(pa.ArgumentationModelElement);
            }

            if (hglt == null)
            {
                pa.SetDefaultColours();
            }
            else
            {
                pa.TabTextColour = hglt.TextColour;
                pa.TabBackgroundColour = hglt.BackgroundColour;
            }
        }

        /// <summary>
        /// m_sloc records where the selection was last made. The tree and page branches yield at
        /// most one element, while the diagram can yield several. For example, with two shapes
        /// selected in the diagram this returns both, but GetSelectedElement returns only the
        /// first.
        /// </summary>
        private IEnumerable<ArgumentationModelElement> GetSelectedElements() => m_sloc switch
        {
            SelectionLocus.Unknown => [],
            SelectionLocus.Tree => GetSelectedElement_Tree() == null ? [] : [GetSelectedElement_Tree()!],
            SelectionLocus.Page => GetSelectedElement_Page() == null ? [] : [GetSelectedElement_Page()!],
            SelectionLocus.Diagram => GetSelectedElements_Diagram(),
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<SelectionLocus>("selection locus", m_sloc)
        };

        /// <summary>
        /// Single-element form of the dispatch above: Unknown gives null, and the diagram branch
        /// takes the first selected element.
        /// </summary>
        private ArgumentationModelElement? GetSelectedElement() => m_sloc switch
        {
            SelectionLocus.Unknown => null,
            SelectionLocus.Tree => GetSelectedElement_Tree(),
            SelectionLocus.Page => GetSelectedElement_Page(),
            SelectionLocus.Diagram => GetSelectedElement_Diagram(),
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<SelectionLocus>("selection locus", m_sloc)
        };

        private IEnumerable<ArgumentationModelElement> GetSelectedElements_Diagram()
        {
            return diagedMain!.SelectedElements;
        }

        /// <summary>
        /// Returns null when no node is selected or the selected node has no Tag; otherwise the Tag
        /// is cast to the element type.
        /// </summary>
        private ArgumentationModelElement? GetSelectedElement_Tree()
        {
            TreeNode? tno = tvElements!.SelectedNode;

            return tno?.Tag is null ? null : (ArgumentationModelElement)tno.Tag!;
        }

        /// <summary>
        /// Null when the active tab is not an element properties page, including when no tab is
        /// active.
        /// </summary>
        private ArgumentationModelElement? GetSelectedElement_Page()
        {
            return tabMain!.ActivePage is not PageArgumentationModelElementProperties pa ? null : pa.ArgumentationModelElement;
        }

        /// <summary>
        /// Pushes one element, or null, into the tree, the diagram and the text content in that
        /// order, regardless of where the selection came from.
        /// </summary>
        private void SetSelectedElementAbsolute(ArgumentationModelElement? arme)
        {
            SetSelectedElement_Tree(arme);
            ShowElementInDiagram(arme);
            ShowElementInTextContent(arme);
        }

        /// <summary>
        /// A non-null element is looked up through m_tvim, so it must have had a node recorded in
        /// the latest ShowData, for instance not hidden by quick-find. Its primary node, Item1, is
        /// the one selected.
        /// </summary>
        private void SetSelectedElement_Tree(ArgumentationModelElement? arme)
        {
            if (arme == null)
            {
                tvElements!.SelectedNode = null;
            }
            else
            {
                tvElements!.SelectedNode = m_tvim[arme].Item1;
            }
        }

        private ArgumentationModelElement? GetSelectedElement_Diagram()
        {
            return diagedMain!.SelectedElements.FirstOrDefault();
        }

        #region TextContent

        /// <summary>
        /// Pending edits are committed first so that the selected range refers to the current text.
        /// With bTrim set, the range is narrowed by TextContent.TrimRange.
        /// </summary>
        internal TextRange GetSelectedTextContentRange(bool bTrim)
        {
            CommitTextContentChanges();

            TextRange trgSel = txconedMain!.SelectedRange;

            if (bTrim)
            {
                trgSel = txconedMain.TextContent.TrimRange(trgSel);
            }

            return trgSel;
        }

        #endregion

        #region Pages

        /// <summary>
        /// A new dictionary is built from the tab control's pages on every access, with each page
        /// cast to PageDatasetTab.
        /// </summary>
        protected internal override IReadOnlyDictionary<string, PageDatasetTab> Pages => tabMain!.Pages.ToDictionary(kvp => kvp.Key, kvp => (PageDatasetTab)kvp.Value);

        /// <summary>
        /// Null when the tab control has no active page.
        /// </summary>
        protected internal override PageDatasetTab? ActivePage => (PageDatasetTab?)tabMain!.ActivePage;

        /// <summary>
        /// Only pages that are PageElementProperties are kept, so the cast inside ToDictionary
        /// cannot fail.
        /// </summary>
        protected internal override IReadOnlyDictionary<string, PageElementProperties> ElementPages => 
            tabMain!.Pages.Where(kvp => kvp.Value is PageElementProperties).ToDictionary(kvp => kvp.Key, kvp => (PageElementProperties)kvp.Value);
        
        #endregion
    }
}
