using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.CustomProperties.UserInterface;

/// <summary>
/// Provides means to enter an item to be added to a collection custom property.
/// </summary>
internal partial class DlgAddCollectionItem: Form
  {
  #region Fields

  /// <summary>
  /// The type code of the new value to be added.
  /// </summary>
  private ValueTypeCode m_vtyc;

  #endregion

  #region Constructor

  /// <summary>
  /// Prepares the dialog.
  /// </summary>
  /// <param name="strTitle">
  /// Title to be shown in the dialog
  /// (<see langword="null"/> for dialog to build a default title).
  /// </param>
  /// <param name="ccp">
  /// Collection custom property receiving the value added.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities a user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  public DlgAddCollectionItem(string? strTitle,CollectionCustomProperty ccp,
    IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    InitializeComponent();

    // The item property supplies the title name, the type code and the editor setup.
    var scp = new ItemSimpleCustomProperty(ccp);

    // Kept only for naming the expected type in the validation message.
    m_vtyc = scp.TypeCode;
    if (strTitle==null)
      this.Text = "Add "+scp.Name+" Item";
    else
      this.Text = strTitle;

    cvpaItem.SetUp(scp,cpmsReferredTo);
    }

  #endregion

  #region Externally visible properties

  /// <summary>
  /// Gets the new value to be added.
  /// </summary>
  internal object? Data_Item => cvpaItem.Editor.Content;

  #endregion

  #region Other methods

  /// <summary>
  /// Verifies whether the values in the form are valid.
  /// </summary>
  /// <returns>
  /// <see langword="true"/> if the data is valid; <see langword="false"/> otherwise.
  /// </returns>
  private bool ValidateData()
    {
    // Null content means no item was given. The designer also sets AllowNullReferences to false on
    // the panel.
    if (cvpaItem.Editor.Content==null)
      {
      CommonDialogs.ShowDlgExclamation(this.Text,$"Please specify a value of type {m_vtyc}.");
      // Focus goes back to the entry so the user can fix it straight away.
      cvpaItem.Focus();
      return false;
      }

    return true;
    }

  #endregion

  #region Event processing

  /// <summary>
  /// Called when the OK button is clicked on.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void buOK_Click(object? sender,EventArgs e)
    {
    if (!ValidateData())
      return;

    // buOk has no DialogResult of its own, so the dialog closes only here, after validation. The
    // Enter key goes through this handler too.
    this.DialogResult = DialogResult.OK;
    }

  #endregion
  }
