/*
 * Wraps a Newtonsoft JsonTextReader and JsonTextWriter in a token-by-token protocol for
 * subclasses, which must assign Reader or Writer before calling the matching methods. Each read
 * method advances the reader by one or more tokens and checks that the expected token or property
 * name is there, throwing PersistenceException otherwise. Loading code must therefore call the
 * read methods in exactly the order the save code called the write methods. Writers emit a
 * property name and then its value, storing enums, GUIDs, fuzzy dates and text ranges as strings
 * that the private GetPropertyValue helpers convert back. Counted arrays are framed as an object
 * with a Count and an Items array.
 */
using Eldevia.Basics.DataTypes;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.Common;

/// <summary>Utility class for persisting datasets in JSON format.</summary>
public abstract class JsonPersister
{
	#region Properties

	/// <summary>Gets or sets the reader used for loading.</summary>
	protected JsonTextReader Reader { get; set; } = null!;

	/// <summary>Gets or sets the writer used for saving.</summary>
	protected JsonTextWriter Writer { get; set; } = null!;

	#endregion

	#region JsonReader methods

	/// <summary>
	/// Returns false when the value is JSON null rather than an object, so the caller can treat the
	/// nested object as absent; then no matching ReadEndObject should follow.
	/// </summary>
	protected bool ReadStartObject()
	{
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Start object");
		switch(Reader.TokenType)
		{
		case JsonToken.StartObject: return true;
		case JsonToken.Null: return false;
		default: throw NewPersistenceException_Expected("Start object");
		}
	}

	protected void ReadEndObject()
	{
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("End object");
		if(Reader.TokenType != JsonToken.EndObject)
			throw NewPersistenceException_Expected("End object");
	}

	/// <summary>
	/// This consumes the property name token, so the caller goes on to read the value directly
	/// rather than through ReadPropertyName.
	/// </summary>
	protected string PeekPropertyName()
	{
		// peek name of next property
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Property name");
		if(Reader.TokenType != JsonToken.PropertyName)
			throw NewPersistenceException_Expected("Property name");
		return (string)Reader.Value;
	}

	protected void ReadPropertyName(string strName)
	{
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Property name");
		if(Reader.TokenType != JsonToken.PropertyName)
			throw NewPersistenceException_Expected("Property name");
		if((string)Reader.Value != strName)
			throw NewPersistenceException_Expected("Property name '" + strName + "'");
	}

	/// <summary>
	/// Consumes exactly one value token, which suits scalar values; for an object or array only its
	/// start token is consumed.
	/// </summary>
	protected void SkipProperty(string strName)
	{
		ReadPropertyName(strName);
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Property value");
	}

	/// <summary>
	/// Expects an object with exactly the string properties Start and End, in that order; both
	/// values are read and then discarded.
	/// </summary>
	protected void SkipPropertyValueIgnoreTextTokens(string strName)
	{
		ReadPropertyName(strName);
		ReadStartObject();
		ReadPropertyValue<string>("Start");
		ReadPropertyValue<string>("End");
		ReadEndObject();
	}

	protected T ReadPropertyValue<T>(string strName)
	{
		ReadPropertyName(strName);
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Property value");
		return GetPropertyValue<T>();
	}

	/// <summary>
	/// tuEnumRedefs maps a stored enum name to a current one; for example ("Old", "New") lets a
	/// file containing "Old" load as the member New.
	/// </summary>
	protected T ReadPropertyValue<T>(string strName, params (string strName, string strValue)[] tuEnumRedefs)
	{
		ReadPropertyName(strName);
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Property value");
		return GetPropertyValue<T>(tuEnumRedefs);
	}

	/// <summary>
	/// Reads items until EndArray, so an empty array [] gives an empty list; each item must be a
	/// single value token.
	/// </summary>
	protected IReadOnlyList<T> ReadPropertyValueCollection<T>(string strName)
	{
		ReadPropertyName(strName);
		List<T> lstValues = [ ];
		// read start array
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Start array");
		if(Reader.TokenType != JsonToken.StartArray)
			throw NewPersistenceException_Expected("Start array");
		// read items
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Array content");
		while(Reader.TokenType != JsonToken.EndArray)
		{
			lstValues.Add(GetPropertyValue<T>());
			if(!Reader.Read())
				throw NewPersistenceException_ExpectedButEnd("Array content");
		}
		return lstValues;
	}

	/// <summary>
	/// The array holds ids, and each one is resolved against itsAll. An unknown id throws with the
	/// line and position, so the referenced items must already be loaded.
	/// </summary>
	protected List<T> ReadPropertyValueItemCollection<T>(string strName, ItemCollection<T> itsAll) where T: Item
	{
		ReadPropertyName(strName);
		List<T> lstValues = [ ];
		// read start array
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Start array");
		if(Reader.TokenType != JsonToken.StartArray)
			throw NewPersistenceException_Expected("Start array");
		// read items
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Array content");
		while(Reader.TokenType != JsonToken.EndArray)
		{
			int iId = GetPropertyValue<int>();
			if(!itsAll.Contains(iId))
				throw NewPersistenceException($"The read id {iId} cannot be found in the dataset.", null);
			lstValues.Add(itsAll[iId]);
			if(!Reader.Read())
				throw NewPersistenceException_ExpectedButEnd("Array content");
		}
		return lstValues;
	}

