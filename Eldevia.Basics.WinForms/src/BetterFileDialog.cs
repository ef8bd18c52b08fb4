/*
 * Wraps a WinForms FileDialog that each subclass supplies through the abstract FileDialog
 * property. Title, extension, directory and file name pass straight through to that dialog, while
 * filters are kept as a list of FileDialogFilterItem entries. Every change to that list is
 * followed by SetFilter, which rebuilds the dialog's pipe-separated Filter string from it, and the
 * Filter setter parses such a string back into the list. The base constructor already reads
 * FileDialog, so a subclass must create its dialog in a field initializer, which C# runs before
 * the base constructor.
 */
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


public abstract class BetterFileDialog
{
	public BetterFileDialog() {
		this.DefaultExt = string.Empty;
		this.InitialDirectory = Directory.GetCurrentDirectory();
		this.InitialFileName = string.Empty;
		// ResetFilterItems only changes the list, so SetFilter is needed here to put the all-files
		// entry into the dialog.
		this.ResetFilterItems();
		this.SetFilter();
	}


	public string Title {
		get {
			return this.FileDialog.Title;
		}
		set {
			this.FileDialog.Title = value;
		}
	}

	public string DefaultExt {
		get {
			return this.FileDialog.DefaultExt;
		}
		set {
			this.FileDialog.DefaultExt = value;
		}
	}

	public string InitialDirectory {
		get {
			return this.FileDialog.InitialDirectory;
		}
		set {
			this.FileDialog.InitialDirectory = value;
		}
	}

	public string InitialFileName {
		get {
			return this.FileDialog.FileName;
		}
		set {
			this.FileDialog.FileName = value;
		}
	}

	public string Filter {
		get {
			return this.GetFilterAsString();
		}
		set {
			this.ParseFilterFromString(value);
		}
	}


	public virtual string SelectedFileName {
		get {
			return this.FileDialog.FileName;
		}
	}


	public IEnumerable<FileDialogFilterItem> Filters {
		get {
			return m_fdfis;
		}
	}


	public FileDialogFilterItem AddFilterItem(string strPattern, string strDescription) {
		FileDialogFilterItem fdfi = new FileDialogFilterItem(strPattern, strDescription);

		// Keeps the all-files entry last: with [A, AllFiles], adding B gives [A, B, AllFiles]; if
		// the list is empty or ends with anything else, B is appended.
		if(m_fdfis.LastOrDefault()?.Pattern == FileDialogFilterItem.AllFiles.Pattern) {
			m_fdfis.Insert(m_fdfis.Count - 1, fdfi);
		}
		else {
			m_fdfis.Add(fdfi);
		}

		this.SetFilter();

		return fdfi;
	}

	/// <summary>
	/// Only the first item whose pattern matches exactly is removed; an unknown pattern leaves both
	/// the list and the dialog untouched.
	/// </summary>
	public void RemoveFilterItem(string strPattern) {
		FileDialogFilterItem fdfi = m_fdfis.FirstOrDefault((FileDialogFilterItem fdfiFind) => fdfiFind.Pattern == strPattern);
		if(fdfi != null) {
			m_fdfis.Remove(fdfi);
			this.SetFilter();
		}
	}

	public void ResetFilterItems() {
		m_fdfis.Clear();
		m_fdfis.Add(FileDialogFilterItem.AllFiles);
	}

	public void ClearFilterItems() {
		m_fdfis.Clear();
		this.SetFilter();
	}

	public virtual bool ShowDialog() {
		return (this.FileDialog.ShowDialog() == DialogResult.OK);
	}

	public virtual bool ShowDialog(IWin32Window wndOwner) {
		return (this.FileDialog.ShowDialog(wndOwner) == DialogResult.OK);
	}


	private void SetFilter() {
		this.FileDialog.Filter = this.GetFilterAsString();
	}

	private string GetFilterAsString() {
		// Each item becomes "Description|Pattern" and the items are joined with "|", so two items
		// give "D1|P1|D2|P2"; an empty list gives an empty string.
		return string.Join("|", m_fdfis.Select<FileDialogFilterItem, string>((FileDialogFilterItem fdfi) => { return fdfi.Description + "|" + fdfi.Pattern; }));
	}

	private void ParseFilterFromString(string strFilter) {
		m_fdfis.Clear();
		if(strFilter == string.Empty) {
			this.SetFilter();
			return;
		}

		string[] strsFilter = strFilter.Split('|');
		// The parts must come in description/pattern pairs; an odd count throws after the list has
		// already been cleared.
		if((strsFilter.Length % 2) != 0)
			throw new ArgumentException("Incorrect filter format.");

		for(int irgFilter = 0; irgFilter < strsFilter.Length; irgFilter += 2) {
			string strDescription = strsFilter[irgFilter], strPattern = strsFilter[irgFilter + 1];

			// Strips a repeated pattern from the description: "Text files (*.txt)" with pattern
			// "*.txt" becomes "Text files".
			int iPos = strDescription.IndexOf("(" + strPattern);
			if(iPos > -1) {
				strDescription = strDescription.Substring(0, iPos).Trim();
			}

			FileDialogFilterItem fdfi = new FileDialogFilterItem(strPattern, strDescription);
			m_fdfis.Add(fdfi);
		}

		this.SetFilter();
	}


	private protected abstract FileDialog FileDialog {
		get;
	}


	private readonly List<FileDialogFilterItem> m_fdfis = new List<FileDialogFilterItem>();
}
