namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Represents an enumerated value whose resulting value is ternary.
/// </summary>
public readonly struct TriValue: IComparable, IComparable<TriValue>
{
    // Constants

    // String representation for an indetermined value
    private const string ks_strIndeterminate = "Indeterminate";


    /// TriValue that represents a true value
    public static readonly TriValue True = new(true);
    /// TriValue that represents a false value
    public static readonly TriValue False = new(false);
    /// TriValue that represents an indetermined value
    public static readonly TriValue Indeterminate = new(null);


    // Each TriValue instance is basically a decorator around a nullable boolean
    private readonly bool? m_bqValue;



    /// <summary>
    /// Creates a new value of enumerated value <see cref="TriValue"/>.
    /// </summary>
    /// <param name="bqValue">The value to decorate: either true, false or null for indeterminate value.</param>
    public TriValue(bool? bqValue)
    {
        // A null argument, and also default(TriValue), both give the indeterminate state.
        m_bqValue = bqValue;
    }



    /// <summary>
    /// Values that this type can enumerate.
    /// </summary>
    public static IEnumerable<TriValue> Values =>
        new List<TriValue> { TriValue.True, TriValue.False, TriValue.Indeterminate };



    public override string ToString()
        => AsString;

    /// <summary>
    /// GetHashCode implementation.
    /// </summary>
    /// <returns>1 if value is true, 0 if value is false, -1 if it's indeterminate.</returns>
    public override int GetHashCode()
    {
        // Each of the three states hashes to a different value.
        return m_bqValue switch
        {
            true => 1,
            false => 0,
            _ => -1,
        };
    }

    /// <summary>
    /// Checks if two <see cref="TriValue"/> values are equal based on their
    /// underlying nullable boolean representation.
    /// </summary>
    /// <returns>Equals implementation.</returns>
    public override bool Equals(object? obj)
    {
        return base.Equals(obj);
    }

    /// <summary>
    /// Explicit cast to convert instances of this type into <see cref="bool?"/>.
    /// </summary>
    public static explicit operator bool?(TriValue tv)
    {
        // Round-trips with the constructor: True, False and Indeterminate map to true, false and
        // null.
        if (tv.IsIndeterminate)
            return null;
        else
            return tv.IsTrue;
    }

    /// <summary>
    /// True unary operator.
    /// </summary>
    public static bool operator true(TriValue tv)
    {
        // Both operator true and operator false return false for Indeterminate. An if on an
        // indeterminate value therefore skips its body, and && falls through to the & operator.
        return tv.IsTrue;
    }

    /// <summary>
    /// False unary operator.
    /// </summary>
    public static bool operator false(TriValue tv)
    {
        // Paired with operator true, this lets && and || short-circuit only on determinate values.
        return tv.IsFalse;
    }

    /// <summary>
    /// NOT unary operator.
    /// </summary>
    public static TriValue operator !(TriValue tv)
    {
        // Negating Indeterminate leaves it Indeterminate. Only determinate values are flipped.
        if (tv.IsIndeterminate)
            return TriValue.Indeterminate;
        else
            return new TriValue(!(bool?)tv);
    }

    /// <summary>
    /// AND binary operator.
    /// </summary>
    public static TriValue operator &(TriValue tv1, TriValue tv2)
    {
        // Any indeterminate operand gives Indeterminate, even False & Indeterminate. Otherwise the
        // result is a plain boolean AND.
        if ( tv1.IsIndeterminate || tv2.IsIndeterminate)
            return TriValue.Indeterminate;
        else
            return new TriValue((bool?)tv1 != false && (bool?)tv2 != false);
    }

    /// <summary>
    /// OR binary operator.
    /// </summary>
    public static TriValue operator |(TriValue tv1, TriValue tv2)
    {
        // Any indeterminate operand gives Indeterminate, even True | Indeterminate. Otherwise the
        // result is a plain boolean OR.
        if ( tv1.IsIndeterminate || tv2.IsIndeterminate )
            return TriValue.Indeterminate;
        else
            return new TriValue((bool?)tv1 == true || (bool?)tv2 == true );
    }

    /// <summary>
    /// Equals operator.
    /// </summary>
    public static bool operator ==(TriValue tv1, TriValue tv2)
    {
        return tv1.Equals( tv2 );
    }

    /// <summary>
    /// Not equals (different) operator.
    /// </summary>
    public static bool operator !=(TriValue tv1, TriValue tv2)
    {
        return !tv1.Equals( tv2 );
    }

    /// <summary>
    /// LessThan comparison operator. Relies on <see cref="ConvertToInt"/> and
    /// <see cref="CompareTo(TriValue)"/>.
    /// </summary>
    public static bool operator <(TriValue tv1, TriValue tv2)
        => ( tv1.CompareTo(tv2) < 0 );

    /// <summary>
    /// GreaterThan comparison operator. Relies on <see cref="ConvertToInt"/> and
    /// <see cref="CompareTo(TriValue)"/>.
    /// </summary>
    public static bool operator >(TriValue tv1, TriValue tv2)
        => ( tv1.CompareTo(tv2) > 0 );

    /// <summary>
    /// LessThanOrEqual comparison operator. Relies on <see cref="ConvertToInt"/> and
    /// <see cref="CompareTo(TriValue)"/>.
    /// </summary>
    public static bool operator <=(TriValue tv1, TriValue tv2)
        => ( tv1.CompareTo(tv2) <= 0 );

    /// <summary>
    /// GreaterThanOrEqual operator. Relies on <see cref="ConvertToInt"/> and
    /// <see cref="CompareTo(TriValue)"/>.
    /// </summary>
    public static bool operator >=(TriValue tv1, TriValue tv2)
        => ( tv1.CompareTo(tv2) >= 0 );

    /// <summary>
    /// IComparable implementation. Relies on <see cref="Int32.CompareTo(int)"/>.
    /// This allows for simpler code in the comparison operators.
    /// </summary>
    public int CompareTo(object? obj)
    {
        // A null argument also fails this check and throws ArgumentException.
        if ( obj is not TriValue )
            throw new ArgumentException("Cannot compare objects of different types.");
        else
        {
            TriValue tvOther = (TriValue)obj;
            return CompareTo(tvOther);
        }
    }

    /// <summary>
    /// IComparable&lt;TriValue&gt; implementation.
    /// </summary>
    public int CompareTo(TriValue tvOther) 
    {
        // Ordering follows ConvertToInt: Indeterminate (-1) < False (0) < True (1).
        return ConvertToInt().CompareTo(tvOther.ConvertToInt());
    }



    /// <summary>
    /// Localised, human-friendly representation of the value of this instance
    /// as a string.
    /// </summary>
    public string AsString
    {
        get
        {
            // Determinate values use bool.ToString ("True"/"False"), which Parse reads back, so
            // ToString and Parse round-trip.
            if ( !m_bqValue.HasValue )
                return ks_strIndeterminate;
            else
                return m_bqValue.Value.ToString();
        }
    }

    /// <summary>
    /// True if value is indeterminate.
    /// </summary>
    public bool IsIndeterminate => !m_bqValue.HasValue;

    /// <summary>
    /// True if value is determinate. 
    /// </summary>
    public bool IsDeterminate => m_bqValue.HasValue;

    /// <summary>
    /// True if value is true (and not indeterminate).
    /// </summary>
    public bool IsTrue => m_bqValue.HasValue && m_bqValue.Value == true;

    /// <summary>
    /// True if value is false (and not indeterminate).
    /// </summary>
    public bool IsFalse => m_bqValue.HasValue && m_bqValue.Value == false;



    /// <summary>
    /// Parses a <see cref="TriValue"/> from a string representation of the underlying
    /// nullable boolean.
    /// </summary>
    /// <param name="strValue">Value to parse.</param>
    /// <returns>The parsed value.</returns>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The text provided does not have the correct format.
    /// </exception>
    public static TriValue Parse(string strValue)
    {
        TriValue tvResult;


        // The indeterminate text is matched case-insensitively under the current culture. A null
        // string throws NullReferenceException here.
        if ( strValue.Equals(TriValue.ks_strIndeterminate, StringComparison.CurrentCultureIgnoreCase) )
            return TriValue.Indeterminate;


        // Boolean.TryParse accepts "true" and "false" in any case, with surrounding whitespace
        // allowed. Anything else throws.
        if ( !Boolean.TryParse(strValue, out bool bResult) )
            throw new ArgumentOutOfRangeException(nameof(strValue));

        tvResult = new TriValue(bResult);


        return tvResult;
    }

    /// <summary>
    /// Attempts to parse a <see cref="TriValue"/> from a string representation of the
    /// underlying nullable boolean.
    /// </summary>
    /// <param name="strValue">Text to be parsed.</param>
    /// <param name="tvResult">Result of the parsing operation, if successful.</param>
    /// <returns>True if the operation succeeds. False otherwise.</returns>
    public static bool TryParse(string strValue, out TriValue tvResult)
    {
        // The out parameter must be assigned on every path. The default is the indeterminate
        // state.
        tvResult = new TriValue();


        if (string.Equals(strValue, TriValue.ks_strIndeterminate, StringComparison.CurrentCultureIgnoreCase))
        {
            tvResult = TriValue.Indeterminate;
            return true;
        }


        if ( !Boolean.TryParse(strValue, out bool bResult) )
        {
            // On failure the result is Indeterminate, the same as a successful parse of
            // "Indeterminate". Callers must check the return value.
            tvResult = TriValue.Indeterminate;
            return false;
        }

        tvResult = new TriValue(bResult);


        return true;
    }

    /// <summary>
    /// Converts a ternary value to an integer.
    /// </summary>
    /// <returns>1 if true, 0 if false, -1 if indeterminate.</returns>
    private int ConvertToInt()
    {
        // This goes through the explicit cast, so the null-to-minus-one mapping here must stay
        // consistent with it.
        bool? bqValue = (bool?)this;
        
        return bqValue switch
        {
            true => 1,
            false => 0,
            null => -1,
        };
    }
}
