/*
 * Keeps a start and end pair of NumericUpDown boxes, a length label and an optional linked text
 * box in step with a TextRange over a base string. Changing a number rebuilds the range, runs
 * ControlExtensions.ValidateControl and refills the linked box from a caller-supplied callback.
 * Typing in the linked box searches the base string for that text and moves the range to a match.
 * Two flags block the echo in each direction, and SetUp must be called before the control is
 * edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Desktop.Controls;

public partial class TextRangeEditor : UserControl
{
    private TextRange m_tr;
    private string m_strBaseText;
    private TextBoxBase m_tbSynced;
    /// <summary>
    /// Supplies the text written into the linked box. It is called on every range-to-text sync and
    /// is not given the range.
    /// </summary>
    private Func<string> m_funcGetContentText;
    private bool m_bIsInitialising;
    private bool m_bUserTextChanged;
    private bool m_bUserRangeChanged;

    public TextRangeEditor()
    {
        InitializeComponent();
    }

    internal void SetUp(string strBaseText, TextRange trValue, TextBoxBase tbSynced = null, Func<string> funcGetContentText = null)
    {
        m_strBaseText = strBaseText;
        m_tbSynced = tbSynced;
        m_funcGetContentText = funcGetContentText;
        // The maximum is the last index, held at zero or more: a 5-character base gives 4, and an
        // empty base gives 0 instead of -1.
        nudStart.Maximum = Math.Max(0, m_strBaseText.Length - 1);
        nudEnd.Maximum = Math.Max(0, m_strBaseText.Length - 1);
        if (m_tbSynced != null)
            m_tbSynced.TextChanged += m_tbSynced_TextChanged;
        m_bIsInitialising = true;
        // With the initialising flag set, this only stores the range. Both sync flags are then
        // raised so that ShowRange fills the boxes quietly, and the text flag is cleared just
        // before the single write to the linked box.
        Range = trValue;
        m_bIsInitialising = false;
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
            // The bounds check applies only when a linked box is present.
            if (m_tbSynced != null && !m_strBaseText.IsRangeInBounds(value))
                throw ExceptionUtils.NewInvalidOperationException($"The range {value} is out of bounds.");
            m_tr = value;
            if (m_bIsInitialising) 
                return;
            if (m_tbSynced != null)
                ShowSyncTextFromRange();   
            RefreshLength();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal bool IsReadOnly
    {
        get => nudStart.ReadOnly;
        set 
        {
            nudStart.ReadOnly = nudEnd.ReadOnly = value;
            // An increment of 0 stops the spin arrows from changing a read-only value.
            nudStart.Increment = nudEnd.Increment = value ? 0.0M : 1.0M;
            if (m_tbSynced != null)
                m_tbSynced.ReadOnly = value;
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
        laLength.Text = "(" + (Range.IsEmpty ? "empty" : DataConversion.Int32ToTextCount(Range.Length)) + ")";

    } // RefreshLength(..)

    private void ShowSyncRangeFromText()
    {
        if(m_bUserRangeChanged || m_tbSynced == null)
            return;
        if (m_tbSynced.Text.Length > 0)
        {
            IReadOnlyList<TextRange> trocs = m_strBaseText.FindOccurrences(m_tbSynced.Text, false);
            // Leaves the current range alone if it is already one of the matches. For example, if
            // the text occurs at 3 and at 20 and the range sits at 20, it stays at 20 and does not
            // jump to 3.
            if (!trocs.Contains(Range))
            {
                if (trocs.Any())
                    Range = trocs[0];
                else
                    Range = TextRange.Empty;
            }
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
        // The linked box gets the callback's text in display form, not a slice cut by the range.
        m_tbSynced.Text = LanguageUtils.NormalisedTextToDisplay(m_funcGetContentText());

    } // ShowSyncTextFromRange()

    internal bool ValidateTextRangeEditor(string strName, bool bAllowEmpty = false)
    {
        if (!bAllowEmpty)
        {
            // Shows an exclamation dialog naming strName and returns false.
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
        // Lifting the end here re-enters nudEnd_ValueChanged, which sets the range before this
        // handler sets it again.
        if(nudEnd.Value < nudStart.Value)
            nudEnd.Value = nudStart.Value;
        Range = TextRange.FromStartAndEnd(Convert.ToInt32(nudStart.Value), Convert.ToInt32(nudEnd.Value));
        ControlExtensions.ValidateControl(this);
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
        // Mirror of the start handler: the start is lowered so that it never exceeds the end.
        if(nudStart.Value > nudEnd.Value)
            nudStart.Value = nudEnd.Value;
        Range = TextRange.FromStartAndEnd(Convert.ToInt32(nudStart.Value), Convert.ToInt32(nudEnd.Value));
        ControlExtensions.ValidateControl(this);
        if (m_tbSynced != null)
            ShowSyncTextFromRange();
        RefreshLength();
        m_bUserRangeChanged = false;

    } // nudEnd_ValueChanged(..)

    private void m_tbSynced_TextChanged(object sender, EventArgs e)
    {
        if (m_bUserRangeChanged || !AllowTextEdit)
            return;
        m_bUserTextChanged = true;
        ShowSyncRangeFromText();
        m_bUserTextChanged = false;
        // Validation runs only when the linked text, once normalised, occurs in the base string.
        if (m_tbSynced.Text.Length > 0 && m_strBaseText.Contains(LanguageUtils.NormaliseText(m_tbSynced.Text, true)))
        {
            ControlExtensions.ValidateControl(this);
        }

    } // m_tbSynced_TextChanged(..)

} // class TextRangeEditor
