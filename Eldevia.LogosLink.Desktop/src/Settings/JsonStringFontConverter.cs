/*
 * Converts a Font to and from a flat JSON object holding FamilyName, Size and four style flags,
 * using the shared property reader. Read turns the flags back into FontStyle bits and builds a new
 * Font. A missing FamilyName makes it return null.
 */
using System.Drawing;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal class JsonStringFontConverter : JsonConverter<Font>
  {
    public override Font Read(ref Utf8JsonReader reader, Type tyToConvert, JsonSerializerOptions opt)
    {
      Dictionary<string, object?> props = JsonStringConverterHelpers.ReadJsonProperties(
        ref reader
      );
      bool cExpectNull = !props.ContainsKey("FamilyName");
      string familyName = (props.GetValueOrDefault("FamilyName") as string) ?? string.Empty;
      // A missing Size becomes 0, and the Font constructor throws ArgumentException for a size of
      // 0 or less.
      float size = Convert.ToSingle(props.GetValueOrDefault("Size") ?? default(float));
      // The flags are cast straight from the stored object, so a non-boolean value such as a
      // string throws InvalidCastException.
      bool bold = (bool?)props.GetValueOrDefault("Bold") ?? default;
      bool italic = (bool?)props.GetValueOrDefault("Italic") ?? default;
      bool underline = (bool?)props.GetValueOrDefault("Underline") ?? default;
      bool strikeout = (bool?)props.GetValueOrDefault("Strikeout") ?? default;
      // FontStyle.Regular is 0, so each false flag adds nothing. For example, Bold and Italic true
      // with the rest false gives Bold | Italic.
      FontStyle style =
        (bold ? FontStyle.Bold : FontStyle.Regular)
        | (italic ? FontStyle.Italic : FontStyle.Regular)
        | (underline ? FontStyle.Underline : FontStyle.Regular)
        | (strikeout ? FontStyle.Strikeout : FontStyle.Regular);
      Font? fnt = null;
      if (!cExpectNull)
      {
        fnt = new Font(familyName, size, style);
      }
      // Without "FamilyName", null is returned through the non-nullable signature.
      return fnt!;
    }

    public override void Write(
      Utf8JsonWriter writer,
      Font fnt,
      JsonSerializerOptions opt
    )
    {
      writer.WriteStartObject();
      writer.WriteString("FamilyName", fnt.FontFamily.Name);
      // Size is written in the font's own Unit, and Read passes it to a constructor that measures
      // in points.
      writer.WriteNumber("Size", fnt.Size);
      writer.WriteBoolean("Bold", fnt.Bold);
      writer.WriteBoolean("Italic", fnt.Italic);
      writer.WriteBoolean("Underline", fnt.Underline);
      writer.WriteBoolean("Strikeout", fnt.Strikeout);
      writer.WriteEndObject();
    }
  }
}
