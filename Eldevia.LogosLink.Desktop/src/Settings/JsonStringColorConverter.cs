/*
 * Converts a Color to and from a flat JSON object with Name, R, G, B and A, and reads it back
 * through the shared property reader. A non-empty Name restores a named colour, an empty Name
 * rebuilds the colour from its ARGB parts, and a missing Name yields Color.Empty.
 */
using System.Drawing;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal class JsonStringColorConverter : JsonConverter<Color>
  {
    public override Color Read(
      ref Utf8JsonReader reader,
      Type tyToConvert,
      JsonSerializerOptions opt
    )
    {
      Dictionary<string, object?> props = JsonStringConverterHelpers.ReadJsonProperties(
        ref reader
      );
      // With no "Name" key at all, the result is Color.Empty, whatever R, G, B or A hold.
      bool cExpectNamedColour = !props.ContainsKey("Name");
      string name = (props.GetValueOrDefault("Name") as string) ?? string.Empty;
      // Numbers come back from the helper as decimal. A missing component counts as 0, so an
      // object without "A" gives a fully transparent colour.
      int red = Convert.ToInt32(props.GetValueOrDefault("R") ?? 0);
      int green = Convert.ToInt32(props.GetValueOrDefault("G") ?? 0);
      int blue = Convert.ToInt32(props.GetValueOrDefault("B") ?? 0);
      int alpha = Convert.ToInt32(props.GetValueOrDefault("A") ?? 0);
      Color colour;
      if (cExpectNamedColour)
      {
        colour = Color.Empty;
      }
      else if (name != string.Empty)
      {
        colour = Color.FromName(name);
      }
      else
      {
        // Color.FromArgb throws ArgumentException if any component lies outside 0 to 255.
        colour = Color.FromArgb(alpha, red, green, blue);
      }
      return colour;
    }

    public override void Write(Utf8JsonWriter writer, Color colour, JsonSerializerOptions opt)
    {
      writer.WriteStartObject();
      if (colour.IsNamedColor)
      {
        writer.WriteString("Name", colour.Name);
      }
      else
      {
        // The empty Name tells Read to rebuild this colour from R, G, B and A.
        writer.WriteString("Name", string.Empty);
      }
      writer.WriteNumber("R", colour.R);
      writer.WriteNumber("G", colour.G);
      writer.WriteNumber("B", colour.B);
      writer.WriteNumber("A", colour.A);
      writer.WriteEndObject();
    }
  }
}