	/// <summary>
	/// A JSON null gives null, while a non-null id is resolved through itsAll's indexer.
	/// </summary>
	protected T? ReadPropertyValueItem<T>(string strName, ItemCollection<T> itsAll) where T: Item
	{
		int? iqId = ReadPropertyValue<int?>(strName);
		if(iqId is not null)
			return itsAll[iqId.Value];
		return null;
	}

	protected TriValue ReadPropertyValueTriValue(string strName)
	{
		return new TriValue(ReadPropertyValue<bool?>(strName));
	}

	protected TextRange? ReadPropertyValueTextRange(string strName)
	{
		return TextRange.FromSerialised(ReadPropertyValue<string>(strName));
	}

	/// <summary>
	/// Reads the header written by WriteStartPropertyArray and leaves the reader just inside Items.
	/// The caller then reads the returned number of items and finishes with ReadEndArray.
	/// </summary>
	protected int ReadStartArray(string strName)
	{
		ReadPropertyName(strName);
		ReadStartObject();
		int iCount = ReadPropertyValue<int>("Count");
		ReadPropertyName("Items");
		// read start array
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("Start array");
		if(Reader.TokenType != JsonToken.StartArray)
			throw NewPersistenceException_Expected("Start array");
		return iCount;
	}

	/// <summary>
	/// Consumes both the array's end and the end of the wrapping object, mirroring
	/// WriteEndPropertyArray.
	/// </summary>
	protected void ReadEndArray()
	{
		// read end array
		if(!Reader.Read())
			throw NewPersistenceException_ExpectedButEnd("End array");
		if(Reader.TokenType != JsonToken.EndArray)
			throw NewPersistenceException_Expected("End array");
		ReadEndObject();
	}

	#endregion

	#region JsonWriter methods

	protected void WritePropertyValue(string strName, bool bValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue(bValue);
	}

	protected void WritePropertyValue(string strName, int iValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue(iValue);
	}

	protected void WritePropertyValue(string strName, DateTime? dtqValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue(dtqValue);
	}

	protected void WritePropertyValue(string strName, TimeSpan? tsqValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue(tsqValue);
	}

	protected void WritePropertyValue(string strName, FuzzyDateTime fdtValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue(fdtValue.AsStorable);
	}

	protected void WritePropertyValue(string strName, Guid? guidValue)
	{
		Writer.WritePropertyName(strName);
		if(!guidValue.HasValue)
			Writer.WriteNull();
		else
			Writer.WriteValue(guidValue.ToString());
	}

	/// <summary>
	/// Enums are written by name to match GetPropertyValue, which parses names; other structs go
	/// through the writer's object overload.
	/// </summary>
	protected void WritePropertyValue<T>(string strName, T? qValue) where T: struct
	{
		Writer.WritePropertyName(strName);
		if(!qValue.HasValue)
			Writer.WriteNull();
		else if(typeof(T) == typeof(Enum) || typeof(T).IsSubclassOf(typeof(Enum)))
			Writer.WriteValue(qValue.Value.ToString());
		else
			Writer.WriteValue(qValue.Value);
	}

