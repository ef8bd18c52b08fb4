/*
 * Shows a message and eleven checkboxes that mirror the boolean flags of a TextCleaningOptions
 * object, so the user can edit them. The caller must call SetUp before showing the dialog. SetUp
 * keeps the original options and copies their flags into the checkboxes. After the dialog closes
 * with OK, Data_TextCleaningOptions builds a new options object from the checkbox states and
 * carries Language over from the original. Cancel is wired as the form's CancelButton in the
 * designer, while OK sets the result in its click handler.
 */
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Desktop.Dialogs;

/// <summary>
/// A dialog box that presents users with options for text cleaning.
/// </summary>
internal partial class DlgTextCleaningOptions : Form
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of <see cref="DlgTextCleaningOptions"/>.
    /// </summary>
    public DlgTextCleaningOptions()
    {
        InitializeComponent();
    }

    #endregion


    #region Private attributes

    /// <summary>
    /// The original text-cleaning options object on this form.
    /// </summary>
    private TextCleaningOptions m_txcopOriginal = null!;

    #endregion


    #region Internal methods

    /// <summary>
    /// Must run before Data_TextCleaningOptions is read, because that getter dereferences
    /// m_txcopOriginal, which starts out as null!.
    /// </summary>
    internal void SetUp(String strMessage, TextCleaningOptions txcop)
    {
        laMessage.Text = strMessage;
        // Kept only so the getter can copy Language, which no control on this form edits.
        m_txcopOriginal = txcop;

        chkRemoveLineInitialSpaces.Checked = txcop.RemoveLineInitialSpaces;
        chkRemoveMultipleEmbeddedSpaces.Checked = txcop.RemoveMultipleEmbeddedSpaces;
        chkRemoveSpacesBeforePunctuation.Checked = txcop.RemoveSpacesBeforePunctuation;
        chkInsertSpacesAroundParentheses.Checked = txcop.InsertSpacesAroundParentheses;
        chkNormaliseQuotationMarks.Checked = txcop.NormaliseQuotationMarks;
        chkNormaliseNumbers.Checked = txcop.NormaliseNumbers;
        chkRemoveNonLetterAndNonDigitLines.Checked = txcop.RemoveNonLetterAndNonDigitLines;
        chkRemoveDigitOnlyLines.Checked = txcop.RemoveDigitOnlyLines;
        chkRemoveMultipleBlankLines.Checked = txcop.RemoveMultipleBlankLines;
        chkFixBrokenLines.Checked = txcop.FixBrokenLines;
        chkDeHyphenate.Checked = txcop.DeHyphenate;
    }

    #endregion


    #region Internal properties

    internal TextCleaningOptions Data_TextCleaningOptions
    {
        get
        {
            // Each read builds a fresh object from the current checkbox states, so the options
            // passed to SetUp are never modified by this dialog.
            return new TextCleaningOptions
            {
                Language = m_txcopOriginal.Language,
                
                RemoveLineInitialSpaces = chkRemoveLineInitialSpaces.Checked,
                RemoveMultipleEmbeddedSpaces = chkRemoveMultipleEmbeddedSpaces.Checked,
                RemoveSpacesBeforePunctuation = chkRemoveSpacesBeforePunctuation.Checked,
                InsertSpacesAroundParentheses = chkInsertSpacesAroundParentheses.Checked,
                NormaliseQuotationMarks = chkNormaliseQuotationMarks.Checked,
                NormaliseNumbers = chkNormaliseNumbers.Checked,
                RemoveNonLetterAndNonDigitLines = chkRemoveNonLetterAndNonDigitLines.Checked,
                RemoveDigitOnlyLines = chkRemoveDigitOnlyLines.Checked,
                RemoveMultipleBlankLines = chkRemoveMultipleBlankLines.Checked,
                FixBrokenLines = chkFixBrokenLines.Checked,
                DeHyphenate = chkDeHyphenate.Checked
            };
        }
    }

    #endregion


    #region Protected methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(Boolean disposing)
    {
        // components is initialised to null and is only disposed when it has been assigned.
        if (disposing && (components is not null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Private methods
    private void buOk_Click(object sender, EventArgs e)
    {
        // buOk has no DialogResult set in the designer, so this handler supplies it; setting
        // DialogResult on a modal form closes it.
        DialogResult = DialogResult.OK;
    }

    #endregion
}
