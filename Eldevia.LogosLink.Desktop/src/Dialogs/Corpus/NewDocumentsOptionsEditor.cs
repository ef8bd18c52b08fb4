/*
 * Edits a NewDocumentsOptions value with checkboxes, a number box, a label picker and a text
 * cleaning Options button. SetUp stores the corpus and the options, fills the controls and then
 * sets which controls are enabled; the CheckedChanged handlers keep that up to date afterwards.
 * Data_NewDocumentsOptions builds a new options object from the controls on each read. Text
 * cleaning options are kept separately in m_txcop and replaced only when the Options dialog
 * returns OK.
 */
using System;
using System.Windows.Forms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.DecisionKeyWizard.Engine;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus;

public partial class NewDocumentsOptionsEditor : UserControl
{
    LoadedCorpus m_lcor;
    NewDocumentsOptions m_ndop;
    TextCleaningOptions m_txcop;

    public NewDocumentsOptionsEditor()
    {
        InitializeComponent();
    }

    internal void SetUp(LoadedCorpus lcor, NewDocumentsOptions ndop)
    {
        m_lcor = lcor;
        m_ndop = ndop;
        // The getter returns this object, so cleaning options start from the stored options
        // (or TextCleaningOptions defaults) until the Options dialog is accepted.
        m_txcop = ndop.TextCleaningOptions ?? new TextCleaningOptions();
        // Without a corpus there are no labels to offer, so the picker is disabled, although
        // ShowData still sets its selection.
        if (m_lcor == null)
            itpkLabelWith.Enabled = false;
        else
            itpkLabelWith.SetUp(m_lcor, true, m_lcor.Corpus.AllLabels, null);
        ShowData();
        // CheckedChanged fires only when the value changes, so no handler runs if ShowData leaves
        // a box at its unchecked default. These calls set the enabled states in every case.
        RefreshTitleLineNumber();
        RefreshTextCleaningOptions();
    }

    internal NewDocumentsOptions Data_NewDocumentsOptions
    {
        get
        {
            // A number-box value of 0 becomes null, meaning auto: 0 gives null and 3 gives 3. The
            // maximum of 32767 keeps the conversion within int range. m_txcop is passed as the
            // same object, not a copy.
            NewDocumentsOptions ndop =
                new() {
                    LabelWith = (CorpusEngine.Label)itpkLabelWith.SelectedItem,
                    AutoTitle = chkAutoTitle.Checked,
                    TitleLineNumber = nudTitleLineNumber.Value == 0 ?
                        null :  Convert.ToInt32(nudTitleLineNumber.Value),
                    AutoSourceId = chkAutoSourceId.Checked,
                    ExtractText = chkExtractText.Checked,
                    CleanUpText = chkCleanUpText.Checked,
                    TextCleaningOptions = m_txcop,
                    DetermineLanguage = chkDetermineLanguage.Checked};
            return ndop;
        }
    }

    private void ShowData()
    {
        itpkLabelWith.SelectedItem = m_ndop.LabelWith;
        chkAutoTitle.Checked = m_ndop.AutoTitle;
        // A null line number shows as 0. A stored value must lie within the number box's range of
        // 0 to 32767.
        nudTitleLineNumber.Value = (m_ndop.TitleLineNumber.HasValue ?
            m_ndop.TitleLineNumber.Value : 0);
        chkAutoSourceId.Checked = m_ndop.AutoSourceId;
        chkExtractText.Checked = m_ndop.ExtractText;
        chkCleanUpText.Checked = m_ndop.CleanUpText;
        chkDetermineLanguage.Checked = m_ndop.DetermineLanguage;
    }

    private void RefreshTitleLineNumber()
    {
        nudTitleLineNumber.Enabled = chkAutoTitle.Checked;
    }

    private void RefreshTextCleaningOptions()
    {
        buTextCleaningOptions.Enabled = chkCleanUpText.Checked;
    }

    private void chkAutoTitle_CheckedChanged(object sender, EventArgs e)
    {
        RefreshTitleLineNumber();
    }

    private void chkCleanUpText_CheckedChanged(object sender, EventArgs e)
    {
        RefreshTextCleaningOptions();
    }

    private void buTextCleaningOptions_Click(object sender, EventArgs e)
    {
        DlgTextCleaningOptions dlg = new();
        dlg.SetUp("Apply the following options when syncing the corpus.", m_txcop);
        // Cancelling keeps the previous cleaning options.
        if (dlg.ShowDialog() != DialogResult.OK)
            return;
        m_txcop = dlg.Data_TextCleaningOptions;
    }
}
