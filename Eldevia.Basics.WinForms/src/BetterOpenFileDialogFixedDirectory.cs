/*
 * Keeps the base class's settings in an OpenFileDialog that is never displayed. Before each show,
 * this wrapper is handed to SetUp of a DlgBetterOpenFileDialogFixedDirectory, which is the dialog
 * actually shown and the source of the selected names.
 */
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms;


public class BetterOpenFileDialogFixedDirectory : BetterFileDialog
{
	public BetterOpenFileDialogFixedDirectory()
		: base() {
		this.Title = "Open File";
		this.Multiselect = false;
	}


	/// <summary>
	/// A plain stored flag, not linked to m_dlgStorage.
	/// </summary>
	public bool Multiselect {
		get; set;
	}

	public IEnumerable<string> SelectedFileNames {
		get {
			return m_dlg.SelectedFileNames;
		}
	}


	public override string SelectedFileName {
		get {
			// Returns the last selected name, or null when nothing was selected.
			return this.SelectedFileNames.LastOrDefault()!;
		}
	}


	public override bool ShowDialog() {
		m_dlg.SetUp(this);

		return (m_dlg.ShowDialog() == DialogResult.OK);
	}

	public override bool ShowDialog(IWin32Window wndOwner) {
		m_dlg.SetUp(this);

		return (m_dlg.ShowDialog(wndOwner) == DialogResult.OK);
	}


	private protected override FileDialog FileDialog {
		get {
			return m_dlgStorage;
		}
	}


	// the dialog is never displayed, it only stores the dialog settings
	private readonly OpenFileDialog m_dlgStorage = new OpenFileDialog();
	private readonly DlgBetterOpenFileDialogFixedDirectory m_dlg = new DlgBetterOpenFileDialogFixedDirectory();
}
