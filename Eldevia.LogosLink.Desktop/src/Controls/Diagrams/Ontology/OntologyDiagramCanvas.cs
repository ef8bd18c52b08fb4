/*
 * Draws a loaded ontology on a DevExpress diagram and keeps two dictionaries that map each drawn
 * ontology element to its diagram item: categories and atoms to containers, associations and links
 * to connectors. SetUp must run first, because it creates the shape manager that every drawing and
 * font method uses. Subclasses build items through the CreateAndAdd methods, which register them
 * in the dictionaries; SetDirty and DeleteElement remove them again and cascade to connectors
 * attached to a removed container. Selection is kept in step both ways: programmatic selection
 * maps sub-elements to their drawn owners and selects the matching diagram items, while user
 * selection redraws the borders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology
{
	public class OntologyDiagramCanvas : DiagramCanvas
	{
		private protected LoadedOntology m_lon;

		/// <summary>
		/// Created in SetUp and null until then.
		/// </summary>
		private protected OntologyShapeManager m_sham;

		/// <summary>
		/// Only elements that have a drawn item appear here; selection, SetDirty and DeleteElement
		/// use membership to tell whether an element is on the canvas.
		/// </summary>
		protected Dictionary<OntologyElement, DiagramContainer> m_dicElementContainers = new();
		protected Dictionary<OntologyElement, DiagramConnector> m_dicElementConnectors = new();
		/// <summary>
		/// Set while SelectElements pushes items into the diagram, so OnSelectionChanged does not
		/// redraw borders for a change this class made itself.
		/// </summary>
		private bool m_bIsSelectionChangingProgrammatically = false;

		public OntologyDiagramCanvas()
		{
		}

		private protected void SetUp(LoadedOntology lon)
		{
			this.m_lon = lon;
			m_sham = new(lon);
		}

		[Browsable(false)]
		internal override bool VisibleHighlights
		{
			get => base.VisibleHighlights;
			set
			{
				base.VisibleHighlights = value;
				// Redraws highlights on every tracked item so the new setting shows without a
				// reload.
				ReApplyHighlights();
			}
		}
		internal override LoadedDataset LoadedDataset => LoadedOntology;
		internal LoadedOntology LoadedOntology => m_lon;
		internal override ShapeManager ShapeManager => m_sham;
		/// <summary>
		/// Hides the base member and casts each entry of the shared selection set to
		/// OntologyElement.
		/// </summary>
		internal new IEnumerable<OntologyElement> SelectedElements => m_hshSelectedElements.Cast<OntologyElement>();

		internal override void MakeFontSmaller()
		{
			m_sham.MakeFontSmaller();
			// Existing items get the new font first; ShowData then runs, and in the instance
			// canvas it only builds items that are not yet tracked.
			ReApplyFonts();
			ShowData();
		}
		internal override void MakeFontLarger()
		{
			m_sham.MakeFontLarger();
			ReApplyFonts();
			ShowData();
		}
		internal override void SelectNone()
		{
			// Borders are reset while the old selection is still known, before the base call and
			// ClearSelection run.
			DrawElementsAsUnSelected(m_hshSelectedElements.Cast<OntologyElement>());
			base.SelectNone();
			ClearSelection();
		}
		internal override void SelectElement(Element e)
		{
			if (e == null)
			{
				SelectNone();
				return;
			}

			SelectElements(e.ToSingletonList());
		}
		internal override void SelectElements(IEnumerable<Element> es)
		{
			DrawElementsAsUnSelected(m_hshSelectedElements.Cast<OntologyElement>());

			// Sub-elements are replaced by their drawn owner, so selecting a Value selects its
			// owning entity's container and selecting a Reference selects its owning link.
			var ones0 =
				from e in es
				select
					e is OntologyEngine.Value v ? v.OwnerEntity
						: e is OntologyEngine.Reference r ? r.OwnerLink
						: e is OntologyEngine.Property p ? p.OwnerCategory
						: e is OntologyEngine.Connection c ? c.OwnerAssociation
						: (OntologyElement)e;

			// Drops owners with no item on this canvas, so base selection only ever holds drawn
			// elements.
			IEnumerable<OntologyElement> ones =
				from one in ones0 where
						m_dicElementContainers.ContainsKey(one) || m_dicElementConnectors.ContainsKey(one)
					select one;

			DrawElementsAsSelected(ones);
			base.SelectElements(ones);

			// Collects containers and connectors for the selection set as it stands after the base
			// call.
			var items =
				Enumerable.Concat(
					(from kvp in m_dicElementContainers where
							m_hshSelectedElements.Contains(kvp.Key) select kvp.Value).Cast<DiagramItem>(),
					from kvp in m_dicElementConnectors where
							m_hshSelectedElements.Contains(kvp.Key) select kvp.Value);

			// Suppresses the OnSelectionChanged redraw, since borders were already drawn above.
			m_bIsSelectionChangingProgrammatically = true;
			SelectItems(items);
			m_bIsSelectionChangingProgrammatically = false;

			if (TrackSelection)
				BringSelectionIntoView(BringIntoViewMode.MinimalNecessaryOffset);
		}

		/// <summary>
		/// Removes an element's drawn item without touching the model, so a later ShowData rebuilds
		/// it; sub-elements forward to their owner, and a container cascades to the connectors
		/// attached to it.
		/// </summary>
		internal void SetDirty(OntologyElement one)
		{
			if (one == null)
				return;

			switch (one)
			{
				case Category ca:

					if (m_dicElementContainers.TryGetValue(ca, out var cont))
					{
						// Delete connections related to current category.
						ca.OwnedConnections.ForEach(cn => SetDirty(cn.OwnerAssociation));

						// Delete references related to current category.
						ca.OwnedReferences.ForEach(rf => SetDirty(rf.OwnerLink));

						// The item is removed only after the attached connectors, whose creation
						// looks up this container.
						DeleteDiagramItem(cont);
						m_dicElementContainers.Remove(ca);
					}
					return;

				case Property pr:
					SetDirty(pr.OwnerCategory);
					return;

				case Connection cn:
					// A connection makes its owning category dirty, which in turn dirties the
					// association.
					SetDirty(cn.OwnerCategory);
					return;

				case Association an:

					if (m_dicElementConnectors.TryGetValue(an, out var contAn))
					{
						DeleteDiagramItem(contAn);
						m_dicElementConnectors.Remove(an);
					}
					return;

				case Atom at:

					if (m_dicElementContainers.TryGetValue(at, out var contAt))
					{
						// Delete references related to current atom.
						at.OwnedReferences.ForEach(rf => SetDirty(rf.OwnerLink));

						DeleteDiagramItem(contAt);
						m_dicElementContainers.Remove(at);
					}
					return;

				case Value va:
					SetDirty(va.OwnerEntity);
					return;

				case Reference re:
					SetDirty(re.OwnerEntity);
					return;

				case Link lk:
					if (m_dicElementConnectors.TryGetValue(lk, out var contLk))
					{
						DeleteDiagramItem(contLk);
						m_dicElementConnectors.Remove(lk);
					}
					return;
			}
		}
		/// <summary>
		/// Deletes the diagram items of a still-live, drawn element; recursive calls each delete
		/// their own connector, so items only ever holds this element's item.
		/// </summary>
		internal void DeleteElement(OntologyElement one)
		{
			if (one == null || one.IsDeleted)
				return;

			if (!m_dicElementContainers.ContainsKey(one)
					&& !m_dicElementConnectors.ContainsKey(one))
				return;

			List<DiagramItem> items = new();

			switch (one)
			{
				case Category ca:
					items.Add(m_dicElementContainers[ca]);

					// Delete connections related to current category.
					ca.OwnedConnections.ForEach(cn => DeleteElement(cn.OwnerAssociation));

					// Delete references related to current category.
					ca.OwnedReferences.ForEach(rf => DeleteElement(rf.OwnerLink));

					m_dicElementContainers.Remove(ca);
					break;

				case Association an:
					items.Add(m_dicElementConnectors[an]);

					m_dicElementConnectors.Remove(an);
					break;

				case Atom at:
					items.Add(m_dicElementContainers[at]);

					// Delete references related to current atom.
					at.OwnedReferences.ForEach(rf => DeleteElement(rf.OwnerLink));

					m_dicElementContainers.Remove(at);
					break;

				case Link lk:
					items.Add(m_dicElementConnectors[lk]);

					m_dicElementConnectors.Remove(lk);
					break;
			}
			// Called even when the switch added nothing.
			DeleteItems(items);
		}

		protected override void ReApplyFonts()
		{
			m_dicElementContainers.Values.ForEach(m_sham.ReApplyFonts);
			m_dicElementConnectors.Values.ForEach(m_sham.ReApplyFonts);
		}
		protected void ReApplyHighlights()
		{
			m_dicElementContainers.Values.ForEach(cont => OntologyShapeManager.ReApplyHighlights(VisibleHighlights, cont));
			m_dicElementConnectors.Values.ForEach(conn => OntologyShapeManager.ReApplyHighlights(VisibleHighlights, conn));
		}
		protected DiagramContainer CreateAndAddCategoryItem(Category ca)
		{
			var cont = m_sham.CreateCategoryShape(ca);
			m_dicElementContainers.Add(ca, cont);
			return cont;
		}
		/// <summary>
		/// The returned connector is not stored in either dictionary.
		/// </summary>
		protected DiagramConnector CreateAndAddSuperTyping(DiagramContainer contFrom, DiagramContainer contTo)
		{
			return m_sham.CreateSuperTypingConnector(contFrom, contTo);
		}
		protected DiagramConnector CreateAndAddAssociation(Association an)
		{
			// Both end categories must already have containers, otherwise the dictionary lookup
			// throws.
			var conn =
				m_sham.CreateAssociationConnector(
					an,
					m_dicElementContainers[an.PrimaryConnection.OwnerCategory],
					m_dicElementContainers[an.SecondaryConnection.OwnerCategory]);

			m_dicElementConnectors.Add(an, conn);
			return conn;
		}
		protected DiagramContainer CreateAndAddAtomItem(Atom at)
		{
			var cont = m_sham.CreateAtomShape(at);
			m_dicElementContainers.Add(at, cont);
			return cont;
		}
		protected DiagramConnector CreateAndAddLink(Link lk)
		{
			// Create link.
			var connLink =
				m_sham.CreateLinkConnector(
					lk,
					m_dicElementContainers[lk.PrimaryReference.OwnerEntity],
					m_dicElementContainers[lk.SecondaryReference.OwnerEntity]);

			m_dicElementConnectors.Add(lk, connLink);
			return connLink;
		}

		protected override void OnSelectionChanged(DiagramSelectionChangedEventArgs e)
		{
			// Changes made by SelectElements are skipped here; only selection made in the diagram
			// itself reaches the base.
			if (m_bIsSelectionChangingProgrammatically)
				return;

			DrawElementsAsUnSelected(m_hshSelectedElements.Cast<OntologyElement>());
			base.OnSelectionChanged(e);
			DrawElementsAsSelected(m_hshSelectedElements.Cast<OntologyElement>());
		}

		private void DrawElementsAsSelected(IEnumerable<OntologyElement> ones)
		{
			foreach (var one in ones)
				switch (one)
				{
					// Entities are looked up among containers, associations and links among
					// connectors; any other element type is ignored.
					case OntologyEngine.Entity _:

						if (m_dicElementContainers.TryGetValue(one, out var cont))
						{
							m_sham.DrawBorderSelected(cont);
						}
						break;

					case OntologyEngine.Association _:
					case OntologyEngine.Link _:

						if (m_dicElementConnectors.TryGetValue(one, out var conn))
						{
							m_sham.DrawBorderSelected(conn);
						}
						break;
				}
		}
		private void DrawElementsAsUnSelected(IEnumerable<OntologyElement> ones)
		{
			foreach (var one in ones)
				switch (one)
				{
					case OntologyEngine.Entity _:

						if (m_dicElementContainers.TryGetValue(one, out var cont))
						{
							m_sham.DrawBorderUnSelected(cont);
						}
						break;

					case OntologyEngine.Association _:
					case OntologyEngine.Link _:

						if (m_dicElementConnectors.TryGetValue(one, out var conn))
						{
							m_sham.DrawBorderUnSelected(conn);
						}
						break;
				}
		}
	}
}
