using System;
using System.Linq;

namespace Eldevia.Basics.DataTypes;

/// <summary>
/// default(FuzzyTimeSpan) is assumed to have Unknown resolution and so be empty, matching Empty.
/// This holds only if Unknown is the zero value of TemporalResolution.
/// </summary>
public readonly struct FuzzyTimeSpan : IComparable, IComparable<FuzzyTimeSpan>
{
    // --- Text format symbols --------------------------------------------
    private const string DELIM = "!";
    /// <summary>
    /// These letters are written into stored text and, in lower case, into display text. Changing
    /// one breaks reading of text that was already saved.
    /// </summary>
    private const string SERIALIZED_CENTURY_CHAR = "C";
    private const string SERIALIZED_DECADE_CHAR = "T";
    private const string SERIALIZED_YEAR_CHAR = "Y";
    private const string SERIALIZED_MONTH_CHAR = "M";
    private const string SERIALIZED_DAY_CHAR = "D";
    private const string SERIALIZED_MINUTE_CHAR = "N";
    private const string SERIALIZED_SECOND_CHAR = "S";
    private const string SERIALIZED_UNKNOWN_CHAR = "Z";

    // --- Fields ---------------------------------------------------------
    private readonly TemporalResolution m_tmpres;
    /// <summary>
    /// The count may be negative or zero. Its unit is given by m_tmpres, and Unknown marks an empty
    /// instance.
    /// </summary>
    private readonly long m_lUnitCount;

    // --- Empty (i.e., invalid) instance ---------------------------------
    public static FuzzyTimeSpan Empty
        => new(TemporalResolution.Unknown, 0);

    // --- Factory methods ------------------------------------------------
    //
    // Takes a whole number of centuries.
    public static FuzzyTimeSpan FromCenturies(long lCenturies)
        => new(TemporalResolution.Century, lCenturies);

    // Takes a whole number of decades.
    public static FuzzyTimeSpan FromDecades(long lDecades)
        => new(TemporalResolution.Decade, lDecades);

    // Takes a whole number of years.
    public static FuzzyTimeSpan FromYears(long lYears)
        => new(TemporalResolution.Year, lYears);

    // Takes a whole number of months.
    public static FuzzyTimeSpan FromMonths(long lMonths)
        => new(TemporalResolution.Month, lMonths);

    // Takes a whole number of days.
    public static FuzzyTimeSpan FromDays(long lDays)
        => new(TemporalResolution.Day, lDays);

    // Takes a time span, rounded to the nearest whole number of days.  No overflow check
    // is performed.
    public static FuzzyTimeSpan FromDays(TimeSpan ts)
        => new(TemporalResolution.Day, (long)Math.Round(ts.TotalDays));

    // Takes a whole number of minutes.
    public static FuzzyTimeSpan FromMinutes(long lMinutes)
        => new(TemporalResolution.Minute, lMinutes);

    // Takes a time span, rounded to the nearest whole number of minutes.  No overflow check
    // is performed.
    public static FuzzyTimeSpan FromMinutes(TimeSpan ts)
        => new(TemporalResolution.Minute, (long)Math.Round(ts.TotalMinutes));

    // Takes a whole number of seconds.
    public static FuzzyTimeSpan FromSeconds(long lSeconds)
        => new(TemporalResolution.Second, lSeconds);

    // Takes a time span, rounded to the nearest whole number of seconds.  No overflow check
    // is performed.
    public static FuzzyTimeSpan FromSeconds(TimeSpan ts)
        => new(TemporalResolution.Second, (long)Math.Round(ts.TotalSeconds));

    // Takes a string, as output by AsStorable.
    public static FuzzyTimeSpan FromStorable(string strStored)
        => GetFromStorable(strStored);

    // Takes a string, as output by AsDisplayable.
    public static FuzzyTimeSpan FromDisplayable(string strDisplayed)
        => Parse(strDisplayed);

    // Static factory method, exposing the private constructor.
    public static FuzzyTimeSpan Create(TemporalResolution tmpres, long lUnitCount)
        => new(tmpres, lUnitCount);

    // --- Constructor ----------------------------------------------------
    // The constructor provided below is used for internal initialization.
    private FuzzyTimeSpan(TemporalResolution tmpres, long lUnitCount)
    {
        // No validation is done, so Create accepts any resolution and count, including a non-zero
        // count with Unknown.
        m_tmpres = tmpres;
        m_lUnitCount = lUnitCount;
    }

    // --- Object method overrides ----------------------------------------
    public override string ToString()
        => GetAsString();

    /// <summary>
    /// Boxed values of any other type, and null, are never equal to this instance.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is not FuzzyTimeSpan)
        {
            return false;
        }

        FuzzyTimeSpan fts = (FuzzyTimeSpan)obj;
        return Equals(fts);
    }

    public bool Equals(FuzzyTimeSpan fts)
    {
        // Handle the empty cases.
        if (IsEmpty && fts.IsEmpty)
        {
            return true;
        }

        if (IsEmpty || fts.IsEmpty)
        {
            return false;
        }

        // Compare sizes.
        return Resolution == fts.Resolution && m_lUnitCount.Equals(fts.m_lUnitCount);
    }

    public override int GetHashCode()
        => AsStorable.GetHashCode(); // We're not using this for its performance characteristics.

    // --- Operator overloads ---------------------------------------------
    // Converts to a TimeSpan, using the converted number of seconds.  This is a lossy conversion.
    public static explicit operator TimeSpan(FuzzyTimeSpan fts)
        => TimeSpan.FromSeconds(fts.AsSeconds);

    // Equality operator, based on implementing Equals.
    public static bool operator ==(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => fts1.Equals(fts2);

    // Inequality operator, based on implementing Equals.
    public static bool operator !=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => !(fts1 == fts2);

    // Less-than operator, based on implementing CompareTo.
    public static bool operator <(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => fts1.CompareTo(fts2) < 0;

    // Greater-than operator, based on implementing CompareTo.
    public static bool operator >(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => fts1.CompareTo(fts2) > 0;

    // Less-than-or-equal-to operator, based on implementing CompareTo.
    public static bool operator <=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => fts1.CompareTo(fts2) <= 0;

    // Greater-than-or-equal-to operator, based on implementing CompareTo.
    public static bool operator >=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => fts1.CompareTo(fts2) >= 0;

    // A method that adds values; this is done in a way that preserves the
    // highest resolution they both have in common.  Adding or subtracting
    // an empty instance of FuzzyTimeSpan to any other instance yields a replica
    // of that other instance, except if both instances are empty, in which
    // case FuzzyTimeSpan.Empty, that is, an empty FuzzyTimeSpan instance, is
    // yielded.
    public static FuzzyTimeSpan operator +(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        // Handle the special cases.
        if (fts1.IsEmpty && fts2.IsEmpty)
        {
            // Empty plus empty stays empty. No other addition result can have Unknown resolution.
            return Empty;
        }

        if (fts1.IsEmpty)
        {
            // An empty operand becomes a zero count in the other operand's unit, so the result
            // takes that operand's resolution. Unknown never reaches GetAsResolution, where it
            // would throw.
            fts1 = new FuzzyTimeSpan(fts2.Resolution, 0);
        }

        if (fts2.IsEmpty)
        {
            fts2 = new FuzzyTimeSpan(fts1.Resolution, 0);
        }

        // Now, we're certain we have non-empty objects.
        TemporalResolution tmpresLowest = GetLowestResolution(fts1.Resolution, fts2.Resolution);
        // Both spans are converted to the coarser unit as doubles and summed before a single
        // rounding, so fractional parts combine first. Example: 1 year plus 200 days gives 1 +
        // 200/365 ≈ 1.548 years, which rounds to 2 years.
        long lUnitCountInLowest =
            (long)Math.Round(fts1.GetAsResolution(tmpresLowest) + fts2.GetAsResolution(tmpresLowest), 0);
        return Create(tmpresLowest, lUnitCountInLowest);
    }

    // A method that subtracts values; this is done in a way that preserves the
    // highest resolution they both have in common.
    public static FuzzyTimeSpan operator -(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        => fts1 + fts2.Negation;

    // --- Comparable<FuzzyTimeSpan> implementation -----------------------
    public int CompareTo(object? obj)
    {
        // Special case.
        if (obj is not FuzzyTimeSpan)
        {
            // Null also reaches this path, because a null reference is never a FuzzyTimeSpan.
            throw new ArgumentException("Cannot compare objects of different types.");
        }

        FuzzyTimeSpan fts = (FuzzyTimeSpan)obj;
        // The call goes through the interface to reach the strongly typed overload and not recurse
        // into this object overload.
        return ((IComparable<FuzzyTimeSpan>)this).CompareTo(fts);
    }

    public int CompareTo(FuzzyTimeSpan ftsOther)
    {
        // Handle the empty cases.
        if (Resolution == TemporalResolution.Unknown)
        {
            if (ftsOther.Resolution == TemporalResolution.Unknown)
            {
                return 0;
            }

            return -1;
        }

        if (ftsOther.Resolution == TemporalResolution.Unknown)
        {
            return 1;
        }

        // Compare sizes.
        if (AsSeconds < ftsOther.AsSeconds)
        {
            return -1;
        }

        if (AsSeconds > ftsOther.AsSeconds)
        {
            return 1;
        }

        return 0;
    }

    // --- Properties --------
    // Indicates how finely the fuzzy timespan is grained.  Unknown indicates that
    // this instance is empty and also serves as a marker that no call has been made
    // to one of the factory methods.
    public TemporalResolution Resolution => m_tmpres;

    // Indicates whether an instance has been constructed or is simply the default
    // value.
    public bool IsEmpty => Resolution == TemporalResolution.Unknown;

    // Same as this instance, but with the size negated.
    public FuzzyTimeSpan Negation => new(Resolution, -m_lUnitCount);

    // Sign of the object.
    public int Sign => Math.Sign(m_lUnitCount);

    // Transfers the fuzzy timespan to another whole-number measurement unit of time.  This
    // conversion is not reversible.
    public long AsCenturies
    {
        get
        {
            RequireNonEmpty();
            // The value is rounded half to even, which is Math.Round's default. Example: 150 years
            // is 1.5 centuries, which becomes 2, and 250 years becomes 2.
            return (long)Math.Round(GetAsResolution(TemporalResolution.Century), 0);
        }
    }

    public long AsDecades
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(GetAsResolution(TemporalResolution.Decade));
        }
    }

    public long AsYears
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(GetAsResolution(TemporalResolution.Year));
        }
    }

    public long AsMonths
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(GetAsResolution(TemporalResolution.Month));
        }
    }

    public long AsDays
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(GetAsResolution(TemporalResolution.Day));
        }
    }

    public long AsMinutes
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(GetAsResolution(TemporalResolution.Minute));
        }
    }

    public long AsSeconds
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(GetAsResolution(TemporalResolution.Second));
        }
    }

    // Returns a string containing a formatted, machine-readable representation of the
    // property.  It is possible to create a new instance of FuzzyTimeSpan from such
    // an instance using FromStorable.  Changing the format directly could break up-
    // level compatibility, so treat this sort of string as a data type, not a content
    // item.
    public string AsStorable => GetAsStorable();

    // Returns a format for display to a human reader.
    public string AsDisplayable => FormatForDisplay(this);

    // Indicates whether a supplied string might be successfully converted in FuzzyTimeSpan.
    public static bool CanParseDisplayable(string strText)
    {
        // Special case.
        if (strText == string.Empty)
        {
            return true;
        }

        bool bConversionWorked;
        FuzzyTimeSpan fts = Empty;
        try
        {
            fts = FromDisplayable(strText);
            bConversionWorked = true;
        }
        catch
        {
            bConversionWorked = false;
        }

        // This is not just a null test; also covers empty instances.
        if (!bConversionWorked || fts.IsEmpty)
        {
            return false;
        }

        return true;
    }

    // Indicates whether a supplied string might be successfully converted in FuzzyTimeSpan.
    public static bool CanParseStorable(string strText)
    {
        try
        {
            // Every exception counts as failure, including ArgumentOutOfRangeException for a bad
            // sign or suffix and IndexOutOfRangeException for an empty string.
            FromStorable(strText);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public FuzzyTimeSpan ChangeResolution(TemporalResolution tmpresRequired)
    {
        // Converting an empty span throws instead of yielding a value.
        RequireNonEmpty();

        // Do the conversion.
        double flConverted = GetAsResolution(tmpresRequired);

        // Construct and return an object based on the new resolution.
        return new FuzzyTimeSpan(tmpresRequired, (long)Math.Round(flConverted, 0));
    }

    // --- Non-public methods ---------------------------------------------
    // Checks the empty case, throwing an exception if necessary.
    private void RequireNonEmpty()
    {
        // Check for the empty case.
        if (IsEmpty)
        {
            throw new InvalidOperationException(
                $"This fuzzy time span is empty. Please call one of the static factory methods to create a valid instance.");
        }
    }

    // Determines the enumerated value of a temporal resolution value representing
    // the lowest resolution among those passed in.
    private static TemporalResolution GetLowestResolution(TemporalResolution tmpres1, TemporalResolution tmpres2)
        => (TemporalResolution)Math.Min((byte)tmpres1, (byte)tmpres2);

    // Retrieves the fuzzy timespan as a number of units of the passed temporal resolution.
    private double GetAsResolution(TemporalResolution tmpresNeeded) => tmpresNeeded switch
    {
        TemporalResolution.Century => GetAsCenturies(),
        TemporalResolution.Decade => GetAsDecades(),
        TemporalResolution.Year => GetAsYears(),
        TemporalResolution.Month => GetAsMonths(),
        TemporalResolution.Day => GetAsDays(),
        TemporalResolution.Minute => GetAsMinutes(),
        TemporalResolution.Second => GetAsSeconds(),
        _ => throw new ArgumentOutOfRangeException("tmpresNeeded")
    };

    // Retrieves the span as centuries.
    private double GetAsCenturies()
    {
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount,
            TemporalResolution.Decade => dUnitCount / 10.0,
            TemporalResolution.Year => dUnitCount / 100.0,
            TemporalResolution.Month => dUnitCount / 12.0 / 100.0,
            TemporalResolution.Day => dUnitCount / 365.0 / 100.0,
            TemporalResolution.Minute => dUnitCount / 365.0 / 24.0 / 60.0 / 100.0,
            TemporalResolution.Second => dUnitCount / 365.0 / 24.0 / 60.0 / 60.0 / 100.0,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Retrieves the span as decades.
    private double GetAsDecades()
    {
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount * 10.0,
            TemporalResolution.Decade => dUnitCount,
            TemporalResolution.Year => dUnitCount / 10.0,
            TemporalResolution.Month => dUnitCount / 12.0 / 10.0,
            TemporalResolution.Day => dUnitCount / 365.0 / 10.0,
            TemporalResolution.Minute => dUnitCount / 365.0 / 24.0 / 60.0 / 10.0,
            TemporalResolution.Second => dUnitCount / 365.0 / 24.0 / 60.0 / 60.0 / 10.0,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Retrieves the span as years.
    private double GetAsYears()
    {
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount * 100.0,
            TemporalResolution.Decade => dUnitCount * 10.0,
            TemporalResolution.Year => dUnitCount,
            TemporalResolution.Month => dUnitCount / 12.0,
            TemporalResolution.Day => dUnitCount / 365.0,
            TemporalResolution.Minute => dUnitCount / 365.0 / 24.0 / 60.0,
            TemporalResolution.Second => dUnitCount / 365.0 / 24.0 / 60.0 / 60.0,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Retrieves the span as months.
    private double GetAsMonths()
    {
        // A month is 30 days here but one twelfth of a year for year-based units. Example: 365
        // days is 12.17 months, yet 1 year is exactly 12 months.
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount * 100.0 * 12.0,
            TemporalResolution.Decade => dUnitCount * 10.0 * 12.0,
            TemporalResolution.Year => dUnitCount * 12.0,
            TemporalResolution.Month => dUnitCount,
            TemporalResolution.Day => dUnitCount / 30.0,
            TemporalResolution.Minute => dUnitCount / 30.0 / 24.0 / 60.0,
            TemporalResolution.Second => dUnitCount / 30.0 / 24.0 / 60.0 / 60.0,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Retrieves the span as days.
    private double GetAsDays()
    {
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount * 100.0 * 365.0,
            TemporalResolution.Decade => dUnitCount * 10.0 * 365.0,
            TemporalResolution.Year => dUnitCount * 365.0,
            TemporalResolution.Month => dUnitCount * 30.0,
            TemporalResolution.Day => dUnitCount,
            TemporalResolution.Minute => dUnitCount / 24.0 / 60.0,
            TemporalResolution.Second => dUnitCount / 24.0 / 60.0 / 60.0,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Retrieves the span as minutes.
    private double GetAsMinutes()
    {
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount * 100.0 * 365.0 * 24.0 * 60.0,
            TemporalResolution.Decade => dUnitCount * 10.0 * 365.0 * 24.0 * 60.0,
            TemporalResolution.Year => dUnitCount * 365.0 * 24.0 * 60.0,
            TemporalResolution.Month => dUnitCount * 30.0 * 24.0 * 60.0,
            TemporalResolution.Day => dUnitCount * 24.0 * 60.0,
            TemporalResolution.Minute => dUnitCount,
            TemporalResolution.Second => dUnitCount / 60.0,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Retrieves the span as seconds.
    private double GetAsSeconds()
    {
        // Every unit is reduced to seconds with fixed factors: 365-day years, 30-day months, and
        // no leap days or leap seconds.
        double dUnitCount = m_lUnitCount;
        return Resolution switch
        {
            TemporalResolution.Century => dUnitCount * 100.0 * 365.0 * 24.0 * 60.0 * 60.0,
            TemporalResolution.Decade => dUnitCount * 10.0 * 365.0 * 24.0 * 60.0 * 60.0,
            TemporalResolution.Year => dUnitCount * 365.0 * 24.0 * 60.0 * 60.0,
            TemporalResolution.Month => dUnitCount * 30.0 * 24.0 * 60.0 * 60.0,
            TemporalResolution.Day => dUnitCount * 24.0 * 60.0 * 60.0,
            TemporalResolution.Minute => dUnitCount * 60.0,
            TemporalResolution.Second => dUnitCount,
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Returns this object as a formatted string of the form "n units", where n is the
    // unit count and units is the name of the resolution, singular or plural.
    private string GetAsString()
    {
        if (IsEmpty)
        {
            // The displayed count is not converted, so the text reflects the resolution and count
            // exactly as they were stored.
            return "(empty)";
        }

        return Resolution switch
        {
            TemporalResolution.Century =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "century", "centuries")}",
            TemporalResolution.Decade =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "decade", "decades")}",
            TemporalResolution.Year =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "year", "years")}",
            TemporalResolution.Month =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "month", "months")}",
            TemporalResolution.Day =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "day", "days")}",
            TemporalResolution.Minute =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "minute", "minutes")}",
            TemporalResolution.Second =>
            	$"{m_lUnitCount} {GetSingularOrPlural(m_lUnitCount, "second", "seconds")}",
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Returns one of a pair of strings, dependent on whether the given number is one.
    private static string GetSingularOrPlural(long lCount, string strSingular, string strPlural)
        => (lCount == 1L) ? strSingular : strPlural;

    // Converts a sign value into a one-character symbol, for the underlying data text format.
    private static string EncodeSignForStorable(FuzzyTimeSpan ftsValue) => ftsValue.Sign switch
    {
        -1 => "-",
        0 or 1 => "+",
        _ => throw new ArgumentOutOfRangeException("Sign")
    };

    // Converts a symbol read from underlying data text into a meaningful sign value.
    private static int DecodeSignForStorable(string strValue) => strValue[0] switch
    {
        '+' => 1,
        '-' => -1,
        _ => throw new ArgumentOutOfRangeException("strValue")
    };

    // The following methods provide normalizations to the strucuture used to store
    // data in an object instance.
    private struct TimeSpanSpec
    {
        /// <summary>
        /// Years has no initializer because every constructor assigns it. The other fields default
        /// to zero for the shorter constructors.
        /// </summary>
        internal long Years;
        internal long Months = 0;
        internal long Days = 0;
        internal long Hours = 0;
        internal long Minutes = 0;
        internal long Seconds = 0;

        internal TimeSpanSpec(long lYears)
        {
            Years = lYears;
        }

        internal TimeSpanSpec(long lYears, long lMonths)
        {
            Years = lYears;
            Months = lMonths;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays, long lHours)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = lHours;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays, long lHours, long lMinutes)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = lHours;
            Minutes = lMinutes;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays, long lHours, long lMinutes,
            long lSeconds)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = lHours;
            Minutes = lMinutes;
            Seconds = lSeconds;
        }
    }

    // Normalizes centuries into the TimeSpan structure.
    private static TimeSpanSpec NormalizeCenturies(long lTotalCenturies)
        => new(lTotalCenturies * 100);

    // Normalizes decades into the TimeSpan structure.
    private static TimeSpanSpec NormalizeDecades(long lTotalDecades)
        => new(lTotalDecades * 10);

    // Normalizes years into the TimeSpan structure.
    private static TimeSpanSpec NormalizeYears(long lYears)
        => new(lYears);

    // Normalizes months into the TimeSpan structure.
    private static TimeSpanSpec NormalizeMonths(long lTotalMonths)
    {
        // Remove whole years from supplied months.
        long lYears = lTotalMonths / 12;
        // The remainder is always in the range 0 to 11 for a non-negative input. Example: 17
        // months gives 1 year and 5 months.
        long lMonths = lTotalMonths - (lYears * 12);

        return new TimeSpanSpec(lYears, lMonths);
    }

    // Normalizes days into the TimeSpan structure.
    private static TimeSpanSpec NormalizeDays(long lTotalDays)
    {
        // Remove whole years from supplied days.
        long lYears = lTotalDays / 365;
        long lMonths = (lTotalDays - (lYears * 365)) / 30;
        long lDays = lTotalDays - (lYears * 365) - (lMonths * 30);

        return new TimeSpanSpec(lYears, lMonths, lDays);
    }

    // Normalizes minutes into the TimeSpan structure.
    private static TimeSpanSpec NormalizeMinutes(long lTotalMinutes)
    {
        // Remove whole years from supplied minutes.
        long lYears = lTotalMinutes / /* (365*24*60) = 525600 */ 525600;
        long lMonths = (lTotalMinutes - (lYears * 525600)) / /* (30*24*60) = 43200 */ 43200;
        long lDays = (lTotalMinutes - (lYears * 525600) - (lMonths * 43200)) / 1440;
        long lHours = (lTotalMinutes - (lYears * 525600) - (lMonths * 43200) - (lDays * 1440)) /
            60;
        long lMinutes = lTotalMinutes - (lYears * 525600) - (lMonths * 43200) - (lDays * 1440) -
            (lHours * 60);

        return new TimeSpanSpec(lYears, lMonths, lDays, lHours, lMinutes);
    }

    // Normalizes seconds into the TimeSpan structure.
    private static TimeSpanSpec NormalizeSeconds(long lTotalSeconds)
    {
        // Remove whole years from supplied seconds.
        long lYears = lTotalSeconds / /* (365*24*60*60 = seconds-per-year) = 31536000 */ 31536000;
        long lMonths =
            (lTotalSeconds - (lYears * 31536000)) /
            /* (30*24*60*60 = secons per 30-day month) = 2592000 */ 2592000;
        long lDays = (lTotalSeconds - (lYears * 31536000) - (lMonths * 2592000)) / 86400;
        long lHours = (lTotalSeconds - (lYears * 31536000) - (lMonths * 2592000) - (lDays * 86400)) /
            3600;
        long lMinutes = (lTotalSeconds - (lYears * 31536000) - (lMonths * 2592000) - (lDays * 86400) -
            (lHours * 3600)) / 60;
        long lSeconds = lTotalSeconds - (lYears * 31536000) - (lMonths * 2592000) - (lDays * 86400) -
            (lHours * 3600) - (lMinutes * 60);

        return new TimeSpanSpec(lYears, lMonths, lDays, lHours, lMinutes, lSeconds);
    }

    // Returns the fuzzy timestamp as a text value.  Not exactly an encoding or a serialization, but close.
    private string GetAsStorable()
    {
        // A zero count is written with "+". Only a negative count gets "-".
        string strSign = EncodeSignForStorable(this);

        switch (Resolution)
        {
            case TemporalResolution.Century:
                // The absolute value is formatted and the sign is written separately in front.
                // Centuries are written as years, so 3 centuries becomes "+0300!C".
                TimeSpanSpec ftsCenturies = NormalizeCenturies(Math.Abs(m_lUnitCount));
                return $"{strSign}{ftsCenturies.Years:0000}{DELIM}{SERIALIZED_CENTURY_CHAR}";
            case TemporalResolution.Decade:
                TimeSpanSpec ftsDecades = NormalizeDecades(Math.Abs(m_lUnitCount));
                return $"{strSign}{ftsDecades.Years:0000}{DELIM}{SERIALIZED_DECADE_CHAR}";
            case TemporalResolution.Year:
                TimeSpanSpec ftsSpan = NormalizeYears(Math.Abs(m_lUnitCount));
                return $"{strSign}{ftsSpan.Years:0000}{DELIM}{SERIALIZED_YEAR_CHAR}";
            case TemporalResolution.Month:
                TimeSpanSpec ftsMonths = NormalizeMonths(Math.Abs(m_lUnitCount));
                // The width specifiers set only a minimum width, so 10000 or more years still
                // prints all of its digits. Example: 17 months gives "+0001.05!M".
                return
                	$"{strSign}{ftsMonths.Years:0000}.{ftsMonths.Months:00}{DELIM}{SERIALIZED_MONTH_CHAR}";
            case TemporalResolution.Day:
                TimeSpanSpec ftsDays = NormalizeDays(Math.Abs(m_lUnitCount));
                // Example: 428 days gives "+0001.02.03!D".
                return
                    $"{strSign}{ftsDays.Years:0000}.{ftsDays.Months:00}.{ftsDays.Days:00}{DELIM}{SERIALIZED_DAY_CHAR}";
            case TemporalResolution.Minute:
                TimeSpanSpec ftsMinutes = NormalizeMinutes(Math.Abs(m_lUnitCount));
                return
                    $"{strSign}{ftsMinutes.Years:0000}.{ftsMinutes.Months:00}.{ftsMinutes.Days:00}.{ftsMinutes.Hours:00}.{ftsMinutes.Minutes:00}{DELIM}{SERIALIZED_MINUTE_CHAR}";
            case TemporalResolution.Second:
                TimeSpanSpec ftsSeconds = NormalizeSeconds(Math.Abs(m_lUnitCount));
                return
                    $"{strSign}{ftsSeconds.Years:0000}.{ftsSeconds.Months:00}.{ftsSeconds.Days:00}.{ftsSeconds.Hours:00}.{ftsSeconds.Minutes:00}.{ftsSeconds.Seconds:00}{DELIM}{SERIALIZED_SECOND_CHAR}";
            case TemporalResolution.Unknown:
                // Empty is written with no sign and no digits. GetFromStorable reads it back as
                // Empty.
                return $"{DELIM}{SERIALIZED_UNKNOWN_CHAR}";
            default:
                throw new ArgumentOutOfRangeException("Resolution");
        }
    }

    // Restores a fuzzy timestamp from a text encoding.
    private static FuzzyTimeSpan GetFromStorable(string strStored)
    {
        // We expect something of the form s(ddd.)*ddd!q, where s is the sign, ddd is any
        // whole number amount, and q is a single character in (CTYMDNSZ).
        string[] astrSplit = strStored.Split(DELIM);
        if (astrSplit.Length != 2)
        {
            throw new FormatException("The provided data is not in the correct format: cannot find resolution separator.");
        }

        string strResolution = astrSplit[1];
        int iSizeSign;
        // The unknown form has no sign character, so reading or stripping a sign is skipped only
        // for that suffix.
        if (strResolution == "Z")
        {
            iSizeSign = 1;
        }
        else
        {
            // The sign is read from the first character of the whole input. Any character other
            // than '+' or '-' throws ArgumentOutOfRangeException rather than FormatException.
            iSizeSign = DecodeSignForStorable(strStored);
        }

        // Strip off the size sign, if any.
        if (strResolution != "Z")
        {
            // This removes the one sign character so that only the dotted digit groups remain for
            // splitting.
            astrSplit[0] = astrSplit[0].Substring(1, astrSplit[0].Length - 1);
        }

        // Empty groups are dropped, so a doubled or trailing dot does not add an item to the
        // component count. For the unknown form, "" splits to zero items.
        string[] astrComponents = astrSplit[0].Split(".", StringSplitOptions.RemoveEmptyEntries);
        // Each group is parsed here, before the resolution is checked. A non-numeric group throws
        // FormatException from long.Parse, outside the try blocks below.
        long[] alComponents = astrComponents.Select(str => long.Parse(str)).ToArray();

        switch (strResolution)
        {
            case SERIALIZED_CENTURY_CHAR:
                CheckContentCount(astrComponents, 1);
                FuzzyTimeSpan ftsCenturies = Empty;
                try
                {
                    // The stored number for centuries is a year count (centuries × 100), so it is
                    // divided back by 100. Example: "+0300!C" gives 3 centuries. Integer division
                    // drops any remainder.
                    ftsCenturies = FromCenturies(iSizeSign * alComponents[0] / 100);
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsCenturies;
            case SERIALIZED_DECADE_CHAR:
                CheckContentCount(astrComponents, 1);

                FuzzyTimeSpan ftsDecades = Empty;
                try
                {
                    // Decades are stored as years (decades × 10). Example: "+0050!T" gives 5
                    // decades.
                    ftsDecades = FromDecades(iSizeSign * alComponents[0] / 10);
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsDecades;
            case SERIALIZED_YEAR_CHAR:
                CheckContentCount(astrComponents, 1);

                FuzzyTimeSpan ftsYears = Empty;
                try
                {
                    ftsYears = FromYears(iSizeSign * alComponents[0]);
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsYears;
            case SERIALIZED_MONTH_CHAR:
                CheckContentCount(astrComponents, 2);

                FuzzyTimeSpan ftsMonths = Empty;
                try
                {
                    // The value is rebuilt as total months. Example: "+0001.05!M" gives 1 × 12 + 5
                    // = 17 months.
                    ftsMonths = FromMonths(iSizeSign * ((alComponents[0] * 12) + alComponents[1]));
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsMonths;
            case SERIALIZED_DAY_CHAR:
                CheckContentCount(astrComponents, 3);

                FuzzyTimeSpan ftsDays = Empty;
                try
                {
                    // This uses the same 365-day year and 30-day month that NormalizeDays used.
                    // Example: "+0001.02.03!D" gives 365 + 60 + 3 = 428 days.
                    ftsDays = FromDays(iSizeSign * ((alComponents[0] * 365) + (alComponents[1] * 30) +
                        alComponents[2]));
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsDays;
            case SERIALIZED_MINUTE_CHAR:
                CheckContentCount(astrComponents, 5);

                FuzzyTimeSpan ftsMinutes = Empty;
                try
                {
                    // The weights match NormalizeMinutes: 525600 minutes per year, 43200 per
                    // month, 1440 per day and 60 per hour.
                    ftsMinutes =
                        FromMinutes(iSizeSign * ((alComponents[0] * 365L * 24L * 60L) +
                            (alComponents[1] * 30L * 24L * 60L) + (alComponents[2] * 24L * 60L) +
                            (alComponents[3] * 60L) + alComponents[4]));
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsMinutes;
            case SERIALIZED_SECOND_CHAR:
                CheckContentCount(astrComponents, 6);

                FuzzyTimeSpan ftsSeconds = Empty;
                try
                {
                    // The weights match NormalizeSeconds: 31536000 seconds per year, 2592000 per
                    // month, 86400 per day, 3600 per hour and 60 per minute.
                    ftsSeconds =
                        FromSeconds(iSizeSign * ((alComponents[0] * 365L * 24L * 60L * 60L) +
                            (alComponents[1] * 30L * 24L * 60L * 60L) + (alComponents[2] * 24L * 60L * 60L) +
                            (alComponents[3] * 60L * 60L) + (alComponents[4] * 60L) + alComponents[5]));
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsSeconds;
            case SERIALIZED_UNKNOWN_CHAR:
                CheckContentCount(astrComponents, 0);

                FuzzyTimeSpan ftsUnknown = Empty;
                try
                {
                    ftsUnknown = Empty;
                }
                catch (Exception e)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", e);
                }

                return ftsUnknown;
            default:
                throw new ArgumentOutOfRangeException("strResolution");
        }
    }

    // Validates an array obtained as a result of a split operation.
    private static void CheckContentCount(string[] astrContents, int iExpected)
    {
        if (astrContents.Length != iExpected)
        {
            throw new FormatException(
                $"The provided data is not in the correct format: {iExpected} content items were expected, but {astrContents.Length} were found.");
        }
    }

    // Converts a sign value into a one-character symbol, for the displayable data text format.
    private static string EncodeSignForDisplay(FuzzyTimeSpan ftsValue) => ftsValue.Sign switch
    {
        -1 => "-",
        0 or 1 => string.Empty,
        _ => throw new ArgumentOutOfRangeException("Sign")
    };

    // Converts a symbol read from displayable text into a meaningful sign value.
    private static int DecodeSignForDisplay(string strValue)
    {
        int iSign;
        // Only a leading '-' means negative. Any other first character means positive, and that
        // character is left in the text to be parsed.
        if (strValue[0] == '-')
        {
            iSign = -1;
        }
        else
        {
            iSign = 1;
        }

        return iSign;
    }

    // Returns a formatted version of the supplied time span.
    private static string FormatForDisplay(FuzzyTimeSpan ftsValue)
    {
        if (ftsValue.IsEmpty)
        {
            // An empty span displays as an empty string, which Parse turns back into Empty.
            return string.Empty;
        }

        string strSign = EncodeSignForDisplay(ftsValue);
        long lSize = Math.Abs(ftsValue.m_lUnitCount);
        // The display form is the signed count, a space, then the lower-case suffix letter.
        // Example: -5 years shows as "-5 y".
        string strValue = $"{strSign}{lSize} ";

        return ftsValue.Resolution switch
        {
            TemporalResolution.Century => strValue + SERIALIZED_CENTURY_CHAR.ToLower(),
            TemporalResolution.Decade => strValue + SERIALIZED_DECADE_CHAR.ToLower(),
            TemporalResolution.Year => strValue + SERIALIZED_YEAR_CHAR.ToLower(),
            TemporalResolution.Month => strValue + SERIALIZED_MONTH_CHAR.ToLower(),
            TemporalResolution.Day => strValue + SERIALIZED_DAY_CHAR.ToLower(),
            TemporalResolution.Minute => strValue + SERIALIZED_MINUTE_CHAR.ToLower(),
            TemporalResolution.Second => strValue + SERIALIZED_SECOND_CHAR.ToLower(),
            _ => throw new ArgumentOutOfRangeException("Resolution")
        };
    }

    // Converts from a formatted string to an instance of FuzzyTimeSpan.
    private static FuzzyTimeSpan Parse(string strValue)
    {
        // Special case.
        if (strValue == string.Empty)
        {
            return Empty;
        }

        // A string too short to hold both a size and a suffix yields an empty instance.
        if (strValue.Length < 2)
        {
            return Empty;
        }

        // The last character is the unit suffix and is matched without regard to case. Every other
        // character is treated as the signed number.
        string strSuffix = strValue.Last().ToString();
        int iSign = DecodeSignForDisplay(strValue);
        long lSize;
        if (iSign == -1)
        {
            // The leading '-' and the trailing suffix are dropped. long.Parse with default styles
            // accepts the trailing space that FormatForDisplay writes, so "-5 y" parses as 5,
            // which the sign then makes -5.
            lSize = long.Parse(strValue.Substring(1, strValue.Length - 1 - 1));
        }
        else
        {
            // When no '-' is present, the whole text except the suffix is parsed. long.Parse
            // itself also accepts a leading '+' here.
            lSize = long.Parse(strValue.Substring(0, strValue.Length - 1));
        }

        lSize *= iSign;
        switch (strSuffix.ToUpper())
        {
            case "C":
                return FromCenturies(lSize);
            case "T":
                return FromDecades(lSize);
            case "Y":
                return FromYears(lSize);
            case "M":
                return FromMonths(lSize);
            case "D":
                return FromDays(lSize);
            case "N":
                return FromMinutes(lSize);
            case "S":
                return FromSeconds(lSize);
        }

        // An unknown suffix is reported only after the number has parsed. A bad number throws from
        // long.Parse first.
        throw new FormatException("The suffix character '" + strSuffix + "' is unrecognized.");
    }
}
