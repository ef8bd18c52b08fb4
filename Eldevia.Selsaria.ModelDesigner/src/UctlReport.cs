/*
 * Displays a report string read-only in a rich text box, under a label giving the time it was
 * shown. SetUp stores the text before calling ShowData, because ShowData reads that text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal class UctlReport : UctlPageBase
	{
		protected string m_strReportText;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label laReportInfo;
		private System.Windows.Forms.RichTextBox rtfReportText;

		internal UctlReport()
		{
			InitializeComponent();

			this.tstsepOne.Visible = false;
			this.tstbuDelete.Visible = false;
		}

		internal void SetUp(Model mo, string strReportText)
		{
			// Calls the inherited one-argument overload for the model; the text is stored after it
			// and before ShowData reads it.
			SetUp(mo);
			this.m_strReportText = strReportText;
			ShowData();
		}

		protected internal string ReportText
		{
			get { return (m_strReportText); }
		}

		protected internal override object EditedEntity
		{
			get { return (this.ReportText); }
		}

		protected override string HelpTag
		{
			get { return ("Report"); }
		}

		protected internal override void ReloadData()
		{
			// Re-shows the same text, so the label's time is refreshed to the current time.
			SetUp(this.Model, this.m_strReportText);
		}

		protected internal override void ShowData()
		{
			laReportInfo.Text = string.Format("Report generated on {0:F}.", DateTime.Now);

			rtfReportText.Text = m_strReportText;
			// SelectionTabs applies only to selected text, so all text is selected, tab stops are
			// set at 150, 300 and 450 pixels, and then the caret is collapsed to the start.
			rtfReportText.SelectAll();
			rtfReportText.SelectionTabs = new int []{ 150, 300, 450 };
			rtfReportText.Select(0, 0);
		}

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
			this.laReportInfo = new System.Windows.Forms.Label();
			this.rtfReportText = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// laReportInfo
			// 
			this.laReportInfo.AutoSize = true;
			this.laReportInfo.Location = new System.Drawing.Point(3, 36);
			this.laReportInfo.Name = "laReportInfo";
			this.laReportInfo.Size = new System.Drawing.Size(71, 13);
			this.laReportInfo.TabIndex = 1;
			this.laReportInfo.Text = "(laReportInfo)";
			// 
			// rtfReportText
			// 
			this.rtfReportText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.rtfReportText.Location = new System.Drawing.Point(3, 63);
			this.rtfReportText.Name = "rtfReportText";
			this.rtfReportText.ReadOnly = true;
			this.rtfReportText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.rtfReportText.ShowSelectionMargin = true;
			this.rtfReportText.Size = new System.Drawing.Size(327, 112);
			this.rtfReportText.TabIndex = 2;
			this.rtfReportText.Text = "";
			// 
			// UctlReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.rtfReportText);
			this.Controls.Add(this.laReportInfo);
			this.Name = "UctlReport";
			this.Controls.SetChildIndex(this.laReportInfo, 0);
			this.Controls.SetChildIndex(this.rtfReportText, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
