/*
 * Shows a feature's owner category, name and definition above the base page's shared concept data,
 * and writes edits to the name and definition back. A derived page supplies the Feature, and
 * Concept returns it so the base code works on the same object. ShowData fills the controls before
 * calling the base. On Validating, each text box passes its text to UiUtils.SetProperty and
 * cancels validation when that returns false.
 */
using System;
using System.Collections.Generic;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	class PageFeatureProperties: PageConceptProperties
	{
		private System.ComponentModel.IContainer components;
		private Basics.WinForms.Controls.DisplayNav dnOwner;
		private System.Windows.Forms.TextBox txName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		protected System.Windows.Forms.TextBox txDefinition;
		protected System.Windows.Forms.Label label7;

		public PageFeatureProperties()
		{
			InitializeComponent();
			FocusOnShown = txName;
			// Set here and again in RefreshSettings, so the name keeps the principal colour after
			// settings change.
			UiUtils.SetPrincipalTextColour(txName);
		}

		/// <summary>
		/// Only narrows the argument to a Feature; all of the setup happens in the base SetUp.
		/// </summary>
		protected void SetUp(LoadedOntology lon, IEnumerable<TermListKind> telksSuggested, Feature fea)
		{
			base.SetUp(lon, telksSuggested, fea);
		}

		/// <summary>
		/// Throws unless overridden. Concept and every handler here depend on it.
		/// </summary>
		protected internal virtual Feature Feature
		{
			get
			{
				throw ExceptionUtils.NewNotImplementedException_Derived();
			}
		}

		protected internal override Concept Concept
		{
			get
			{
				return Feature;
			}
		}

		protected internal override void RefreshSettings()
		{
			base.RefreshSettings();
			UiUtils.SetPrincipalTextColour(txName);
		}

		protected internal override void ShowData()
		{
			dnOwner.Text = m_lon.OntologyElementToDisplay(Feature.OwnerCategory);
			txName.Text = Feature.Name;
			txDefinition.Text = Feature.Definition;
			base.ShowData();
		}

		/// <summary>
		/// Passes the owner category and this page's Panel to RaiseNavRequested.
		/// </summary>
		void dnOwner_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Feature.OwnerCategory, Panel);
		}

		/// <summary>
		/// A rejected name cancels validation, keeping focus in the box.
		/// </summary>
		void txName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel =
				!UiUtils.SetProperty(Feature, "Name", txName.Text, "Name", txName, m_lon, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
		}

		void txDefinition_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unlike Name, passes no change callback or update level to SetProperty.
			e.Cancel =
				!UiUtils.SetProperty(Feature, "Definition", txDefinition.Text, "Definition", txDefinition, m_lon, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The owner, name and definition rows sit at y 115, 144 and 173. The definition box is
		/// multiline with a vertical scroll bar and is 69 high, so it ends at 242 and tabRelated
		/// starts below it at 258. Tab indexes 8 to 13 pair each label with the field after it.
		/// </summary>
		private void InitializeComponent()
		{
			dnOwner = new Basics.WinForms.Controls.DisplayNav();
			txName = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			txDefinition = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			tabRelated.SuspendLayout();
			SuspendLayout();
			tabRelated.Location = new System.Drawing.Point(3, 258);
			tabRelated.Size = new System.Drawing.Size(1018, 507);
			tapDenotations.Size = new System.Drawing.Size(1010, 479);
			dnOwner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnOwner.Location = new System.Drawing.Point(119, 115);
			dnOwner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnOwner.Name = "dnOwner";
			dnOwner.Size = new System.Drawing.Size(902, 23);
			dnOwner.TabIndex = 9;
			dnOwner.NavRequested += new System.EventHandler(dnOwner_NavRequested);
			txName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txName.Location = new System.Drawing.Point(119, 144);
			txName.Name = "txName";
			txName.Size = new System.Drawing.Size(902, 23);
			txName.TabIndex = 11;
			txName.Validating += new System.ComponentModel.CancelEventHandler(txName_Validating);
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(3, 118);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(45, 15);
			label6.TabIndex = 8;
			label6.Text = "&Owner:";
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(3, 147);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(42, 15);
			label3.TabIndex = 10;
			label3.Text = "&Name:";
			txDefinition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txDefinition.Location = new System.Drawing.Point(119, 173);
			txDefinition.Multiline = true;
			txDefinition.Name = "txDefinition";
			txDefinition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txDefinition.Size = new System.Drawing.Size(902, 69);
			txDefinition.TabIndex = 13;
			txDefinition.Validating += new System.ComponentModel.CancelEventHandler(txDefinition_Validating);
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(3, 176);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(62, 15);
			label7.TabIndex = 12;
			label7.Text = "&Definition:";
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(txDefinition);
			Controls.Add(label7);
			Controls.Add(dnOwner);
			Controls.Add(txName);
			Controls.Add(label6);
			Controls.Add(label3);
			Name = "PageFeatureProperties";
			Controls.SetChildIndex(tabRelated, 0);
			Controls.SetChildIndex(txKey, 0);
			Controls.SetChildIndex(label3, 0);
			Controls.SetChildIndex(label6, 0);
			Controls.SetChildIndex(txName, 0);
			Controls.SetChildIndex(dnOwner, 0);
			Controls.SetChildIndex(label7, 0);
			Controls.SetChildIndex(txDefinition, 0);
			tabRelated.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
