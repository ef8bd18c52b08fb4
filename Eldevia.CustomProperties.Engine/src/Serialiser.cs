/*
 * Converts custom property definitions and their values to and from JSON text using Json.NET, and
 * converts a single content value to and from a compact string separated by '|'. The writers group
 * their input, by owner type or by owner object, and write every counted array as an object
 * holding a Count and an Items array. The readers consume the same tokens in the same order
 * through small Read helpers, and each helper throws on the first token that does not match. Types
 * are stored as "assembly!full name!nullable flag" and looked up again among the assemblies
 * already loaded. Objects that implement ICustomPropertyManaged are written as their Key and
 * matched back against objects the caller supplies, and the two Ignore flags decide whether an
 * unmatched owner or reference is skipped or raises an error. The JSON writer and reader live in
 * fields that each public method sets, so the private helpers only work inside such a call.
 */
using Eldevia.Basics.DataTypes;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Eldevia.CustomProperties.Engine
{
	/// <summary>
	/// An instance holds the active writer or reader in its fields, so it serves one serialisation
	/// or deserialisation call at a time.
	/// </summary>
	internal class Serialiser
		{
		/// <summary>
		/// This revision is written into the JSON header and at the start of every content string,
		/// and both readers reject any other number.
		/// </summary>
		private const int		km_iFormatRevision = 1;
		/// <summary>
		/// Separates the four parts of a content string. For example, an Int32 of 42 becomes
		/// "1|Int32||42": revision, type code, an empty sub-type and the content.
		/// </summary>
		private const char		km_chContentSeparator = '|';
		/// <summary>
		/// Separates the three parts of a serialised type name: the assembly's simple name, the
		/// full type name, and the nullable flag written as "True" or "False".
		/// </summary>
		private const char		km_chTypeSeparator = '!';
		/// <summary>
		/// SerialiseProperties and SerialiseValues each assign a new writer here, and every write
		/// helper uses whichever writer was assigned last.
		/// </summary>
		private JsonTextWriter	m_jw;
		/// <summary>
		/// DeserialiseProperties and DeserialiseValues each assign a new reader here, and every
		/// Read helper advances this reader.
		/// </summary>
		private JsonTextReader	m_jr;

		#region Construction

		/// <summary>
		/// Both flags start as true. By default, values of owners that are not supplied are
		/// dropped, and unresolved references become null instead of throwing.
		/// </summary>
		internal Serialiser()
			{
			IgnoreNonExistingOwners = true;
			IgnoreBrokenReferences = true;
			}

		#endregion
		#region Properties
		
		/// <summary>
		/// When false, DeserialiseValues throws on an owner key that matches no supplied owner.
		/// When true, that owner's values are still read, so the reader stays in step, and are then
		/// discarded.
		/// </summary>
		internal bool IgnoreNonExistingOwners
			{
			get;
			set;
			}

		/// <summary>
		/// When false, FixDataItemValue throws if a stored key matches no referred-to object. When
		/// true, that content becomes null.
		/// </summary>
		internal bool IgnoreBrokenReferences
			{
			get;
			set;
			}

		#endregion
		#region Serialisation - definitions

		/// <summary>
		/// Produces
		/// {"CustomPropertiesInfo":{"FormatRevision":1},"PropertySet":{"Count":n,"Items":[{"OwnerType":...,"Properties":{"Count":m,"Items":[...]}}]}},
		/// and DeserialiseProperties reads back exactly this sequence.
		/// </summary>
		internal string SerialiseProperties(IEnumerable<CustomProperty> cps)
			{
			using (StringWriter sw = new StringWriter())
				{
				m_jw = new JsonTextWriter(sw);
				m_jw.WriteStartObject();
				WriteHeaderInfo();
				// Produces one set per distinct owner type, in order of first appearance. Count()
				// enumerates the groups before the loop because the count has to be written ahead
				// of the items.
				IEnumerable<IGrouping<Type, CustomProperty>> cpss = cps.GroupBy(cp => cp.OwnerType);
				WriteStartArray("PropertySet", cpss.Count());
				foreach (IGrouping<Type, CustomProperty> cpgp in cpss)
					{
					m_jw.WriteStartObject();
					SerialiseDataItem("OwnerType", GetSerialisedTypeName(cpgp.Key));
					WriteStartArray("Properties", cpgp.Count());
					foreach (CustomProperty cp in cpgp)
						SerialiseProperty(cp);
					WriteEndArray();
					m_jw.WriteEndObject();
					}
				WriteEndArray();
				m_jw.WriteEndObject();
				// Closing the writer flushes it, and the StringWriter still returns its text after
				// being closed.
				m_jw.Close();
				sw.Close();
				return sw.ToString();
				}
			}

		/// <summary>
		/// Mirrors SerialiseProperties token by token and returns one new property object per
		/// stored definition, in stored order. Any unexpected token, unknown type or unknown kind
		/// throws.
		/// </summary>
		internal IEnumerable<CustomProperty> DeserialiseProperties(string strData)
			{
			List<CustomProperty> clp = new List<CustomProperty>();
			using (StringReader sr = new StringReader(strData))
				{
				// DateParseHandling.None keeps date strings as plain strings, so ReadValue does
				// all date parsing itself.
				m_jr = new JsonTextReader(sr) {DateParseHandling = DateParseHandling.None};
				ReadStartObject();
				ReadAndCheckHeaderInfo();
				// The stored Count drives the loop. If the array holds more items than its Count,
				// ReadEndArray meets an object instead of the closing bracket and throws.
				int c = ReadStartArray("PropertySet");
				for (int i = 0; i < c; i ++)
					{
					ReadStartObject();
					// The owner type must be found in an assembly that is already loaded,
					// otherwise GetTypeFromSerialisedName throws.
					Type tyOwner = GetTypeFromSerialisedName((string)ReadDataItemValue("OwnerType", typeof(string)));
					int c1 = ReadStartArray("Properties");
					for (int i1 = 0; i1 < c1; i1 ++)
						{
						(string strKind, string strName, string strItemName, IEnumerable<string> cstrOptions, bool bIsSorted, string strValueType, int iMaximumTextLength, int iMinimumCount, int iMaximumCount, string strDescription) tup = DeserialiseProperty();
						Type tyValue = GetTypeFromSerialisedName(tup.strValueType);
						// The stored Kind string chooses the subclass, and only that kind's extra
						// fields are applied: options and the sort flag for option lists, the item
						// name and counts for collections. An unknown kind throws.
						CustomProperty cp = tup.strKind switch
							{
							"Simple" => new SimpleCustomProperty(tyOwner, tup.strName, tyValue),
							"OptionList" => new OptionListCustomProperty(tyOwner, tup.strName, tup.cstrOptions) {IsSorted = tup.bIsSorted},
							"Collection" => new CollectionCustomProperty(tyOwner, tup.strName, tup.strItemName, tyValue) {MinimumCount = tup.iMinimumCount, MaximumCount = tup.iMaximumCount},
							_ => throw new ArgumentOutOfRangeException("Kind")
							};
						// These settings are shared by all kinds, so they are set after whichever
						// subclass was built.
						cp.MaximumTextLength = tup.iMaximumTextLength;
						cp.Description = tup.strDescription;
						clp.Add(cp);
						}
					ReadEndArray();
					ReadEndObject();
					}
				ReadEndArray();
				ReadEndObject();
				m_jr.Close();
				sr.Close();
				return clp;
				}
			}

		#endregion
		#region Serialisation - values

		/// <summary>
		/// Uses the same layout as the definitions, but with a "ValueSet" whose entries hold an
		/// "OwnerObject" key and a counted "Values" array of property name and content pairs.
		/// </summary>
		internal string SerialiseValues(IEnumerable<CustomValue> cvs)
			{
			using (StringWriter sw = new StringWriter())
				{
				m_jw = new JsonTextWriter(sw);
				m_jw.WriteStartObject();
				WriteHeaderInfo();
				// One ValueSet entry is written per owner, as GroupBy's equality distinguishes
				// them, in order of first appearance. Only the owner's Key is stored.
				IEnumerable<IGrouping<ICustomPropertyManaged, CustomValue>> cvss = cvs.GroupBy(cv => cv.OwnerObject);
				WriteStartArray("ValueSet", cvss.Count());
				foreach (IGrouping<ICustomPropertyManaged, CustomValue> cvgp in cvss)
					{
					m_jw.WriteStartObject();
					SerialiseDataItem("OwnerObject", cvgp.Key.Key);
					WriteStartArray("Values", cvgp.Count());
					foreach (CustomValue cv in cvgp)
						SerialiseValue(cv);
					WriteEndArray();
					m_jw.WriteEndObject();
					}
				WriteEndArray();
				m_jw.WriteEndObject();
				m_jw.Close();
				sw.Close();
				return sw.ToString();
				}
			}

		/// <summary>
		/// Matches each stored owner key against obsOwners, looks up property definitions in cpman
		/// by TOwner, and resolves reference contents by Key in cpmsReferredTo. Values whose owner
		/// is not found are read and skipped, or cause a throw, depending on
		/// IgnoreNonExistingOwners.
		/// </summary>
		internal IEnumerable<CustomValue> DeserialiseValues<TOwner>(string strData, CustomPropertyManager cpman, IEnumerable<TOwner> obsOwners, IEnumerable<ICustomPropertyManaged> cpmsReferredTo) where TOwner : ICustomPropertyManaged
			{
			List<CustomValue> cvs = new List<CustomValue>();
			using (StringReader sr = new StringReader(strData))
				{
				m_jr = new JsonTextReader(sr) {DateParseHandling = DateParseHandling.None};
				ReadStartObject();
				ReadAndCheckHeaderInfo();
				int c = ReadStartArray("ValueSet");
				for (int i = 0; i < c; i ++)
					{
					ReadStartObject();
					string strOwnerObject = (string)ReadDataItemValue("OwnerObject", typeof(string));
					// Takes the first owner whose Key equals the stored string. When none matches,
					// FirstOrDefault yields the default value, which the next check treats as a
					// missing owner.
					TOwner ob = obsOwners.FirstOrDefault(ob => ob.Key == strOwnerObject);
					if (ob == null && ! IgnoreNonExistingOwners)
						throw new SerialisationException($"Owner object '{strOwnerObject}' not found.");
					Type tyOwner = ob?.GetType();
					// Definitions are looked up by the generic owner type, not by the runtime type
					// of the matched owner.
					KeyedCollection<CustomProperty> cpsOwner = cpman.GetProperties<TOwner>();
					int c1 = ReadStartArray("Values");
					for (int i1 = 0; i1 < c1; i1 ++)
						{
						(CustomProperty cp, object ob) tup = DeserializeValue(cpsOwner, cpmsReferredTo);
						if (ob == null)
							continue;
						CustomValue cv;
						// The property's subclass chooses the value class. Option list content is
						// cast to string, and collection content is handed to SetContents as an
						// enumerable.
						switch (tup.cp)
							{
							case SimpleCustomProperty scpType:
								cv = new SimpleCustomValue(ob, scpType) {Content = tup.ob};
								break;
							case OptionListCustomProperty ocpType:
								cv = new OptionListCustomValue(ob, ocpType) {Content = (string)tup.ob};
								break;
							case CollectionCustomProperty ccpType:
								CollectionCustomValue ccv = new CollectionCustomValue(ob, ccpType);
								ccv.SetContents((IEnumerable)tup.ob);
								cv = ccv;
								break;
							default:
								throw new ArgumentOutOfRangeException("TypeProperty");
							}
						cvs.Add(cv);
						}
					ReadEndArray();
					ReadEndObject();
					}
				ReadEndArray();
				ReadEndObject();
				m_jr.Close();
				sr.Close();
				return cvs;
				}
			}

		/// <summary>
		/// Encodes one value as "revision|type code|sub-type|content". The sub-type holds a
		/// serialised type name only for Enum and ICustomPropertyManaged, so that
		/// DeserialiseContent can rebuild the exact type. Null content leaves the content empty, so
		/// a null Int32 gives "1|Int32||".
		/// </summary>
		internal string SerialiseContent(ValueTypeCode vtyc, object obContent)
			{
			string strContent = string.Empty;
			string strName = string.Empty;
			if (obContent != null)
				switch (vtyc)
					{
					case ValueTypeCode.Boolean: case ValueTypeCode.Byte: case ValueTypeCode.SByte: case ValueTypeCode.Int16: case ValueTypeCode.UInt16: case ValueTypeCode.Int32: case ValueTypeCode.UInt32: case ValueTypeCode.Int64: case ValueTypeCode.UInt64: case ValueTypeCode.Decimal:
						strContent = obContent.ToString();
						break;
					case ValueTypeCode.Single:
						// The "R" round-trip format makes float.Parse return the same bits.
						strContent = ((float)obContent).ToString("R");
						break;
					case ValueTypeCode.Double:
						strContent = ((double)obContent).ToString("R");
						break;
					case ValueTypeCode.DateTime:
						// The "O" round-trip format keeps full tick precision and the
						// DateTimeKind.
						strContent = ((DateTime)obContent).ToString("O");
						break;
					case ValueTypeCode.DateTimeOffset:
						// The "O" format also keeps the offset, for example "+02:00".
						strContent = ((DateTimeOffset)obContent).ToString("O");
						break;
					case ValueTypeCode.TimeSpan:
						// The constant "c" format turns 1 day and 2 hours into "1.02:00:00", which
						// TimeSpan.Parse accepts.
						strContent = ((TimeSpan)obContent).ToString("c");
						break;
					case ValueTypeCode.Char: case ValueTypeCode.String:
						strContent = obContent.ToString();
						break;
					case ValueTypeCode.Enum:
						// Stores the member name, so an enum member Red becomes "Red", and puts
						// the enum's type name in the sub-type slot for Enum.Parse on reading.
						strContent = obContent.ToString();
						strName = GetSerialisedTypeName(obContent.GetType());
						break;
					case ValueTypeCode.Guid:
						strContent = ((Guid)obContent).ToString();
						break;
					case ValueTypeCode.Uri:
						// AbsoluteUri requires an absolute URI; a relative Uri throws
						// InvalidOperationException here.
						strContent = ((Uri)obContent).AbsoluteUri;
						break;
					case ValueTypeCode.ByteList:
						strContent = ((ByteList)obContent).AsBase64;
						break;
					case ValueTypeCode.FuzzyDateTime:
						strContent = ((FuzzyDateTime)obContent).AsStorable;
						break;
					case ValueTypeCode.FuzzyTimeSpan:
						strContent = ((FuzzyTimeSpan)obContent).AsStorable;
						break;
					case ValueTypeCode.ICustomPropertyManaged:
						// Stores the Key together with the concrete type name, so reading can
						// filter cpmsReferredTo by both.
						strContent = ((ICustomPropertyManaged)obContent).Key;
						strName = GetSerialisedTypeName(obContent.GetType());
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(vtyc));
					}
			return km_iFormatRevision.ToString()
					+ km_chContentSeparator.ToString()
					+ vtyc.ToString()
					+ km_chContentSeparator.ToString()
					+ strName
					+ km_chContentSeparator.ToString()
					+ strContent;
			}

		/// <summary>
		/// Reverses SerialiseContent and returns the value boxed as the type named by the type
		/// code.
		/// </summary>
		internal object DeserialiseContent(string strData, IEnumerable<ICustomPropertyManaged> cpmsReferredTo)
			{
			string[] astr = strData.Split(km_chContentSeparator);
			// The split must give exactly four parts: revision, type code, sub-type and content.
			if (astr.Length != 4)
				throw new SerialisationException("Incorrect content format.");
			// A revision that is not a number throws FormatException from int.Parse before the
			// revision check runs.
			int i = int.Parse(astr[0]);
			if (i != km_iFormatRevision)
				throw new SerialisationException($"Serialised data is in format {i}, but only format {km_iFormatRevision} is supported.");
			// The type code is parsed by name, and an unknown name throws ArgumentException.
			ValueTypeCode vtyc = (ValueTypeCode)Enum.Parse(typeof(ValueTypeCode), astr[1]);
			string strSubType = astr[2];
			string strContent = astr[3];
			// Empty content stands for null except for three codes. String yields an empty string,
			// ByteList passes the empty text to FromBase64, and ICustomPropertyManaged is handled
			// in its own case.
			if (strContent == string.Empty && vtyc != ValueTypeCode.String && vtyc != ValueTypeCode.ByteList && vtyc != ValueTypeCode.ICustomPropertyManaged)
				return null;
			// Char takes the first character, which exists because empty content has already
			// returned. A reference is looked up among objects of exactly the sub-type's runtime
			// type, then by Key; no match gives null here whatever IgnoreBrokenReferences says.
			return vtyc switch
				{
				ValueTypeCode.Boolean => bool.Parse(strContent),
				ValueTypeCode.Byte => byte.Parse(strContent),
				ValueTypeCode.SByte => sbyte.Parse(strContent),
				ValueTypeCode.Int16 => short.Parse(strContent),
				ValueTypeCode.UInt16 => ushort.Parse(strContent),
				ValueTypeCode.Int32 => int.Parse(strContent),
				ValueTypeCode.UInt32 => uint.Parse(strContent),
				ValueTypeCode.Int64 => long.Parse(strContent),
				ValueTypeCode.UInt64 => ulong.Parse(strContent),
				ValueTypeCode.Decimal => decimal.Parse(strContent),
				ValueTypeCode.Single => float.Parse(strContent),
				ValueTypeCode.Double => double.Parse(strContent),
				ValueTypeCode.DateTime => DateTime.Parse(strContent),
				ValueTypeCode.DateTimeOffset => DateTimeOffset.Parse(strContent),
				ValueTypeCode.TimeSpan => TimeSpan.Parse(strContent),
				ValueTypeCode.Char => strContent[0],
				ValueTypeCode.String => strContent,
				ValueTypeCode.Enum => Enum.Parse(GetTypeFromSerialisedName(strSubType), strContent),
				ValueTypeCode.Guid => new Guid(strContent),
				ValueTypeCode.Uri => new Uri(strContent),
				ValueTypeCode.ByteList => ByteList.FromBase64(strContent),
				ValueTypeCode.FuzzyDateTime => FuzzyDateTime.FromStorable(strContent),
				ValueTypeCode.FuzzyTimeSpan => FuzzyTimeSpan.FromStorable(strContent),
				ValueTypeCode.ICustomPropertyManaged => strContent == string.Empty ? null : cpmsReferredTo.Where(cpm => cpm.GetType() == GetTypeFromSerialisedName(strSubType)).FirstOrDefault(cpm => cpm.Key == strContent),
				_ => throw new ArgumentOutOfRangeException(nameof(vtyc))
				};
			}

		#endregion
		#region JSON serialisation

		/// <summary>
		/// Must be the first member of the root object, because ReadAndCheckHeaderInfo expects it
		/// right after the opening brace.
		/// </summary>
		private void WriteHeaderInfo()
			{
			m_jw.WritePropertyName("CustomPropertiesInfo");
			m_jw.WriteStartObject();
			SerialiseDataItem("FormatRevision", km_iFormatRevision);
			m_jw.WriteEndObject();
			}

		/// <summary>
		/// DeserialiseProperty reads fields in this same order, so both methods must change
		/// together. ItemName, MinimumCount and MaximumCount are written only for collections, and
		/// Options and IsSorted only for option lists.
		/// </summary>
		private void SerialiseProperty(CustomProperty cp)
			{
			CollectionCustomProperty ccp = cp as CollectionCustomProperty;
			m_jw.WriteStartObject();
			SerialiseDataItem("Kind", cp.Kind);
			SerialiseDataItem("Name", cp.Name);
			if (ccp != null)
				SerialiseDataItem("ItemName", ccp.ItemName);
			if (cp is OptionListCustomProperty lcp)
				{
				WriteStartArray("Options", lcp.Options.Count());
				foreach (string strOption in lcp.Options)
					WriteValue(strOption);
				WriteEndArray();
				SerialiseDataItem("IsSorted", lcp.IsSorted);
				}
			SerialiseDataItem("ValueType", GetSerialisedTypeName(cp.ValueType));
			SerialiseDataItem("MaximumTextLength", cp.MaximumTextLength);
			if (ccp != null)
				{
				SerialiseDataItem("MinimumCount", ccp.MinimumCount);
				SerialiseDataItem("MaximumCount", ccp.MaximumCount);
				}
			SerialiseDataItem("Description", cp.Description);
			m_jw.WriteEndObject();
			}

		/// <summary>
		/// Writes the PropertyName, which is resolved against the owner's definitions on reading,
		/// and then the Content. A collection's Content is a bare JSON array without the Count
		/// wrapper, which ReadDataItemCollection reads up to its closing bracket.
		/// </summary>
		private void SerialiseValue(CustomValue cv)
			{
			m_jw.WriteStartObject();
			SerialiseDataItem("PropertyName", cv.AbstractTypeProperty.Name);
			switch (cv)
				{
				case SimpleCustomValue scv:
					SerialiseDataItem("Content", scv.Content);
					break;
				case OptionListCustomValue lcv:
					SerialiseDataItem("Content", lcv.Content);
					break;
				case CollectionCustomValue ccv:
					m_jw.WritePropertyName("Content");
					m_jw.WriteStartArray();
					foreach (object obValue in ccv.Contents)
						WriteValue(obValue);
					m_jw.WriteEndArray();
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(cv));
				}
			m_jw.WriteEndObject();
			}

		/// <summary>
		/// Opens "name":{"Count":n,"Items":[. The caller must write exactly n items and then call
		/// WriteEndArray, which closes both the array and the wrapping object.
		/// </summary>
		private void WriteStartArray(string strName, int iCount)
			{
			m_jw.WritePropertyName(strName);
			m_jw.WriteStartObject();
			SerialiseDataItem("Count", iCount);
			m_jw.WritePropertyName("Items");
			m_jw.WriteStartArray();
			}

		private void WriteEndArray()
			{
			m_jw.WriteEndArray();
			m_jw.WriteEndObject();
			}

		/// <summary>
		/// Writes one "name":value pair through WriteValue.
		/// </summary>
		private void SerialiseDataItem(string strName, object obValue)
			{
			m_jw.WritePropertyName(strName);
			WriteValue(obValue);
			}

		/// <summary>
		/// Calls the writer's typed overload for each supported type. An Enum becomes its name, a
		/// ByteList its base64 text, the fuzzy types their storable strings, and an
		/// ICustomPropertyManaged its Key. Null writes JSON null, and any other type throws.
		/// </summary>
		private void WriteValue(object obValue)
			{
			if (obValue == null)
				m_jw.WriteValue(obValue);
			else if (obValue is bool bValue)
				m_jw.WriteValue(bValue);
			else if (obValue is byte byteValue)
				m_jw.WriteValue(byteValue);
			else if (obValue is sbyte sbyteValue)
				m_jw.WriteValue(sbyteValue);
			else if (obValue is short shortValue)
				m_jw.WriteValue(shortValue);
			else if (obValue is ushort ushortValue)
				m_jw.WriteValue(ushortValue);
			else if (obValue is int intValue)
				m_jw.WriteValue(intValue);
			else if (obValue is uint uintValue)
				m_jw.WriteValue(uintValue);
			else if (obValue is long longValue)
				m_jw.WriteValue(longValue);
			else if (obValue is ulong ulongValue)
				m_jw.WriteValue(ulongValue);
			else if (obValue is decimal decimalValue)
				m_jw.WriteValue(decimalValue);
			else if (obValue is float floatValue)
				m_jw.WriteValue(floatValue);
			else if (obValue is double doubleValue)
				m_jw.WriteValue(doubleValue);
			else if (obValue is DateTime dateTimeValue)
				m_jw.WriteValue(dateTimeValue);
			else if (obValue is DateTimeOffset dateTimeOffsetValue)
				m_jw.WriteValue(dateTimeOffsetValue);
			else if (obValue is TimeSpan timeSpanValue)
				m_jw.WriteValue(timeSpanValue);
			else if (obValue is char charValue)
				m_jw.WriteValue(charValue);
			else if (obValue is string stringValue)
				m_jw.WriteValue(stringValue);
			else if (obValue is Enum enumValue)
				m_jw.WriteValue(enumValue.ToString());
			else if (obValue is Guid guidValue)
				m_jw.WriteValue(guidValue);
			else if (obValue is Uri uriValue)
				m_jw.WriteValue(uriValue);
			else if (obValue is ByteList byteListValue)
				m_jw.WriteValue(byteListValue.AsBase64);
			else if (obValue is FuzzyDateTime fuzzyDateTimeValue)
				m_jw.WriteValue(fuzzyDateTimeValue.AsStorable);
			else if (obValue is FuzzyTimeSpan fuzzyTimeSpanValue)
				m_jw.WriteValue(fuzzyTimeSpanValue.AsStorable);
			else if (obValue is ICustomPropertyManaged cpmValue)
				m_jw.WriteValue(cpmValue.Key);
			else
				throw new ArgumentOutOfRangeException(nameof(obValue));
			}

		/// <summary>
		/// Stores a nullable type as its underlying type with the flag set to True, so int? becomes
		/// "&lt;core library&gt;!System.Int32!True" and GetTypeFromSerialisedName wraps it in
		/// Nullable&lt;&gt; again.
		/// </summary>
		private static string GetSerialisedTypeName(Type ty)
			{
			Type tyUnderlying = Nullable.GetUnderlyingType(ty);
			(string strAssemblyName, string strTypeName, bool bNullable) =
					tyUnderlying == null
					? (ty.Assembly.GetName().Name, ty.FullName, false)
					: (tyUnderlying.Assembly.GetName().Name, tyUnderlying.FullName, true);
			return strAssemblyName + km_chTypeSeparator + strTypeName + km_chTypeSeparator + bNullable;
			}

		/// <summary>
		/// Expects the header member straight after the root's opening brace, then rejects any
		/// revision other than km_iFormatRevision.
		/// </summary>
		private void ReadAndCheckHeaderInfo()
			{
			ReadDataItemName("CustomPropertiesInfo");
			ReadStartObject();
			int i = (int)ReadDataItemValue("FormatRevision", typeof(int));
			ReadEndObject();
			if (i != km_iFormatRevision)
				throw new SerialisationException($"Serialized data is in format {i}, but only format {km_iFormatRevision} is supported.");
			}

		/// <summary>
		/// Reads one definition in the order SerialiseProperty writes it and returns raw strings,
		/// leaving type lookup to the caller. Fields that do not apply to the kind come back as
		/// null, false or 0.
		/// </summary>
		private (string strKind, string strName, string strItemName, IEnumerable<string> cstrOptions, bool bIsSorted, string strValueType, int iMaximumTextLength, int iMinimumCount, int iMaximumCount, string strDescription) DeserialiseProperty()
			{
			ReadStartObject();
			string strKind = (string)ReadDataItemValue("Kind", typeof(string));
			string strName = (string)ReadDataItemValue("Name", typeof(string));
			string strItemName =
					strKind == "Collection"
					? (string)ReadDataItemValue("ItemName", typeof(string))
					: null;
			List<string> cstrOptions = null;
			bool bIsSorted = false;
			if (strKind == "OptionList")
				{
				cstrOptions = new List<string>();
				int c = ReadStartArray("Options");
				for (int i = 0; i < c; i ++)
					cstrOptions.Add((string)ReadArrayValue(typeof(string)));
				ReadEndArray();
				bIsSorted = (bool)ReadDataItemValue("IsSorted", typeof(bool));
				}
			string strValueType = (string)ReadDataItemValue("ValueType", typeof(string));
			int iMaximumTextLength = (int)ReadDataItemValue("MaximumTextLength", typeof(int));
			int iMinimumCount = strKind == "Collection" ? (int)ReadDataItemValue("MinimumCount", typeof(int)) : 0;
			int iMaximumCount = strKind == "Collection" ? (int)ReadDataItemValue("MaximumCount", typeof(int)) : 0;
			string strDescription = (string)ReadDataItemValue("Description", typeof(string));
			ReadEndObject();
			return (strKind, strName, strItemName, cstrOptions, bIsSorted, strValueType, iMaximumTextLength, iMinimumCount, iMaximumCount, strDescription);
			}

		/// <summary>
		/// Returns the matching definition together with its content. For a simple property that
		/// holds a reference, the key string is replaced by the resolved object, while option list
		/// content is read with the value type and left unresolved. An unknown name raises
		/// System.Runtime.Serialization.SerializationException, a different type from the
		/// SerialisationException raised elsewhere here.
		/// </summary>
		private (CustomProperty cp, object ob) DeserializeValue(IEnumerable<CustomProperty> cps, IEnumerable<ICustomPropertyManaged> cpmsReferredTo)
			{
			ReadStartObject();
			string strPropertyName = (string)ReadDataItemValue("PropertyName", typeof(string));
			CustomProperty cp = cps.FirstOrDefault(cp => cp.Name == strPropertyName) ?? throw new SerializationException($"Can't find custom property {strPropertyName}.");
			object obContent;
			switch (cp)
				{
				case SimpleCustomProperty:
					obContent = FixDataItemValue(ReadDataItemValue("Content", cp.ValueType), cp, cpmsReferredTo);
					break;
				case OptionListCustomProperty:
					obContent = ReadDataItemValue("Content", cp.ValueType);
					break;
				case CollectionCustomProperty:
					obContent = ReadDataItemCollection("Content", cp.ValueType);
					// For collections of references, each stored key is resolved into a new list,
					// one entry per key, and an unresolved key becomes null. Other collections
					// keep the list as it was read.
					if (typeof(ICustomPropertyManaged).IsAssignableFrom(cp.ValueType))
						{
						List<object> clobContent = new List<object>();
						foreach (object ob in (IEnumerable)obContent)
							{
							object obInner = ob;
							obInner = FixDataItemValue(obInner, cp, cpmsReferredTo);
							clobContent.Add(obInner);
							}
						obContent = clobContent;
						}
					break;
				default:
					throw new ArgumentOutOfRangeException("cpType");
				}
			ReadEndObject();
			return (cp, obContent);
			}

		/// <summary>
		/// Acts only when the value type implements ICustomPropertyManaged, the content is not null
		/// and a lookup list is given. It then replaces the key string that ReadValue returned with
		/// the first object having that Key. With a null cpmsReferredTo, the key string is returned
		/// as it is.
		/// </summary>
		private object FixDataItemValue(object obContent, CustomProperty cpType, IEnumerable<ICustomPropertyManaged> cpmsReferredTo)
			{
			if (typeof(ICustomPropertyManaged).IsAssignableFrom(cpType.ValueType) && obContent != null && cpmsReferredTo != null)
				{
				string strReference = obContent.ToString();
				obContent = cpmsReferredTo.Where(cpm => cpm.Key == strReference).FirstOrDefault();
				if (obContent == null && ! IgnoreBrokenReferences)
					throw new SerializationException($"Can't resolve reference to object '{strReference}'");
				}
			return obContent;
			}

		/// <summary>
		/// Each Read helper advances one token, or a fixed sequence of tokens, and checks it.
		/// Running out of input and finding a wrong token produce different messages.
		/// </summary>
		private void ReadStartObject()
			{
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Start object");
			if (m_jr.TokenType != JsonToken.StartObject)
				throw NewSerialisationException_Expected("Start object");
			}

		private void ReadEndObject()
			{
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("End object");
			if (m_jr.TokenType != JsonToken.EndObject)
				throw NewSerialisationException_Expected("End object");
			}

		/// <summary>
		/// The property name must match exactly, including case.
		/// </summary>
		private void ReadDataItemName(string strName)
			{
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Data item name");
			if (m_jr.TokenType != JsonToken.PropertyName)
				throw NewSerialisationException_Expected("Data item name");
			if ((string)m_jr.Value != strName)
				throw NewSerialisationException_Expected("Data item name '" + strName + "'");
			}

		/// <summary>
		/// FloatParseHandling must be set before Read, because the reader converts a number token
		/// while reading it. Decimal keeps 0.1 exact instead of passing it through a double.
		/// </summary>
		private object ReadDataItemValue(string strName, Type ty)
			{
			ReadDataItemName(strName);
			m_jr.FloatParseHandling = GetFloatParseHandling(ty);
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Data item value");
			return ReadValue(ty);
			}

		/// <summary>
		/// Reads values until EndArray without a Count and leaves the reader on the closing
		/// bracket, so an empty array yields an empty list.
		/// </summary>
		private IEnumerable ReadDataItemCollection(string strName, Type ty)
			{
			ReadDataItemName(strName);
			List<object> clobCollected = new List<object>();
			m_jr.FloatParseHandling = GetFloatParseHandling(ty);
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Start array");
			if (m_jr.TokenType != JsonToken.StartArray)
				throw NewSerialisationException_Expected("Start array");
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Array content");
			while (m_jr.TokenType != JsonToken.EndArray)
				{
				object obCollected = ReadValue(ty);
				clobCollected.Add(obCollected);
				if (! m_jr.Read())
					throw NewSerialisationException_ExpectedButEnd("Array content");
				}
			return clobCollected;
			}

		private static FloatParseHandling GetFloatParseHandling(Type ty)
			=> ty == typeof(decimal) || ty == typeof(decimal?) ? FloatParseHandling.Decimal : FloatParseHandling.Double;

		/// <summary>
		/// Used for items inside a counted array, where no property name comes before the value.
		/// </summary>
		private object ReadArrayValue(Type ty)
			{
			m_jr.FloatParseHandling = GetFloatParseHandling(ty);
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Array content");
			return ReadValue(ty);
			}

		/// <summary>
		/// Works on the token that is already current. JSON null gives null for any type. Every
		/// other value is turned into text and parsed for the requested type, with nullable types
		/// handled like their underlying types.
		/// </summary>
		private object ReadValue(Type ty)
			{
			object ob = m_jr.Value;
			if (ob == null)
				return null;
			string strValue = ob.ToString();
			if (ty == typeof(bool) || ty == typeof(bool?))
				return bool.Parse(strValue);
			if (ty == typeof(byte) || ty == typeof(byte?))
				return byte.Parse(strValue);
			if (ty == typeof(sbyte) || ty == typeof(sbyte?))
				return sbyte.Parse(strValue);
			if (ty == typeof(short) || ty == typeof(short?))
				return short.Parse(strValue);
			if (ty == typeof(ushort) || ty == typeof(ushort?))
				return ushort.Parse(strValue);
			if (ty == typeof(int) || ty == typeof(int?))
				return int.Parse(strValue);
			if (ty == typeof(uint) || ty == typeof(uint?))
				return uint.Parse(strValue);
			if (ty == typeof(long) || ty == typeof(long?))
				return long.Parse(strValue);
			if (ty == typeof(ulong) || ty == typeof(ulong?))
				return ulong.Parse(strValue);
			if (ty == typeof(decimal) || ty == typeof(decimal?))
				return decimal.Parse(strValue);
			if (ty == typeof(float) || ty == typeof(float?))
				return float.Parse(strValue);
			if (ty == typeof(double) || ty == typeof(double?))
				return double.Parse(strValue);
			if (ty == typeof(DateTime) || ty == typeof(DateTime?))
				return DateTime.Parse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			if (ty == typeof(DateTimeOffset) || ty == typeof(DateTimeOffset?))
				return DateTimeOffset.Parse(strValue);
			if (ty == typeof(TimeSpan) || ty == typeof(TimeSpan?))
				return TimeSpan.Parse(strValue);
			if (ty == typeof(char) || ty == typeof(char?))
				return strValue[0];
			if (ty == typeof(string))
				return strValue;
			if (typeof(Enum).IsAssignableFrom(ty))
				return Enum.Parse(ty, strValue);
			Type tyUnderlying = Nullable.GetUnderlyingType(ty);
			// For a type that is not nullable, GetUnderlyingType returns null and
			// IsAssignableFrom(null) is false, so this test is skipped.
			if (typeof(Enum).IsAssignableFrom(tyUnderlying))
				return Enum.Parse(tyUnderlying, strValue);
			if (ty == typeof(Guid) || ty == typeof(Guid?))
				return Guid.Parse(strValue);
			if (ty == typeof(Uri))
				return new Uri(strValue);
			if (ty == typeof(ByteList))
				return ByteList.FromBase64(strValue);
			if (ty == typeof(FuzzyDateTime) || ty == typeof(FuzzyDateTime?))
				return FuzzyDateTime.FromStorable(strValue);
			if (ty == typeof(FuzzyTimeSpan) || ty == typeof(FuzzyTimeSpan?))
				return FuzzyTimeSpan.FromStorable(strValue);
			// Typelessly cast ICustomPropertyManaged objects to strings: must be resolved later
			if (typeof(ICustomPropertyManaged).IsAssignableFrom(ty))
				return strValue;
			throw new ArgumentOutOfRangeException(nameof(ty));
			}

		/// <summary>
		/// Reads "name":{"Count":n,"Items":[ and leaves the reader on the StartArray token,
		/// returning n to drive the caller's loop.
		/// </summary>
		private int ReadStartArray(string strName)
			{
			ReadDataItemName(strName);
			ReadStartObject();
			int c = (int)ReadDataItemValue("Count", typeof(int));
			ReadDataItemName("Items");
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("Start array");
			if (m_jr.TokenType != JsonToken.StartArray)
				throw NewSerialisationException_Expected("Start array");
			return c;
			}

		/// <summary>
		/// Consumes the closing bracket and then the "}" of the wrapping object.
		/// </summary>
		private void ReadEndArray()
			{
			if (! m_jr.Read())
				throw NewSerialisationException_ExpectedButEnd("End array");
			if (m_jr.TokenType != JsonToken.EndArray)
				throw NewSerialisationException_Expected("End array");
			ReadEndObject();
			}

		/// <summary>
		/// Adds the token type, JSON path, line and position to the message.
		/// </summary>
		private SerialisationException NewSerialisationException_Expected(string strExpected)
			=> new SerialisationException($"{strExpected} expected, but found {m_jr.TokenType} '{m_jr.Path}' in line {m_jr.LineNumber}, position {m_jr.LinePosition}.");

		private SerialisationException NewSerialisationException_ExpectedButEnd(string strExpected)
			=> new SerialisationException(strExpected + " expected, but file finished unexpectedly.");

		/// <summary>
		/// Reverses GetSerialisedTypeName. The text must split into exactly three parts, and the
		/// flag must parse as a bool, which allows any letter case.
		/// </summary>
		private static Type GetTypeFromSerialisedName(string strSerialized)
			{
			string[] astr = strSerialized.Split(km_chTypeSeparator);
			if (astr.Length != 3)
				throw new SerialisationException("Incorrect serialized type name '" + strSerialized + "'.");
			string strAssemblyName = astr[0];
			string strTypeName = astr[1];
			string strNullableSpec = astr[2];

			if (! bool.TryParse(strNullableSpec, out bool bNullable))
				throw new SerialisationException("Incorrect nullable spec '" + strNullableSpec + "'.");
			// Core types are written as 'mscorlib' (framework 4.x) or 'System.Private.CoreLib'; either
			// name is read as the core library of the running framework, so e.g. System.Int32 is found.
			if (strAssemblyName == "mscorlib" || strAssemblyName == "System.Private.CoreLib")
				// 'mscorlib' is framework 4.x
				strAssemblyName = typeof(object).Assembly.GetName().Name;
			// Only assemblies already loaded into the current AppDomain are searched, so a type
			// from an assembly that is not yet loaded cannot be found.
			Assembly asmType = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(asmFind => asmFind.GetName().Name == strAssemblyName) ?? throw new SerialisationException("Can't find assembly '" + strAssemblyName + "'.");
			// Types are matched by FullName, so nested or generic types must match their full
			// reflection names.
			Type tyType = asmType.GetTypes().FirstOrDefault(tyFind => tyFind.FullName == strTypeName) ?? throw new SerialisationException($"Can't find type '{strTypeName}' in assembly '{asmType.FullName}'.");
			if (bNullable)
				tyType = typeof(Nullable<>).MakeGenericType(tyType);
			return tyType;
			}

		#endregion
		}
	}
