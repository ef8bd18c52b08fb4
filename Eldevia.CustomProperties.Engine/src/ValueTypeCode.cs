namespace Eldevia.CustomProperties.Engine;

/// <summary>
/// Code for the value type of a custom property, as given by CustomPropertyManager.GetValueTypeCode.
/// Nullable and non-nullable forms of a type share a code.
/// </summary>
public enum ValueTypeCode
{
	Boolean,
	Byte,
	SByte,
	Int16,
	UInt16,
	Int32,
	UInt32,
	Int64,
	UInt64,
	Decimal,
	Single,
	Double,
	DateTime,
	DateTimeOffset,
	TimeSpan,
	Char,
	String,
	Enum,
	Guid,
	Uri,
	TriValue,
	ByteList,
	FuzzyDateTime,
	FuzzyTimeSpan,
	ICustomPropertyManaged,
	/// <summary>
	/// Text holding comma-delimited items; no supported value type maps to it.
	/// </summary>
	CommaDelimitedString,

	// Other names under which callers use the codes above.
	Url = Uri,
	CustomPropertyManaged = ICustomPropertyManaged,
	Entity = ICustomPropertyManaged,
}
