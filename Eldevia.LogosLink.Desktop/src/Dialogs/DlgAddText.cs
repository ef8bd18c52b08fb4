/*
 * Prompts for text for a caller-named operation. SetUp sets the title and prompt, OK closes only
 * after validation, and Data_Text returns the text, or null when it is empty.
 */
using System;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs;

internal partial class DlgAddText : Form
{
	#region Constructors

	public DlgAddText()
	{
		InitializeComponent();
	}

	#endregion

	#region Methods & Properties

	internal void SetUp(string strOperation)
	{
		// For example, "add" gives the title "Add Text" and the prompt "&Text to add:".
		Text = UiUtils.CapitaliseFirstLetter(strOperation) + " Text";
		laMessage.Text = $"&Text to {strOperation}:";
	}

	internal string Data_Text => txText.Text == string.Empty ? null : txText.Text;

	#endregion

	#region Sub-routines

	private bool ValidateData()
	{
		if (!txText.ValidateTextBox("Text", 1, int.MaxValue, true)) {
			return false;
		}

		return true;
	}

	#region Events dispatchers

	private void buOk_Click(object sender, EventArgs e)
	{
		if (!ValidateData()) {
			return;
		}

		// The designer gives OK no DialogResult, so the dialog closes only here, after validation
		// succeeds.
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	#endregion

	#endregion
}
