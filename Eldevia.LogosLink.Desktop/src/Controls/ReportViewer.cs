/*
 * Read-only, non-wrapping monospace text box that shows a report string, changes its font size in
 * steps through a FontManager, and exports its text for a loaded dataset.
 */
using Eldevia.Basics.WinForms;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
	public class ReportViewer : RichTextBox
	{
		private LoadedDataset m_lds;
		private readonly FontManager m_fntman;
	
		public ReportViewer()
		{
			BorderStyle = BorderStyle.FixedSingle;
			this.Font = new Font("Consolas", 9F, FontStyle.Regular);
			HideSelection = false;
			ReadOnly = true;
			ShowSelectionMargin = true;
			WordWrap = false;

			m_fntman = new FontManager(this.Font);
		}

		internal void SetUp(LoadedDataset lds, string strContent)
		{
			m_lds = lds;
			Text = strContent;

			// Tab stops apply to the selection, so all text is selected first, then the caret is
			// moved back to the start.
			SelectAll();
			SelectionTabs = new[] { 175, 200 };

			SelectionStart = 0;
			SelectionLength = 0;
		}

		internal void MakeTextLarger()
		{
			m_fntman.MakeLarger();
			this.Font = m_fntman.Font;
		}

		internal void MakeTextSmaller()
		{
			m_fntman.MakeSmaller();
			this.Font = m_fntman.Font;
		}

		internal void ExportText(string strTitle)
		{
			ServiceFacade.ExportSaveText(m_lds, strTitle, Text);
		}
	}
}
