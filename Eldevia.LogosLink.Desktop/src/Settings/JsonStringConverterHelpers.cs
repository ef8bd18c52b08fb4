/*
 * Reads one flat JSON object into a dictionary from property name to scalar value, for the colour
 * and font converters. Numbers come back as decimal, and strings, booleans and nulls as
 * themselves. A nested object or array throws. The reader is left on the closing EndObject token,
 * which JsonConverter.Read requires.
 */
using System.Text.Json;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal static class JsonStringConverterHelpers
  {
    internal static Dictionary<string, object?> ReadJsonProperties(ref Utf8JsonReader reader)
    {
      if (reader.TokenType != JsonTokenType.StartObject)
      {
        throw new JsonException("Start object expected.");
      }
      var props = new Dictionary<string, object?>();
      reader.Read();
      while (reader.TokenType != JsonTokenType.EndObject)
      {
        string? propName = reader.GetString();
        reader.Read();
        object? value = reader.TokenType switch
        {
          JsonTokenType.Null => null,
          JsonTokenType.Number => reader.GetDecimal(),
          JsonTokenType.String => reader.GetString(),
          JsonTokenType.True => reader.GetBoolean(),
          JsonTokenType.False => reader.GetBoolean(),
          _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
            "JSON token type",
            reader.TokenType
          )
        };
        reader.Read();
        // Dictionary.Add throws ArgumentException when a property name appears twice in the
        // object.
        props.Add(propName!, value);
      }
      return props;
    }
  }
}
