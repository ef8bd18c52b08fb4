using System.ComponentModel;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// A text box for the identifier of an element, which can fill itself with a new identifier of
/// the dataset.
/// </summary>
public class IdentifierEditor : TextBox
{
    private LoadedDataset m_lds;

    /// <summary>
    /// Gives the dataset that new identifiers come from.
    /// </summary>
    internal void SetUp(LoadedDataset lds)
    {
        m_lds = lds;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public string Identifier
    {
        get => Text.Trim();
        set => Text = value;
    }

    /// <summary>
    /// Fills the box with a new identifier of the dataset given to SetUp.
    /// </summary>
    internal void SetAutoText()
    {
        Text = m_lds.Dataset.GetNewIdentifier();
    }

    /// <summary>
    /// Shows a warning and returns false when the identifier is empty or too long.
    /// </summary>
    internal bool ValidateTextBox(string strName)
        => ControlExtensions.ValidateTextBox(this, strName, 1, Globals.IdentifierMaxLength, true);
}
