/*
 * Base for a property value held by an owner object. It gives the value two text forms: a display
 * form and a storable string form. Subclasses supply the property descriptor and content access.
 * The shared static formatters turn any content object into text, and ToString builds a prefix
 * naming the owner key and the property.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.CustomProperties.Engine;

public abstract class CustomValue
{
	public abstract string ContentForDisplay
	{
		get;
	}

	public abstract string ContentForString
	{
		get;
	}

	public abstract CustomProperty AbstractTypeProperty
	{
		get;
	}

	public ICustomPropertyManaged OwnerObject
	{
		get;
	}

	internal CustomValue(ICustomPropertyManaged cpmOwner)
	{
		OwnerObject = cpmOwner;
	}

	/// <summary>
	/// Type tests run in order, so char, string and the library data types are caught before the
	/// general ValueType branch. Null shows as "&lt;null&gt;", and an unrecognised reference type
	/// shows as its type name in braces. For example, with delimiters the char x is shown as 'x'.
	/// </summary>
	public static string FormatForDisplay(object? obContent, bool bUseDelimiters)
	{
		if (obContent == null)
		{
			return "<null>";
		}
		if (obContent is char c)
		{
			if (bUseDelimiters)
			{
				return "'" + $"{c}" + "'";
			}
			return $"{c}";
		}
		if (obContent is string str)
		{
			if (bUseDelimiters)
			{
				return "\"" + str + "\"";
			}
			return str;
		}
		if (obContent is ByteList byteList)
		{
			return byteList.AsBase64;
		}
		if (obContent is FuzzyDateTime fuzzyDateTime)
		{
			return fuzzyDateTime.AsDisplayable;
		}
		if (obContent is FuzzyTimeSpan fuzzyTimeSpan)
		{
			return fuzzyTimeSpan.AsDisplayable;
		}
		if (obContent is Guid guid)
		{
			return guid.ToString();
		}
		if (obContent is Uri uri)
		{
			return uri.AbsoluteUri;
		}
		if (obContent is ValueType valueType)
		{
			return valueType.ToString();
		}
		if (obContent is ICustomPropertyManaged customPropertyManaged)
		{
			return customPropertyManaged.DisplayText;
		}
		return "{" + obContent.GetType().Name + "}";
	}

	/// <summary>
	/// Mirrors FormatForDisplay with three differences: null yields an empty string, no delimiters
	/// are added, and the fuzzy date and time types use their storable form instead of the
	/// displayable one.
	/// </summary>
	public static string FormatForString(object? obContent)
	{
		if (obContent == null)
		{
			return string.Empty;
		}
		string result;
		if (obContent is char c)
		{
			result = $"{c}";
		}
		else if (obContent is string)
		{
			result = (string)obContent;
		}
		else if (obContent is ByteList byteList)
		{
			result = byteList.AsBase64;
		}
		else if (obContent is FuzzyDateTime fuzzyDateTime)
		{
			result = fuzzyDateTime.AsStorable;
		}
		else if (obContent is FuzzyTimeSpan fuzzyTimeSpan)
		{
			result = fuzzyTimeSpan.AsStorable;
		}
		else if (obContent is Guid guid)
		{
			result = guid.ToString();
		}
		else if (obContent is Uri uri)
		{
			result = uri.AbsoluteUri;
		}
		else if (obContent is ValueType valueType)
		{
			result = valueType.ToString();
		}
		else
		{
			if (!(obContent is ICustomPropertyManaged customPropertyManaged))
			{
				return "{" + obContent.GetType().Name + "}";
			}
			result = customPropertyManaged.DisplayText;
		}
		return result;
	}

	public abstract void SetContentFromObject(object? obContent);

	public abstract bool ContentEquals(object? obContent);

	/// <summary>
	/// Only the "'key'.Name = " prefix; subclasses append their content.
	/// </summary>
	public override string ToString()
	{
		return $"'{OwnerObject.Key}'.{AbstractTypeProperty.Name} = ";
	}

	/// <summary>
	/// True when the property's values can be handed out as tyOutgoing. A plain enum passes the
	/// assignability test. The first branch is needed because a nullable enum such as DayOfWeek? is
	/// not assignable to Enum, yet asking for Enum is still allowed for it.
	/// </summary>
	private protected bool TypeCheckOutgoing(Type tyOutgoing)
	{
		Type typeFromHandle = typeof(Enum);
		Type valueType = AbstractTypeProperty.ValueType;
		Type underlyingType = Nullable.GetUnderlyingType(valueType);
		if (underlyingType != null && typeFromHandle.IsAssignableFrom(underlyingType) && tyOutgoing == typeFromHandle)
		{
			return true;
		}
		if (tyOutgoing.IsAssignableFrom(valueType))
		{
			return true;
		}
		return false;
	}
}
