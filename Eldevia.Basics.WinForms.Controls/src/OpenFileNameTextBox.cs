using System.ComponentModel;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>A text box with an open file name browse button.</summary>
[Description("A text box with an open file name browse button.")]
[DefaultEvent(nameof(FileNameTextChanged))]
[DefaultProperty(nameof(FileName))]
[ToolboxItem(true)]
public class OpenFileNameTextBox : FileNameTextBox
{
    /// <summary>Private access to the dialog.</summary>
    private protected override BetterFileDialog DialogPrivate => Dialog;

    /// <summary>Gets the open file dialog.</summary>
    [Browsable(false)]
    public BetterOpenFileDialog Dialog { get; } = new();
}
