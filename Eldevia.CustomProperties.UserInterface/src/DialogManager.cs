using System;
using System.Collections.Generic;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.CustomProperties.UserInterface;

/// <summary>
/// Manages all dialogs related to custom user interfaces.
/// </summary>
public class DialogManager
  {
  #region Fields

  /// <summary>
  /// The custom property manager managing the custom properties being dealt with.
  /// </summary>
  private readonly CustomPropertyManager m_cpman;

  #endregion

  #region Constructor

  /// <summary>
  /// Prepares the manager.
  /// </summary>
  /// <param name="cpman">
  /// The custom property manager managing the custom properties being dealt with.
  /// </param>
  /// <exception cref="ArgumentNullException">
  /// <paramref name="cpman"/> is a <see langword="null"/> reference
  /// (<see langword="Nothing"/> in Visual Basic).
  /// </exception>
  public DialogManager(CustomPropertyManager cpman)
    {
    // Every Show method creates and shows a new dialog. This manager holds nothing else between
    // calls.
    m_cpman = cpman;
    }

  #endregion

  #region Methods (public)

  /// <summary>
  /// Shows the dialog to customise all custom properties.
  /// </summary>
  /// <param name="strTitle">
  /// Title to be shown in the dialog.
  /// </param>
  /// <param name="tyOwner">
  /// Type of the custom property owner, or <see langword="null"/> for properties unrelated
  /// by classification (such as an assembly which contains them).
  /// </param>
  /// <returns>
  /// <see langword="true"/> if the dialog was accepted, changes were made,
  /// and the changes were applied; <see langword="false"/> otherwise.
  /// </returns>
  public bool ShowCustomPropertiesDialog(string strTitle,Type? tyOwner)
    {
    var dlg = new DlgCustomProperties(strTitle,m_cpman,tyOwner);
    // The dialog result isn't checked. The return value is whatever Data_HasChanges reports after
    // the dialog closes.
    dlg.ShowDialog();
    return dlg.Data_HasChanges;
    }

  /// <summary>
  /// Shows the dialog to create or modify a simple custom property.
  /// </summary>
  /// <param name="tyOwner">
  /// Type of the custom property owner, or <see langword="null"/> for properties unrelated
  /// by classification (such as to an assembly that declared them).
  /// </param>
  /// <param name="scp">
  /// Simple custom property to modifying the properties of
  /// (<see langword="null"/> for dialog to creating a new simple custom property).
  /// </param>
  /// <returns>
  /// A tuple containing the information regarding simple custom property entered, if accepted;
  /// otherwise, a tuple with default values.
  /// </returns>
  public (string, Type, int, string) ShowSimpleCustomPropertyDialog(Type? tyOwner,SimpleCustomProperty? scp = null)
    {
    var dlg = new DlgSimpleCustomProperty();
    dlg.SetUp(tyOwner,scp);

    // Cancelling or closing the dialog gives the default tuple (null, null, 0, null). Callers can
    // test the name for null.
    if (dlg.ShowDialog()!=System.Windows.Forms.DialogResult.OK)
      return default;

    // The null-forgiving operators assume the dialog fills these fields whenever it closes with
    // OK.
    return new(dlg.Data_Name!,dlg.Data_ValueType!,dlg.Data_MaximumTextLength,dlg.Data_Description!);
    }

  /// <summary>
  /// Shows the dialog to create or modify a option-list custom property.
  /// </summary>
  /// <param name="tyOwner">
  /// Type of the custom property owner, or <see langword="null"/> for properties unrelated
  /// by classification (such as to an assembly that declared them).
  /// </param>
  /// <param name="ocp">
  /// Option-list custom property to modifying the properties of
  /// (<see langword="null"/> for dialog to creating a new option-list custom property).
  /// </param>
  /// <returns>
  /// A tuple containing the information regarding simple custom property entered, if accepted;
  /// otherwise, a tuple with default values.
  /// </returns>
  public (string, IEnumerable<string>, bool, string) ShowOptionListCustomPropertyDialog(Type? tyOwner,OptionListCustomProperty? ocp = null)
    {
    var dlg = new DlgOptionListCustomProperty();
    dlg.SetUp(tyOwner,ocp);

    // Anything but OK gives (null, null, false, null).
    if (dlg.ShowDialog()!=System.Windows.Forms.DialogResult.OK)
      return default;

    return new(dlg.Data_Name!,dlg.Data_Options,dlg.Data_IsSorted,dlg.Data_Description!);
    }

  /// <summary>
  /// Shows the dialog to create or modify a collection custom property.
  /// </summary>
  /// <param name="tyOwner">
  /// Type of the custom property owner, or <see langword="null"/> for properties unrelated
  /// by classification (such as to an assembly that declared them).
  /// </param>
  /// <param name="ccp">
  /// Collection custom property to modifying the properties of
  /// (<see langword="null"/> for dialog to creating a new collection custom property).
  /// </param>
  /// <returns>
  /// A tuple containing the information regarding simple custom property entered, if accepted;
  /// otherwise, a tuple with default values.
  /// </returns>
  public (string, string, Type, int, int, int, string) ShowCollectionCustomPropertyDialog(Type? tyOwner,
    CollectionCustomProperty? ccp = null)
    {
    var dlg = new DlgCollectionCustomProperty();
    dlg.SetUp(tyOwner,ccp);

    // Anything but OK gives (null, null, null, 0, 0, 0, null).
    if (dlg.ShowDialog()!=System.Windows.Forms.DialogResult.OK)
      return default;

    return new(dlg.Data_Name!,dlg.Data_ItemName!,dlg.Data_ValueType!,
      dlg.Data_MaximumTextLength,dlg.Data_MinimumCount,dlg.Data_MaximumCount,dlg.Data_Description!);
    }

  /// <summary>
  /// Shows the dialog to add an item to a collection.
  /// </summary>
  /// <param name="strTitle">
  /// Title to be shown in the dialog
  /// (<see langword="null"/> for dialog to build a default title).
  /// </param>
  /// <param name="ccp">
  /// Collection custom property receiving the value added.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities the user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  /// <returns>
  /// A value tuple consisting of:
  /// <list type="bullet">
  /// <item><term><see langword="true"/> if the dialog was accepted and the new value is to be added;
  /// otherwise, <see langword="false"/>.</term></item>
  /// <item><term>The new value corresponding to the item, or <see langword="null"/> if not accepted.</term></item>
  /// </list>
  /// </returns>
  public (bool, object?) ShowAddCollectionItemDialog(string? strTitle,CollectionCustomProperty ccp,
    IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    // With a null title, the dialog builds "Add <item name> Item" itself.
    var dlg = new DlgAddCollectionItem(strTitle,ccp,cpmsReferredTo);
    // The false/null pair is the only result where the flag is false.
    if (dlg.ShowDialog()!=System.Windows.Forms.DialogResult.OK)
      return new(false,null);

    // OK is only set after ValidateData has rejected a null content, so the item here comes from a
    // validated entry.
    return new(true,dlg.Data_Item);
    }

  #endregion
  }
