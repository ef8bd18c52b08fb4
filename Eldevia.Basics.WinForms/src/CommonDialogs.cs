/*
 * Static helpers around MessageBox and the simple input dialogs, so callers get back a bool, a
 * DialogResult or a nullable string instead of handling forms themselves.
 */
using System.Diagnostics;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;


namespace Eldevia.Basics.WinForms;


public static class CommonDialogs
{
	public static void ShowDlgInformation(string strTitle, string strMessage) {
		MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static void ShowDlgExclamation(string strTitle, string strMessage) {
		MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	public static void ShowDlgException(string strTitle, string strMessage, Exception ex) {
		strMessage += Environment.NewLine;

		// Walks the exception and each inner exception, adding every message on its own line after
		// one blank line. With a debugger attached, each line also gets the exception's type name
		// and its HResult in hexadecimal.
		for(Exception? external = ex; external != null; external = external.InnerException) {
			strMessage += Environment.NewLine;
			strMessage += external.Message;
			if(Debugger.IsAttached) {
				strMessage += $" [{external.GetType().Name} {external.HResult:X}]";
			}
		}

		CommonDialogs.ShowDlgExclamation(strTitle, strMessage);
	}

	public static DialogResult GetDlgYesNoCancel(string strTitle, string strMessage, MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1) {
		return MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, mbdb);
	}

	public static bool GetDlgConfirmation(string strTitle, string strMessage, MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1) {
		return MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, mbdb) == DialogResult.OK;
	}

	/// <summary>
	/// Returns null when the dialog is closed with anything but OK; otherwise it returns the
	/// dialog's value, with the length limits passed to the dialog itself.
	/// </summary>
	public static string? GetDlgSimpleInputSingleLine(string strTitle, string strValueName, string strInitialValue = "", int iMinLen = 1, int iMaxLen = 255) {
		DlgSimpleInputSingleLine dlgSimpleInput = new DlgSimpleInputSingleLine(strTitle, strValueName, iMinLen, iMaxLen) { Data_Value = strInitialValue };
		if(dlgSimpleInput.ShowDialog() != DialogResult.OK) {
			return null;
		}

		return dlgSimpleInput.Data_Value;

	}

	/// <summary>
	/// Works like the single-line version but has a larger default maximum length of 4000.
	/// </summary>
	public static string? GetDlgSimpleInputMultiLine(string strTitle, string strValueName, string strInitialValue = "", int iMinLen = 1, int iMaxLen = 4000) {
		DlgSimpleInputMultiLine dlgSimpleInput = new DlgSimpleInputMultiLine(strTitle, strValueName, iMinLen, iMaxLen) { Data_Value = strInitialValue };
		if(dlgSimpleInput.ShowDialog() != DialogResult.OK) {
			return null;
		}

		return dlgSimpleInput.Data_Value;

	}
}
