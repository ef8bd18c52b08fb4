/*
 * Modal dialog that adds or edits one item of an option list. SetUp must be called before showing,
 * to fill the title and fields. OK validates the name and description and closes only if both
 * pass. The caller then reads the trimmed values through Data_Name and Data_Description.
 */
using System;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Dialogs;

internal partial class DlgOptionItem : Form
{
    #region Private data

    private DialogMode  m_dmo;
    private OptionList  m_opl;

    #endregion Private data

    public DlgOptionItem()
    {
        InitializeComponent();
    }

    #region Internal properties

    /// <summary>
    /// opi is read only in Edit mode; in AddNew mode the fields stay empty and opi is not touched.
    /// </summary>
    internal void SetUp(DialogMode dmo, OptionList opl, OptionItem opi)
    {
        m_dmo   = dmo;
        m_opl   = opl;
        switch (m_dmo)
        {
            case DialogMode.AddNew:
                Text = "Add New Option Item";
                break;
            case DialogMode.Edit:
                Text = "Edit Option Item";
                txName.Text = opi.Name;
                txDescription.Text = opi.Description;
                break;
        }
        txOptionList.Text = UiUtils.OptionListToDisplay(m_opl);
    }

    /// <summary>
    /// Trimmed on each read, so surrounding whitespace never reaches the caller.
    /// </summary>
    internal string Data_Name => txName.Text.Trim();
    internal string Data_Description => txDescription.Text.Trim();

    #endregion Internal properties

    #region Event handlers

    private void DlgOptionItem_Shown(object sender, EventArgs e)
    {
        txName.Focus();
    }

    private void buOk_Click(object sender, EventArgs e)
    {
        if (!ValidateData())
        {
            return;
        }
        // buOk has no DialogResult of its own, so failed validation leaves the dialog open for
        // correction.
        DialogResult = DialogResult.OK;
    }

    #endregion Event handlers

    #region Implementation

    private  bool ValidateData()
    {
        // Name is checked before Description; the first failing field ends the check.
        if (!txName.ValidateTextBox("Name", 1, 128, true))
        {
            return false;
        }
        if (!txDescription.ValidateTextBox("Description", 0, 4000, true))
        {
            return false;
        }
        return true;
    }

    #endregion Implementation
}
