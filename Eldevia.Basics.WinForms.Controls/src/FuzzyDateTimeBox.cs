using System.ComponentModel;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>A text box for fuzzy date/time values.</summary>
[Description("A text box for fuzzy date/time values.")]
[DefaultEvent(nameof(TextChanged))]
[DefaultProperty(nameof(Value))]
[ToolboxItem(true)]
public class FuzzyDateTimeBox : TextBox
{
    private bool m_bShowWeekDay;

    /// <summary>Gets or sets whether the weekday should be displayed.</summary>
    [Description("Gets or sets whether the weekday should be displayed.")]
    [DefaultValue(km_bDefaultShowWeekDay)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool ShowWeekDay
    {
        get => m_bShowWeekDay;
        // Reassigning Value re-renders the current text in the new format. Text that does not
        // parse is replaced with the rendering of FuzzyDateTime.Empty.
        set { m_bShowWeekDay = value; Value = Value; }
    }

    /// <summary>Gets or sets the fuzzy date/time value displayed on the control.</summary>
    [Description("Gets or sets the fuzzy date/time value displayed on the control.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FuzzyDateTime Value
    {
        // Value is parsed from Text on every read, so unparsable text reads as Empty rather than
        // throwing.
        get
        { return FuzzyDateTime.CanParseDisplayable(Text) ? FuzzyDateTime.FromDisplayable(Text) : FuzzyDateTime.Empty; }
        set => Text = ShowWeekDay ? value.AsDisplayableWeekDay : value.AsDisplayable;
    }

    /// <summary>Gets whether the text in the box is a well-formed fuzzy date/time.</summary>
    [Description("Gets whether the text in the box is a well-formed fuzzy date/time.")]
    [Browsable(false)]
    public bool IsWellFormed => Text != string.Empty && !Value.IsEmpty;

    // default UI values
    private const bool km_bDefaultShowWeekDay = false;

    /// <summary>Initializes a new instance of the <see cref="FuzzyDateTimeBox" /> class.</summary>
    public FuzzyDateTimeBox()
    {
        TextAlign = HorizontalAlignment.Center;
        Width = 145;
        // This runs the ShowWeekDay setter, which already writes Text once during construction.
        ShowWeekDay = km_bDefaultShowWeekDay;
    }
}
