/*
 * Keeps two NumericUpDown boxes (start and end), a length label and an optional linked text box in
 * step with a TextRange over a TextContent. Changing either number rebuilds the range and writes
 * the matching content text into the linked box. Typing in the linked box moves the range to the
 * first place that text occurs in the content. Two flags stop each direction from re-triggering
 * the other, and SetUp must run before any editing because the handlers read the content it
 * stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Desktop.Controls;

public partial class TextContentRangeEditor : UserControl
{
	private TextRange m_tr;
	private TextContent m_txcon;
	private TextBoxBase m_tbSynced;
	/// <summary>
	/// While true, the Range setter only stores the value and skips the text sync and the length
	/// label.
	/// </summary>
	private bool m_bIsInitialising;
	/// <summary>
	/// True while text typed in the linked box is driving the range; the ValueChanged handlers and
	/// text writes then return at once.
	/// </summary>
	private bool m_bUserTextChanged;
	/// <summary>
	/// True while the numeric boxes are driving the range, so the TextChanged raised by writing the
	/// linked box is ignored.
	/// </summary>
	private bool m_bUserRangeChanged;

	public TextContentRangeEditor()
	{
		InitializeComponent();
	}

	internal void SetUp(TextContent txcon, TextRange trValue, TextBoxBase tbSynced = null)
	{
		m_txcon = txcon;
		m_tbSynced = tbSynced;
		Range = trValue;
		nudStart.Maximum = m_txcon.FullRange.End;
		nudEnd.Maximum = m_txcon.FullRange.End;
		if (m_tbSynced != null)
			m_tbSynced.TextChanged += m_tbSynced_TextChanged;
		m_bIsInitialising = true;
		Range = trValue;
		m_bIsInitialising = false;
		// Both flags are raised so that ShowRange can load the boxes without its ValueChanged
		// handlers or text write acting. The text flag is then cleared so that only the next call
		// writes the content text, and the still-raised range flag makes the linked box ignore
		// that write.
		m_bUserRangeChanged = true;
		m_bUserTextChanged = true;
		ShowRange();
		m_bUserTextChanged = false;
		ShowSyncTextFromRange();   
		m_bUserRangeChanged = false;
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public bool AllowTextEdit
	{
		// False when no linked box was given.
		get => m_tbSynced?.ReadOnly == false;
		set
		{
			if (m_tbSynced != null)
				m_tbSynced.ReadOnly = !value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	internal TextRange Range
	{
		get => m_tr;
		set
		{
			// Bounds are checked only when a linked box exists.
			if (m_tbSynced != null && !m_txcon.IsRangeInBounds(value))
				throw ExceptionUtils.NewInvalidOperationException($"The range {value} is out of bounds.");
			m_tr = value;
			if (m_bIsInitialising) 
				return;
			if (m_tbSynced != null)
				ShowSyncTextFromRange();   
			RefreshLength();
		}
	}

	private void ShowRange()
	{
		if(!Range.IsEmpty)
		{
			nudStart.Value = Range.Start;
			nudEnd.Value = Range.End;
		}
		else
		{
			nudStart.Value = 0;
			nudEnd.Value = 0;
		}       
		ShowSyncTextFromRange();
		RefreshLength();
	}

	private void RefreshLength()
	{
		// Shows "(empty)", or the length formatted by Int32ToTextCount, in brackets.
		laLength.Text = "(" + (Range.IsEmpty ? "empty" : DataConversion.Int32ToTextCount(Range.Length)) + ")";

	} // RefreshLength(..)

	private void ShowSyncRangeFromText()
	{
		if(m_bUserRangeChanged)
			return;
		if (m_tbSynced.Text.Length > 0)
		{
			// Takes the first occurrence. No match, or an empty box, gives an empty range.
			IReadOnlyList<TextRange> trocs = m_txcon.FindTextOccurrences(m_tbSynced.Text, false);
			if (trocs.Any())
				Range = trocs[0];
			else
				Range = TextRange.Empty;
		}
		else
			Range = TextRange.Empty;
		ShowRange();   
		RefreshLength();

	} // ShowSyncRangeFromText()

	private void ShowSyncTextFromRange()
	{
		if (m_bUserTextChanged || m_tbSynced == null)
			return;
		m_tbSynced.Text = m_txcon.GetTextFromRange(Range);

	} // ShowSyncTextFromRange()

	internal bool ValidateTextRangeEditor(string strName, bool bAllowEmpty)
	{
		if (!bAllowEmpty)
		{
			if (Range.IsEmpty)
			{
				CommonDialogs.ShowDlgExclamation("Validation", "The value for " + strName + " cannot be empty.");
				return false;
			}
		}
		return true;

	} // ValidateTextRangeEditor(..)

	private void nudStart_ValueChanged(object sender, EventArgs e)
	{
		if (m_bUserTextChanged)
			return;
		m_bUserRangeChanged = true;
		if(nudEnd.Value < nudStart.Value)
			nudEnd.Value = nudStart.Value;
		// Set again because the nested nudEnd_ValueChanged raised by the line above clears the
		// flag when it ends. For example, moving start to 10 while end is 5 lifts end to 10 and
		// gives the range 10..10.
		m_bUserRangeChanged = true;
		Range = TextRange.FromStartAndEnd(Convert.ToInt32(nudStart.Value), Convert.ToInt32(nudEnd.Value));
		if (m_tbSynced != null)
			ShowSyncTextFromRange();
		RefreshLength();
		m_bUserRangeChanged = false;

	} // nudStart_ValueChanged(..)

	private void nudEnd_ValueChanged(object sender, EventArgs e)
	{
		if (m_bUserTextChanged)
			return;
		m_bUserRangeChanged = true;
		if(nudStart.Value > nudEnd.Value)
			nudStart.Value = nudEnd.Value;
		m_bUserRangeChanged = true;
		Range = TextRange.FromStartAndEnd(Convert.ToInt32(nudStart.Value), Convert.ToInt32(nudEnd.Value));
		if (m_tbSynced != null)
			ShowSyncTextFromRange();
		RefreshLength();
		m_bUserRangeChanged = false;

	} // nudEnd_ValueChanged(..)

	private void m_tbSynced_TextChanged(object sender, EventArgs e)
	{
		// Edits are ignored while the numbers are driving the text, and also when the box is
		// read-only or missing.
		if (m_bUserRangeChanged || !AllowTextEdit)
			return;
		m_bUserTextChanged = true;
		ShowSyncRangeFromText();
		m_bUserTextChanged = false;

	} // m_tbSynced_TextChanged(..)

} // class TextContentRangeEditor
