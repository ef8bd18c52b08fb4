using System.ComponentModel;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>A text box with an save file name browse button.</summary>
[Description("A text box with an save file name browse button.")]
[DefaultEvent(nameof(FileNameTextChanged))]
[DefaultProperty(nameof(FileName))]
[ToolboxItem(true)]
public class SaveFileNameTextBox : FileNameTextBox
{
    /// <summary>Private access to the dialog.</summary>
    private protected override BetterFileDialog DialogPrivate => Dialog;

    /// <summary>Gets the save file dialog.</summary>
    [Browsable(false)]
    public BetterSaveFileDialog Dialog { get; } = new();
}
