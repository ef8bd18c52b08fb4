/*
 * Shows readability analytics for a loaded argumentation model. SetUp builds a ReadabilityAnalyser
 * over the model's text content, and ShowData later passes that analyser and the model to the
 * report viewer, so SetUp must run first.
 */
using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	/// <summary>
	/// Implements an analytics page that displays the results of an instance of class <see cref="ReadabilityAnalyser"/> over a given argumentation model.
	/// </summary>
	internal class PageAnalyserReadability : PageAnalyserArgumentationModel
	{
		/// <summary>
		/// Stays null until SetUp runs; Analyser returns it unchanged, and ShowData assumes it has
		/// been set.
		/// </summary>
		private ReadabilityAnalyser? m_ana;

		public PageAnalyserReadability()
		{
			InitializeComponent();

			FocusOnShown = rarevMain;
		}

		internal override void SetUp(LoadedArgumentationModel larm)
		{
			base.SetUp(larm, "Readability Analytics", false, false);

			// Created only after the base setup call, from the model's text content.
			m_ana = new ReadabilityAnalyser(m_larm.ArgumentationModel.TextContent);
		}

		protected override Common.Analyser Analyser => m_ana;

		protected internal override void ShowData()
		{
			// The null-forgiving operator depends on SetUp having already assigned the analyser.
			rarevMain.SetUp(m_larm, m_ana!);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer? components = null;
		private ReadabilityAnalyserReportViewer rarevMain;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			rarevMain = new ReadabilityAnalyserReportViewer();
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
			((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
			paResults.SuspendLayout();
			SuspendLayout();
			// 
			// paResults
			// 
			paResults.Controls.Add(rarevMain);
			paResults.Controls.SetChildIndex(rarevMain, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// rarevMain
			// 
			rarevMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			rarevMain.Dock = System.Windows.Forms.DockStyle.Fill;
			rarevMain.Font = new System.Drawing.Font("Consolas", 9F);
			rarevMain.HideSelection = false;
			rarevMain.Location = new System.Drawing.Point(0, 0);
			rarevMain.Name = "rarevMain";
			rarevMain.ReadOnly = true;
			rarevMain.ShowSelectionMargin = true;
			rarevMain.Size = new System.Drawing.Size(794, 515);
			rarevMain.TabIndex = 0;
			rarevMain.Text = "";
			rarevMain.WordWrap = false;
			// 
			// PageAnalyserReadability
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "PageAnalyserReadability";
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
			((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
			paResults.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
