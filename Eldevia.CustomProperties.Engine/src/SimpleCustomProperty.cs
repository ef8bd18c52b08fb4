/*
 * Pairs a single-typed custom property with the value object that holds content for it. The
 * property derives default content from its value type, and each new value starts from that
 * default. Every write goes through the Content setter, which rejects values whose runtime type
 * can't be assigned to the property's value type. Reads either return the stored object or convert
 * it through GetContentAs. ContentEquals and ContentCompareTo compare stored content, and ordering
 * is allowed only for the type codes listed in CanCompareContents.
 */
using System;

using Eldevia.Basics.DataTypes;

namespace Eldevia.CustomProperties.Engine;

public class SimpleCustomProperty : CustomProperty
{

    internal SimpleCustomProperty(Type tyOwner, string strName, Type tyValue) : base(tyOwner, strName, tyValue)
    { }

    public override string ToString()
    {
        return base.ToString() + ": " + CustomPropertyManager.GetTypeNameForDisplay(ValueType);
    }


    public override CustomPropertyKind Kind => CustomPropertyKind.Simple;

    public override object? DefaultContent
    {
        get
        {
            // Value types get their zero value, such as 0 for int or false for bool, and a
            // Nullable<T> type boxes to null.
            if (ValueType.IsValueType)
                return Activator.CreateInstance(ValueType);

            if (ValueType == typeof(string))
                return string.Empty;

            if (ValueType == typeof(TriValue))
                return TriValue.Indeterminate;

            if (ValueType == typeof(ByteList))
                return ByteList.Empty;

            // Any other reference type has no default content.
            return null;
        }
    }

    /// <summary>
    /// True for Nullable&lt;T&gt; types, such as int?, whose underlying type is int.
    /// </summary>
    public bool IsNullableType => Nullable.GetUnderlyingType(ValueType) != null;

    /// <summary>
    /// These are the only type codes for which ContentCompareTo will order contents instead of
    /// throwing.
    /// </summary>
    public bool CanCompareContents =>
        TypeCode == ValueTypeCode.Byte
        || TypeCode == ValueTypeCode.SByte
        || TypeCode == ValueTypeCode.Int16
        || TypeCode == ValueTypeCode.UInt16
        || TypeCode == ValueTypeCode.Int32
        || TypeCode == ValueTypeCode.UInt32
        || TypeCode == ValueTypeCode.Int64
        || TypeCode == ValueTypeCode.UInt64
        || TypeCode == ValueTypeCode.Decimal
        || TypeCode == ValueTypeCode.Single
        || TypeCode == ValueTypeCode.Double
        || TypeCode == ValueTypeCode.DateTime
        || TypeCode == ValueTypeCode.DateTimeOffset
        || TypeCode == ValueTypeCode.TimeSpan
        || TypeCode == ValueTypeCode.Char
        || TypeCode == ValueTypeCode.String
        || TypeCode == ValueTypeCode.Uri
        || TypeCode == ValueTypeCode.TriValue
        || TypeCode == ValueTypeCode.FuzzyDateTime
        || TypeCode == ValueTypeCode.FuzzyTimeSpan;

    /// <summary>
    /// Only String, Guid and Uri content qualifies for string treatment.
    /// </summary>
    public bool CanTreatContentsAsStrings =>
        TypeCode == ValueTypeCode.String
        || TypeCode == ValueTypeCode.Guid
        || TypeCode == ValueTypeCode.Uri;

}

public class SimpleCustomValue : CustomValue
{

    internal SimpleCustomValue(ICustomPropertyManaged cpmOwner, SimpleCustomProperty scpType) : base(cpmOwner)
    {
        TypeProperty = scpType;

        // The default goes through the Content setter, so it has to pass the incoming type check
        // as well. A string property starts out holding an empty string.
        Content = scpType.DefaultContent;
    }


    public override string ToString()
    {
        return base.ToString() + CustomValue.FormatForDisplay(Content, true);
    }

    public override string ContentForDisplay => CustomValue.FormatForDisplay(Content, true);
    public override string ContentForString => CustomValue.FormatForString(Content);


    public object? Content
    {
        get
        {
            return m_obContent;
        }
        set
        {
            // For null the runtime type is null, and TypeCheckIncoming accepts that only for
            // reference or Nullable types.
            if (!TypeCheckIncoming(value?.GetType()))
                throw new InvalidOperationException($"The provided value is not of the expected type {CustomPropertyManager.GetTypeNameForDisplay(AbstractTypeProperty.ValueType)}.");

            m_obContent = value;
        }
    }
    private object? m_obContent;

