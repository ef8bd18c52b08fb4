/*
 * Base dialog for creating an element. Both creation buttons share one validation step. When it
 * passes, the dialog closes with OK. EditAfterAddNew then records whether "Create & Edit" was
 * used, so the caller can read it after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs;

internal partial class DlgNewElement : Form
{
    public DlgNewElement()
    {
        InitializeComponent();
    }

    #region Public properties

    internal bool EditAfterAddNew { get; private set; }

    #endregion Public properties

    #region Protected methods

    /// <summary>
    /// Always succeeds here; derived dialogs override it to block closing on invalid input.
    /// </summary>
    protected virtual bool ValidateData() => true;

    #endregion Protected methods

    #region Event handlers

    private void buCreate_Click(object sender, EventArgs e)
    {
        if (!CreateImpl())
        {
            return;
        }
        EditAfterAddNew = false;
    }

    private void buCreateAndEdit_Click(object sender, EventArgs e)
    {
        if (!CreateImpl())
        {
            return;
        }
        EditAfterAddNew = true;
    }

    #endregion Event handlers

    #region Implementation

    private bool CreateImpl()
    {
        if (!ValidateData())
        {
            return false;
        }
        // The Create buttons carry no DialogResult of their own, so the dialog closes only here,
        // after validation succeeds.
        DialogResult = DialogResult.OK;
        return true;
    }

    #endregion Implementation
}
