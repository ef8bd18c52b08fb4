using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	/// <summary>
	/// Adds no controls of its own. It only types the entity page to an Atom.
	/// </summary>
	internal class PageAtomProperties: PageEntityProperties
	{
		private System.ComponentModel.IContainer components;

		public PageAtomProperties()
		{
			InitializeComponent();
		}

		internal void SetUp(LoadedOntology lon, Atom at)
		{
			// Assigned before the base SetUp, since Entity returns Atom and is read during it.
			Atom = at;
			SetUp(lon, OntologyEngine.Ontology.GetSuggestedTermKinds(at.ElementKind), at);
		}

		internal Atom Atom
		{
			get;
			private set;
		}

		protected internal override Entity Entity => Atom;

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
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "PageAtomProperties";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
