namespace Eldevia.Basics.WinForms;


/// <summary>
/// One entry of a file dialog's filter list: a pattern such as "*.txt" (or "*.txt;*.log") and
/// the text shown for it, such as "Text files".
/// </summary>
public class FileDialogFilterItem
{
	public FileDialogFilterItem(string strPattern, string strDescription) {
		this.Pattern = strPattern;
		this.Description = strDescription;
	}


	public static FileDialogFilterItem AllFiles {
		get;
	} = new FileDialogFilterItem("*.*", "All files");


	public string Pattern {
		get;
	}

	public string Description {
		get;
	}
}
