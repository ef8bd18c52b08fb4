using System.ComponentModel;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>A text box for fuzzy timespan values.</summary>
[Description("A text box for fuzzy timespan values.")]
[DefaultEvent(nameof(TextChanged))]
[DefaultProperty(nameof(Value))]
[ToolboxItem(true)]
public class FuzzyTimeSpanBox : TextBox
{
    /// <summary>Gets or sets the fuzzy timespan value displayed on the control.</summary>
    [Description("Gets or sets the fuzzy timespan value displayed on the control.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FuzzyTimeSpan Value
    {
        // Value is parsed from Text on every read. Text that does not parse yields
        // FuzzyTimeSpan.Empty instead of an exception.
        get => FuzzyTimeSpan.CanParseDisplayable(Text) ? FuzzyTimeSpan.FromDisplayable(Text) : FuzzyTimeSpan.Empty;
        // Setting a value overwrites whatever the user typed with value.AsDisplayable.
        set => Text = value.AsDisplayable;
    }

    /// <summary>Gets whether the text in the box is a well-formed fuzzy timespan.</summary>
    [Description("Gets whether the text in the box is a well-formed fuzzy timespan.")]
    [Browsable(false)]
    public bool IsWellFormed => Text != string.Empty && !Value.IsEmpty;

    /// <summary>Initializes a new instance of the <see cref="FuzzyTimeSpanBox" /> class.</summary>
    public FuzzyTimeSpanBox()
    {
        TextAlign = HorizontalAlignment.Center;
        Width = 145;
    }
}
