/*
 * Reads and writes a fixed JSON layout token by token, using Newtonsoft's JsonTextReader and
 * JsonTextWriter, for subclasses that serialize their own fields by hand. A subclass first calls a
 * SetUpForRead or SetUpForWrite overload, which stores the reader or writer in a property that all
 * other helpers use. It then calls the Read and Write helpers in exactly the order the properties
 * appear in the file, because each read advances the reader and checks the type and name of the
 * next token. Typed values pass through GetPropertyValue, which turns JSON scalars, packed
 * strings, enum names and Base64 payloads back into the requested type. Any mismatch, or an early
 * end of input, raises a SerializationException.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink2VersionConvert.Legacy;

class JsonSerializer {
    /// <summary>
    /// Protected, so the helpers can only be reached by deriving a serializer from this class.
    /// </summary>
    protected JsonSerializer () {            
    }

    /// <summary>
    /// Null until a SetUpForRead overload runs; every read helper dereferences it, and
    /// NewSerializationException tests it to decide whether to add a position.
    /// </summary>
    protected JsonTextReader Reader {
      get;
        private set;
    }

    protected JsonTextWriter Writer {
      get;
        private set;
    }

    protected void SetUpForRead (StreamReader srr) {
        Reader = new JsonTextReader (srr);
    }

    protected void SetUpForRead (JsonTextReader jr) {
        Reader = jr;
    }

    /// <summary>
    /// Both write setups produce indented output, so files written through either overload look the
    /// same.
    /// </summary>
    protected void SetUpForWrite (StreamWriter srw) {
        Writer = new JsonTextWriter (srw) { Formatting = Formatting.Indented };
    }

    /// <summary>
    /// Forces indentation on a writer supplied by the caller too, which changes that writer's own
    /// setting.
    /// </summary>
    protected void SetUpForWrite (JsonTextWriter jw) {
        Writer = jw;
        Writer.Formatting = Formatting.Indented;
    }

    /// <summary>
    /// Returns false when a JSON null stands in place of an object, so callers can treat it as an
    /// absent object; any token other than "{" throws.
    /// </summary>
    protected bool ReadStartObject () {
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Start object");
        }
        switch (Reader.TokenType) {
        case JsonToken.StartObject:
            return true;
        case JsonToken.Null:
            return false;
        default:
            throw NewSerializationException_Expected ("Start object");
        }
    }

    protected void ReadEndObject () {
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("End object");
        }
        if (Reader.TokenType != JsonToken.EndObject) {
            throw NewSerializationException_Expected ("End object");
        }
    }

    /// <summary>
    /// Despite the name, this consumes the property name token and leaves the reader on it, so the
    /// caller must read the value itself.
    /// </summary>
    protected string PeekPropertyName () {
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Property name");
        }
        if (Reader.TokenType != JsonToken.PropertyName) {
            throw NewSerializationException_Expected ("Property name");
        }
        return (string)Reader.Value;
    }

    /// <summary>
    /// The name must match exactly, case included, so properties have to appear in the file in the
    /// order the caller asks for them.
    /// </summary>
    protected void ReadPropertyName (string strName) {
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Property name");
        }
        if (Reader.TokenType != JsonToken.PropertyName) {
            throw NewSerializationException_Expected ("Property name");
        }
        if ((string)Reader.Value != strName) {
            throw NewSerializationException_Expected ($"Property name '{strName}'");
        }
    }

    /// <summary>
    /// Advances only onto the value token; if that value is an object or array, its inner tokens
    /// are left for the next read.
    /// </summary>
    protected void SkipProperty (string strName) {
        ReadPropertyName (strName);
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Property value");
        }
    }

    /// <summary>
    /// tuEnumRedefs matter only when T is an enum; they map a stored name to a current one, e.g.
    /// the pair ("Old", "New") turns a stored "Old" into "New" before parsing.
    /// </summary>
    protected T ReadPropertyValue <T> (string strName, params (string Value, string Replace) [] tuEnumRedefs) {
        ReadPropertyName (strName);
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Property value");
        }
        return GetPropertyValue <T> (tuEnumRedefs);
    }

    /// <summary>
    /// Expects a plain array of scalars, e.g. "Tags": ["a", "b"], each read through
    /// GetPropertyValue; an empty array yields an empty list, and the reader ends on the closing
    /// bracket.
    /// </summary>
    protected IEnumerable <T> ReadPropertyValueCollection<T> (string strName) {
        ReadPropertyName (strName);
        var lst = new List <T> ();
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Start array");
        }
        if (Reader.TokenType != JsonToken.StartArray) {
            throw NewSerializationException_Expected ("Start array");
        }
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Array content");
        }
        while (Reader.TokenType != JsonToken.EndArray) {
            var item = GetPropertyValue <T> ();
            lst.Add (item);
            if (!Reader.Read ()) {
                throw NewSerializationException_ExpectedButEnd ("Array content");
            }
        }
        return lst;
    }

    protected TriValue ReadPropertyValueTriValue (string strName) {
        return new TriValue (ReadPropertyValue <bool?> (strName));
    }

    /// <summary>
    /// Reads two properties built from one base name, e.g. base "Sel" reads "SelStart" and then
    /// "SelEnd"; the pair -1, -1 is the marker written for an empty range.
    /// </summary>
    protected TextRange ReadPropertyValueTextRange (string strNameBase) {
        int iStart = ReadPropertyValue <int> ($"{strNameBase}Start");
        int iEnd = ReadPropertyValue <int> ($"{strNameBase}End");
        if (iStart == -1 && iEnd == -1) {
            return TextRange.Empty;
        } else {
            return TextRange.FromStartAndEnd (iStart, iEnd);
        }
    }

    /// <summary>
    /// Reads the wrapper written by WriteStartPropertyArray, e.g. "Lines": {"Count": 2, "Items":
    /// [...]}, leaves the reader on "[" and returns the stored count, so the caller reads that many
    /// items before calling ReadEndArray.
    /// </summary>
    protected int ReadStartArray (string strName) {
        ReadPropertyName (strName);
        ReadStartObject ();
        int iCount = ReadPropertyValue <int> ("Count");
        ReadPropertyName ("Items");
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("Start array");
        }
        if (Reader.TokenType != JsonToken.StartArray) {
            throw NewSerializationException_Expected ("Start array");
        }
        return iCount;
    }

    /// <summary>
    /// Closes both the "]" and the "}" of the wrapping object that ReadStartArray opened.
    /// </summary>
    protected void ReadEndArray () {
        if (!Reader.Read ()) {
            throw NewSerializationException_ExpectedButEnd ("End array");
        }
        if (Reader.TokenType != JsonToken.EndArray) {
            throw NewSerializationException_Expected ("End array");
        }
        ReadEndObject ();
    }

    protected void WritePropertyValue (string strName, bool bValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (bValue);
    }

    protected void WritePropertyValue (string strName, int iValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (iValue);
    }

    /// <summary>
    /// A null value is stored as an empty string rather than JSON null; any other value is stored
    /// as invariant round-trip "o" text.
    /// </summary>
    protected void WritePropertyValue (string strName, DateTime? dtqValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (PackDateTime (dtqValue));
    }

    /// <summary>
    /// Uses the invariant "c" form, e.g. one day and two hours becomes "1.02:00:00"; null becomes
    /// "".
    /// </summary>
    protected void WritePropertyValue (string strName, TimeSpan? tsqValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (PackTimeSpan (tsqValue));
    }

    protected void WritePropertyValue (string strName, FuzzyDateTime fdtValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (fdtValue.AsStorable);
    }

    /// <summary>
    /// Unlike the DateTime and TimeSpan overloads, an empty nullable is written as a real JSON null
    /// here.
    /// </summary>
    protected void WritePropertyValue <T> (string strName, T? qValue) where T : struct {
        Writer.WritePropertyName (strName);
        if (!qValue.HasValue) {
            Writer.WriteNull ();
        } else {
            Writer.WriteValue (qValue.Value);
        }
    }

    protected void WritePropertyValue (string strName, string strValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (strValue);
    }

    /// <summary>
    /// Stores an arbitrary object as Base64 text of its BinaryFormatter bytes, or "" for null;
    /// reading it back accepts only the types listed in PlainValueBinder.
    /// </summary>
    protected void WritePropertyValue (string strName, object oValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (ObjectToString (oValue));
    }

    /// <summary>
    /// Writes the enum by name, so renaming a member breaks older files unless a redefinition pair
    /// is passed when reading.
    /// </summary>
    protected void WritePropertyValue <T> (string strName, T eValue) where T : Enum {
        Writer.WritePropertyName (strName);
        Writer.WriteValue (eValue?.ToString ());
    }

    /// <summary>
    /// An empty range is written as the -1, -1 pair that ReadPropertyValueTextRange recognises.
    /// </summary>
    protected void WritePropertyValue (string strNameBase, TextRange trValue) {
        if (trValue.IsEmpty) {
            Writer.WritePropertyName ($"{strNameBase}Start");
            Writer.WriteValue (-1);
            Writer.WritePropertyName ($"{strNameBase}End");
            Writer.WriteValue (-1);
        } else {
            Writer.WritePropertyName ($"{strNameBase}Start");
            Writer.WriteValue (trValue.Start);
            Writer.WritePropertyName ($"{strNameBase}End");
            Writer.WriteValue (trValue.End);
        }
    }

    protected void WritePropertyValue (string strName, TriValue tvValue) {
        Writer.WritePropertyName (strName);
        Writer.WriteValue ((bool?)tvValue);
    }

    /// <summary>
    /// Only Count is written from items here; the caller writes each item itself and must then
    /// close with WriteEndPropertyArray.
    /// </summary>
    protected void WriteStartPropertyArray (string strName, IEnumerable <object> items) {
        Writer.WritePropertyName (strName);
        Writer.WriteStartObject ();
        WritePropertyValue ("Count", items.Count ());
        Writer.WritePropertyName ("Items");
        Writer.WriteStartArray ();
    }

    protected void WriteEndPropertyArray () {
        Writer.WriteEndArray ();
        Writer.WriteEndObject ();
    }

    /// <summary>
    /// The position is added only when a reader has been set, so an instance used only for writing
    /// still gets a plain message.
    /// </summary>
    protected SerializationException NewSerializationException (string strMessage, Exception exInner = null) {
        if (Reader != null) {
            return new SerializationException ($"{strMessage} -- line {Reader.LineNumber}, position {Reader.LinePosition}", exInner);
        } else {
            return new SerializationException ($"{strMessage}", exInner);
        }
    }

    /// <summary>
    /// Converts the value of the reader's current token without advancing the reader; a JSON null
    /// yields default(T), so a null read as int gives 0.
    /// </summary>
    T GetPropertyValue <T>(params (string Value, string Replace) [] tuEnumRedefs) {
        var oValue = Reader.Value;

        if (oValue == null) {
            return default (T);
        }

        if (m_dicTypeMappings.ContainsKey (typeof (T))) {
            if (typeof (T) == typeof (DateTime?) && (oValue as string) == "") {
                oValue = UnPackDateTime ((string)oValue);
            } else if (typeof (T) == typeof (TimeSpan?) || typeof (T) == typeof (TimeSpan)) {
                oValue = UnPackTimeSpan ((string)oValue);
            } else if (typeof (T) == typeof (object)) {
                oValue = StringToObject ((string)oValue);
            }
            // JsonTextReader reports integers as long, and a boxed long cannot be unboxed as an
            // int, so the value is narrowed first, e.g. 42L becomes 42 for int or int?.
            if (Reader.ValueType == typeof (long) && typeof (T) != typeof (long)) {
                oValue = (int)(long)oValue;
            }
        } else if (typeof (T) == typeof (Enum) || typeof (T).IsSubclassOf (typeof (Enum))) {
            var tuReplacement = tuEnumRedefs.FirstOrDefault (tu => tu.Value == (string)oValue);
            // FirstOrDefault yields a (null, null) tuple when no pair matches, which this test
            // tells apart from a real match.
            if (tuReplacement.Value != null || tuReplacement.Replace != null) {
                oValue = tuReplacement.Replace;
            }
            if (!Enum.IsDefined (typeof (T), (string)oValue)) {
                throw NewSerializationException_Expected ($"Property value of type {typeof (T).Name}");
            }
            oValue = Enum.Parse (typeof (T), (string)oValue);
        } else if (typeof (T) == typeof (FuzzyDateTime)) {
            oValue = FuzzyDateTime.FromStorable ((string)oValue);
        } else {
            // Any other T, for example double or a class type, is refused.
            throw new SerializationException ($"Unexpected type {typeof (T).Name}.");
        }

        return (T)oValue;
    }

    TimeSpan? UnPackTimeSpan (string strValue) {
        if (strValue == "") {
            return null;
        } else {
            // An empty string means null, mirroring PackTimeSpan; any text not in the exact "c"
            // layout makes ParseExact throw a FormatException.
            return TimeSpan.ParseExact (strValue, "c", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    string PackTimeSpan (TimeSpan? tsqValue) {
        if (tsqValue.HasValue) {
            return tsqValue.Value.ToString ("c", System.Globalization.CultureInfo.InvariantCulture);
        } else {
            return "";
        }
    }

    DateTime? UnPackDateTime (string strValue) {
        if (strValue == "") {
            return null;
        } else {
            // An empty string means null, mirroring PackDateTime; any text not in the exact "o"
            // layout makes ParseExact throw a FormatException.
            return DateTime.ParseExact (strValue, "o", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    string PackDateTime (DateTime? dtqValue) {
        if (dtqValue.HasValue) {
            return dtqValue.Value.ToString ("o", System.Globalization.CultureInfo.InvariantCulture);
        } else {
            return "";
        }
    }

    string ObjectToString (object oObject) {
        if (oObject == null) {
            return "";
        } else {
            using (MemoryStream ms = new MemoryStream ()) {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ().Serialize (ms, oObject);
                return Convert.ToBase64String (ms.ToArray ());
            }
        }
    }

    object StringToObject (string strString) {
        if (strString == "") {
            return null;
        } else {
            byte[] bytes = Convert.FromBase64String (strString);
            using (MemoryStream ms = new MemoryStream (bytes, 0, bytes.Length)) {
                ms.Write (bytes, 0, bytes.Length);
                ms.Position = 0;
                // The binder decides which types the stream may name before the formatter creates
                // any object.
                return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new PlainValueBinder () }.Deserialize (ms);
            }
        }
    }

    /// <summary>
    /// Stored values are plain values; a stream that names any other type is refused before an object of it is made.
    /// </summary>
    sealed class PlainValueBinder : System.Runtime.Serialization.SerializationBinder {
        /// <summary>
        /// Matches on the full type name alone and ignores the assembly name; an unlisted type
        /// throws, which aborts deserialization.
        /// </summary>
        public override Type BindToType (string strAssemblyName, string strTypeName) {
            return s_tysPlainValues.FirstOrDefault (ty => ty.FullName == strTypeName)
                ?? throw new SerializationException ($"Property value of type {strTypeName} is not supported.");
        }

        static readonly Type[] s_tysPlainValues = {
            typeof (bool), typeof (char), typeof (sbyte), typeof (byte), typeof (short), typeof (ushort), typeof (int), typeof (uint),
            typeof (long), typeof (ulong), typeof (float), typeof (double), typeof (decimal), typeof (string), typeof (DateTime), typeof (TimeSpan)
        };
    }

    /// <summary>
    /// Reader.Path gives the JSON path of the token actually found, which helps locate the
    /// mismatch.
    /// </summary>
    SerializationException NewSerializationException_Expected (string strExpected) {
        return new SerializationException ($"{strExpected} expected, but found {Reader.TokenType} '{Reader.Path}' in line {Reader.LineNumber}, position {Reader.LinePosition}.");
    }

    SerializationException NewSerializationException_ExpectedButEnd (string strExpected) {
        return new SerializationException ($"{strExpected} expected, but file finished unexpectedly.");
    }

    /// <summary>
    /// Its keys list the types GetPropertyValue accepts as JSON scalars or packed strings; enums
    /// and FuzzyDateTime are handled in separate branches.
    /// </summary>
    readonly Dictionary <Type, Type> m_dicTypeMappings = new Dictionary <Type, Type> {
        {typeof (bool), typeof (bool)},
        {typeof (bool?), typeof (bool?)},
        {typeof (int), typeof (long)},
        {typeof (int?), typeof (long)},
        {typeof (long), typeof (long)},
        {typeof (string), typeof (string)},
        {typeof (DateTime), typeof (string)},
        {typeof (DateTime?), typeof (string)},
        {typeof (TimeSpan), typeof (string)},
        {typeof (TimeSpan?), typeof (string)},
        {typeof (object), typeof (string)}
    };
}
