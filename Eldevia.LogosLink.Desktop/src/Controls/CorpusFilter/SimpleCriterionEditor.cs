/*
 * Serves as the base for editors of a single filter condition, adding a property label and an
 * Any/All mode drop-down to what CriterionEditor provides. FilterCriterion forwards to
 * SimpleFilterCriterion, so base code that reads the criterion depends on the derived override.
 * ShowData refreshes the mode button from the criterion. Each mode menu item commits pending child
 * edits, writes the mode, redisplays, then raises the change event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
	/// <summary>
	/// Base for single-condition editors: shows the property name and, for multi-valued properties,
	/// the Any/All mode button. Derived editors must override SimpleFilterCriterion.
	/// </summary>
	public class SimpleCriterionEditor:CriterionEditor
	{
		private IContainer components=null;
		protected Label laProperty;
		private ToolStrip tsMain2;
		private ToolStripDropDownButton tsddbuCollectivePropertyApplicationMode;
		private ToolStripMenuItem tsmiCollectivePropertyApplicationModeAny;
		private ToolStripMenuItem tsmiCollectivePropertyApplicationModeAll;

		public SimpleCriterionEditor()
		{
			InitializeComponent();
			// Runs after InitializeComponent so that tsMain2 and its mode button exist when they
			// are merged.
			MergeToolStrip(tsMain2);
		}

		/// <summary>
		/// Only forwards to the base. Derived editors call it first so that owner fields such as
		/// m_fedOwner are set before they use them.
		/// </summary>
		protected void SetUp(FilterEditor fedOwner,CompoundCriterionEditor ccredOwner)
		{
			base.SetUp(fedOwner,ccredOwner);
		}

		internal virtual SimpleFilterCriterion SimpleFilterCriterion
		{
			get
			{
				// Reached only if a derived editor does not override this property.
				throw ExceptionUtils.NewNotImplementedException_Derived();
			}
		}

		/// <summary>
		/// Returns whatever the derived override returns, so base-class code works on the criterion
		/// the derived editor edits.
		/// </summary>
		internal override FilterCriterion FilterCriterion
		{
			get
			{
				return SimpleFilterCriterion;
			}
		}

		internal override void ShowData()
		{
			base.ShowData();

			// Example: a multi-valued property in All mode shows the button with the All image. An
			// unknown mode throws instead of leaving a stale image.
			if (SimpleFilterCriterion.IsCollectiveProperty)
			{
				tsddbuCollectivePropertyApplicationMode.Visible=true;
				switch (SimpleFilterCriterion.CollectivePropertyApplicationMode)
				{
					case CriterionCollectivePropertyApplicationMode.Any:
						tsddbuCollectivePropertyApplicationMode.Image=Properties.Resources.Any;
						break;
					case CriterionCollectivePropertyApplicationMode.All:
						tsddbuCollectivePropertyApplicationMode.Image=Properties.Resources.All;
						break;
					default:
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("collective property application mode",SimpleFilterCriterion.CollectivePropertyApplicationMode);
				}
			}
			else
			{
				tsddbuCollectivePropertyApplicationMode.Visible=false;
				ToolStrip ts=tsddbuCollectivePropertyApplicationMode.Owner;
				// Hides the item just before the button as well. Goes through Owner, not tsMain2,
				// since the button may sit in a merged strip. The button must not be that strip's
				// first item.
				ts.Items[ts.Items.IndexOf(tsddbuCollectivePropertyApplicationMode)-1].Visible=false;

			}
		}

		private void tsmiCollectivePropertyApplicationModeAny_Click(object sender,EventArgs e)
		{
			// Commits any pending value edit through the child Validating handlers first,
			// otherwise ShowData would overwrite it from the criterion.
			this.ValidateChildren();
			// Setting the mode before ShowData lets the button image follow it.
			// RaiseCriterionChanged comes last so listeners see the updated criterion.
			SimpleFilterCriterion.CollectivePropertyApplicationMode=CriterionCollectivePropertyApplicationMode.Any;
			ShowData();
			RaiseCriterionChanged();
		}

		private void tsmiCollectivePropertyApplicationModeAll_Click(object sender,EventArgs e)
		{
			// Same sequence as the Any handler, with All.
			this.ValidateChildren();
			SimpleFilterCriterion.CollectivePropertyApplicationMode=CriterionCollectivePropertyApplicationMode.All;
			ShowData();
			RaiseCriterionChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing&&(components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Composant Concepteur

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SimpleCriterionEditor));
            laProperty = new Label();
            tsMain2 = new ToolStrip();
            tsddbuCollectivePropertyApplicationMode = new ToolStripDropDownButton();
            tsmiCollectivePropertyApplicationModeAny = new ToolStripMenuItem();
            tsmiCollectivePropertyApplicationModeAll = new ToolStripMenuItem();
            tsMain2.SuspendLayout();
            SuspendLayout();
            // 
            // laProperty
            // 
            laProperty.AutoSize = true;
            laProperty.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            laProperty.Location = new System.Drawing.Point(3, 3);
            laProperty.Name = "laProperty";
            laProperty.Size = new System.Drawing.Size(73, 15);
            laProperty.TabIndex = 0;
            laProperty.Text = "(laProperty)";
            // 
            // tsMain2
            // 
            tsMain2.GripStyle = ToolStripGripStyle.Hidden;
            tsMain2.Items.AddRange(new ToolStripItem[] { tsddbuCollectivePropertyApplicationMode });
            tsMain2.Location = new System.Drawing.Point(3, 3);
            tsMain2.Name = "tsMain2";
            tsMain2.Size = new System.Drawing.Size(394, 25);
            tsMain2.TabIndex = 1000;
            tsMain2.Text = "toolStrip1";
            // 
            // tsddbuCollectivePropertyApplicationMode
            // 
            tsddbuCollectivePropertyApplicationMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsddbuCollectivePropertyApplicationMode.DropDownItems.AddRange(new ToolStripItem[] { tsmiCollectivePropertyApplicationModeAny, tsmiCollectivePropertyApplicationModeAll });
            tsddbuCollectivePropertyApplicationMode.Image = (System.Drawing.Image)resources.GetObject("tsddbuCollectivePropertyApplicationMode.Image");
            tsddbuCollectivePropertyApplicationMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsddbuCollectivePropertyApplicationMode.Name = "tsddbuCollectivePropertyApplicationMode";
            tsddbuCollectivePropertyApplicationMode.Size = new System.Drawing.Size(29, 22);
            tsddbuCollectivePropertyApplicationMode.ToolTipText = "Select the collective property application mode";
            // 
            // tsmiCollectivePropertyApplicationModeAny
            // 
            tsmiCollectivePropertyApplicationModeAny.Image = Properties.Resources.Any;
            tsmiCollectivePropertyApplicationModeAny.Name = "tsmiCollectivePropertyApplicationModeAny";
            tsmiCollectivePropertyApplicationModeAny.Size = new System.Drawing.Size(180, 22);
            tsmiCollectivePropertyApplicationModeAny.Text = "Any";
            tsmiCollectivePropertyApplicationModeAny.Click += tsmiCollectivePropertyApplicationModeAny_Click;
            // 
            // tsmiCollectivePropertyApplicationModeAll
            // 
            tsmiCollectivePropertyApplicationModeAll.Image = Properties.Resources.All;
            tsmiCollectivePropertyApplicationModeAll.Name = "tsmiCollectivePropertyApplicationModeAll";
            tsmiCollectivePropertyApplicationModeAll.Size = new System.Drawing.Size(180, 22);
            tsmiCollectivePropertyApplicationModeAll.Text = "All";
            tsmiCollectivePropertyApplicationModeAll.Click += tsmiCollectivePropertyApplicationModeAll_Click;
            // 
            // SimpleCriterionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tsMain2);
            Controls.Add(laProperty);
            Name = "SimpleCriterionEditor";
            Size = new System.Drawing.Size(400, 75);
            Controls.SetChildIndex(laProperty, 0);
            Controls.SetChildIndex(tsMain2, 0);
            tsMain2.ResumeLayout(false);
            tsMain2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
		}

		#endregion
	}
}