	protected void WritePropertyValue(string strName, IEnumerable<string> strsValues)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteStartArray();
		foreach(string s in strsValues)
			Writer.WriteValue(s?.ToString());
		Writer.WriteEndArray();
	}

	protected void WritePropertyValue<T>(string strName, T? eValue) where T: Enum
	{
		Writer.WritePropertyName(strName);
		if(eValue is null)
			Writer.WriteNull();
		else
			Writer.WriteValue(eValue.ToString());
	}

	protected void WritePropertyValue(string strName, string? strValue)
	{
		Writer.WritePropertyName(strName);
		if(strValue is null)
			Writer.WriteNull();
		else
			Writer.WriteValue(strValue);
	}

	protected void WritePropertyValue(string strName, TriValue tvValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue((bool?)tvValue);
	}

	protected void WritePropertyValue(string strName, TextRange trValue)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteValue(trValue.AsSerialisable);
	}

	protected void WritePropertyValue(string strName, IEnumerable<TextRange> trValues)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteStartArray();
		foreach(TextRange tr in trValues)
			Writer.WriteValue(tr.AsSerialisable);
		Writer.WriteEndArray();
	}

	/// <summary>
	/// Produces {"Count": n, "Items": [ ... ]}; the caller writes the items and must then call
	/// WriteEndPropertyArray, which closes both the array and the object.
	/// </summary>
	protected void WriteStartPropertyArray(string strName, int iCount)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteStartObject();
		WritePropertyValue("Count", iCount);
		Writer.WritePropertyName("Items");
		Writer.WriteStartArray();
	}

	protected void WriteEndPropertyArray()
	{
		Writer.WriteEndArray();
		Writer.WriteEndObject();
	}

	#endregion

	#region Exception methods

	/// <summary>
	/// Reader starts as null!, so the check covers a saver that never assigned one; such a message
	/// carries no position.
	/// </summary>
	protected PersistenceException NewPersistenceException(string strMessage, Exception? exInner = null)
	{
		// add detail about file position, if known
		if(Reader != null)
			strMessage = $"{strMessage} -- line {Reader.LineNumber}, position {Reader.LinePosition}";
		return exInner == null ? new PersistenceException(strMessage) : new PersistenceException(strMessage, exInner);
	}

	/// <summary>
	/// Reports the token type, JSON path, line and position of the token that was actually found.
	/// </summary>
	private PersistenceException NewPersistenceException_Expected(string strExpected)
	{
		return new PersistenceException($"{strExpected} expected, but found {Reader.TokenType} '{Reader.Path}' in line {Reader.LineNumber}, position {Reader.LinePosition}.");
	}

	/// <summary>
	/// No position is given because the reader has no input left.
	/// </summary>
	private PersistenceException NewPersistenceException_ExpectedButEnd(string strExpected)
	{
		return new PersistenceException(strExpected + " expected, but file finished unexpectedly.");
	}

	#endregion

	#region Helper methods

	/// <summary>
	/// A null token gives default(T), so a nullable reads as null and an int reads as 0. Strings
	/// are converted according to T, and a value of any other type is just cast; for example,
	/// "Mode": "Fast" read as an enum parses the name Fast.
	/// </summary>
	private T GetPropertyValue<T>()
	{
		object? oValue = Reader.Value;
		if(oValue == null)
			return default!;
		// Newtonsoft reports JSON integers as long. Narrowing them here lets both int and int?
		// unbox successfully.
		if(Reader.ValueType == typeof(long))
			oValue = (int)(long)oValue;
		// A nullable enum such as Language? is stored by name like the enum itself.
		Type tEnum = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
		// TimeSpans are parsed in the constant format, for example "1.02:03:04".
		if(typeof(T) == typeof(TimeSpan?) || typeof(T) == typeof(TimeSpan))
			oValue = UnPackTimeSpan((string)oValue);
		else if(tEnum == typeof(Enum) || tEnum.IsSubclassOf(typeof(Enum)))
		{
			// A name that the enum does not define is rejected before parsing, so that error
			// carries the reader's position.
			if(!Enum.IsDefined(tEnum, (string)oValue))
				throw NewPersistenceException_Expected(string.Concat("Property value of type ", typeof(T).Name));
			oValue = Enum.Parse(tEnum, (string)oValue);
		}
		else if(typeof(T) == typeof(FuzzyDateTime))
			oValue = FuzzyDateTime.FromStorable((string)oValue);
		else if(typeof(T) == typeof(Guid) || typeof(T) == typeof(Guid?))
			oValue = Guid.Parse((string)oValue);
		else if(typeof(T) == typeof(TextRange))
			oValue = TextRange.FromSerialised((string)oValue);
		return (T)oValue!;
	}

	/// <summary>
	/// Works like the overload above, except that enum names are first passed through tuEnumRedefs.
	/// </summary>
	private T GetPropertyValue<T>(params (string strName, string strValue)[] tuEnumRedefs)
	{
		object? oValue = Reader.Value;
		if(oValue == null)
			return default!;
		if(Reader.ValueType == typeof(long))
			oValue = (int)(long)oValue;
		// A nullable enum such as Language? is stored by name like the enum itself.
		Type tEnum = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
		if(typeof(T) == typeof(TimeSpan?) || typeof(T) == typeof(TimeSpan))
			oValue = UnPackTimeSpan((string)oValue);
		else if(tEnum == typeof(Enum) || tEnum.IsSubclassOf(typeof(Enum)))
		{
			(string strName, string strValue) tuEnumRedef = tuEnumRedefs.FirstOrDefault(tu => tu.strName == (string)oValue);
			// FirstOrDefault gives the default tuple when no entry matches, and the stored name is
			// then kept unchanged.
			if(tuEnumRedef != default)
				oValue = tuEnumRedef.strValue;
			if(!Enum.IsDefined(tEnum, (string)oValue))
				throw NewPersistenceException_Expected("Property value of type " + typeof(T).Name);
			oValue = Enum.Parse(tEnum, (string)oValue);
		}
		else if(typeof(T) == typeof(FuzzyDateTime))
			oValue = FuzzyDateTime.FromStorable((string)oValue);
		else if(typeof(T) == typeof(Guid) || typeof(T) == typeof(Guid?))
			oValue = Guid.Parse((string)oValue);
		else if(typeof(T) == typeof(TextRange))
			oValue = TextRange.FromSerialised((string)oValue);
		return (T)oValue!;
	}

	/// <summary>
	/// An empty string stands for no value and gives null.
	/// </summary>
	private static TimeSpan? UnPackTimeSpan(string strValue)
	{
		if(strValue == string.Empty)
			return null;
		return TimeSpan.ParseExact(strValue, @"c", System.Globalization.CultureInfo.InvariantCulture);
	}

	#endregion
}
