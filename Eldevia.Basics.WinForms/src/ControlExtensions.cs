/*
 * Extension and static helpers for WinForms controls: scrolling text boxes through user32
 * messages, moving items within a ListView or ListBox, flattening tree nodes depth first, and a
 * set of Validate methods. Each Validate method checks its rules in order. On the first failure it
 * shows an exclamation box titled "Validation", focuses the control and returns false; it returns
 * true only when every check passes.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;


namespace Eldevia.Basics.WinForms;


public static class ControlExtensions
{
	public static void ScrollToCharIndex(this TextBoxBase tb, int iCharIndex) {
		// Scrolls to the top first, so the Y from GetPositionFromCharIndex is measured from the
		// start of the text rather than from the current scroll offset.
		ControlExtensions.SendMessage(tb.Handle, WM_VSCROLL, SB_THUMBPOSITION, 0);

		int iThumbPos = tb.GetPositionFromCharIndex(iCharIndex).Y;
		// Centres the character vertically and clamps at the top: Y 500 in a box 200 pixels high
		// gives 400, while Y 60 gives 0.
		iThumbPos -= tb.ClientSize.Height / 2;
		iThumbPos = Math.Max(iThumbPos, 0);
		// The high word of wParam carries the position and the low word the SB_THUMBPOSITION code;
		// << binds tighter than |, so 400 becomes (400 << 16) | 4.
		ControlExtensions.SendMessage(tb.Handle, WM_VSCROLL, iThumbPos << 16 | SB_THUMBPOSITION, 0);
	}

	public static int GetScrollPosition(this TextBoxBase tb) {
		return ControlExtensions.GetScrollPos(tb.Handle, SB_VERT);
	}

	public static void SetScrollPosition(this TextBoxBase tb, int iPos) {
		int iCurPos = ControlExtensions.GetScrollPos(tb.Handle, ControlExtensions.SB_VERT);
		// Treats the gap between the target and current scroll positions as a pixel distance and
		// turns it into whole lines using the height of "Hy" in the control's font. A target of
		// 300, a current position of 100 and a height of 15 give 200 / 15 = 13.3, rounded to 13
		// lines.
		int iDiffLines = Convert.ToInt32(Math.Round((double) (iPos - iCurPos) / TextRenderer.MeasureText("Hy", tb.Font).Height));
		// wParam 0 means no horizontal scrolling, and a negative line count scrolls up.
		ControlExtensions.SendMessage(tb.Handle, ControlExtensions.EM_LINESCROLL, 0, iDiffLines);
	}


	public static int MoveItemUp(this ListView lv, int iPos) {
		return ControlExtensions.MoveItemImpl(lv, iPos, -1);
	}

	public static int MoveItemDown(this ListView lv, int iPos) {
		return ControlExtensions.MoveItemImpl(lv, iPos, +1);
	}


	public static bool ValidateListView(this ListView lv, string strName, bool bAllowNoEntries, bool bAllowNoSelection) {
		if(!bAllowNoEntries && (lv.Items.Count == 0)) {
			CommonDialogs.ShowDlgExclamation("Validation", "Please add some entries for " + strName + ".");
			lv.Focus();
			return false;
		}
		if(!bAllowNoSelection && (lv.SelectedItems.Count == 0)) {
			CommonDialogs.ShowDlgExclamation("Validation", "Please select an item for " + strName + ".");
			lv.Focus();
			return false;
		}
		return true;
	}


	/// <summary>
	/// Returns -1 and leaves the list unchanged when the item would move past either end, such as
	/// moving index 0 up. Otherwise the item is removed and reinserted, and its new index is
	/// returned.
	/// </summary>
	private static int MoveItemImpl(ListView lv, int iPos, int iDirection) {
		int iNewPos = iPos + iDirection;
		if((iNewPos < 0) || (iNewPos >= lv.Items.Count)) {
			return -1;
		}

		ListViewItem lvi = lv.Items[iPos];
		lv.Items.Remove(lvi);
		lv.Items.Insert(iNewPos, lvi);
		return iNewPos;
	}


	public static int MoveItemUp(this ListBox lb, int iPos) {
		return MoveItemImpl(lb, iPos, -1);
	}

	public static int MoveItemDown(this ListBox lb, int iPos) {
		return MoveItemImpl(lb, iPos, +1);
	}

	private static int MoveItemImpl(ListBox lb, int iPos, int iDirection) {
		// Read before the move because removing the item changes the selection; only an item that
		// was selected gets its selection restored at the new index.
		bool bWasSelected = (lb.SelectedIndex == iPos);

		int iNewPos = iPos + iDirection;
		if((iNewPos < 0) || (iNewPos >= lb.Items.Count)) {
			return -1;
		}

		object oe = lb.Items[iPos];
		lb.Items.Remove(oe);
		lb.Items.Insert(iNewPos, oe);

		if(bWasSelected) {
			lb.SelectedIndex = iNewPos;
		}

		return iNewPos;
	}


	public static IEnumerable<TreeNode> Flatten(this TreeNodeCollection tnosSource) {
		return ControlExtensions.Flatten(tnosSource.Cast<TreeNode>());
	}

	public static IEnumerable<TreeNode> Flatten(this IEnumerable<TreeNode> tnosSource) {
		foreach(TreeNode tno1 in tnosSource) {
			foreach(TreeNode tno2 in ControlExtensions.Flatten(tno1)) {
				yield return tno2;
			}
		}
	}

	/// <summary>
	/// Yields nodes in pre-order, depth first and lazily: a root A with children B (which holds C)
	/// and D yields A, B, C, D.
	/// </summary>
	public static IEnumerable<TreeNode> Flatten(this TreeNode tnoSource) {
		yield return tnoSource;

		foreach(TreeNode tno1 in tnoSource.Nodes) {
			foreach(TreeNode tno2 in ControlExtensions.Flatten(tno1)) {
				yield return tno2;
			}
		}
	}


	/// <summary>
	/// Moving focus off ctl to the next tab stop is what lets WinForms raise its validation events,
	/// and focus then returns to the control that was active. The null-forgiving operators assume
	/// ctl has a form, a parent and an active control.
	/// </summary>
	public static void ValidateControl(Control ctl) {
		Control? ctlActive = ctl.FindForm()!.ActiveControl;

		ctl.Focus();
		ctl.Parent!.SelectNextControl(ctl, true, true, false, true);
		ctlActive!.Focus();
	}

	public static bool ValidateTextBox(this TextBox tx, string strName, int iMinLength, int iMaxLength, bool bTrim = true) {
		string strValue = tx.Text;
		// Trimming is on by default, so "  ab  " counts as 2 characters.
		if(bTrim) {
			strValue = strValue.Trim();
		}

		if(strValue.Length < iMinLength) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} must be at least {iMinLength} characters long.");
			tx.Focus();
			return false;
		}
		// Passing int.MaxValue turns the upper bound off.
		if((iMaxLength < int.MaxValue) && (strValue.Length > iMaxLength)) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} can't be over {iMaxLength} characters long.");
			tx.Focus();
			return false;
		}

		return true;
	}

	public static bool ValidateTextBoxLines(this TextBox tx, string strName, bool bAllowEmpty, int iMinLineLength, int iMaxLineLength, int iMinLineCount, int iMaxLineCount) {
		// Only exactly empty text counts as empty; text made only of spaces goes on to the line
		// checks.
		if(tx.Text == string.Empty) {
			if(!bAllowEmpty) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please enter a value for " + strName + ".");
				tx.Focus();
				return false;
			}
			return true;
		}


		// Trims the whole text, splits it on Environment.NewLine and trims each line: "ab\r\n  c
		// " gives "ab" and "c". Text made only of spaces becomes a single empty line.
		List<string> lstrLines = tx.Text.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Select(str => str.Trim()).ToList();

		// Line lengths are checked before the line count, so an empty line fails here first
		// whenever iMinLineLength is above 0.
		if(lstrLines.Any(str => str.Length < iMinLineLength)) {
			CommonDialogs.ShowDlgExclamation("Validation", $"All the lines in the value for {strName} must be at least {iMinLineLength} characters long.");
			tx.Focus();
			return false;
		}
		if(lstrLines.Any(str => str.Length > iMaxLineLength)) {
			CommonDialogs.ShowDlgExclamation("Validation", $"All the lines in the value for {strName} must be at most {iMaxLineLength} characters long.");
			tx.Focus();
			return false;
		}
		if(lstrLines.Count < iMinLineCount) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} must contain at least {iMinLineCount} lines.");
			tx.Focus();
			return false;
		}
		if(lstrLines.Count > iMaxLineCount) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} must contain at most {iMaxLineCount} lines.");
			tx.Focus();
			return false;
		}

		return true;
	}

	public static bool ValidateTextBoxInt32(this TextBox tx, string strName, bool bAllowEmpty, int iMinValue, int iMaxValue) {
		if(tx.Text == string.Empty) {
			if(!bAllowEmpty) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please enter a value for " + strName + ".");
				tx.Focus();
				return false;
			}
			return true;
		}

		int iValue;
		// Parses with the current culture; text made only of whitespace, or a value outside the
		// Int32 range, fails here.
		if(!int.TryParse(tx.Text, out iValue)) {
			CommonDialogs.ShowDlgExclamation("Validation", "The value for " + strName + " must be a whole number.");
			tx.Focus();
			return false;
		}

		// Both bounds are inclusive.
		if(iValue < iMinValue) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} can't be less than {iMinValue}.");
			tx.Focus();
			return false;
		}
		if(iValue > iMaxValue) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} can't be greater than {iMaxValue}.");
			tx.Focus();
			return false;
		}

		return true;
	}

	public static bool ValidateTextBoxDateTime(this TextBox tx, string strName, bool bAllowEmpty) {
		if(tx.Text == string.Empty) {
			if(!bAllowEmpty) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please enter a value for " + strName + ".");
				tx.Focus();
				return false;
			}
			return true;
		}

		// Parses with the current culture and discards the result; only whether the text parses
		// matters.
		if(!DateTime.TryParse(tx.Text, out _)) {
			CommonDialogs.ShowDlgExclamation("Validation", "The value for " + strName + " is incorrect. Please use a vaild date/time format.");
			tx.Focus();
			return false;
		}

		return true;
	}

	public static bool ValidateTextBoxTimeSpan(this TextBox tx, string strName, bool bAllowEmpty, bool bAllowZero) {
		if(tx.Text == string.Empty) {
			if(!bAllowEmpty) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please enter a value for " + strName + ".");
				tx.Focus();
				return false;
			}
			return true;
		}

		// The text goes through DataConversion.AdjustTimeSpanFromInput before parsing, and a value
		// that parses to zero is rejected only when bAllowZero is false.
		if(!TimeSpan.TryParse(DataConversion.AdjustTimeSpanFromInput(tx.Text), out TimeSpan ts)) {
			CommonDialogs.ShowDlgExclamation("Validation", "The value for " + strName + " is incorrect. Please use a vaild timespan format.");
			tx.Focus();
			return false;
		}
		if(ts == TimeSpan.Zero) {
			if(!bAllowZero) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please enter a non-zero value for " + strName + ".");
				tx.Focus();
				return false;
			}
			return true;
		}

		return true;
	}

	public static bool ValidateTextBoxSelection(this TextBox tx, string strName, int iMinLength, int iMaxLength) {
		if(tx.SelectedText.Length < iMinLength) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The selected text for {strName} must be at least {iMinLength} characters long.");
			tx.Focus();
			return false;
		}
		if((iMaxLength < int.MaxValue) && (tx.SelectedText.Length > iMaxLength)) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The selected text for {strName} can't be over {iMaxLength} characters long.");
			tx.Focus();
			return false;
		}

		return true;
	}

	public static bool ValidatePickerTimeSpan(this DateTimePicker dtp, string strName, bool bAllowZero) {
		// Only the time-of-day part is checked, so any date at midnight counts as zero.
		if(dtp.Value.TimeOfDay == TimeSpan.Zero) {
			if(!bAllowZero) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please enter a non-zero value for " + strName + ".");
				dtp.Focus();
				return false;
			}
			return true;
		}

		return true;
	}

	public static bool ValidateListControl(this ListControl lc, string strName, bool bAllowNoEntries, bool bAllowNoSelection) {
		if(!bAllowNoEntries) {
			// Only ListBox and ComboBox items are counted; any other ListControl gets -1, which
			// skips the empty check.
			int iItems = lc switch {
				ListBox lb => lb.Items.Count,
				ComboBox cb => cb.Items.Count,
				_ => -1
			};

			if(iItems == 0) {
				CommonDialogs.ShowDlgExclamation("Validation", "Please add some entries for " + strName + ".");
				lc.Focus();
				return false;
			}
		}

		// A SelectedIndex of -1 means nothing is selected.
		if(!bAllowNoSelection && (lc.SelectedIndex == -1)) {
			CommonDialogs.ShowDlgExclamation("Validation", "Please select a value for " + strName + ".");
			lc.Focus();
			return false;
		}

		return true;
	}

	public static bool ValidateEditableComboBox(this ComboBox cb, string strName, bool bAllowNoEntries, bool bAllowNoSelection, int iMinLength, int iMaxLength) {
		// The list checks run first; the length checks then apply to the box's Text, which may be
		// typed in rather than chosen from the list.
		if(!cb.ValidateListControl(strName, bAllowNoEntries, bAllowNoSelection)) {
			return false;
		}

		if(cb.Text.Length < iMinLength) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} must be at least {iMinLength} characters long.");
			cb.Focus();
			return false;
		}
		if((iMaxLength < int.MaxValue) && (cb.Text.Length > iMaxLength)) {
			CommonDialogs.ShowDlgExclamation("Validation", $"The value for {strName} can't be over {iMaxLength} characters long.");
			cb.Focus();
			return false;
		}

		return true;
	}


	[DllImport("user32.dll", SetLastError = true)]
	private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

	[DllImport("user32.dll", SetLastError = true)]
	private static extern int GetScrollPos(IntPtr hWnd, int nBar);

	[DllImport("user32.dll", SetLastError = true)]
	private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, [MarshalAs(UnmanagedType.Bool)] bool bRedraw);

	/// <summary>
	/// Win32 values: the WM_VSCROLL message paired with the SB_THUMBPOSITION scroll code, SB_VERT
	/// naming the vertical bar for GetScrollPos, and EM_LINESCROLL scrolling an edit control by
	/// lines.
	/// </summary>
	private const int WM_VSCROLL = 0x115;
	private const int SB_THUMBPOSITION = 4;
	private const int SB_VERT = 1;
	private const int EM_LINESCROLL = 0x00B6;
}
