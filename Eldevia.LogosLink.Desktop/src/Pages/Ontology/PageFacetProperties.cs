/*
 * Shows a facet's owner, abstract type and two predication qualifiers above the base page's shared
 * concept data, and writes edits to the qualifiers back. A derived page supplies the Facet, and
 * ShowData copies its values into the controls. The two navigation controls ask to open the owner
 * or the type. On Validating, each qualifier box passes its text to UiUtils.SetProperty and
 * cancels when that returns false.
 */
using System;
using System.Collections.Generic;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	/// <summary>
	/// Base page for facet properties. A derived page must override Facet, because Concept and
	/// every handler below read it.
	/// </summary>
	class PageFacetProperties: PageConceptProperties
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label3;
		private Basics.WinForms.Controls.DisplayNav dnOwner;
		private System.Windows.Forms.Label label4;
		private Basics.WinForms.Controls.DisplayNav dnType;
		protected System.Windows.Forms.TextBox txPredicationSubjectiveQualifier;
		protected System.Windows.Forms.TextBox txPredicationTemporalQualifier;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.Label label6;

		public PageFacetProperties()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only narrows the argument to a Facet; all of the setup happens in the base SetUp.
		/// </summary>
		protected void SetUp(LoadedOntology lon, IEnumerable<TermListKind> telksSuggested, Facet fa)
		{
			base.SetUp(lon, telksSuggested, fa);
		}

		/// <summary>
		/// Throws unless overridden, so this page cannot show data on its own.
		/// </summary>
		protected internal virtual Facet Facet
		{
			get
			{
				throw ExceptionUtils.NewNotImplementedException_Derived();
			}
		}

		/// <summary>
		/// Returns the derived page's Facet, so the base concept code reads the same object that
		/// these fields show.
		/// </summary>
		protected internal override Concept Concept
		{
			get
			{
				return Facet;
			}
		}

		/// <summary>
		/// Fills this page's fields first, then lets the base page show the shared concept data.
		/// </summary>
		protected internal override void ShowData()
		{
			dnOwner.Text = m_lon.OntologyElementToDisplay(Facet.OwnerEntity);
			dnType.Text = m_lon.OntologyElementToDisplay(Facet.AbstractType);
			txPredicationTemporalQualifier.Text = Facet.PredicationTemporalQualifier;
			txPredicationSubjectiveQualifier.Text = Facet.PredicationSubjectiveQualifier;
			base.ShowData();
		}

		/// <summary>
		/// Passes the owner entity and this page's Panel to RaiseNavRequested; the dnType handler
		/// does the same with the abstract type.
		/// </summary>
		void dnOwner_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Facet.OwnerEntity, Panel);
		}

		void dnType_NavRequested(object sender, EventArgs e)
		{
			RaiseNavRequested(Facet.AbstractType, Panel);
		}

		/// <summary>
		/// Cancelling keeps focus in the box when SetProperty rejects the text. An accepted change
		/// is reported at property level.
		/// </summary>
		void txPredicationTemporalQualifier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel =
				!UiUtils.SetProperty
				(
					Facet, "PredicationTemporalQualifier", txPredicationTemporalQualifier.Text, "Temporal Qualifier", txPredicationTemporalQualifier,
					m_lon, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element
				);
		}

		/// <summary>
		/// Works like the temporal handler, for the subjective qualifier, passing
		/// RaiseElementChanged and the Element update level.
		/// </summary>
		void txPredicationSubjectiveQualifier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel =
				!UiUtils.SetProperty
				(
					Facet, "PredicationSubjectiveQualifier", txPredicationSubjectiveQualifier.Text, "Subjective Qualifier", txPredicationSubjectiveQualifier,
					m_lon, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element
				);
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
		/// The rows sit at y 115, 144, 173 and 202, each 23 high, so the last one ends at 225 and
		/// tabRelated is moved down to 241. Tab indexes 8 to 15 put each label just before its
		/// field. Each SetChildIndex(…, 0) call moves a control to the front, so the control in the
		/// last call ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			label3 = new System.Windows.Forms.Label();
			dnOwner = new Basics.WinForms.Controls.DisplayNav();
			label4 = new System.Windows.Forms.Label();
			dnType = new Basics.WinForms.Controls.DisplayNav();
			txPredicationSubjectiveQualifier = new System.Windows.Forms.TextBox();
			txPredicationTemporalQualifier = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			tabRelated.SuspendLayout();
			SuspendLayout();
			tabRelated.Location = new System.Drawing.Point(3, 241);
			tabRelated.Size = new System.Drawing.Size(1018, 524);
			tapDenotations.Size = new System.Drawing.Size(1010, 496);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(3, 118);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(45, 15);
			label3.TabIndex = 8;
			label3.Text = "&Owner:";
			dnOwner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnOwner.Location = new System.Drawing.Point(119, 115);
			dnOwner.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnOwner.Name = "dnOwner";
			dnOwner.Size = new System.Drawing.Size(901, 23);
			dnOwner.TabIndex = 9;
			dnOwner.NavRequested += new System.EventHandler(dnOwner_NavRequested);
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 147);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(35, 15);
			label4.TabIndex = 10;
			label4.Text = "&Type:";
			dnType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dnType.Location = new System.Drawing.Point(119, 144);
			dnType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			dnType.Name = "dnType";
			dnType.Size = new System.Drawing.Size(901, 23);
			dnType.TabIndex = 11;
			dnType.NavRequested += new System.EventHandler(dnType_NavRequested);
			txPredicationSubjectiveQualifier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txPredicationSubjectiveQualifier.Location = new System.Drawing.Point(119, 202);
			txPredicationSubjectiveQualifier.Name = "txPredicationSubjectiveQualifier";
			txPredicationSubjectiveQualifier.Size = new System.Drawing.Size(902, 23);
			txPredicationSubjectiveQualifier.TabIndex = 15;
			txPredicationSubjectiveQualifier.Validating += new System.ComponentModel.CancelEventHandler(txPredicationSubjectiveQualifier_Validating);
			txPredicationTemporalQualifier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txPredicationTemporalQualifier.Location = new System.Drawing.Point(119, 173);
			txPredicationTemporalQualifier.Name = "txPredicationTemporalQualifier";
			txPredicationTemporalQualifier.Size = new System.Drawing.Size(902, 23);
			txPredicationTemporalQualifier.TabIndex = 13;
			txPredicationTemporalQualifier.Validating += new System.ComponentModel.CancelEventHandler(txPredicationTemporalQualifier_Validating);
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(3, 205);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(110, 15);
			label5.TabIndex = 14;
			label5.Text = "&Subjective qualifier:";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(3, 176);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(106, 15);
			label6.TabIndex = 12;
			label6.Text = "&Temporal qualifier:";
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(txPredicationSubjectiveQualifier);
			Controls.Add(txPredicationTemporalQualifier);
			Controls.Add(label5);
			Controls.Add(label6);
			Controls.Add(dnType);
			Controls.Add(label4);
			Controls.Add(dnOwner);
			Controls.Add(label3);
			Name = "PageFacetProperties";
			Controls.SetChildIndex(tabRelated, 0);
			Controls.SetChildIndex(txKey, 0);
			Controls.SetChildIndex(label3, 0);
			Controls.SetChildIndex(dnOwner, 0);
			Controls.SetChildIndex(label4, 0);
			Controls.SetChildIndex(dnType, 0);
			Controls.SetChildIndex(label6, 0);
			Controls.SetChildIndex(label5, 0);
			Controls.SetChildIndex(txPredicationTemporalQualifier, 0);
			Controls.SetChildIndex(txPredicationSubjectiveQualifier, 0);
			tabRelated.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
