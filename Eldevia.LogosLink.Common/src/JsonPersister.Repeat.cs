using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Eldevia.Basics.DataTypes;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides support for writing and reading a JSON file in human-friendly flat text syntax.
	/// </summary>
	public abstract class JsonPersister
	{
		protected JsonTextReader Reader { get; set; }
		protected JsonTextWriter Writer { get; set; }
		#region Read

		/// <summary>
		/// Reads the header for an object.
		/// </summary>
		/// <returns><c>True</c> if the object is not <c>null</c>.</returns>
		protected bool ReadStartObject()
		{
			// Every read method advances the reader by itself, so calls must follow the written
			// token order exactly; there is no look-ahead and a read token cannot be pushed back.
			if(!Reader.Read())
			{
				// Running out of input is reported separately from a wrong token, because no
				// current token position is meaningful then.
				throw NewPersistenceException_ExpectedButEnd("Start object");
			}
			switch(Reader.TokenType)
			{
				case JsonToken.StartObject:
					return true;

				// A JSON null in object position stands for a missing object, so the caller gets
				// false and must not call ReadEndObject for it.
				case JsonToken.Null:
					return false;
			}
			throw NewPersistenceException_Expected("Start object");
		}

		/// <summary>
		/// Reads the terminator for an object.
		/// </summary>
		protected void ReadEndObject()
		{
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("End object");
			}
			if(Reader.TokenType != JsonToken.EndObject)
			{
				throw NewPersistenceException_Expected("End object");
			}
		}

		/// <summary>
		/// Tries to find a property name of an element to be read.
		/// </summary>
		/// <returns>The property name found.</returns>
		protected string PeekPropertyName()
		{
			// Despite the name this consumes the property name token; the caller must go on with
			// the matching value read, not with another name read.
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Property name");
			}
			if(Reader.TokenType != JsonToken.PropertyName)
			{
				throw NewPersistenceException_Expected("Property name");
			}
			return (string)Reader.Value;
		}

		/// <summary>
		/// Reads a property name of an element.
		/// </summary>
		/// <param name="strName">The property name to read.</param>
		protected void ReadPropertyName(string strName)
		{
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Property name");
			}
			if(Reader.TokenType != JsonToken.PropertyName)
			{
				throw NewPersistenceException_Expected("Property name");
			}
			// Names are compared ordinally and case-sensitively, so renaming a written property
			// breaks loading of existing files.
			if((string)Reader.Value != strName)
			{
				throw NewPersistenceException_Expected("Property name '" + strName + "'");
			}
		}

		/// <summary>
		/// Skips a property.
		/// </summary>
		/// <param name="strName">The property name to skip.</param>
		/// <seealso cref="PeekPropertyName"/>
		protected void SkipProperty(string strName)
		{
			ReadPropertyName(strName);
			// Advances onto the value token without interpreting it; a nested object or array
			// value would not be skipped as a whole, only its first token.
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Property value");
			}
		}

		/// <summary>
		/// Reads a value from a property.
		/// </summary>
		/// <typeparam name="T">The type of the value being read.</typeparam>
		/// <param name="strName">The property name.</param>
		/// <param name="tuEnumRedefs">Optional list of string representations of enum values in JSON that differ from the standard C# representation.</param>
		protected T ReadPropertyValue<T>(string strName, params (string SourceValue, string TargetValue)[] tuEnumRedefs)
		{
			ReadPropertyName(strName);
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Property value");
			}
			// The enum redefinitions let old spellings in a file map onto current enum names, e.g.
			// ("Old", "New") reads "Old" as New.
			return GetPropertyValue<T>(tuEnumRedefs);
		}

		/// <summary>
		/// Reads a collection of simple values from a property.
		/// </summary>
		protected IEnumerable<T> ReadPropertyValueCollection<T>(string strName)
		{
			ReadPropertyName(strName);
			var ts = new List<T>();
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Start array");
			}
			if(Reader.TokenType != JsonToken.StartArray)
			{
				throw NewPersistenceException_Expected("Start array");
			}
			// Moves past the start token so the loop starts on the first element; an empty array
			// ends the loop at once and yields an empty list.
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Array content");
			}

			while(Reader.TokenType != JsonToken.EndArray)
			{
				var t = GetPropertyValue<T>();
				ts.Add(t);
				if(!Reader.Read())
				{
					throw NewPersistenceException_ExpectedButEnd("Array content");
				}
			}
			return ts;
		}

		/// <summary>
		/// Reads a collection of references to items from a property.
		/// </summary>
		/// <typeparam name="T">The type of the item.</typeparam>
		/// <param name="strName">The name of the property to be read.</param>
		/// <param name="itsAll">All existing items of type <typeparamref name="T"/>.</param>
		/// <returns>A list of references to items of type <typeparamref name="T"/>.</returns>
		protected IEnumerable<T> ReadPropertyValueItemCollection<T>(string strName, ItemCollection<T> itsAll) where T : Item
		{
			ReadPropertyName(strName);
			var ts = new List<T>();
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Start array");
			}
			if(Reader.TokenType != JsonToken.StartArray)
			{
				throw NewPersistenceException_Expected("Start array");
			}
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Array content");
			}

			while(Reader.TokenType != JsonToken.EndArray)
			{
				var i = GetPropertyValue<int>();
				// Referenced items must already be loaded, so collections that are referred to
				// have to be read before the properties that refer to them.
				if(!itsAll.Contains(i))
				{
					throw NewPersistenceException($"The read id {i} cannot be found in the dataset.");
				}
				ts.Add(itsAll[i]);
				if(!Reader.Read())
				{
					throw NewPersistenceException_ExpectedButEnd("Array content");
				}
			}
			return ts;
		}

		/// <summary>
		/// Reads a reference to an item in a property.
		/// </summary>
		/// <typeparam name="T">The type of the item.</typeparam>
		/// <param name="strName">The name of the property to be read.</param>
		/// <param name="itsAll">All existing items of type <typeparamref name="T"/>.</param>
		/// <returns>A references to an item of type <typeparamref name="T"/>, or <c>null</c></returns>
		protected T ReadPropertyValueItem<T>(string strName, ItemCollection<T> itsAll) where T : Item
		{
			// A null id reads as a null reference; a non-null id is looked up without an existence
			// check, unlike the collection variant.
			var iqId = ReadPropertyValue<int?>(strName);
			return iqId != null
				? itsAll[iqId.Value]
				: null;
		}

		/// <summary>
		/// Reads an optional Boolean in a property.
		/// </summary>
		/// <param name="strName">The name of the property.</param>
		protected TriValue ReadPropertyValueTriValue(string strName)
		{
			return new TriValue(ReadPropertyValue<bool?>(strName));
		}

		/// <summary>
		/// Reads a text range in a property.
		/// </summary>
		protected TextRange ReadPropertyValueTextRange(string strName)
		{
			return TextRange.FromSerialised(ReadPropertyValue<string>(strName));
		}

		/// <summary>
		/// Reads the header of an array that was written via 'WriteStartPropertyArray()'.
		/// </summary>
		/// <returns>The number of items.</returns>
		protected int ReadStartArray(string strName)
		{
			// Mirrors WriteStartPropertyArray: the property holds an object with "Count" first and
			// then "Items", and this order is required when reading.
			ReadPropertyName(strName);
			ReadStartObject();
			var iCount = ReadPropertyValue<int>("Count");
			ReadPropertyName("Items");
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("Start array");
			}
			if(Reader.TokenType != JsonToken.StartArray)
			{
				throw NewPersistenceException_Expected("Start array");
			}
			// The reader is left on the array start; the caller reads exactly the returned count
			// of items, then calls ReadEndArray.
			return iCount;
		}

		/// <summary>
		/// Reads the terminator for an array that was created via 'ReadStartArray()'.
		/// </summary>
		protected void ReadEndArray()
		{
			if(!Reader.Read())
			{
				throw NewPersistenceException_ExpectedButEnd("End array");
			}
			if(Reader.TokenType != JsonToken.EndArray)
			{
				throw NewPersistenceException_Expected("End array");
			}
			// Closes the wrapper object written around the "Count" and "Items" pair.
			ReadEndObject();
		}
		#endregion
		#region Write

		/// <summary>
		/// Writes a Boolean value to a property.
		/// </summary>
		/// <param name="strName">The property name.</param>
		/// <param name="bValue">The value.</param>
		protected void WritePropertyValue(string strName, bool bValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue(bValue);
		}

		/// <summary>
		/// Writes an integer value to a property.
		/// </summary>
		protected void WritePropertyValue(string strName, int iValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue(iValue);
		}

		/// <summary>
		/// Writes a date value to a property.
		/// </summary>
		protected void WritePropertyValue(string strName, DateTime? dtqValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue(dtqValue);
		}

		/// <summary>
		/// Writes a time difference to a property.
		/// </summary>
		/// <param name="strName">The name of the property.</param>
		/// <param name="tsqValue">The time difference to be written.</param>
		protected void WritePropertyValue(string strName, TimeSpan? tsqValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue(tsqValue);
		}

		/// <summary>
		/// Writes a fuzzy DateTime value to a property.
		/// </summary>
		protected void WritePropertyValue(string strName, FuzzyDateTime fdtValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue(fdtValue.AsStorable);
		}

		/// <summary>
		/// Writes a Guid value to a property.
		/// </summary>
		protected void WritePropertyValue(string strName, Guid? guidValue)
		{
			Writer.WritePropertyName(strName);
			if(guidValue == null)
			{
				Writer.WriteNull();
				return;
			}
			Writer.WriteValue(guidValue.ToString());
		}

		/// <summary>
		/// Writes an optional value type value to a property.
		/// </summary>
		/// <typeparam name="T">The type of the value to be written.</typeparam>
		/// <param name="strName">The name of the property.</param>
		/// <param name="qValue">The value to be written.</param>
		/// <remarks>
		/// In ordinary scenarios the compiler will complain: the type 'System.Enum' cannot be used as type parameter 'T' in the generic type or method 'JsonPersister.WritePropertyValue<T>(string, T?)'.
		/// There is no implicit reference conversion from 'System.Enum' to 'System.IEquatable<System.Enum>'.
		/// It's a limitation of .NET. One workaround could be to load the enums from the serialised form and save them as ints, which are then no problem.
		/// https://github.com/dotnet/runtime/issues/37858
		/// </remarks>
		protected void WritePropertyValue<T>(string strName, T? qValue) where T: struct
		{
			Writer.WritePropertyName(strName);
			if(qValue == null)
			{
				Writer.WriteNull();
				return;
			}
			// Enums are written by name rather than number so files stay readable and survive
			// reordering of enum members.
			if(typeof(T) == typeof(Enum) || typeof(T).IsSubclassOf(typeof(Enum)))
			{
				Writer.WriteValue(qValue.ToString());
			}
			else
			{
				Writer.WriteValue(qValue.Value);
			}
		}

		/// <summary>
		/// Writes a collection of string values to a property.
		/// </summary>
		protected void WritePropertyValue(string strName, IEnumerable<string> strsValues)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteStartArray();
			foreach(var str in strsValues)
			{
				// Null entries are written as JSON null and read back as null through
				// GetPropertyValue.
				Writer.WriteValue(str?.ToString());
			}
			Writer.WriteEndArray();
		}

		/// <summary>
		/// Writes an enum value to a property.
		/// </summary>
		/// <param name="strName">The name of the property.</param>
		/// <param name="eValue">The value to be written.</param>
		protected void WritePropertyValue<T>(string strName, T eValue) where T: Enum
		{
			Writer.WritePropertyName(strName);
			// Enum values are never null when boxed from a value, so this branch only guards the
			// unconstrained reference case.
			if(eValue == null)
			{
				Writer.WriteNull();
				return;
			}
			Writer.WriteValue(eValue.ToString());
		}

		/// <summary>
		/// Writes a string value to a property.
		/// </summary>
		/// <param name="strName">The property name.</param>
		/// <param name="strValue">The value to be written.</param>
		protected void WritePropertyValue(string strName, string strValue)
		{
			Writer.WritePropertyName(strName);
			if(strValue == null)
			{
				Writer.WriteNull();
				return;
			}
			Writer.WriteValue(strValue);
		}

		/// <summary>
		/// Writes an optional Boolean value to a property.
		/// </summary>
		/// <param name="strName">The name of the property.</param>
		/// <param name="tvValue">The value to be written.</param>
		protected void WritePropertyValue(string strName, TriValue tvValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue((bool?)tvValue);
		}

		/// <summary>
		/// Writes a text range to a property.
		/// </summary>
		/// <param name="strName">The name of the property.</param>
		/// <param name="trValue">The value to be written.</param>
		protected void WritePropertyValue(string strName, TextRange trValue)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteValue(trValue.AsSerialisable);
		}

		/// <summary>
		/// Writes a collection of text range values to a property.
		/// </summary>
		/// <param name="strName">The name of the property.</param>
		/// <param name="trValues">The values to be written.</param>
		protected void WritePropertyValue(string strName, IEnumerable<TextRange> trValues)
		{
			Writer.WritePropertyName(strName);
			Writer.WriteStartArray();
			foreach(var str in trValues)
			{
				Writer.WriteValue(str.AsSerialisable);
			}
			Writer.WriteEndArray();
		}

		/// <summary>
		/// Writes a header for a property array. Call 'WriteEndPropertyArray()' when finished writing items.
		/// </summary>
		/// <param name="strName">The name of the property array.</param>
		/// <param name="iCount">The number of items <i>that will be written</i>.</param>
		protected void WriteStartPropertyArray(string strName, int iCount)
		{
			// Count is written before the items so a reader can size its collection or progress
			// before reading them; iCount must match the number actually written, since nothing
			// checks it here.
			Writer.WritePropertyName(strName);
			Writer.WriteStartObject();
			WritePropertyValue("Count", iCount);
			Writer.WritePropertyName("Items");
			Writer.WriteStartArray();
		}

		/// <summary>
		/// Writes the completion of a property array started via 'WriteStartPropertyArray()'.
		/// </summary>
		protected void WriteEndPropertyArray()
		{
			Writer.WriteEndArray();
			Writer.WriteEndObject();
		}
		#endregion

		/// <summary>
		/// Creates a new exception for indicating persistence problems, if necessary with the position in the file.
		/// </summary>
		/// <param name="strMessage">The error message.</param>
		/// <param name="exInner">An optional inner exception to accompany the new exception.</param>
		/// <returns>A new exception of type <see cref="PersistenceException"/>.</returns>
		protected PersistenceException NewPersistenceException(string strMessage, Exception exInner = null)
		{
			// Position is only appended while reading; on writing the reader is null and the plain
			// message is kept.
			if(Reader != null)
			{
				strMessage = $"{strMessage} -- line {Reader.LineNumber}, position {Reader.LinePosition}";
			}
			return exInner == null
				? new PersistenceException(strMessage)
				: new PersistenceException(strMessage, exInner);
		}

		private PersistenceException NewPersistenceException_Expected(string strExpected)
		{
			// The token type, path, line and position describe where the reader stopped, which is
			// the offending token.
			return new PersistenceException($"{strExpected} expected, but found {Reader.TokenType} '{Reader.Path}' in line {Reader.LineNumber}, position {Reader.LinePosition}.");
		}

		private PersistenceException NewPersistenceException_ExpectedButEnd(string strExpected)
		{
			return new PersistenceException(strExpected + " expected, but file finished unexpectedly.");
		}

		private T GetPropertyValue<T>(params (string SourceValue, string TargetValue)[] tuEnumRedefs)
		{
			var oValue = Reader.Value;
			// JSON null yields default(T), so a null read as a non-nullable int gives 0 rather
			// than an error.
			if(oValue == null)
			{
				return default;
			}

			// Newtonsoft reads every JSON integer as long; narrowing to int lets the cast to int
			// or int? succeed. Values beyond the int range are truncated by this unchecked cast.
			if(Reader.ValueType == typeof(long))
			{ // Means that somewhere in the read promperty value was a '.', making an 'int' erroniously a 'long'.
				oValue = (int)(long)oValue;
			}

			if(typeof(T) == typeof(TimeSpan?) || typeof(T) == typeof(TimeSpan))
			{
				oValue = UnPackTimeSpan((string)oValue);
			}
			else if(typeof(T) == typeof(Enum) || typeof(T).IsSubclassOf(typeof(Enum)))
			{
				// A default tuple is returned when nothing matches, so both members being null
				// means no redefinition applies.
				var tu = tuEnumRedefs.FirstOrDefault(tu => tu.SourceValue == (string)oValue);
				if(tu.SourceValue != null || tu.TargetValue != null)
				{
					oValue = tu.TargetValue;
				}

				// Checked by name before parsing so an unknown value gives a persistence error
				// with position instead of a parse error; numeric enum values in the file are
				// rejected as well.
				if(!Enum.IsDefined(typeof(T), (string)oValue))
				{
					throw NewPersistenceException_Expected("Property value of type " + typeof(T).Name);
				}
				oValue = Enum.Parse(typeof(T), (string)oValue);
			}
			else if(typeof(T) == typeof(FuzzyDateTime))
			{
				oValue = FuzzyDateTime.FromStorable((string)oValue);
			}
			else if(typeof(T) == typeof(Guid) || typeof(T) == typeof(Guid?))
			{
				oValue = Guid.Parse((string)oValue);
			}
			else if(typeof(T) == typeof(TextRange))
			{
				oValue = TextRange.FromSerialised((string)oValue);
			}
			return (T)oValue;
		}

		private static TimeSpan? UnPackTimeSpan(string strValue)
		{
			// An empty string stands for no time span; otherwise the invariant constant format "c"
			// is required, e.g. "1.02:03:04" for one day, two hours, three minutes, four seconds.
			if(strValue == string.Empty)
			{
				return null;
			}
			return TimeSpan.ParseExact(strValue, "c", CultureInfo.InvariantCulture);
		}
	}
}
