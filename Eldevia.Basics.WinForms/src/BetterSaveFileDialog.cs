/*
 * Supplies a SaveFileDialog to BetterFileDialog and titles it "Save File"; everything else comes
 * from the base class.
 */
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


public class BetterSaveFileDialog : BetterFileDialog
{
	public BetterSaveFileDialog()
		: base() {
		this.Title = "Save File";
	}


	private protected override FileDialog FileDialog {
		get {
			return m_dlg;
		}
	}


	private readonly SaveFileDialog m_dlg = new SaveFileDialog();
}
