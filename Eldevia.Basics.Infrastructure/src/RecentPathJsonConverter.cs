/*
 * Stores a RecentPath in JSON as one string value: the pipe-separated form that RecentPath builds
 * and parses.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Converter of a <see cref="RecentPath"/> from/to JSON
    /// </summary>
    public class RecentPathJsonConverter: JsonConverter<RecentPath>
    {
        ///<inheritdoc/>
        public override RecentPath Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The RecentPath constructor throws ArgumentException unless the string has two or
            // three parts and a parseable time.
            return new RecentPath(reader.GetString());
        }
        
        ///<inheritdoc/>
        public override void Write(Utf8JsonWriter writer, RecentPath rpa, JsonSerializerOptions options)
        {
            // Writes the path, round-trip time and Base64-escaped tag.
            writer.WriteStringValue(rpa.AsStorable);
        }
    }
}
