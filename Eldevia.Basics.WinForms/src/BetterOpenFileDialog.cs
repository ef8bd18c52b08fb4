/*
 * Supplies an OpenFileDialog to BetterFileDialog, starts it titled "Open File" with single
 * selection, and exposes its Multiselect flag and the full list of chosen file names.
 */
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


public class BetterOpenFileDialog : BetterFileDialog
{
	public BetterOpenFileDialog()
		: base() {
		this.Title = "Open File";
		this.Multiselect = false;
	}

	public bool Multiselect {
		get {
			return m_dlg.Multiselect;
		}
		set {
			m_dlg.Multiselect = value;
		}
	}

	public IEnumerable<string> SelectedFileNames {
		get {
			return m_dlg.FileNames;
		}
	}


	private protected override FileDialog FileDialog {
		get {
			return m_dlg;
		}
	}


	private readonly OpenFileDialog m_dlg = new OpenFileDialog();
}
