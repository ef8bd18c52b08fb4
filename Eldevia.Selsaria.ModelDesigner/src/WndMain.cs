/*
 * Main MDI window of the designer. The constructor restores the window's saved placement,
 * registers the form with UIHelpers, fills the help menu texts and opens the file given at
 * startup, if any. On close, the placement is written back to the same settings. Click, drop and
 * help handlers forward their work to Facade. The Open Recent submenu is rebuilt each time File
 * opens, and child window ids come from a counter owned here.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Eldevia.SelsariaDoc.DocHelpers;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal partial class WndMain : Form
	{
		public WndMain(string strFilename)
		{
			InitializeComponent();

			// Starting at 0 makes the first GetNextChildWindowId call return 1.
			LastChildWindowId = 0;

			UIHelpers.MainWindow = this;

			AllowDrop = true;

			// These values are written in WndMain_FormClosed; the designer sets StartPosition to
			// Manual, so the restored Location is honoured.
			Location = Properties.Settings.Default.WndMainLocation;
			Size = Properties.Settings.Default.WndMainSize;
			WindowState = Properties.Settings.Default.WndMainState;
			Text = ApplicationInfo.Title;
			Icon = Properties.Resources.SelsariaIcon;

			miHelpUsersManual.Text = Facade.DocGlobals.DocSet_UsersManual_SystemName;
			miHelpScriptingReference.Text = Facade.DocGlobals.DocSet_ScriptingReference_SystemName;

			UIHelpers.SayStatusMessageIdle();

			// Null when the program was started without parameters.
			if ( strFilename != null )
			{
				Facade.DoOpenFromFile(strFilename);
			}
		}

		internal int LastChildWindowId
		{
			get;
			private set;
		}

		internal int GetNextChildWindowId()
		{
			// Increment before returning, so ids run 1, 2, 3 and a closed window's id is never
			// reused.
			LastChildWindowId++;
			return LastChildWindowId;
		}

		internal ToolStripStatusLabel StatusTextControl
		{
			get { return stlaMain; }
		}

		//
		// Drag and drop support
		//

		private void WndMain_DragEnter(object sender, DragEventArgs e)
		{
			// Only file lists get the Copy effect, so other dragged data cannot be dropped.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void WndMain_DragDrop(object sender, DragEventArgs e)
		{
			string[] astrFilenames = (string[])e.Data.GetData(DataFormats.FileDrop);

			// Each dropped file is opened in turn, in the order given by the drop.
			foreach (string strFilename in astrFilenames)
			{
				Facade.DoOpenFromFile(strFilename);
			}
		}

		private void WndMain_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Facade.ShowContextHelpWindow("Main");
			// Marks the request handled so it is not passed on further.
			hlpevent.Handled = true;
		}

		private void WndMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The state is always saved, so a maximized window reopens maximized.
			Properties.Settings.Default.WndMainState = WindowState;
			// keep Location and Size only when the window is in its normal state
			if ( WindowState == FormWindowState.Normal )
			{
				Properties.Settings.Default.WndMainLocation = Location;
				Properties.Settings.Default.WndMainSize = Size;
			}

			Properties.Settings.Default.Save();
		}

		private void miFile_DropDownOpening(object sender, EventArgs e)
		{
			// Cleared first, because the submenu is rebuilt on every opening and would otherwise
			// collect duplicates.
			miFileOpenRecent.DropDownItems.Clear();
			if ( Facade.RecentFileManager.RecentFiles.Count == 0 )
			{
				miFileOpenRecent.DropDownItems.Add( "(no recent files yet)" ).Enabled = false;
				return;
			}
			int nItem = 0;
			foreach ( string strFilename in Facade.RecentFileManager.RecentFiles )
			{
				nItem++;
				// The second entry for "model.x" reads "&2 model.x", so its digit becomes the
				// access key; the foreach variable is fresh per iteration, so each lambda opens
				// its own file.
				miFileOpenRecent.DropDownItems.Add( ("&" + nItem.ToString( System.Globalization.CultureInfo.CurrentCulture ) + " " + strFilename) )
					.Click += (s, _) =>
				{
					Facade.DoOpenFromFile( strFilename );
				};
			}
		}

		private void miFileNewTypeModel_Click( object sender, EventArgs e )
		{
			Facade.FileNewTypeModel();
		}

		private void miFileNewInstanceModel_Click( object sender, EventArgs e )
		{
			Facade.FileNewInstanceModel();
		}

		private void miFileOpen_Click(object sender, EventArgs e)
		{
			Facade.FileOpenModel();
		}

		private void miFileExit_Click(object sender, EventArgs e)
		{
			Facade.FileExit();
		}


		private void miScriptingNewSession_Click( object sender, EventArgs e )
		{
			Facade.ScriptingNewSession( string.Empty );
		}

		private void miWindow_DropDownOpening( object sender, EventArgs e )
		{
			// tile/cascade are hidden if there are no children
			bool fHasChildren = MdiChildren.Count() > 0;

			// Every drop-down item is switched together, Tile and Cascade included.
			foreach ( ToolStripItem tstrip in miWindow.DropDownItems )
			{
				tstrip.Visible = fHasChildren;
			}
		}

		private void miWindowTile_Click(object sender, EventArgs e)
		{
			Facade.WindowTile();
		}

		private void miWindowCascade_Click(object sender, EventArgs e)
		{
			Facade.WindowCascade();
		}

		private void miHelpUsersManual_Click(object sender, EventArgs e)
		{
			Facade.HelpUsersManual();
		}

		private void miHelpScriptingReference_Click(object sender, EventArgs e)
		{
			Facade.HelpScriptingReference();
		}

		private void miHelpConMLTechSpec_Click(object sender, EventArgs e)
		{
			Facade.HelpConMLTechSpec();
		}

		private void miHelpAbout_Click(object sender, EventArgs e)
		{
			Facade.HelpAbout();
		}

		private void miFeedback_Click(object sender, EventArgs e)
		{
			Facade.Feedback();
		}
	}
}
