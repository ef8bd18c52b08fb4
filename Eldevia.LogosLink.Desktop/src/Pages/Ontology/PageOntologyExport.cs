/*
 * Export page for ontology datasets. SetUp stores the loaded ontology before the base SetUp runs,
 * and LoadedDataset hands that ontology to the base export page.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	class PageOntologyExport: PageDatasetExport
	{
		/// <summary>
		/// Stays null until SetUp is called, so LoadedDataset returns null before then.
		/// </summary>
		LoadedOntology m_lon = null;
		private System.ComponentModel.IContainer components;

		public PageOntologyExport()
		{
			InitializeComponent();
		}

		internal void SetUp(LoadedOntology lon)
		{
			m_lon = lon;
			base.SetUp();
		}

		internal override DatasetKind DatasetKind
		{
			get
			{
				return DatasetKind.Ontology;
			}
		}

		protected override LoadedDataset LoadedDataset
		{
			get
			{
				return m_lon;
			}
		}		

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
