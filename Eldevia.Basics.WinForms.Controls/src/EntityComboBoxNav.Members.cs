/*
 * Holds the child controls that InitializeComponent creates and wires, plus the components
 * container that Dispose releases when it is set.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms.Controls
{

	// INTERNAL MEMBERS
	public partial class EntityComboBoxNav:UserControl
	{
		private IContainer components=null;
		private EntityComboBox ecbMain;
		private Panel paDpiFix;
		private ToolStrip tsMain;
		private ToolStripButton tsbuNav;
	}
}
