/*
 * Font and colours for displaying content, stored in JSON as strings by custom converters.
 * SetDefaultIfNeeded fills whatever is unset after loading: a null font becomes 12-point regular
 * in the message-box font family, and empty colours become window text, yellow, light green and
 * light pink, in property order.
 */
using Eldevia.Basics.DataTypes;
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings;

internal record ContentDisplayOptions
{
   [JsonConverter(typeof(JsonStringFontConverter))]
   public Font? Font { get; set; }

   [JsonConverter(typeof(JsonStringColorConverter))]
   public Color FontColour { get; set; }

   [JsonConverter(typeof(JsonStringColorConverter))]
   public Color SimpleTextHighlightColour { get; set; }

   [JsonConverter(typeof(JsonStringColorConverter))]
   public Color DoubleTextHighlightColour1 { get; set; }

   [JsonConverter(typeof(JsonStringColorConverter))]
   public Color DoubleTextHighlightColour2 { get; set; }

   internal void SetDefaultIfNeeded()
   {
      if (Font is null)
         Font ??= new Font(SystemFonts.MessageBoxFont.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Point);

      // Only an unassigned Color counts as empty, so a loaded black or transparent value is kept.
      if (FontColour.IsEmpty)
         FontColour = Color.FromKnownColor(KnownColor.WindowText);

      if (SimpleTextHighlightColour.IsEmpty)
         SimpleTextHighlightColour = Color.Yellow;

      if (DoubleTextHighlightColour1.IsEmpty)
         DoubleTextHighlightColour1 = Color.LightGreen;

      if (DoubleTextHighlightColour2.IsEmpty)
         DoubleTextHighlightColour2 = Color.LightPink;
   }
}
