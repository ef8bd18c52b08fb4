/*
 * Represents a signed length of time as a whole count of one unit, from century down to second,
 * with the Unknown resolution marking an empty value. Converting between units uses fixed factors:
 * a year is 12 months or 365 days, a month is 30 days, and a day is 24 hours. Each conversion
 * rounds to the nearest whole unit, so arithmetic and comparison between units are approximate.
 * Two text forms read back to the same unit and count. The storable form breaks the absolute count
 * into zero-padded year, month, day, hour, minute and second fields, followed by "!" and a unit
 * letter, while the displayable form looks like "-3 y". Equality needs the same unit and count,
 * whereas ordering compares totals in seconds and puts empty values first.
 */
using System;
using System.Linq;

namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Immutable pair of a unit and a signed count. Every static factory passes through the private
/// constructor, which stores both values without normalizing or range-checking them.
/// </summary>
public readonly struct FuzzyTimeSpan : IComparable, IComparable<FuzzyTimeSpan>
{
    /// <summary>
    /// Unit the count is measured in. IsEmpty tests only this field, so any value whose unit is
    /// Unknown is empty, whatever count it holds.
    /// </summary>
    private readonly TemporalResolution m_tmpresResolution;
    /// <summary>
    /// Signed count of units. Sign reads it directly, and both text forms write its absolute value
    /// with the sign carried separately.
    /// </summary>
    private readonly long m_lUnitCount;

    /// <summary>
    /// Empty holds a count of 0, but Equals and CompareTo treat every Unknown-unit value as equal
    /// to it regardless of count.
    /// </summary>
    public static FuzzyTimeSpan Empty => new FuzzyTimeSpan(TemporalResolution.Unknown, 0);
    public static FuzzyTimeSpan FromCenturies(long lCenturies) => new FuzzyTimeSpan(TemporalResolution.Century, lCenturies);
    public static FuzzyTimeSpan FromDecades(long lDecades) => new FuzzyTimeSpan(TemporalResolution.Decade, lDecades);
    public static FuzzyTimeSpan FromYears(long lYears) => new FuzzyTimeSpan(TemporalResolution.Year, lYears);
    public static FuzzyTimeSpan FromMonths(long lMonths) => new FuzzyTimeSpan(TemporalResolution.Month, lMonths);
    public static FuzzyTimeSpan FromDays(long lDays) => new FuzzyTimeSpan(TemporalResolution.Day, lDays);
    /// <summary>
    /// The TimeSpan overloads round to the nearest whole unit using Math.Round's default to-even
    /// midpoint rule, so 1.5 days gives 2 and 2.5 days also gives 2.
    /// </summary>
    public static FuzzyTimeSpan FromDays(TimeSpan ts) => new FuzzyTimeSpan(TemporalResolution.Day, (long)Math.Round(ts.TotalDays));
    public static FuzzyTimeSpan FromMinutes(long lMinutes) => new FuzzyTimeSpan(TemporalResolution.Minute, lMinutes);
    public static FuzzyTimeSpan FromMinutes(TimeSpan ts) => new FuzzyTimeSpan(TemporalResolution.Minute, (long)Math.Round(ts.TotalMinutes));
    public static FuzzyTimeSpan FromSeconds(long lSeconds) => new FuzzyTimeSpan(TemporalResolution.Second, lSeconds);
    public static FuzzyTimeSpan FromSeconds(TimeSpan ts) => new FuzzyTimeSpan(TemporalResolution.Second, (long)Math.Round(ts.TotalSeconds));

    /// <summary>
    /// Reads the form written by AsStorable; GetFromStorable describes the accepted layout and the
    /// exceptions it throws.
    /// </summary>
    public static FuzzyTimeSpan FromStorable(string strStored) => GetFromStorable(strStored);

    /// <summary>
    /// Reads the form written by AsDisplayable. An empty or one-character string gives Empty
    /// instead of an error.
    /// </summary>
    public static FuzzyTimeSpan FromDisplayable(string strDisplayed) => Parse(strDisplayed);

    /// <summary>
    /// The most general-purpose generator.
    /// It accepts a specific temporal resolution and the count of units according
    /// to that resolution. If the count is negative, the fuzzy time span extends
    /// into the past; otherwise, it extends into the future.
    /// </summary>
    public static FuzzyTimeSpan Create(TemporalResolution tmpres, long lUnitCount)
    {
        return new FuzzyTimeSpan(tmpres, lUnitCount);
    }

    /// <summary>
    /// Measures end minus start in whole seconds and then re-expresses that count in whichever
    /// input resolution has the smaller enum value, so a start later than the end gives a negative
    /// span. For example, with Day as the target, 36 hours is 129,600 seconds, or 1.5 days, which
    /// ChangeResolution rounds to 2.
    /// </summary>
    public static FuzzyTimeSpan FromFuzzyDateTimes(FuzzyDateTime fdtStart, FuzzyDateTime fdtEnd)
    {
        if (fdtStart.IsEmpty)
        {
            throw new ArgumentException("Start fuzzy date/time must be non-empty.", nameof(fdtStart));
        }

        if (fdtEnd.IsEmpty)
        {
            throw new ArgumentException("End fuzzy date/time must be non-empty.", nameof(fdtEnd));
        }

        // Makes the same choice as GetLowestResolution, written inline.
        TemporalResolution tmpres = (TemporalResolution)Math.Min((byte)fdtStart.Resolution, (byte)fdtEnd.Resolution);
        // The AsSecond values of the two ends are subtracted to give a TimeSpan. Its seconds are
        // rounded once here, and ChangeResolution rounds a second time into the target unit.
        return FuzzyTimeSpan.FromSeconds((long)Math.Round((fdtEnd.AsSecond - fdtStart.AsSecond).TotalSeconds)).ChangeResolution(tmpres);
    }

    private FuzzyTimeSpan(TemporalResolution tmpres, long lUnitCount)
    {
        m_tmpresResolution = tmpres;
        m_lUnitCount = lUnitCount;
    }

    #region Useful overloadings
    /// <summary>
    /// Produces the long English form, such as "3 years" or "(empty)", which differs from both
    /// AsStorable and AsDisplayable.
    /// </summary>
    public override string ToString()
    {
        return GetAsString();
    }
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (!(obj is FuzzyTimeSpan))
        {
            return false;
        }

        FuzzyTimeSpan fts = (FuzzyTimeSpan)obj;
        return Equals(fts);
    }
    /// <summary>
    /// Equality is structural: it needs the same unit and the same count. One decade and ten years
    /// are therefore not Equal, even though both are 315,360,000 seconds and CompareTo returns 0
    /// for them. Two empty values are equal whatever count they hold.
    /// </summary>
    public bool Equals(FuzzyTimeSpan fts)
    {
        if (IsEmpty && fts.IsEmpty)
        {
            return true;
        }

        if (IsEmpty || fts.IsEmpty)
        {
            return false;
        }

        return Resolution == fts.Resolution && m_lUnitCount.Equals(fts.m_lUnitCount);
    }
    /// <summary>
    /// The hash comes from the storable text, which is the same for any two values Equals accepts:
    /// the same unit and count give the same string, and every empty value stores as "!Z".
    /// </summary>
    public override int GetHashCode()
    {
        return AsStorable.GetHashCode();
    }
    /// <summary>
    /// Goes through AsSeconds, so an empty span throws InvalidOperationException, and months count
    /// as 30 days and years as 365.
    /// </summary>
    public static explicit operator TimeSpan(FuzzyTimeSpan fts)
    {
        return TimeSpan.FromSeconds(fts.AsSeconds);
    }
    public static bool operator ==(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        return fts1.Equals(fts2);
    }
    public static bool operator !=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        return !(fts1 == fts2);
    }
    /// <summary>
    /// All four ordering operators defer to CompareTo, so they compare seconds and can disagree
    /// with ==. For example, ten years &gt;= one decade and one decade &gt;= ten years are both
    /// true, while == is false.
    /// </summary>
    public static bool operator <(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        return (fts1.CompareTo(fts2) < 0);
    }
    public static bool operator >(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        return (fts1.CompareTo(fts2) > 0);
    }
    public static bool operator <=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        return (fts1.CompareTo(fts2) <= 0);
    }
    public static bool operator >=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        return (fts1.CompareTo(fts2) >= 0);
    }
    /// <summary>
    /// An empty operand counts as zero in the other operand's unit, and two empty operands give
    /// Empty.
    /// </summary>
    public static FuzzyTimeSpan operator +(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        if (fts1.IsEmpty && fts2.IsEmpty)
        {
            return Empty;
        }

        if (fts1.IsEmpty)
        {
            fts1 = new FuzzyTimeSpan(fts2.Resolution, 0);
        }

        if (fts2.IsEmpty)
        {
            fts2 = new FuzzyTimeSpan(fts1.Resolution, 0);
        }

        // The shared unit is whichever resolution has the smaller enum value. Both counts are
        // converted to it as doubles, and the sum is rounded once with midpoints going to even. If
        // Year is the shared unit, one year plus eighteen months is 1 + 1.5 = 2.5, which rounds to
        // 2 years.
        TemporalResolution tmpresCoarseGrain = GetLowestResolution(fts1.Resolution, fts2.Resolution);
        long lTotal = (long)Math.Round(
            fts1.GetAsResolution(tmpresCoarseGrain) +
            fts2.GetAsResolution(tmpresCoarseGrain), 0);

        return FuzzyTimeSpan.Create(tmpresCoarseGrain, lTotal);
    }
    public static FuzzyTimeSpan operator -(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
    {
        // Negating an empty value keeps it empty, so x - Empty returns x's unit and count
        // unchanged, and Empty - Empty is Empty.
        return fts1 + fts2.Negation;
    }
    #endregion

    #region IComparable Members
    /// <summary>
    /// Any argument that is not a FuzzyTimeSpan, null included, throws ArgumentException instead of
    /// being ordered.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (!(obj is FuzzyTimeSpan))
        {
            throw new ArgumentException("Cannot compare objects of different types.");
        }

        FuzzyTimeSpan fts = (FuzzyTimeSpan)obj;
        return this.CompareTo(fts);
    }
    #endregion

    #region IComparable<FuzzyTimeSpan> Members
    /// <summary>
    /// Empty sorts before every non-empty value, negative ones included. Otherwise the totals in
    /// whole seconds decide. Twelve months are 31,104,000 seconds and one year is 31,536,000, so
    /// twelve months sort below one year.
    /// </summary>
    public int CompareTo(FuzzyTimeSpan ftsOther)
    {
        if (this.IsEmpty)
        {
            if (ftsOther.IsEmpty)
            {
                return 0;
            }

            return -1;
        }

        if (ftsOther.IsEmpty)
        {
            return 1;
        }

        if (this.AsSeconds < ftsOther.AsSeconds)
        {
            return -1;
        }

        if (this.AsSeconds > ftsOther.AsSeconds)
        {
            return 1;
        }

        return 0;
    }
    #endregion

    public TemporalResolution Resolution => m_tmpresResolution;
    public bool IsEmpty => Resolution == TemporalResolution.Unknown;
    /// <summary>
    /// Flips the count but keeps the unit, so an empty value stays empty.
    /// </summary>
    public FuzzyTimeSpan Negation => new FuzzyTimeSpan(Resolution, -m_lUnitCount);
    /// <summary>
    /// Is -1, 0 or 1 from the count alone. The storable encoder writes 0 as "+", and the display
    /// encoder writes no sign for it.
    /// </summary>
    public int Sign => Math.Sign(m_lUnitCount);
    /// <summary>
    /// Each As* property throws on an empty value and otherwise converts through GetAsResolution,
    /// rounding to the nearest whole unit with midpoints to even. For example, 150 years give 2
    /// centuries, and 250 years also give 2.
    /// </summary>
    public long AsCenturies
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Century), 0);
        }
    }
    public long AsDecades
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Decade));
        }
    }
    public long AsYears
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Year));
        }
    }
    public long AsMonths
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Month));
        }
    }
    public long AsDays
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Day));
        }
    }
    public long AsMinutes
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Minute));
        }
    }
    public long AsSeconds
    {
        get
        {
            RequireNonEmpty();
            return (long)Math.Round(
                GetAsResolution(TemporalResolution.Second));
        }
    }
    /// <summary>
    /// Works on empty values too, giving "!Z".
    /// </summary>
    public string AsStorable => GetAsStorable();
    /// <summary>
    /// Gives an empty string for an empty value.
    /// </summary>
    public string AsDisplayable => FormatForDisplay(this);

    /// <summary>
    /// The empty string counts as parsable even though it yields Empty, while other text that
    /// parses to Empty, such as a single character, counts as not parsable. Any exception from
    /// parsing, including the one raised for a null argument, gives false.
    /// </summary>
    public static bool CanParseDisplayable(string strText)
    {
        if (strText == string.Empty)
        {
            return true;
        }

        bool bParsed;
        FuzzyTimeSpan fts = Empty;

        try
        {
            fts = FromDisplayable(strText);
            bParsed = true;
        }
        catch
        {
            bParsed = false;
        }

        if (!bParsed)
        {
            return false;
        }

        if (fts.IsEmpty)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns true only when GetFromStorable finishes without throwing, which includes "!Z"
    /// reading back as Empty. Every exception type is swallowed.
    /// </summary>
    public static bool CanParseStorable(string strText)
    {
        try
        {
            FuzzyTimeSpan.FromStorable(strText);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Rounds to whole units of the requested unit, so precision can be lost and converting back
    /// need not restore the original. For example, 45 days become 2 months (1.5 rounded), which
    /// convert back to 60 days. Requesting Unknown throws ArgumentOutOfRangeException from
    /// GetAsResolution.
    /// </summary>
    public FuzzyTimeSpan ChangeResolution(TemporalResolution tmpresRequired)
    {
        RequireNonEmpty();
        return new FuzzyTimeSpan(tmpresRequired, (long)Math.Round(GetAsResolution(tmpresRequired), 0));
    }

    /// <summary>
    /// Guard shared by every conversion that needs a real unit. It throws InvalidOperationException
    /// for empty values.
    /// </summary>
    private void RequireNonEmpty()
    {
        if (this.IsEmpty)
        {
            throw new InvalidOperationException("This fuzzy time span is empty. Please call one of the static factory methods to create a valid instance.");
        }
    }

    /// <summary>
    /// Compares the two enum values as bytes and returns the smaller one. Operator + uses the
    /// result as the unit both operands are converted to.
    /// </summary>
    private static TemporalResolution GetLowestResolution(TemporalResolution tmpres1, TemporalResolution tmpres2)
    {
        TemporalResolution tmpresLowest = (TemporalResolution)Math.Min((byte)tmpres1, (byte)tmpres2);
        return tmpresLowest;
    }

    /// <summary>
    /// Picks one converter per target unit, and each converter then switches on this value's own
    /// unit, so together the two switches cover every source and target pair. Unknown as the target
    /// throws here, and Unknown as the source throws inside the converter.
    /// </summary>
    private double GetAsResolution(TemporalResolution tmpresNeeded)
    {
        switch (tmpresNeeded)
        {
            case TemporalResolution.Century:
                return GetAsCenturies();
            case TemporalResolution.Decade:
                return GetAsDecades();
            case TemporalResolution.Year:
                return GetAsYears();
            case TemporalResolution.Month:
                return GetAsMonths();
            case TemporalResolution.Day:
                return GetAsDays();
            case TemporalResolution.Minute:
                return GetAsMinutes();
            case TemporalResolution.Second:
                return GetAsSeconds();
            default:
                throw new ArgumentOutOfRangeException(nameof(tmpresNeeded));
        }
    }
    /// <summary>
    /// Each converter returns a fractional double and leaves rounding to its callers. The factors
    /// are 100 years per century, 10 per decade, 12 months or 365 days per year, 30 days per month,
    /// and 24 × 60 × 60 seconds per day.
    /// </summary>
    private double GetAsCenturies()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount;
            case TemporalResolution.Decade:
                return dUnitCount / 10;
            case TemporalResolution.Year:
                return dUnitCount  / 100;
            case TemporalResolution.Month:
                return dUnitCount / (100 * 12);
            case TemporalResolution.Day:
                return dUnitCount / (100 * 365);
            case TemporalResolution.Minute:
                return dUnitCount / (100 * 365 * 24 * 60);
            case TemporalResolution.Second:
                // The d suffix makes this product a double, because 100 × 365 × 24 × 60 × 60 =
                // 3,153,600,000 is beyond the range of int.
                return dUnitCount / (100d * 365 * 24 * 60 * 60);
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    private double GetAsDecades()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount * 10;
            case TemporalResolution.Decade:
                return dUnitCount;
            case TemporalResolution.Year:
                return dUnitCount / 10;
            case TemporalResolution.Month:
                return dUnitCount / (10 * 12);
            case TemporalResolution.Day:
                return dUnitCount / (10 * 365);
            case TemporalResolution.Minute:
                return dUnitCount / (10 * 365 * 24 * 60);
            case TemporalResolution.Second:
                // This int product is 315,360,000, which fits in int, so no double suffix is
                // needed.
                return dUnitCount / (10 * 365 * 24 * 60 * 60);
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    private double GetAsYears()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount * 100;
            case TemporalResolution.Decade:
                return dUnitCount * 10;
            case TemporalResolution.Year:
                return dUnitCount;
            case TemporalResolution.Month:
                return dUnitCount / 12;
            case TemporalResolution.Day:
                return dUnitCount / 365;
            case TemporalResolution.Minute:
                return dUnitCount / (365 * 24 * 60);
            case TemporalResolution.Second:
                return dUnitCount / (365 * 24 * 60 * 60);
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    /// <summary>
    /// Units of a year and larger convert at 12 months per year, while Day and smaller convert at
    /// 30 days per month.
    /// </summary>
    private double GetAsMonths()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount * 100 * 12;
            case TemporalResolution.Decade:
                return dUnitCount * 10 * 12;
            case TemporalResolution.Year:
                return dUnitCount * 12;
            case TemporalResolution.Month:
                return dUnitCount;
            case TemporalResolution.Day:
                return dUnitCount / 30;
            case TemporalResolution.Minute:
                return dUnitCount / (30 * 24 * 60);
            case TemporalResolution.Second:
                return dUnitCount / (30 * 24 * 60 * 60);
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    /// <summary>
    /// A month converts to 30 days and a year to 365, the same factors that NormalizeDays and
    /// GetFromStorable use for the day fields.
    /// </summary>
    private double GetAsDays()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount * 100 * 365;
            case TemporalResolution.Decade:
                return dUnitCount * 10 * 365;
            case TemporalResolution.Year:
                return dUnitCount * 365;
            case TemporalResolution.Month:
                return dUnitCount * 30;
            case TemporalResolution.Day:
                return dUnitCount;
            case TemporalResolution.Minute:
                return dUnitCount / (24 * 60);
            case TemporalResolution.Second:
                return dUnitCount / (24 * 60 * 60);
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    private double GetAsMinutes()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount * 100 * 365 * 24 * 60;
            case TemporalResolution.Decade:
                return dUnitCount * 10 * 365 * 24 * 60;
            case TemporalResolution.Year:
                return dUnitCount * 365 * 24 * 60;
            case TemporalResolution.Month:
                return dUnitCount * 30 * 24 * 60;
            case TemporalResolution.Day:
                return dUnitCount * 24 * 60;
            case TemporalResolution.Minute:
                return dUnitCount;
            case TemporalResolution.Second:
                return dUnitCount / 60;
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    /// <summary>
    /// Gives the second totals used by CompareTo, AsSeconds and the TimeSpan cast. One month, for
    /// example, gives 30 × 86,400 = 2,592,000 seconds.
    /// </summary>
    private double GetAsSeconds()
    {
        double dUnitCount = m_lUnitCount;

        switch (Resolution)
        {
            case TemporalResolution.Century:
                return dUnitCount * 100 * 365 * 24 * 60 * 60;
            case TemporalResolution.Decade:
                return dUnitCount * 10 * 365 * 24 * 60 * 60;
            case TemporalResolution.Year:
                return dUnitCount * 365 * 24 * 60 * 60;
            case TemporalResolution.Month:
                return dUnitCount * 30 * 24 * 60 * 60;
            case TemporalResolution.Day:
                return dUnitCount * 24 * 60 * 60;
            case TemporalResolution.Minute:
                return dUnitCount * 60;
            case TemporalResolution.Second:
                return dUnitCount;
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }

    /// <summary>
    /// Prints the signed count as it is stored, without converting units. Only a count of exactly 1
    /// takes the singular, so 0 reads as "0 days".
    /// </summary>
    private string GetAsString()
    {
        if (IsEmpty)
        {
            return "(empty)";
        }

        string strResult;

        TemporalResolution tmpres = this.Resolution;
        switch (tmpres)
        {
            case TemporalResolution.Century:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "century", "centuries"));
                break;
            case TemporalResolution.Decade:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "decade", "decades"));
                break;
            case TemporalResolution.Year:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "year", "years"));
                break;
            case TemporalResolution.Month:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "month", "months"));
                break;
            case TemporalResolution.Day:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "day", "days"));
                break;
            case TemporalResolution.Minute:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "minute", "minutes"));
                break;
            case TemporalResolution.Second:
                strResult = string.Format("{0} {1}",
                    m_lUnitCount, GetSingularOrPlural(m_lUnitCount, "second", "seconds"));
                break;
            default:
                throw new InvalidOperationException("Unknown resolution: " + this.Resolution.ToString());
        }

        return strResult;
    }

    private static string GetSingularOrPlural(long lCount, string strSingular, string strPlural)
    {
        if (lCount == 1)
        {
            return strSingular;
        }

        return strPlural;
    }

    /// <summary>
    /// A storable string ends with "!" and one unit letter. Each STR_UNIT_* constant joins that
    /// separator and letter, and GetFromStorable matches against them after putting "!" back on the
    /// split-off unit. The fields inside the count are separated by dots.
    /// </summary>
    const string STR_CHAR_SEPARATOR = "!";
    const string STR_UNIT_SEPARATOR = "!";
    const string CONTENTS_SEPARATOR = ".";
    const string STR_CHAR_NEGATIVE = "-";
    const string STR_CHAR_POSITIVE = "+";
    const char CHAR_CENTURY = 'C';
    const string STR_UNIT_CENTURY = "!C";
    const char CHAR_DECADE = 'T';
    const string STR_UNIT_DECADE = "!T";
    const char CHAR_YEAR = 'Y';
    const string STR_UNIT_YEAR = "!Y";
    const char CHAR_MONTH = 'M';
    const string STR_UNIT_MONTH = "!M";
    const char CHAR_DAY = 'D';
    const string STR_UNIT_DAY = "!D";
    const char CHAR_MINUTE = 'N';
    const string STR_UNIT_MINUTE = "!N";
    const char CHAR_SECOND = 'S';
    const string STR_UNIT_SECOND = "!S";
    const char CHAR_UNKNOWN = 'Z';
    const string STR_UNIT_UNKNOWN = "!Z";

    /// <summary>
    /// Holds an absolute span broken into fields by the Normalize* helpers. Each constructor sets
    /// the fields it does not take to zero, and GetAsStorable prints only the fields that belong to
    /// the unit.
    /// </summary>
    private struct TimeSpanSpec
    {
        internal long Years;
        internal long Months;
        internal long Days;
        internal long Hours;
        internal long Minutes;
        internal long Seconds;

        internal TimeSpanSpec(long lYears)
        {
            Years = lYears;
            Months = 0;
            Days = 0;
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
        }

        internal TimeSpanSpec(long lYears, long lMonths)
        {
            Years = lYears;
            Months = lMonths;
            Days = 0;
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays, long lHours)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = lHours;
            Minutes = 0;
            Seconds = 0;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays, long lHours, long lMinutes)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = lHours;
            Minutes = lMinutes;
            Seconds = 0;
        }

        internal TimeSpanSpec(long lYears, long lMonths, long lDays, long lHours, long lMinutes, long lSeconds)
        {
            Years = lYears;
            Months = lMonths;
            Days = lDays;
            Hours = lHours;
            Minutes = lMinutes;
            Seconds = lSeconds;
        }
    }

    /// <summary>
    /// Zero is written as "+", so every non-empty storable string starts with a sign character,
    /// which GetFromStorable removes without checking further.
    /// </summary>
    private static string EncodeSignForStorable(FuzzyTimeSpan ftsValue)
    {
        string strValue;

        switch (ftsValue.Sign)
        {
            case -1:
                strValue = STR_CHAR_NEGATIVE;
                break;
            case 0:
            case 1:
                strValue = STR_CHAR_POSITIVE;
                break;
            default:
                throw new InvalidOperationException("Unknown sign: " + ftsValue.Sign.ToString());
        }

        return strValue;
    }
    /// <summary>
    /// Reads only the first character of the whole stored string. Anything other than '+' or '-'
    /// throws ArgumentOutOfRangeException rather than FormatException.
    /// </summary>
    private static int DecodeSignForStorable(string strValue)
    {
        int iSign;

        switch (strValue[0])
        {
            case '+':
                iSign = +1;
                break;
            case '-':
                iSign = -1;
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(strValue));
        }

        return iSign;
    }

    /// <summary>
    /// Centuries and decades are stored as years, so 3 centuries become "+0300!C". GetFromStorable
    /// divides by the same factor when reading back.
    /// </summary>
    private static TimeSpanSpec NormalizeCenturies(long lTotalCenturies)
    {
        long lYears = lTotalCenturies * 100;
        return new FuzzyTimeSpan.TimeSpanSpec(lYears);
    }
    private static TimeSpanSpec NormalizeDecades(long lTotalDecades)
    {
        long lYears = lTotalDecades * 10;
        return new TimeSpanSpec(lYears);
    }
    static TimeSpanSpec NormalizeYears(long lYears)
    {
        return new TimeSpanSpec(lYears);
    }
    /// <summary>
    /// Splits 14 months into 1 year and 2 months. Callers pass Math.Abs of the count, so the
    /// division and subtraction never produce negative fields.
    /// </summary>
    static TimeSpanSpec NormalizeMonths(long lTotalMonths)
    {
        long lTotalYears = lTotalMonths / 12;
        long lYears = lTotalYears;
        long lMonths = lTotalMonths - lTotalYears * 12;
        return new TimeSpanSpec(lYears, lMonths);
    }
    /// <summary>
    /// Takes whole years first and then whole 30-day months from the remaining 0–364 days. So 400
    /// days become 1 year, 1 month and 5 days. The month field can reach 12, since 364 days give 12
    /// months and 4 days, and the day field stays in 0–29.
    /// </summary>
    static TimeSpanSpec NormalizeDays(long lTotalDays)
    {
        long lTotalYears = lTotalDays / 365;
        long lYears = lTotalYears;
        long lMonths = (lTotalDays - lTotalYears * 365) / 30;
        long lDays = lTotalDays - lTotalYears * 365 - lMonths * 30;

        return new TimeSpanSpec(lYears, lMonths, lDays);
    }
    /// <summary>
    /// Each step subtracts everything already taken and divides by the next unit. For example,
    /// 1,563 minutes become 0 years, 0 months, 1 day, 2 hours and 3 minutes, stored as
    /// "+0000.00.01.02.03!N".
    /// </summary>
    static TimeSpanSpec NormalizeMinutes(long lTotalMinutes)
    {
        long lTotalYears = lTotalMinutes / (365 * 24 * 60);
        long lYears = lTotalYears;
        long lMonths = (lTotalMinutes - lTotalYears * 365 * 24 * 60) / (30 * 24 * 60);
        long lDays = (lTotalMinutes - lTotalYears * 365 * 24 * 60 - lMonths * 30 * 24 * 60) / (24 * 60);
        long lHours = (lTotalMinutes - lTotalYears * 365 * 24 * 60 - lMonths * 30 * 24 * 60 - lDays * 24 * 60) / 60;
        long lMinutes = lTotalMinutes - lTotalYears * 365 * 24 * 60 - lMonths * 30 * 24 * 60 - lDays * 24 * 60 - lHours * 60;

        return new FuzzyTimeSpan.TimeSpanSpec(lYears, lMonths, lDays, lHours, lMinutes);
    }
    /// <summary>
    /// Uses the same cascade down to seconds. Each product starts from a long field, so it is
    /// computed in long, and hours end in 0–23, minutes and seconds in 0–59.
    /// </summary>
    static TimeSpanSpec NormalizeSeconds(long lTotalSeconds)
    {
        long lTotalYears = lTotalSeconds / (365 * 24 * 60 * 60);
        long lYears = lTotalYears;
        long lMonths = (lTotalSeconds - lTotalYears * 365 * 24 * 60 * 60) / (30 * 24 * 60 * 60);
        long lDays = (lTotalSeconds - lTotalYears * 365 * 24 * 60 * 60 - lMonths * 30 * 24 * 60 * 60) / (24 * 60 * 60);
        long lHours = (lTotalSeconds - lTotalYears * 365 * 24 * 60 * 60 - lMonths * 30 * 24 * 60 * 60 - lDays * 24 * 60 * 60) / (60 * 60);
        long lMinutes = (lTotalSeconds - lTotalYears * 365 * 24 * 60 * 60 - lMonths * 30 * 24 * 60 * 60 - lDays * 24 * 60 * 60 - lHours * 60 * 60) / 60;
        long lSeconds = lTotalSeconds - lTotalYears * 365 * 24 * 60 * 60 - lMonths * 30 * 24 * 60 * 60 - lDays * 24 * 60 * 60 - lHours * 60 * 60 - lMinutes * 60;

        return new FuzzyTimeSpan.TimeSpanSpec(lYears, lMonths, lDays, lHours, lMinutes, lSeconds);
    }

    /// <summary>
    /// Writes the sign, then the absolute count split into fields, with years padded to at least
    /// four digits and the other fields to two, then "!" and the unit letter. For example, -14
    /// months become "-0001.02!M". A year field longer than four digits still reads back, because
    /// the fields are split on dots rather than by position. Math.Abs throws OverflowException for
    /// long.MinValue.
    /// </summary>
    private string GetAsStorable()
    {
        string strSign = EncodeSignForStorable(this);

        switch (Resolution)
        {
            case TemporalResolution.Century:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeCenturies(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}{2}{3}", strSign, spec.Years, STR_CHAR_SEPARATOR, CHAR_CENTURY);
            }
            case TemporalResolution.Decade:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeDecades(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}{2}{3}", strSign, spec.Years, STR_CHAR_SEPARATOR, CHAR_DECADE);
            }
            case TemporalResolution.Year:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeYears(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}{2}{3}", strSign, spec.Years, STR_CHAR_SEPARATOR, CHAR_YEAR);
            }
            case TemporalResolution.Month:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeMonths(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}.{2:00}{3}{4}", strSign, spec.Years, spec.Months, STR_CHAR_SEPARATOR, CHAR_MONTH);
            }
            case TemporalResolution.Day:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeDays(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}.{2:00}.{3:00}{4}{5}", strSign, spec.Years, spec.Months, spec.Days, STR_CHAR_SEPARATOR, CHAR_DAY);
            }
            case TemporalResolution.Minute:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeMinutes(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}.{2:00}.{3:00}.{4:00}.{5:00}{6}{7}",
                    strSign,
                    spec.Years, spec.Months, spec.Days, spec.Hours, spec.Minutes,
                    STR_CHAR_SEPARATOR,
                    CHAR_MINUTE);
            }
            case TemporalResolution.Second:
            {
                FuzzyTimeSpan.TimeSpanSpec spec = FuzzyTimeSpan.NormalizeSeconds(Math.Abs(m_lUnitCount));
                return string.Format("{0}{1:0000}.{2:00}.{3:00}.{4:00}.{5:00}.{6:00}{7}{8}",
                    strSign,
                    spec.Years, spec.Months, spec.Days, spec.Hours, spec.Minutes, spec.Seconds,
                    STR_CHAR_SEPARATOR,
                    CHAR_SECOND);
            }
            case TemporalResolution.Unknown:
                // Ignores the sign and count entirely and always writes "!Z", with no sign
                // character.
                return string.Format("{0}{1}", STR_CHAR_SEPARATOR, CHAR_UNKNOWN);
            default:
                throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
    }
    /// <summary>
    /// Requires exactly one "!" so the text splits into two parts. The field parsing with
    /// long.Parse runs before the per-unit try blocks, so a non-numeric field raises long.Parse's
    /// own exception, not the wrapped FormatException. An unrecognized unit letter throws
    /// InvalidOperationException.
    /// </summary>
    private static FuzzyTimeSpan GetFromStorable(string strStored)
    {
        string[] astrSections = strStored.Split(new string[] { STR_UNIT_SEPARATOR }, StringSplitOptions.None);
        if (astrSections.Length != 2)
        {
            throw new FormatException("The provided data is not in the correct format: cannot find resolution separator.");
        }

        string strUnit = astrSections[1];

        int iSign;
        // The "!Z" form has no sign character, so its sign is not decoded and its first part is
        // left as it is.
        if (strUnit == STR_UNIT_UNKNOWN.Substring(1))
        {
            iSign = 1;
        }
        else
        {
            iSign = DecodeSignForStorable(strStored);
        }
        if (strUnit != STR_UNIT_UNKNOWN.Substring(1))
        {
            // Removes the sign character already decoded, leaving only digits and dots.
            astrSections[0] = astrSections[0].Substring(1);
        }

        // RemoveEmptyEntries lets "!Z" produce zero fields, which the Unknown case requires. It
        // also means repeated dots, as in "+0001..02!M", are accepted.
        string[] astrContents = astrSections[0].Split(new string[] { CONTENTS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
        long[] alContents = astrContents.Select(long.Parse).ToArray();

        // Putting "!" back in front lets the switch match the STR_UNIT_* constants. This match is
        // case-sensitive, unlike the display parser.
        switch (STR_CHAR_SEPARATOR + strUnit)
        {
            case STR_UNIT_CENTURY:
                CheckContentCount(astrContents, 1);

                try
                {
                    // The sign is applied before integer division, and the stored value is in
                    // years, so a hand-written "-0350!C" reads as -350 / 100 = -3 centuries.
                    // Strings written by AsStorable always hold whole centuries.
                    return FuzzyTimeSpan.FromCenturies(iSign * alContents[0] / 100);
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_DECADE:
                CheckContentCount(astrContents, 1);

                try
                {
                    return FuzzyTimeSpan.FromDecades(iSign * alContents[0] / 10);
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_YEAR:
                CheckContentCount(astrContents, 1);

                try
                {
                    return FuzzyTimeSpan.FromYears(iSign * alContents[0]);
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_MONTH:
                CheckContentCount(astrContents, 2);

                try
                {
                    // Recombines the fields with the same factors the Normalize* helpers used, so
                    // anything AsStorable writes reads back to the same unit and count.
                    return FuzzyTimeSpan.FromMonths(iSign * (alContents[0] * 12 + alContents[1]));
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_DAY:
                CheckContentCount(astrContents, 3);

                try
                {
                    return FuzzyTimeSpan.FromDays(iSign * (alContents[0] * 365 + alContents[1] * 30 + alContents[2]));
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_MINUTE:
                CheckContentCount(astrContents, 5);

                try
                {
                    return FuzzyTimeSpan.FromMinutes(iSign * (alContents[0] * 365 * 24 * 60 + alContents[1] * 30 * 24 * 60 + alContents[2] * 24 * 60 + alContents[3] * 60 + alContents[4]));
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_SECOND:
                CheckContentCount(astrContents, 6);

                try
                {
                    return FuzzyTimeSpan.FromSeconds(iSign * (alContents[0] * 365 * 24 * 60 * 60 + alContents[1] * 30 * 24 * 60 * 60 + alContents[2] * 24 * 60 * 60 + alContents[3] * 60 * 60 + alContents[4] * 60 + alContents[5]));
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            case STR_UNIT_UNKNOWN:
                CheckContentCount(astrContents, 0);
                try
                {
                    return FuzzyTimeSpan.Empty;
                }
                catch (Exception ex)
                {
                    throw new FormatException("The provided data is not in the correct format: cannot parse.", ex);
                }
            default:
                throw new InvalidOperationException("Unknown resolution: " + strUnit);
        }
    }

    /// <summary>
    /// Rejects a wrong number of fields with FormatException. For example, "+0001!D" has one field
    /// where three are needed.
    /// </summary>
    private static void CheckContentCount(string[] astrContents, int iExpected)
    {
        if (astrContents.Length != iExpected)
        {
            throw new FormatException($"The provided data is not in the correct format: {iExpected} content items were expected, but {astrContents.Length} were found.");
        }
    }

    /// <summary>
    /// These are the same letters the storable form uses. Display writes them in lowercase, and
    /// Parse matches them after converting to uppercase.
    /// </summary>
    const string DISPLAYABLE_UNIT_CENTURY = "C";
    const string DISPLAYABLE_UNIT_DECADE = "T";
    const string DISPLAYABLE_UNIT_YEAR = "Y";
    const string DISPLAYABLE_UNIT_MONTH = "M";
    const string DISPLAYABLE_UNIT_DAY = "D";
    const string DISPLAYABLE_UNIT_MINUTE = "N";
    const string DISPLAYABLE_UNIT_SECOND = "S";


    /// <summary>
    /// Only negative values get a sign; zero and positive values get none.
    /// </summary>
    private static string EncodeSignForDisplay(FuzzyTimeSpan ftsValue)
    {
        string strValue;

        switch (ftsValue.Sign)
        {
            case -1:
                strValue = STR_CHAR_NEGATIVE;
                break;
            case 0:
            case 1:
                strValue = string.Empty;
                break;
            default:
                throw new InvalidOperationException("Unknown sign: " + ftsValue.Sign.ToString());
        }

        return strValue;
    }
    /// <summary>
    /// Only a leading '-' means negative. A leading '+' counts as positive and stays in the number
    /// text, where long.Parse accepts it.
    /// </summary>
    private static int DecodeSignForDisplay(string strValue)
    {
        int iSign;

        if (strValue[0] == '-')
        {
            iSign = -1;
        }
        else
        {
            iSign = +1;
        }

        return iSign;
    }

    /// <summary>
    /// Builds the sign, the absolute count, a space and the lowercase unit letter, so -3 years
    /// becomes "-3 y". An empty value gives an empty string.
    /// </summary>
    private static string FormatForDisplay(FuzzyTimeSpan ftsValue)
    {
        if (ftsValue.IsEmpty)
        {
            return string.Empty;
        }

        string strSign = EncodeSignForDisplay(ftsValue);

        string strResult;
        long absValue = Math.Abs(ftsValue.m_lUnitCount);

        strResult = strSign + absValue.ToString() + " ";

        switch (ftsValue.Resolution)
        {
            case TemporalResolution.Century:
                strResult = strResult + DISPLAYABLE_UNIT_CENTURY.ToLower();
                break;
            case TemporalResolution.Decade:
                strResult = strResult + DISPLAYABLE_UNIT_DECADE.ToLower();
                break;
            case TemporalResolution.Year:
                strResult = strResult + DISPLAYABLE_UNIT_YEAR.ToLower();
                break;
            case TemporalResolution.Month:
                strResult = strResult + DISPLAYABLE_UNIT_MONTH.ToLower();
                break;
            case TemporalResolution.Day:
                strResult = strResult + DISPLAYABLE_UNIT_DAY.ToLower();
                break;
            case TemporalResolution.Minute:
                strResult = strResult + DISPLAYABLE_UNIT_MINUTE.ToLower();
                break;
            case TemporalResolution.Second:
                strResult = strResult + DISPLAYABLE_UNIT_SECOND.ToLower();
                break;
            default:
                throw new InvalidOperationException("Unknown resolution: " + ftsValue.Resolution.ToString());
        }

        return strResult;
    }
    private static FuzzyTimeSpan Parse(string strValue)
    {
        if (strValue == string.Empty)
        {
            return FuzzyTimeSpan.Empty;
        }

        // A single character cannot hold both a count and a unit letter, so it yields Empty
        // instead of throwing, and CanParseDisplayable then reports it as not parsable.
        if (strValue.Length < 2)
        {
            return FuzzyTimeSpan.Empty;
        }

        string strUnit;
        int iSign;
        long lUnitCount;

        // The last character is taken as the unit without checking it first. The count is parsed
        // before the unit, so a bad number throws long.Parse's exception before an unknown suffix
        // is noticed.
        char chrResolutionCharacter = strValue.Last();
        strUnit = chrResolutionCharacter.ToString();

        iSign = DecodeSignForDisplay(strValue);
        if (iSign == -1)
        {
            string strCountPart = strValue;
            // Substring(1, Length - 2) drops the leading '-' and the trailing unit letter. For "-3
            // y" this leaves "3 ", and long.Parse's default integer style allows the trailing
            // space.
            lUnitCount = long.Parse(strCountPart.Substring(1, strCountPart.Length - 1 - 1));
        }
        else
        {
            string strCountPart = strValue;
            // Drops only the unit letter, so both "3 y" and "3y" give a parsable count.
            lUnitCount = long.Parse(strCountPart.Substring(0, strCountPart.Length - 1));
        }
        lUnitCount = lUnitCount * iSign;

        FuzzyTimeSpan fts;

        string strUnitInCapital = strUnit.ToUpper();
        // Uppercasing lets either letter case match. Any other letter, including 'Z', throws
        // FormatException.
        switch (strUnitInCapital)
        {
            case DISPLAYABLE_UNIT_CENTURY:
                fts = FuzzyTimeSpan.FromCenturies(lUnitCount);
                break;
            case DISPLAYABLE_UNIT_DECADE:
                fts = FuzzyTimeSpan.FromDecades(lUnitCount);
                break;
            case DISPLAYABLE_UNIT_YEAR:
                fts = FuzzyTimeSpan.FromYears(lUnitCount);
                break;
            case DISPLAYABLE_UNIT_MONTH:
                fts = FuzzyTimeSpan.FromMonths(lUnitCount);
                break;
            case DISPLAYABLE_UNIT_DAY:
                fts = FuzzyTimeSpan.FromDays(lUnitCount);
                break;
            case DISPLAYABLE_UNIT_MINUTE:
                fts = FuzzyTimeSpan.FromMinutes(lUnitCount);
                break;
            case DISPLAYABLE_UNIT_SECOND:
                fts = FuzzyTimeSpan.FromSeconds(lUnitCount);
                break;
            default:
                throw new FormatException("The suffix character '" + strUnit + "' is unrecognized.");
        }

        return fts;
    }
}
