/*
 * Holds the file name state and the child controls that InitializeComponent builds.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms.Controls
{

	// INTERNAL MEMBERS
	public partial class FileNameTextBox:UserControl
	{
		private string m_strFileName;
		private bool m_bShowPath;
		/// <summary>
		/// True only while ShowData writes txMain, so that txMain_TextChanged leaves m_strFileName
		/// unchanged.
		/// </summary>
		private bool m_bOmitTextChangeSave;

		private IContainer components=null;

		private TextBox txMain;
		private Panel paDpiFix;
		private ToolStrip tsMain;
		private ToolStripButton tsbuBrowse;
	}
}
