/*
 * Keeps a DevExpress diagram in step with a loaded argumentation model. Each locution, transition,
 * proposition and argumentation relation gets a container, and each illocutionary force gets a
 * connector, recorded in two dictionaries keyed by model element. SetUp must run first because it
 * creates the shape manager that nearly every other method dereferences with "!". Derived canvases
 * build items through the CreateAndAdd and Create...Arrow helpers. The dictionaries then drive
 * selection drawing, reapplying fonts and highlights, and the SetDirty/DeleteElement cascades.
 * Element selection lives in the base set and is mirrored into the diagram's item selection, with
 * a flag that silences the selection-change handler while that mirroring runs.
 */
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation
{
    /// <summary>
    /// Canvas specialised for argumentation models; the base class owns the selected-element set
    /// and the item operations (select, delete, send backward) used here.
    /// </summary>
    public class ArgumentationDiagramCanvas : DiagramCanvas
    {
        /// <summary>
        /// Null until SetUp runs; exposed through LoadedArgumentationModel and, as the base
        /// dataset, through LoadedDataset.
        /// </summary>
        private protected LoadedArgumentationModel? m_larm;
        /// <summary>
        /// Created in SetUp from the same model; every shape, font and border call goes through it,
        /// so these calls fail with NullReferenceException before SetUp.
        /// </summary>
        private protected ArgumentationShapeManager? m_sham;
        #region data
        /// <summary>
        /// Lookup from element to its container, used by selection drawing, arrow creation and
        /// deletion; keys are unique because entries are added with Dictionary.Add, which throws on
        /// a repeated element.
        /// </summary>
        protected Dictionary<ArgumentationModelElement, DiagramContainer> m_dicElementContainers = [];
        /// <summary>
        /// Lookup for connector items; only CreateAndAddIllocutionaryForce adds entries, so the
        /// arrows returned by the other Create...Arrow helpers are not tracked here.
        /// </summary>
        protected Dictionary<ArgumentationModelElement, DiagramConnector> m_dicElementConnectors = [];
        #endregion
        #region flags
        /// <summary>
        /// True only while SelectElements pushes its item selection into the diagram, so
        /// OnSelectionChanged ignores the event that this raises.
        /// </summary>
        private bool m_bIsSelectionChangingProgrammatically;
        #endregion

        public ArgumentationDiagramCanvas()
        {
            
        }

        /// <summary>
        /// Replaces the model and shape manager but leaves both dictionaries as they are.
        /// </summary>
        private protected void SetUp(LoadedArgumentationModel larm)
        {
            m_larm = larm;
            m_sham = new ArgumentationShapeManager(larm);
        }
        #region methods - attributes
        /// <summary>
        /// Changing the flag restyles every tracked container and connector right away, not only
        /// items created afterwards.
        /// </summary>
        [Browsable(false)]
        internal override bool VisibleHighlights 
        { 
            get => base.VisibleHighlights; 
            set 
            { 
                base.VisibleHighlights = value;

                ReApplyHighlights();
            }
        }
        #endregion
        #region properties
        internal override LoadedDataset? LoadedDataset => LoadedArgumentationModel;
        internal LoadedArgumentationModel? LoadedArgumentationModel => m_larm;
        internal override ShapeManager? ShapeManager => m_sham;
        /// <summary>
        /// Casts lazily on enumeration, so a non-argumentation element in the base set only throws
        /// InvalidCastException when it is reached.
        /// </summary>
        internal new IEnumerable<ArgumentationModelElement> SelectedElements => m_hshSelectedElements.Cast<ArgumentationModelElement>();
        #endregion

        #region methods - fonts
        /// <summary>
        /// The shape manager's size changes first, then existing items are refitted and the data is
        /// shown again; MakeFontLarger follows the same order.
        /// </summary>
        internal override void MakeFontSmaller()
        {
            m_sham!.MakeFontSmaller();
            ReApplyFonts();
            ShowData();
        }

        internal override void MakeFontLarger()
        {
            m_sham!.MakeFontLarger();
            ReApplyFonts();
            ShowData();
        }
        #endregion
        #region methods - selection
        /// <summary>
        /// Borders are reset before the base clears the set, because DrawElementsAsUnSelected reads
        /// that set to know which items to reset.
        /// </summary>
        internal override void SelectNone()
        {
            DrawElementsAsUnSelected(m_hshSelectedElements.Cast<ArgumentationModelElement>());

            base.SelectNone();
            base.ClearSelection();
        }

        /// <summary>
        /// A null element means "select nothing" rather than selecting an empty list.
        /// </summary>
        internal override void SelectElement(Element? e)
        {
            if (e == null)
            {
                SelectNone();
                return;
            }
            SelectElements([e]);
        }

        /// <summary>
        /// The old borders are reset first, then the new elements are drawn, recorded in the base
        /// set, and mirrored into the diagram's item selection.
        /// </summary>
        internal override void SelectElements(IEnumerable<Element> es)
        {
            DrawElementsAsUnSelected(m_hshSelectedElements.Cast<ArgumentationModelElement>());

            // Drops elements that have no diagram item; the query is deferred, so it is evaluated
            // once when drawing and again in base.SelectElements.
            var armes = es.Cast<ArgumentationModelElement>().Where(arme => m_dicElementContainers.ContainsKey(arme) || m_dicElementConnectors.ContainsKey(arme));
            DrawElementsAsSelected(armes);

            base.SelectElements(armes);

            // Items are taken from the base set after it has been updated, so the diagram
            // selection matches what the base actually accepted; containers come first, then
            // connectors.
            var ites = m_dicElementContainers.Where(kvp => m_hshSelectedElements.Contains(kvp.Key)).Select(kvp => kvp.Value).Cast<DiagramItem>()
                .Concat(m_dicElementConnectors.Where(kvp => m_hshSelectedElements.Contains(kvp.Key)).Select(kvp => kvp.Value));

            m_bIsSelectionChangingProgrammatically = true;
            base.SelectItems(ites);
            m_bIsSelectionChangingProgrammatically = false;
            // Scrolls to the selection only when the canvas is set to track it.
            if(TrackSelection)
            {
                BringSelectionIntoView();
            }
        }
        #endregion
        #region methods - editing
        /// <summary>
        /// Removes the diagram items of an element and of everything that depends on it, so they
        /// can be rebuilt. Dependents go first, then the element's own item and its dictionary
        /// entry. For example, a proposition clears its incoming and outgoing relations (and,
        /// through each relation, its conflicts and force), then its incoming force, then its own
        /// container. Each element reached must still be in its dictionary, since the indexers
        /// throw KeyNotFoundException otherwise.
        /// </summary>
        internal void SetDirty(ArgumentationModelElement? arme)
        {
            if (arme == null) return;
            if (arme is Locution loc)
            {
                SetDirty(loc.IncomingTransition);
                loc.OutgoingTransitions.ForEach(SetDirty);
                loc.OutgoingIllocutionaryForces.ForEach(SetDirty);
                DeleteDiagramItem(m_dicElementContainers[loc]);
                m_dicElementContainers.Remove(loc);
            }
            else if (arme is Transition tra)
            {
                tra.OutgoingIllocutionaryForces.ForEach(SetDirty);
                DeleteDiagramItem(m_dicElementContainers[tra]);
                m_dicElementContainers.Remove(tra);
            }
            else if (arme is Proposition prop)
            {
                prop.IncomingArgumentationRelations.ForEach(SetDirty);
                prop.OutgoingArgumentationRelations.ForEach(SetDirty);
                SetDirty(prop.IncomingIllocutionaryForce);
                DeleteDiagramItem(m_dicElementContainers[prop]);
                m_dicElementContainers.Remove(prop);
            }
            else if (arme is ArgumentationRelation arel)
            {
                arel.IncomingConflicts.ForEach(SetDirty);
                SetDirty(arel.IncomingIllocutionaryForce);
                DeleteDiagramItem(m_dicElementContainers[arel]);
                m_dicElementContainers.Remove(arel);
            }
            else if (arme is IllocutionaryForce ifo)
            {
                // Illocutionary forces are drawn as connectors, so they are looked up in the
                // connector dictionary, not the container one.
                DeleteDiagramItem(m_dicElementConnectors[ifo]);
                m_dicElementConnectors.Remove(ifo);
            }
        }

        /// <summary>
        /// Deletes an element's item together with its dependents, in the same cascade as SetDirty.
        /// It returns at once for null or already-deleted elements. The own item is read from the
        /// dictionary before recursing, but the entry is removed only afterwards. Each call passes
        /// its own list to DeleteItems, so every element reached is deleted in a separate call.
        /// </summary>
        internal void DeleteElement(ArgumentationModelElement? arme)
        {
            if (arme == null) return;
            if (arme.IsDeleted)  return;

            var ites = new List<DiagramItem>();
            if (arme is Locution loc)
            {
                ites.Add(m_dicElementContainers[loc]);
                DeleteElement(loc.IncomingTransition);
                loc.OutgoingTransitions.ForEach(DeleteElement);
                loc.OutgoingIllocutionaryForces.ForEach(DeleteElement);
                m_dicElementContainers.Remove(loc);
            }
            else if (arme is Transition tra)
            {
                ites.Add(m_dicElementContainers[tra]);
                tra.OutgoingIllocutionaryForces.ForEach(DeleteElement);
                m_dicElementContainers.Remove(tra);
            }
            else if (arme is Proposition prop)
            {
                ites.Add(m_dicElementContainers[prop]);
                prop.IncomingArgumentationRelations.ForEach(DeleteElement);
                prop.OutgoingArgumentationRelations.ForEach(DeleteElement);
                DeleteElement(prop.IncomingIllocutionaryForce);
                m_dicElementContainers.Remove(prop);
            }
            else if (arme is ArgumentationRelation arel)
            {
                ites.Add(m_dicElementContainers[arel]);
                arel.IncomingConflicts.ForEach(DeleteElement);
                DeleteElement(arel.IncomingIllocutionaryForce);
                m_dicElementContainers.Remove(arel);
            }
            else if (arme is IllocutionaryForce ifo)
            {
                ites.Add(m_dicElementConnectors[ifo]);
                 m_dicElementConnectors.Remove(ifo);
            }
            DeleteItems(ites);
        }
        #endregion
        #region methods - ShapeManager related stuff


        /// <summary>
        /// Refits every tracked container and connector to the shape manager's current font
        /// settings.
        /// </summary>
        protected override void ReApplyFonts()
        {
            m_dicElementContainers.Values.ForEach(m_sham!.ReApplyFonts);
            m_dicElementConnectors.Values.ForEach(m_sham!.ReApplyFonts);
        }

        /// <summary>
        /// Passes the current VisibleHighlights value to the static helper for each tracked item.
        /// </summary>
        protected void ReApplyHighlights()
        {
            m_dicElementContainers.Values.ForEach(cont =>
            {
                ArgumentationShapeManager.ReApplyHighlights(VisibleHighlights, cont);
            });
            m_dicElementConnectors.Values.ForEach(conn =>
            {
                ArgumentationShapeManager.ReApplyHighlights(VisibleHighlights, conn);
            });
        }

        /// <summary>
        /// Registers the new container so later arrows, selection and deletion can find it; a
        /// second call for the same locution throws. The other CreateAndAdd...Item helpers follow
        /// the same pattern.
        /// </summary>
        protected DiagramContainer CreateAndAddLocutionItem(Locution loc)
        {
            var cont = m_sham!.CreateLocutionShape(loc);
            m_dicElementContainers.Add(loc, cont);
            return cont;
        }

        protected DiagramContainer CreateAndAddTransitionItem(Transition tra)
        {
            var cont = m_sham!.CreateTransitionShape(tra);
            m_dicElementContainers.Add(tra, cont);
            return cont;
        }

        /// <summary>
        /// Builds one arrow per final locution, from the transition's container to that locution's.
        /// Both containers must already exist. The list is materialised so that SendItemsBackward
        /// and the caller see the same connectors.
        /// </summary>
        protected IEnumerable<DiagramConnector> CreateTransitionPrimaryArrows(Transition tra)
        {
            var conns = tra.FinalLocutions
                .Select(loc => m_sham!.CreateTransitionPrimaryArrow(m_dicElementContainers[tra], m_dicElementContainers[loc])).ToList();
            SendItemsBackward(conns);
            return conns;
        }

        /// <summary>
        /// Links the initial locution's container to the transition's; both must already be
        /// registered.
        /// </summary>
        protected DiagramConnector CreateTransitionSecondaryArrow(Transition tra)
        {
            return m_sham!.CreateTransitionSecondaryArrow(m_dicElementContainers[tra.InitialLocution], m_dicElementContainers[tra]);
        }

        protected DiagramContainer CreateAndAddPropositionItem(Proposition prop)
        {
            var cont = m_sham!.CreatePropositionShape(prop);
            m_dicElementContainers.Add(prop, cont);
            return cont;
        }


        protected DiagramContainer CreateAndAddInferenceItem(Inference inf)
        {
            var cont = m_sham!.CreateInferenceShape(inf);
            m_dicElementContainers.Add(inf, cont);
            return cont;
        }

        protected DiagramContainer CreateAndAddConflictItem(Conflict cfl)
        {
            var cont = m_sham!.CreateConflictShape(cfl);
            m_dicElementContainers.Add(cfl, cont);
            return cont;
        }

        protected DiagramContainer CreateAndAddRephraseItem(Rephrase rph)
        {
            var cont = m_sham!.CreateRephraseShape(rph);
            m_dicElementContainers.Add(rph, cont);
            return cont;
        }

        /// <summary>
        /// Runs from the inference's own container to the container of its conclusion.
        /// </summary>
        protected DiagramConnector CreateInferencePrimaryArrow(Inference inf)
        {
            return m_sham!.CreateInferencePrimaryArrow(m_dicElementContainers[inf], m_dicElementContainers[inf.Conclusion]);
        }

        /// <summary>
        /// A conflict may target a proposition or an argumentation relation; both share the
        /// container dictionary, and the switch throws for any other target type.
        /// </summary>
        protected DiagramConnector CreateConflictPrimaryArrow(Conflict cfl)
        {
            var cont = cfl.Target switch
            {
                Proposition prop => m_dicElementContainers[prop],
                ArgumentationRelation arel => m_dicElementContainers[arel],
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("argumentation element", cfl.Target),
            };
            return m_sham!.CreateConflictPrimaryArrow(m_dicElementContainers[cfl], cont);
        }

        protected DiagramConnector CreateRephrasePrimaryArrow(Rephrase rph)
        {
            return m_sham!.CreateRephrasePrimaryArrow(m_dicElementContainers[rph], m_dicElementContainers[rph.Target]);
        }

        /// <summary>
        /// One arrow runs from each abstract source proposition to the relation's container, and
        /// the set is passed to SendItemsBackward like the transition arrows.
        /// </summary>
        protected IEnumerable<DiagramConnector> CreateArgumentationRelationSecondaryArrows(ArgumentationRelation arel)
        {
            var conns = arel.AbstractSources.Select(prop => m_sham!.CreateArgumentationRelationSecondaryArrow(m_dicElementContainers[prop], m_dicElementContainers[arel])).ToList();
            SendItemsBackward(conns);
            return conns;
        }

        /// <summary>
        /// Each force kind has its own arrow factory from the Anchor container to the Content
        /// container, and both must already exist. An unhandled kind throws. The result is recorded
        /// so that selection and deletion can reach it.
        /// </summary>
        protected DiagramConnector CreateAndAddIllocutionaryForce(IllocutionaryForce ifo)
        {
            var conn = ifo switch
            {
                Asserting ass => m_sham!.CreateAssertingArrow(ass, m_dicElementContainers[ass.Anchor], m_dicElementContainers[ass.Content]),
                Questioning que => m_sham!.CreateQuestioningArrow(que, m_dicElementContainers[que.Anchor], m_dicElementContainers[que.Content]),
                Challenging cha => m_sham!.CreateChallengingArrow(cha, m_dicElementContainers[cha.Anchor], m_dicElementContainers[cha.Content]),
                PopularConceding pco => m_sham!.CreatePopularConcedingArrow(pco, m_dicElementContainers[pco.Anchor], m_dicElementContainers[pco.Content]),
                Directing dir => m_sham!.CreateDirectingArrow(dir, m_dicElementContainers[dir.Anchor], m_dicElementContainers[dir.Content]),
                Declaring dec => m_sham!.CreateDeclaringArrow(dec, m_dicElementContainers[dec.Anchor], m_dicElementContainers[dec.Content]),
                Arguing arg => m_sham!.CreateArguingArrow(arg, m_dicElementContainers[arg.Anchor], m_dicElementContainers[arg.Content]),
                Agreeing agr => m_sham!.CreateAgreeingArrow(agr, m_dicElementContainers[agr.Anchor], m_dicElementContainers[agr.Content]),
                Disagreeing dag => m_sham!.CreateDisagreeingArrow(dag, m_dicElementContainers[dag.Anchor], m_dicElementContainers[dag.Content]),
                Restating res => m_sham!.CreateRestatingArrow(res, m_dicElementContainers[res.Anchor], m_dicElementContainers[res.Content]),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("illocutionary force", ifo),
            };
            m_dicElementConnectors.Add(ifo, conn);
            return conn;
        }

        #endregion

        /// <summary>
        /// Handles selections the user makes on the diagram itself. Old borders are reset, the base
        /// rebuilds the element set from the diagram selection, and the new set is then drawn as
        /// selected.
        /// </summary>
        protected override void OnSelectionChanged(DevExpress.XtraDiagram.DiagramSelectionChangedEventArgs e)
        {
            if (m_bIsSelectionChangingProgrammatically)
                return;
            DrawElementsAsUnSelected(m_hshSelectedElements.Cast<ArgumentationModelElement>());
            base.OnSelectionChanged(e);

            DrawElementsAsSelected(m_hshSelectedElements.Cast<ArgumentationModelElement>());
        }

        /// <summary>
        /// Only the four container kinds and illocutionary forces are drawn; any other element, or
        /// one without a tracked item, is skipped without error. DrawElementsAsUnSelected applies
        /// the same rules.
        /// </summary>
        private void DrawElementsAsSelected(IEnumerable<ArgumentationModelElement> armes)
        {
            foreach (var arme in armes)
            {
                if (arme is Locution || arme is Transition || arme is Proposition || arme is ArgumentationRelation)
                {
                    if (!m_dicElementContainers.TryGetValue(arme, out var cont))
                        continue;
                    m_sham!.DrawBorderSelected(cont);
                }
                else if (arme is IllocutionaryForce)
                {
                    if (m_dicElementConnectors.TryGetValue(arme, out var conn))
                    {
                        m_sham!.DrawBorderSelected(conn);
                    }

                }
            }
        }

        private void DrawElementsAsUnSelected(IEnumerable<ArgumentationModelElement> armes)
        {
            foreach (var arme in armes)
            {
                if (arme is Locution || arme is Transition || arme is Proposition || arme is ArgumentationRelation)
                {
                    if (!m_dicElementContainers.TryGetValue(arme, out var cont))
                        continue;
                    m_sham!.DrawBorderUnSelected(cont);
                }
                else if (arme is IllocutionaryForce)
                {
                    if (m_dicElementConnectors.TryGetValue(arme, out var conn))
                    {
                        m_sham!.DrawBorderUnSelected(conn);
                    }

                }
            }
        }
    }
}
