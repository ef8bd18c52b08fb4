/*
 * Helpers for the script executer that turn runtime values into text, check assignment
 * compatibility, build empty collections, map model objects to scripting type descriptors and
 * raise errors tied to a script node. The special values Null and Unknown pass through most of
 * these helpers: FormatForWrite prints them before looking at the type, PrepareToAssign lets them
 * through when the static type is Unknown, and GuardNull turns Null into a default value. The
 * Ensure methods read the session's ExecutionContext and throw through NewExecutionException, so
 * the error points at the node's source range.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using ScriptingException = Eldevia.Selsaria.Scripting.ScriptingException;
using ExecutionException = Eldevia.Selsaria.Scripting.ExecutionException;

using Model = Eldevia.Selsaria.ModellingEngine.Model;
using TypeModel = Eldevia.Selsaria.ModellingEngine.TypeModel;
using InstanceModel = Eldevia.Selsaria.ModellingEngine.InstanceModel;
using MultilingualString = Eldevia.Selsaria.ModellingEngine.MultilingualString;
using ModelPart = Eldevia.Selsaria.ModellingEngine.ModelPart;

using Language = Eldevia.Selsaria.ModellingEngine.Language;
using Tag = Eldevia.Selsaria.ModellingEngine.Tag;
using SimpleDataType = Eldevia.Selsaria.ModellingEngine.SimpleDataType;
using Package = Eldevia.Selsaria.ModellingEngine.Package;
using EnumeratedType = Eldevia.Selsaria.ModellingEngine.EnumeratedType;
using EnumeratedItem = Eldevia.Selsaria.ModellingEngine.EnumeratedItem;
using Class = Eldevia.Selsaria.ModellingEngine.Class;
using Generalization = Eldevia.Selsaria.ModellingEngine.Generalization;
using Property = Eldevia.Selsaria.ModellingEngine.Property;
using SemiAssociation = Eldevia.Selsaria.ModellingEngine.SemiAssociation;
using Association = Eldevia.Selsaria.ModellingEngine.Association;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using Object = Eldevia.Selsaria.ModellingEngine.Object;
using ValueSet = Eldevia.Selsaria.ModellingEngine.ValueSet;
using Value = Eldevia.Selsaria.ModellingEngine.Value;
using ReferenceSet = Eldevia.Selsaria.ModellingEngine.ReferenceSet;
using Reference = Eldevia.Selsaria.ModellingEngine.Reference;
using Link = Eldevia.Selsaria.ModellingEngine.Link;




namespace Eldevia.Selsaria.Scripting
{
	internal partial class Executer
	{
		/// <summary>
		/// Renders a value as text according to its declared type info; special values are checked
		/// before the type, so Null prints "null" whatever the type, and collections recurse with
		/// their item type.
		/// </summary>
		internal static string FormatForWrite(DataTypeInfo datyi, object oValue)
		{
			if (oValue is SpecialValue sv) switch (sv)
			{
				case SpecialValue.Null: return "null";
				case SpecialValue.Unknown: return "unknown";
				default: throw new ArgumentOutOfRangeException("sv");
			}
			if (datyi.IsSimple)
			{
				var sdaty = ((SimpleDataTypeInfo) datyi).DataType;
				switch (sdaty)
				{
					case ScriptingDataType.Unknown: return oValue.ToString();
					case ScriptingDataType.Boolean: return ((Boolean) oValue) ? "true" : "false";
					// Invariant culture keeps "." as the decimal separator on any locale, so 3.5
					// is written as "3.5".
					case ScriptingDataType.Number: return ((decimal) oValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
					case ScriptingDataType.Time: return ((DataTypes.FuzzyDateTime) oValue).AsDisplayable;
					case ScriptingDataType.Text: return (string) oValue;
					case ScriptingDataType.Identifier: return (string) oValue;
					case ScriptingDataType.Enum: return ((EnumeratedItem) oValue).FullyQualifiedName;
					case ScriptingDataType.Version: return ((ModellingEngine.VersionInfo) oValue).AsText;
					// The "D" format gives 32 hex digits in hyphen-separated groups.
					case ScriptingDataType.Guid: return ((Guid) oValue).ToString("D");
					case ScriptingDataType.Model:
					case ScriptingDataType.TypeModel:
					case ScriptingDataType.InstanceModel:
						return ((Model) oValue).AsText;
					case ScriptingDataType.Language:
					case ScriptingDataType.Tag:
					case ScriptingDataType.SimpleDataType:
					case ScriptingDataType.Package:
					case ScriptingDataType.EnumeratedType:
					case ScriptingDataType.EnumeratedItem:
					case ScriptingDataType.Class:
					case ScriptingDataType.Generalization:
					case ScriptingDataType.Property:
					case ScriptingDataType.Attribute:
					case ScriptingDataType.SemiAssociation:
					case ScriptingDataType.Association:
					case ScriptingDataType.Object:
					case ScriptingDataType.ValueSet:
					case ScriptingDataType.Value:
					case ScriptingDataType.ReferenceSet:
					case ScriptingDataType.Reference:
					case ScriptingDataType.Link:
						return ((ModelPart) oValue).AsText;
					default: throw new ArgumentOutOfRangeException("sdaty");
				}
			}
			else if (datyi.IsSequence)
			{
				DataTypeInfo datyiItems = ((CollectionDataTypeInfo) datyi).TypeOfItems;
				// Each item is formatted with the item type, so nested sequences recurse; a
				// sequence holding 1 and 2 becomes "[1, 2]", and a null item result becomes an
				// empty string.
				return "[" + String.Join(", ", ((Ast.Sequence) oValue).Select(e => FormatForWrite(datyiItems, e) ?? "")) + "]";
			}
			else if (datyi.IsDictionary)
			{
				DataTypeInfo datyiItems = ((CollectionDataTypeInfo) datyi).TypeOfItems;
				// Dictionaries are also written in square brackets, as "[key: value, ...]", with
				// keys concatenated as they are.
				return "[" + String.Join(", ", ((Ast.Dictionary) oValue).Select(kvp => kvp.Key + ": " + FormatForWrite(datyiItems, kvp.Value))) + "]";
			}
			else throw new ArgumentOutOfRangeException("Unexpected type for datyi: " + datyi.GetType().ToString(), (Exception) null);
		}
		
		/// <summary>
		/// Both a C# null and the script Null become an empty multilingual string; a dictionary
		/// goes to the dictionary overload of NewMultilingualString, and any other type throws.
		/// </summary>
		private MultilingualString MakeStringMultilingual(object oValue)
		{
			if (oValue == null || IsNull(oValue))
				return NewMultilingualString(string.Empty);
			else switch (oValue)
			{
				case MultilingualString mstr: return mstr;
				case Ast.Dictionary dct: return NewMultilingualString(dct);
				case string str: return NewMultilingualString(str);
				default: throw new InvalidOperationException("Unexpected type for oValue: " + oValue.GetType().Name);
			}
		}
		
		/// <summary>
		/// Called before executing a node that needs a model; passes if either a type model or an
		/// instance model is set, since ExecutionContext.Model falls back from one to the other.
		/// </summary>
		private void EnsureModelContext(Ast.Node no)
		{
			if (m_scrses.ExecutionContext.Model == null)
				throw NewExecutionException(no, "No model is in context.");
		}
		
		private void EnsureTypeModelContext(Ast.Node no)
		{
			if (m_scrses.ExecutionContext.TypeModel == null)
				throw NewExecutionException(no, "No type model is in context.");
		}
		
		private void EnsureInstanceModelContext(Ast.Node no)
		{
			if (m_scrses.ExecutionContext.InstanceModel == null)
				throw NewExecutionException(no, "No instance model is in context.");
		}
		
		/// <summary>
		/// The message is a composite format string whose {0}, {1}… placeholders are filled from
		/// strsParams, so literal braces must be doubled; the exception is returned, not thrown, so
		/// callers write "throw NewExecutionException(...)".
		/// </summary>
		private ExecutionException NewExecutionException(Ast.Node no, string strMessage, params string[] strsParams)
		{
			string s = strMessage;
			object[] e = strsParams;
			return new ExecutionException(string.Format(s, e), no.Range);
		}
		
		/// <summary>
		/// Underlying data types must match first. A simple value into a simple type and a
		/// collection into a collection of the same kind and nesting level are returned unchanged.
		/// A simple value into a sequence is passed with the item type to
		/// Ast.Sequence.CreateSequence. A simple value into a dictionary, and a collection into a
		/// simple type, throw.
		/// </summary>
		private object PrepareToAssign(object oValue, DataTypeInfo datyiActual, DataTypeInfo datyiNeeded, Ast.Node no)
		{
			if (datyiActual.UnderlyingDataType == ScriptingDataType.Unknown
					&& oValue is SpecialValue)
				// the type of an expression is not known at parse time, and it turned out to be a special value at run time; assign it as is
				return oValue;
			else
			{
				if (datyiNeeded.UnderlyingDataType == datyiActual.UnderlyingDataType)
				{
					if (datyiNeeded.IsSimple && datyiActual.IsSimple) return oValue;
					else if (datyiNeeded.IsCollection && datyiActual.IsCollection)
					{
						if (datyiNeeded.CollectionKind == datyiActual.CollectionKind)
						{
							// A sequence of sequences of numbers and a plain sequence of numbers
							// share an underlying type but differ in nesting level, so they are
							// rejected here.
							if (datyiNeeded.NestingLevel == datyiActual.NestingLevel)
								return oValue;
							else throw NewExecutionException(no, "Incompatible collection types.");
						}
						else throw NewExecutionException(no, "Incompatible collection types.");
					}
					else if (datyiNeeded.IsCollection && datyiActual.IsSimple)
					{
						CollectionDataTypeInfo cdatyiNeeded = (CollectionDataTypeInfo) datyiNeeded;
						switch (datyiNeeded.CollectionKind)
						{
							case CollectionKind.Sequence: return Ast.Sequence.CreateSequence(cdatyiNeeded.TypeOfItems, oValue);
							case CollectionKind.Dictionary: throw NewExecutionException(no, "Can't assign to a dictionary.");
							default: throw new ArgumentOutOfRangeException("CollectionKind");
						}
					}
					else throw NewExecutionException(no, "Incompatible collection types.");
				}
				else throw NewExecutionException(no, "Incompatible types.");
			}
		}
		
		/// <summary>
		/// For nested item types, recurses so that each level holds one empty inner collection: a
		/// sequence of sequences becomes a sequence containing one empty sequence, and a dictionary
		/// stores its inner placeholder under the key "nothing". A flat collection stays empty
		/// because oEmptyItem remains null.
		/// </summary>
		private object CreateEmptyCollection(CollectionDataTypeInfo cdatyi)
		{
			object oEmptyItem = null;
			if (cdatyi.TypeOfItems.IsCollection)
				oEmptyItem = CreateEmptyCollection(cdatyi.TypeOfItems as CollectionDataTypeInfo);
			switch (cdatyi.Kind)
			{
				case CollectionKind.Sequence:
					Ast.Sequence asq = new Ast.Sequence(cdatyi.TypeOfItems);
					if (oEmptyItem != null)
						asq.Add(oEmptyItem);
					return asq;
				case CollectionKind.Dictionary:
					Ast.Dictionary adct = new Ast.Dictionary(cdatyi.TypeOfItems);
					if (oEmptyItem != null)
						adct.Add("nothing", oEmptyItem);
					return adct;
				default: throw new ArgumentOutOfRangeException("Kind");
			}
		}
		
		/// <summary>
		/// Only TypeModel and InstanceModel map to a specific type; null and any other Model
		/// subclass give DataTypeInfo.Unknown.
		/// </summary>
		private DataTypeInfo GetDataTypeInfoFromModel(Model mo)
		{
			if (mo == null)
				return DataTypeInfo.Unknown;
			switch (mo)
			{
				case TypeModel _: return new SimpleDataTypeInfo(ScriptingDataType.TypeModel);
				case InstanceModel _: return new SimpleDataTypeInfo(ScriptingDataType.InstanceModel);
				default: return DataTypeInfo.Unknown;
			}
		}
		
		/// <summary>
		/// The first matching case wins, so if any listed type derived from one listed earlier, the
		/// earlier case would take it; null and unlisted parts give DataTypeInfo.Unknown.
		/// </summary>
		private DataTypeInfo GetDataTypeInfoFromModelPart(ModelPart mop)
		{
			if (mop == null)
				return DataTypeInfo.Unknown;
			switch (mop)
			{
				case Language _: return new SimpleDataTypeInfo(ScriptingDataType.Language);
				case Tag _: return new SimpleDataTypeInfo(ScriptingDataType.Tag);
				case SimpleDataType _: return new SimpleDataTypeInfo(ScriptingDataType.SimpleDataType);
				case Package _: return new SimpleDataTypeInfo(ScriptingDataType.Package);
				case EnumeratedType _: return new SimpleDataTypeInfo(ScriptingDataType.EnumeratedType);
				case EnumeratedItem _: return new SimpleDataTypeInfo(ScriptingDataType.EnumeratedItem);
				case Class _: return new SimpleDataTypeInfo(ScriptingDataType.Class);
				case Generalization _: return new SimpleDataTypeInfo(ScriptingDataType.Generalization);
				case Property _: return new SimpleDataTypeInfo(ScriptingDataType.Property);
				case Attribute _: return new SimpleDataTypeInfo(ScriptingDataType.Attribute);
				case SemiAssociation _: return new SimpleDataTypeInfo(ScriptingDataType.SemiAssociation);
				case Association _: return new SimpleDataTypeInfo(ScriptingDataType.Association);
				case Object _: return new SimpleDataTypeInfo(ScriptingDataType.Object);
				case ValueSet _: return new SimpleDataTypeInfo(ScriptingDataType.ValueSet);
				case Value _: return new SimpleDataTypeInfo(ScriptingDataType.Value);
				case ReferenceSet _: return new SimpleDataTypeInfo(ScriptingDataType.ReferenceSet);
				case Reference _: return new SimpleDataTypeInfo(ScriptingDataType.Reference);
				case Link _: return new SimpleDataTypeInfo(ScriptingDataType.Link);
				default: return DataTypeInfo.Unknown;
			}
		}
		
		/// <summary>
		/// Null becomes default(T), which is null for reference types and zero or false for value
		/// types; any other value, Unknown included, goes straight to the cast, which throws
		/// InvalidCastException when the type does not fit.
		/// </summary>
		private T GuardNull<T>(object oValue)
		{
			if (IsNull(oValue))
				return default(T);
			else
				return (T) oValue;
		}
		
		private bool IsUnknown(object oValue)
		{
			return oValue is SpecialValue && ((SpecialValue) oValue) == SpecialValue.Unknown;
		}
		
		private bool IsNull(object oValue)
		{
			return oValue is SpecialValue && ((SpecialValue) oValue) == SpecialValue.Null;
		}
		
		/// <summary>
		/// True for both Null and Unknown, unlike IsNull and IsUnknown, which each match one value.
		/// </summary>
		private bool IsSpecialValue(object oValue)
		{
			return oValue is SpecialValue;
		}
	}
}
