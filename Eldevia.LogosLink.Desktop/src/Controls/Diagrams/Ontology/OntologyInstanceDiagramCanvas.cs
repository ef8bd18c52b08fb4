/*
 * Shows only the atoms of a loaded ontology and the links whose ends are both atoms. ShowData
 * creates items only for elements not yet tracked, so after SetDirty only removed items are
 * rebuilt, while ReloadData clears everything first to rebuild the whole diagram.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology
{
	public class OntologyInstanceDiagramCanvas : OntologyDiagramCanvas
	{
		public OntologyInstanceDiagramCanvas()
		{
		}

		internal void SetUp(LoadedOntology lon)
		{
			base.SetUp(lon);
		}

		internal override void ReloadData()
		{
			base.ReloadData();

			m_dicElementContainers.Clear();
			m_dicElementConnectors.Clear();
			Items.Clear();

			ShowData();
		}

		internal override void ShowData()
		{
			base.ShowData();

			m_sham.TakeMeasures(this);

			var dicAtomItem = new Dictionary<Atom, DiagramContainer>();
			var dicLinkConn = new Dictionary<Link, DiagramConnector>();

			// Atom containers are created before links, because CreateAndAddLink looks up both end
			// containers.
			var ats = m_lon.Ontology.Atoms.Where(at => !m_dicElementContainers.ContainsKey(at));
			foreach (var at in ats)
			{
				var cont = CreateAndAddAtomItem(at);
				dicAtomItem.Add(at, cont);
			}

			// Links touching a category are skipped, since no category containers exist on this
			// canvas.
			var lks =
				from lk in m_lon.Ontology.Links where
						lk.PrimaryReference.OwnerEntity is Atom && lk.SecondaryReference.OwnerEntity is Atom
					select lk;
			foreach (var lk in lks.Where(lk => !m_dicElementConnectors.ContainsKey(lk)))
			{
				var connLink = CreateAndAddLink(lk);
				dicLinkConn.Add(lk, connLink);
			}

			foreach (var kvp in dicAtomItem)
				Items.Add(kvp.Value);

			foreach (var kvp in dicLinkConn)
				Items.Add(kvp.Value);

			// Apply layout.
			ApplySugiyamaLayout();

			ReApplyHighlights();
		}
	}
}