    /// <summary>
    /// Tries an exact type match first, then the outgoing check, then an interface cast, and
    /// finally Convert.ChangeType.
    /// </summary>
    public TValue GetContentAs<TValue>()
    {
        CustomPropertyManager.EnsurePropertyTypeIsSupported(typeof(TValue), true);

        Type tyTarget = typeof(TValue);

        if (tyTarget == TypeProperty.ValueType)
            return (TValue)Content!;

        if (!TypeCheckOutgoing(tyTarget))
            throw new InvalidOperationException($"Can't convert value of type {CustomPropertyManager.GetTypeNameForDisplay(TypeProperty.ValueType)} into {CustomPropertyManager.GetTypeNameForDisplay(tyTarget)}.");

        // Convert.ChangeType can't target an interface, so a value that implements the interface
        // is cast directly.
        if (tyTarget.IsInterface && tyTarget.IsAssignableFrom(TypeProperty.ValueType))
            return (TValue)Content!;

        // For example, Int32 content of 5 requested as Int64 comes back as 5L through
        // IConvertible.
        return (TValue)Convert.ChangeType(Content, tyTarget)!;
    }


    public override CustomProperty AbstractTypeProperty => TypeProperty;

    public SimpleCustomProperty TypeProperty { get; }


    /// <summary>
    /// Assigning through Content keeps the incoming type check in force.
    /// </summary>
    public override void SetContentFromObject(object? obContent)
    {
        Content = obContent;
    }

    /// <summary>
    /// Null content equals only null. Otherwise the content's own Equals decides, so boxed int 5
    /// doesn't equal long 5.
    /// </summary>
    public override bool ContentEquals(object? obContent)
    {
        if (Content == null)
        {
            if (obContent == null)
                return true;

            return false;
        }

        return Content.Equals(obContent);
    }
    /// <summary>
    /// Compares the ContentForString rendering under the given comparison rather than the raw
    /// object, for example "ABC" against "abc" with OrdinalIgnoreCase gives true.
    /// </summary>
    public bool ContentEquals(string? strContent, StringComparison sc)
    {
        // Apply special null handling for strings if we're dealing with one
        if (Content == null)
        {
            if (strContent == null)
                return true;

            return false;
        }

        return ContentForString.Equals(strContent, sc);
    }

    public int ContentCompareTo(object? obContent)
    {
        if (!TypeProperty.CanCompareContents)
            throw new InvalidOperationException("This value is of a type than cannot be compared.");

        // The argument must have the exact runtime type, so an int? property needs a boxed int,
        // and a long is rejected.
        if (obContent != null && TypeProperty.ValueTypeOrUnderlying != obContent.GetType())
            throw new InvalidOperationException("The content to be compared must be of the same type as this value's property.");

        // We're working under the assumption that we can successfully compare our content to anything else since it isn't type-constrained
        if (Content == null)
        {
            // Null content sorts before any non-null argument and ties with null.
            if (obContent == null)
                return 0;

            return -1;
        }

        IComparable? uCompare;
        IComparable? uAgainst;

        // Special handling for things we can cast
        if (Content is Uri uriCompare)
        {
            // A Uri is compared by its AbsoluteUri string. A null argument becomes a null string,
            // which sorts below it.
            uCompare = uriCompare.AbsoluteUri;
            uAgainst = (obContent as Uri)?.AbsoluteUri;
        }
        else
        {
            uCompare = (IComparable)Content;    // If we claimed that this SimpleCustomProperty can compare its contents, that should've been a legitimate cast
            uAgainst = (IComparable?)obContent;
        }

        // For built-in comparable types, a null argument makes this positive, so non-null content
        // sorts after null.
        return uCompare!.CompareTo(uAgainst);
    }


    /// <summary>
    /// Accepts only types assignable to the property's value type, with no numeric widening, so a
    /// long is rejected for an int property. Null passes only for class or Nullable types.
    /// </summary>
    private bool TypeCheckIncoming(Type? tyIncoming)
    {
        Type tyExpected = AbstractTypeProperty.ValueType;

        // If the incoming value is null, we're fine as long as the expected type is a class or nullable
        if (tyIncoming == null)
        {
            if (!tyExpected.IsValueType || Nullable.GetUnderlyingType(tyExpected) != null)
                return true;
        }

        // Since the incoming type could be legally assigned to the property type, it works for us here
        if (tyExpected.IsAssignableFrom(tyIncoming))
            return true;

        return false;
    }


}
