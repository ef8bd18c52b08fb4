using System;
using System.Diagnostics;
using System.Linq;

namespace Eldevia.Selsaria.DataTypes
{
    /// <summary>Represents a fuzzy time span, with no start or end points but rather a resolution. A fuzzy time span
    /// can have seconds or minutes or days or months or years or decades or centuries as resolution.</summary>
    /// <remarks>This class is immutable, and it should be treated as a value type.</remarks>
    public struct FuzzyTimeSpan : IComparable, IComparable<FuzzyTimeSpan>
    {
        /// <summary>The unit of measurement used to report the duration of the time span (or <see cref="KN{TemporalResolution.Unknown:F}"/>
        /// if this time span is empty, i.e. does not report a given duration).</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TemporalResolution m_tmpresResolution;
        /// <summary>The quantity of units of time (as presented by <see cref="M:KN{FuzzyTimeSpan.Resolution}"/>) expressed
        /// by this time span.</summary>
        private long m_lUnitCount;

        /// <summary>Gets a fuzzy timespan that indicates emptyness.</summary>
        public static FuzzyTimeSpan Empty
        {
            get
            {
                // An empty span is recognised by its Unknown resolution alone, since IsEmpty never
                // looks at the count. The zero count here only keeps the count sign-neutral, so
                // Sign is 0 and the storable form is "!Z".
                return new FuzzyTimeSpan(TemporalResolution.Unknown, 0);
            }
        }

        /// <summary>Creates a fuzzy time span of a certain number of centuries.</summary>
        /// <param name="lCenturies">The number of centuries.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromCenturies(long lCenturies)
        {
            return new FuzzyTimeSpan(TemporalResolution.Century, lCenturies);
        }

        /// <summary>Creates a fuzzy time span of a certain number of decades.</summary>
        /// <param name="lDecades">The number of decades.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromDecades(long lDecades)
        {
            return new FuzzyTimeSpan(TemporalResolution.Decade, lDecades);
        }

        /// <summary>Creates a fuzzy time span of a certain number of years.</summary>
        /// <param name="lYears">The number of years.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromYears(long lYears)
        {
            return new FuzzyTimeSpan(TemporalResolution.Year, lYears);
        }

        /// <summary>Creates a fuzzy time span of a certain number of months.</summary>
        /// <param name="lMonths">The number of months.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromMonths(long lMonths)
        {
            return new FuzzyTimeSpan(TemporalResolution.Month, lMonths);
        }

        /// <summary>Creates a fuzzy time span of a certain number of days.</summary>
        /// <param name="lDays">The number of days.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromDays(long lDays)
        {
            return new FuzzyTimeSpan(TemporalResolution.Day, lDays);
        }

        /// <summary>Creates a fuzzy timespan of a certain number of days.</summary>
        /// <param name="ts">The precise timespan.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromDays(TimeSpan ts)
        {
            // Math.Round without a mode rounds midpoints to the even neighbour. So 1.5 days gives
            // 2 days, 2.5 days also gives 2, and 0.4 days gives 0.
            return new FuzzyTimeSpan(TemporalResolution.Day, (long)(Math.Round(ts.TotalDays)));
        }

        /// <summary>Creates a fuzzy timespan of a certain number of minutes.</summary>
        /// <param name="lMinutes">The number of minutes.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromMinutes(long lMinutes)
        {
            return new FuzzyTimeSpan(TemporalResolution.Minute, lMinutes);
        }

        /// <summary>Creates a fuzzy timespan of a certain number of minutes.</summary>
        /// <param name="ts">The precise timespan.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromMinutes(TimeSpan ts)
        {
            // The same midpoint-to-even rounding applies: 90 seconds (1.5 minutes) gives 2
            // minutes, and 150 seconds (2.5 minutes) also gives 2.
            return new FuzzyTimeSpan(TemporalResolution.Minute, (long)(Math.Round(ts.TotalMinutes)));
        }

        /// <summary>Creates a fuzzy timespan of a certain number of seconds.</summary>
        /// <param name="lSeconds">The number of seconds.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromSeconds(long lSeconds)
        {
            return new FuzzyTimeSpan(TemporalResolution.Second, lSeconds);
        }

        /// <summary>Creates a fuzzy timespan of a certain number of seconds.</summary>
        /// <param name="ts">The precise timespan.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromSeconds(TimeSpan ts)
        {
            // Sub-second parts are rounded to the nearest whole second, with midpoints going to
            // the even neighbour.
            return new FuzzyTimeSpan(TemporalResolution.Second, (long)(Math.Round(ts.TotalSeconds)));
        }

        /// <summary>Initializes a <see cref="T:KN{FuzzyTimeSpan}"/> from the provided string, which is assumed to be
        /// a storable string representation of a <see cref="T:KN{FuzzyTimeSpan}"/>.</summary>
        /// <param name="strStored">The stored string.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromStorable(string strStored)
        {
            return GetFromStorable(strStored);
        }

        /// <summary>Initializes a <see cref="T:KN{FuzzyTimeSpan}"/> from the provided string, which is assumed
        /// to be a displayable string representation of a <see cref="T:KN{FuzzyTimeSpan}"/>.</summary>
        /// <param name="strDisplayed">The displayed string.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/> object.</returns>
        public static FuzzyTimeSpan FromDisplayable(string strDisplayed)
        {
            return Parse(strDisplayed);
        }

        /// <summary>Creates a new <see cref="T:KN{FuzzyTimeSpan}"/> with the provided resolution and count.</summary>
        /// <param name="tmpres">The temporal resolution.</param>
        /// <param name="lUnitCount">The number of units.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/>.</returns>
        public static FuzzyTimeSpan Create(TemporalResolution tmpres, long lUnitCount)
        {
            return new FuzzyTimeSpan(tmpres, lUnitCount);
        }

        /// <summary>
        /// Neither the resolution nor the count is validated here. Any combination, including
        /// Unknown with a non-zero count, can be built through Create.
        /// </summary>
        private FuzzyTimeSpan(TemporalResolution tmpres, long lUnitCount)
        {
            m_tmpresResolution = tmpres;
            m_lUnitCount = lUnitCount;
        }

        /// <summary>Gets a string representation of this time span.</summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            return GetAsString();
        }

        /// <summary>See <see cref="M:KN{FuzzyTimeSpan.Equals(FuzzyTimeSpan)}"/>.</summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns>True if the current instance corresponds to the same fuzzy timespan as the provided object; False
        /// otherwise.</returns>
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(!(obj is FuzzyTimeSpan))
            {
                return false;
            }

            FuzzyTimeSpan fts = (FuzzyTimeSpan)obj;

            return Equals(fts);
        }

        /// <summary>Gets whether or not this time span and the provided time span are equal in terms of their counts and
        /// resolutions.</summary>
        /// <param name="fts">The other fuzzy timespan.</param>
        /// <returns>True if the current instance corresponds to the same fuzzy timespan as the provided object; False
        /// otherwise.</returns>
        public bool Equals(FuzzyTimeSpan fts)
        {
            // Two empty spans are equal whatever their counts hold, because emptiness depends only
            // on the resolution.
            if(IsEmpty && fts.IsEmpty)
            {
                return true;
            }

            if(IsEmpty || fts.IsEmpty)
            {
                return false;
            }

            // Equality is structural, not by duration. One decade and ten years both come to
            // 315360000 seconds, so CompareTo returns 0 for them, yet Equals returns false because
            // the resolutions differ.
            return (
                this.Resolution == fts.Resolution
                && this.m_lUnitCount.Equals(fts.m_lUnitCount)
            );
        }

        /// <summary>See <see cref="M:KN{FuzzyTimeSpan.Equals(FuzzyTimeSpan)}"/>.</summary>
        /// <returns>The hash code of the <see cref="F:KN{FuzzyTimeSpan.AsStorable}"/> obtained from this instance.</returns>
        public override int GetHashCode()
        {
            // The storable string is built from the resolution and the count, so two spans that
            // Equals treats as equal produce the same string and therefore the same hash. Every
            // empty span hashes the hash of "!Z".
            return AsStorable.GetHashCode();
        }

        /// <summary>Converts the provided fuzzy timespan to a timespan.</summary>
        /// <param name="fts">The fuzzy timespan.</param>
        /// <returns>A <see cref="T:KN{TimeSpan}"/>.</returns>
        public static explicit operator TimeSpan(FuzzyTimeSpan fts)
        {
            // This goes through the rounded whole-second value, so a year converts as 365 days and
            // a month as 30 days. Calling it on an empty span throws InvalidOperationException
            // from AsSeconds.
            return (TimeSpan.FromSeconds(fts.AsSeconds));
        }

        /// <summary>Compares the provided time spans for equality.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>True if the provided time spans are obviously equal; False otherwise.</returns>
        public static bool operator==(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            if((object)fts1 == (object)fts2)
            {
                return true;
            }

            if((object)fts1 == null || (object)fts2 == null)
            {
                return false;
            }

            // The result of == always comes from Equals, so 1 decade == 10 years is false, just as
            // in Equals.
            return (fts1.Equals(fts2));
        }

        /// <summary>Compares the provided time spans for inequality.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>True if the provided time spans are not obviously equal; False otherwise.</returns>
        public static bool operator !=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            return !(fts1 == fts2);
        }

        /// <summary>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/>.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/></returns>
        public static bool operator <(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            return fts1.CompareTo(fts2) < 0;
        }

        /// <summary>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/>.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/></returns>
        public static bool operator >(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            return fts1.CompareTo(fts2) > 0;
        }

        /// <summary>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/>.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/></returns>
        public static bool operator <=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            return fts1.CompareTo(fts2) <= 0;
        }

        /// <summary>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/>.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>See <see cref="M:KN{FuzzyTimeSpan.CompareTo(FuzzyTimeSpan)}"/></returns>
        public static bool operator >=(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            return fts1.CompareTo(fts2) >= 0;
        }

        /// <summary>Adds two fuzzy timespans. The computation is done at the lowest (most fine-grained) resolution, and
        /// the answer is provided in said resolution. For instance, if you add a fuzzy timespan with 2 months
        /// resolution to a fuzzy timespan with 1 day resolution, the result will be in days. Note that the counts of the two
        /// summands cannot be zero, which can easily happen if you use a fuzzy timespan to handle durations of less than one
        /// day: then you might obtain 1 month durations that have 0 as count. You would have to change
        /// the resolution of such durations explictly via <see cref="M:KN{FuzzyTimeSpan.ChangeResolution(TemporalResolution)}"/>.</summary>
        /// <param name="fts1">The first time span.</param>
        /// <param name="fts2">The second time span.</param>
        /// <returns>The sum of the two provided time spans.</returns>
        public static FuzzyTimeSpan operator +(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            // Empty acts as the identity for addition: empty plus empty stays empty, rather than
            // becoming a zero of some resolution.
            if(fts1.IsEmpty && fts2.IsEmpty)
            {
                return Empty;
            }

            if(fts1.IsEmpty)
            {
                // An empty operand is replaced by a zero count in the other operand's resolution,
                // so the sum keeps that resolution. For example, empty + 3 days is 3 days.
                fts1 = new FuzzyTimeSpan(fts2.Resolution, 0);
            }

            if(fts2.IsEmpty)
            {
                fts2 = new FuzzyTimeSpan(fts1.Resolution, 0);
            }

            // The result takes the finer of the two resolutions, the enum member with the larger
            // underlying byte value. Both operands are converted into it before adding.
            TemporalResolution tmpresLowest = GetLowestResolution(fts1.Resolution, fts2.Resolution);
            // Both operands go to the finer unit, so the conversion multiplies and the result is
            // whole before rounding. For example, 1 year + 2 months gives 12 + 2 = 14 months, and
            // 1 day + 90 seconds gives 86400 + 90 = 86490 seconds.
            double dCountInLowestResolution =
                fts1.GetAsResolution(tmpresLowest) + fts2.GetAsResolution(tmpresLowest);

            // The rounding only turns the double sum back into a count. With very large counts the
            // double loses integer precision, and the cast to long takes effect there.
            long lCountRounded = (long)Math.Round(dCountInLowestResolution, 0);
            return FuzzyTimeSpan.Create(tmpresLowest, lCountRounded);
        }

        public static FuzzyTimeSpan operator -(FuzzyTimeSpan fts1, FuzzyTimeSpan fts2)
        {
            // Subtraction adds the negated second operand, so every rule of + applies, including
            // the treatment of empty. Negating an empty span keeps it empty.
            return fts1 + fts2.Negation;
        }
        
        /// <summary>Returns an integer that indicates the relative order of this time span compared to the provided object.</summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns><list type="bullet">
        /// <item>0, if this instance corresponds to the same fuzzy timespan as the provided one.</item>
        /// <item>A negative integer, if this instance corresponds to a fuzzy timespan that comes before the fuzzy timespan
        /// of the provided one.</item>
        /// <item>A positive integer, if this instance corresponds to a fuzzy timespan that comes after the fuzzy timespan
        /// of the provided one.</item>
        /// </list></returns>
        public int CompareTo(object obj)
        {
            if(!(obj is FuzzyTimeSpan))
            {
                throw new ArgumentException("Cannot compare objects of different types.");
            }

            FuzzyTimeSpan fts = (FuzzyTimeSpan)obj;

            return CompareTo(fts);
        }

        /// <summary>Returns an integer that indicates the relative order of this time span compared to the provided time span.</summary>
        /// <param name="ftsOther">The fuzzy timespan to compare with the current instance.</param>
        /// <returns><list type="bullet">
        /// <item>0, if this instance corresponds to the same fuzzy timespan as the provided one.</item>
        /// <item>A negative integer, if this instance corresponds to a fuzzy timespan that comes before the fuzzy timespan
        /// of the provided one.</item>
        /// <item>A positive integer, if this instance corresponds to a fuzzy timespan that comes after the fuzzy timespan
        /// of the provided one.</item>
        /// </list></returns>
        public int CompareTo(FuzzyTimeSpan ftsOther)
        {
            // An empty span sorts before every non-empty one, negative durations included, and two
            // empty spans compare as equal.
            if(this.Resolution == TemporalResolution.Unknown)
            {
                if(ftsOther.Resolution == TemporalResolution.Unknown)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if(ftsOther.Resolution == TemporalResolution.Unknown)
                {
                    return 1;
                }
                else
                {
                    // Compare the seconds, since that is bound to work off both resolutions
                    if(this.AsSeconds < ftsOther.AsSeconds)
                    {
                        return -1;
                    }
                    else if(this.AsSeconds > ftsOther.AsSeconds)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        #region Properties

        /// <summary>Gets the temporal resolution of this fuzzy timespan.</summary>
        public TemporalResolution Resolution { get { return m_tmpresResolution; } }

        /// <summary>Gets whether this <see cref="T:KN{FuzzyTimeSpan}"/> is empty, i.e. whether a value was specified
        /// on construction.</summary>
        public bool IsEmpty
        {
            get
            {
                // A zero count in a real resolution is not empty. FromDays(0) is a valid,
                // non-empty span.
                return (Resolution == TemporalResolution.Unknown);
            }
        }

        /// <summary>Gets an instance of this class that represents the negation of this time span, i.e. the time
        /// span that comes before it, or the exact same time span with the sign inverted, i.e. a negative number of
        /// units.</summary>
        public FuzzyTimeSpan Negation
        {
            // The resolution is kept, so the negation of an empty span is still empty, and a count
            // of long.MinValue cannot be negated into a long.
            get { return (new FuzzyTimeSpan(Resolution, -m_lUnitCount)); }
        }

        /// <summary>Gets an integer value that indicates a positive (+1) or negative (-1) duration, or otherwise zero
        /// (indicating an empty time span).</summary>
        public int Sign
        {
            // Sign is also 0 for a non-empty span with a zero count, not only for an empty one.
            get { return (Math.Sign(m_lUnitCount)); }
        }

        /// <summary>Gets the value of this time span in centuries. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsCenturies
        {
            get
            {
                RequireNonEmpty();
                // The value is rounded to the nearest whole century with midpoints going to the
                // even neighbour. For example, 150 years (1.5 centuries) gives 2, and 250 years
                // (2.5 centuries) also gives 2.
                return (long)Math.Round(GetAsResolution(TemporalResolution.Century), 0);
            }
        }

        /// <summary>Gets the value of this time span in decades. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsDecades
        {
            get
            {
                RequireNonEmpty();
                return (long)Math.Round(GetAsResolution(TemporalResolution.Decade));
            }
        }

        /// <summary>Gets the value of this time span in years. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsYears
        {
            get
            {
                RequireNonEmpty();
                // A year here is 365 days, while 12 months are 360 days. So 365 days gives exactly
                // 1 year, but 12 months gives 1 year only because 12 / 12 is exact.
                return (long)Math.Round(GetAsResolution(TemporalResolution.Year));
            }
        }

        /// <summary>Gets the value of this time span in months. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsMonths
        {
            get
            {
                RequireNonEmpty();
                // A month is 30 days. So 45 days is 1.5 months and rounds to 2, while 15 days is
                // 0.5 and rounds to 0.
                return (long)Math.Round(GetAsResolution(TemporalResolution.Month));
            }
        }

        /// <summary>Gets the value of this time span in days. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsDays
        {
            get
            {
                RequireNonEmpty();
                // Going from a finer unit, this rounds: 36 hours' worth of minutes (2160 minutes,
                // 1.5 days) gives 2 days.
                return (long)Math.Round(GetAsResolution(TemporalResolution.Day));
            }
        }

        /// <summary>Gets the value of this time span in minutes. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsMinutes
        {
            get
            {
                RequireNonEmpty();
                return (long)Math.Round(GetAsResolution(TemporalResolution.Minute));
            }
        }

        /// <summary>Gets the value of this time span in seconds. An exception will be thrown if this object is
        /// empty.</summary>
        /// <returns>A <see cref="T:KN{long}"/>.</returns>
        public long AsSeconds
        {
            get
            {
                RequireNonEmpty();
                // Second counts from years and centuries grow fast. One century is 3153600000
                // seconds, so very large century counts go past the range of long when cast.
                return (long)Math.Round(GetAsResolution(TemporalResolution.Second));
            }
        }

        /// <summary>Gets a string representation of an instance of this class, which can be stored in a
        /// text-based storage and later converted back to an instance of this class.</summary>
        public string AsStorable
        {
            get { return GetAsStorable(); }
        }

        /// <summary>Gets a displayable, culture-sensitive string representation of the provided fuzzy
        /// timespan, which can be stored in a text-based storage and later converted back to an
        /// instance of this class.</summary>
        public string AsDisplayable
        {
            get { return FormatForDisplay(this); }
        }
        #endregion

        #region Operations

        /// <summary>Creates a new time span object which is the same as this one but in the provided resolution.</summary>
        /// <param name="tmpresRequired">The needed temporal resolution.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/>.</returns>
        public FuzzyTimeSpan ChangeResolution(TemporalResolution tmpresRequired)
        {
            // Changing the resolution of an empty span throws, instead of producing a zero count.
            RequireNonEmpty();
            // The conversion rounds, so it can lose information. For example, 45 days becomes 2
            // months, which converts back to 60 days, and a span shorter than half a unit becomes
            // a count of 0.
            return (new FuzzyTimeSpan(tmpresRequired, (long)Math.Round(GetAsResolution(tmpresRequired), 0)));
        }
        #endregion

        /// <summary>Checks if this time span is empty.</summary>
        /// <exception cref="T:KN{System.InvalidOperationException}">If this time span is empty.</exception>
        private void RequireNonEmpty()
        {
            if(IsEmpty)
            {
                throw new InvalidOperationException("This fuzzy time span is empty. Please call one of the"
                    + " static factory methods to create a valid instance.");
            }
        }

        /// <summary>Gets the lowest of the two provided resolutions.</summary>
        /// <param name="tmpres1">The first temporal resolution.</param>
        /// <param name="tmpres2">The second temporal resolution.</param>
        /// <returns>A <see cref="T:KN{TemporalResolution}"/>.</returns>
        private static TemporalResolution GetLowestResolution(TemporalResolution tmpres1,
            TemporalResolution tmpres2)
        {
            // The numeric values of the TemporalResolution members decide which resolution counts
            // as finer, so reordering the enum changes the unit every sum is computed in.
            return (TemporalResolution)Math.Max((byte)tmpres1, (byte)tmpres2);
        }

        #region Get value in another resolution

        /// <summary>Returns the specified duration in a given resolution. Note that the duration is computed in the last
        /// resolution and hence is floating point -- it is your responsibility if you want to store it as an integer.</summary>
        /// <param name="tmpresNeeded">The temporal resolution you want to use.</param>
        /// <returns>A <see cref="T:KN{double}"/>.</returns>
        private double GetAsResolution(TemporalResolution tmpresNeeded)
        {
            // Every resolution except Unknown maps to one converter. Unknown lands in the default
            // branch and throws ArgumentOutOfRangeException.
            switch(tmpresNeeded)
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
                    {
                        // Note: This should also run if you try to call .Unknown.GetAsResolution(), which makes no sense
                        throw new ArgumentOutOfRangeException("tmpresNeeded");
                    }
            }
        }

        /// <summary>Gets the value of this time span in centuries as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsCenturies()
        {
            // All converters share one calendar: a century is 100 years, a decade 10 years, a year
            // 365 days, a month 30 days, a day 24 hours, with no leap days. Year and month are
            // tied through days, not through 12 months, except in the direct year-and-month cases.
            double dValue = m_lUnitCount;

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    return (dValue);
                case TemporalResolution.Decade:
                    return (dValue / 10D);
                case TemporalResolution.Year:
                    return (dValue / 100D);
                case TemporalResolution.Month:
                    return (dValue / 100D / 12D);
                case TemporalResolution.Day:
                    return (dValue / 100D / 365D);
                case TemporalResolution.Minute:
                    return (dValue / 100D / 365D / 24D / 60D);
                case TemporalResolution.Second:
                    return (dValue / 100D / 365D / 24D / 60D / 60D);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }

        /// <summary>Gets the value of this time span in decades as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsDecades()
        {
            double dValue = m_lUnitCount;

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    return (dValue * 10D);
                case TemporalResolution.Decade:
                    return (dValue);
                case TemporalResolution.Year:
                    return (dValue / 10D);
                case TemporalResolution.Month:
                    return (dValue / 10D / 12D);
                case TemporalResolution.Day:
                    return (dValue / 10D / 365D);
                case TemporalResolution.Minute:
                    return (dValue / 10D / 365D / 24D / 60D);
                case TemporalResolution.Second:
                    return (dValue / 10D / 365D / 24D / 60D / 60D);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }

        /// <summary>Gets the value of this time span in years as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsYears()
        {
            double dValue = m_lUnitCount;

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    return (dValue * 100D);
                case TemporalResolution.Decade:
                    return (dValue * 10D);
                case TemporalResolution.Year:
                    return (dValue);
                case TemporalResolution.Month:
                    // Within this method, 12 months is exactly one year, although through days 12
                    // months is only 360 / 365 of a year.
                    return (dValue / 12D);
                case TemporalResolution.Day:
                    return (dValue / 365D);
                case TemporalResolution.Minute:
                    return (dValue / 365D / 24D / 60D);
                case TemporalResolution.Second:
                    return (dValue / 365D / 24D / 60D / 60D);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }

        /// <summary>Gets the value of this time span in months as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsMonths()
        {
            double dValue = m_lUnitCount;

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    // Centuries and decades go to months through 12 months per year. They do not
                    // go through 365 days, so 1 century is 1200 months here, not 36500 / 30.
                    return (dValue * 100D * 12D);
                case TemporalResolution.Decade:
                    return (dValue * 10D * 12D);
                case TemporalResolution.Year:
                    return (dValue * 12D);
                case TemporalResolution.Month:
                    return (dValue);
                case TemporalResolution.Day:
                    // A day is 1/30 of a month here, while in GetAsYears it is 1/365 of a year, so
                    // a month-and-day round trip does not match a year-and-day one.
                    return (dValue / 30D);
                case TemporalResolution.Minute:
                    return (dValue / 30D / 24D / 60D);
                case TemporalResolution.Second:
                    return (dValue / 30D / 24D / 60D / 60D);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }

        /// <summary>Gets the value of this time span in days as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsDays()
        {
            double dValue = m_lUnitCount;

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    return (dValue * 100D * 365D);
                case TemporalResolution.Decade:
                    return (dValue * 10D * 365D);
                case TemporalResolution.Year:
                    return (dValue * 365D);
                case TemporalResolution.Month:
                    return (dValue * 30D);
                case TemporalResolution.Day:
                    return (dValue);
                case TemporalResolution.Minute:
                    return (dValue / 24D / 60D);
                case TemporalResolution.Second:
                    return (dValue / 24D / 60D / 60D);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }

        /// <summary>Gets the value of this time span in minutes as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsMinutes()
        {
            double dValue = m_lUnitCount;

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    return (dValue * 100D * 365D * 24D * 60D);
                case TemporalResolution.Decade:
                    return (dValue * 10D * 365D * 24D * 60D);
                case TemporalResolution.Year:
                    return (dValue * 365D * 24D * 60D);
                case TemporalResolution.Month:
                    return (dValue * 30D * 24D * 60D);
                case TemporalResolution.Day:
                    return (dValue * 24D * 60D);
                case TemporalResolution.Minute:
                    return (dValue);
                case TemporalResolution.Second:
                    return (dValue / 60D);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }

        /// <summary>Gets the value of this time span in seconds as a floating point number. It
        /// works for any resolution except unknown.</summary>
        private double GetAsSeconds()
        {
            double dValue = m_lUnitCount;

            switch (Resolution)
            {
                case TemporalResolution.Century:
                    // One century is 100 * 365 * 86400 = 3153600000 seconds.
                    return (dValue * 100D * 365D * 24D * 60D * 60D);
                case TemporalResolution.Decade:
                    return (dValue * 10D * 365D * 24D * 60D * 60D);
                case TemporalResolution.Year:
                    return (dValue * 365D * 24D * 60D * 60D);
                case TemporalResolution.Month:
                    // One month is 30 * 86400 = 2592000 seconds.
                    return (dValue * 30D * 24D * 60D * 60D);
                case TemporalResolution.Day:
                    return (dValue * 24D * 60D * 60D);
                case TemporalResolution.Minute:
                    return (dValue * 60D);
                case TemporalResolution.Second:
                    return (dValue);
                default:
                    {
                        // Note: This will always run if Resolution == .Unknown, which is fine
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }
        #endregion

        #region Get as string representation
        /// <summary>Gets a string representation of this instance of the class.</summary>
        /// <returns>A <see cref="T:KN{string}"/>.</returns>
        private string GetAsString()
        {
            string strRet;

            if(IsEmpty)
            {
                // Empty displays as "(empty)" in ToString, but as an empty string in
                // AsDisplayable.
                strRet = "(empty)";
            }
            else
            {
                switch(Resolution)
                {
                    case TemporalResolution.Century:
                        // This output is for reading only: the English unit word follows the raw
                        // signed count, as in "-3 days". Neither parser reads this form back.
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "century", "centuries"));
                        break;
                    case TemporalResolution.Decade:
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "decade", "decades"));
                        break;
                    case TemporalResolution.Year:
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "year", "years"));
                        break;
                    case TemporalResolution.Month:
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "month", "months"));
                        break;
                    case TemporalResolution.Day:
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "day", "days"));
                        break;
                    case TemporalResolution.Minute:
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "minute", "minutes"));
                        break;
                    case TemporalResolution.Second:
                        strRet = string.Format("{0} {1}", m_lUnitCount, GetSingularOrPlural(m_lUnitCount,
                            "second", "seconds"));
                        break;
                    default:
                        {
                            // Note: This should never run if IsEmpty == false
                            throw new ArgumentOutOfRangeException("Resolution");
                        }
                }
            }

            return strRet;
        }

        /// <summary>Gets a singular or a plural string representation as a function of the provided count.</summary>
        /// <param name="lCount">The count.</param>
        /// <param name="strSingular">The singular form.</param>
        /// <param name="strPlural">The plural form.</param>
        /// <returns>A <see cref="T:KN{string}"/>.</returns>
        private string GetSingularOrPlural(long lCount, string strSingular, string strPlural)
        {
            // Only a count of exactly 1 takes the singular, so 0 and -1 are shown with the plural.
            if(lCount == 1)
            {
                return strSingular;
            }

            return strPlural;
        }

        /// <summary>Gets a string representation of the sign for the provided value, to be used by the
        /// text-based serialization.</summary>
        /// <param name="ftsValue">The fuzzy timespan value whose sign we are interested in.</param>
        /// <returns>A <see cref="T:KN{string}"/>.</returns>
        private static string EncodeSignForStorable(FuzzyTimeSpan ftsValue)
        {
            // A zero count is stored with "+", because only negative counts get "-". Empty spans
            // never reach the sign in the output.
            switch(ftsValue.Sign)
            {
                case -1:
                    {
                        return "-";
                    }
                case 0:
                case +1:
                    {
                        return "+";
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("Sign");
                    }
            }
        }

        /// <summary>Gets -1 or +1, depending on whether the provided string indicates, when parsed by
        /// <see cref="M:KN{FuzzyTimeSpan.EncodeSignForStorable(FuzzyTimeSpan)}"/>, to use the sign for negative or positive components.</summary>
        /// <param name="strValue">The string value to parse.</param>
        /// <returns>A <see cref="T:KN{int}"/>, either -1 or +1.</returns>
        private static int DecodeSignForStorable(string strValue)
        {
            // The first character of the whole stored string must be '+' or '-'. Anything else
            // raises ArgumentOutOfRangeException, not FormatException, and an empty string fails
            // on the index access before the switch.
            switch(strValue[0])
            {
                case '-':
                    {
                        return -1;
                    }

                case '+':
                    {
                        return +1;
                    }

                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
        }

        // non continuous units (e.g. month = [1..12]) need special treatment because we internally need to work with
        // a continuous number of units (e.g. to have 1 month = 30 days, then 25 days is basically a month and five days),
        // but we do not want the ugly output 25 days when simply showing 1 month -- if certain fancier displays are
        // needed, our .Normalize* methods need to be extended to accommodate this sort of case vectors

        private struct TimeSpanSpec
        {
            /// <summary>
            /// All parts are non-negative when built from an absolute count, because the sign is
            /// stored separately in the storable form.
            /// </summary>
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

        /// <summary>Returns the provided value in a dimension where the provided number of centuries also includes the
        /// given number of years, the provided number of years also includes the given number of months, and the
        /// provided number of months also includes the given number of days. The lowest resolution unit is years, and
        /// hence the given number of years is returned unchanged.</summary>
        /// <param name="lTotalCenturies">The total number of centuries.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeCenturies(long lTotalCenturies)
        {
            // Centuries are stored as a year count: 2 centuries become 200 years and are written
            // +0200!C.
            return (new TimeSpanSpec(lTotalCenturies * 100));
        }

        /// <summary>Returns the provided value in a dimension where the provided number of decades also includes the
        /// given number of years, the provided number of years also includes the given number of months, and the
        /// provided number of months also includes the given number of days. The lowest resolution unit is years, and
        /// hence the given number of years is returned unchanged.</summary>
        /// <param name="lTotalDecades">The total number of decades.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeDecades(long lTotalDecades)
        {
            // Decades are stored as a year count, so 3 decades become 30 years.
            return (new TimeSpanSpec(lTotalDecades * 10));
        }

        /// <summary>Returns the provided value in a dimension where the provided number of decades also includes the
        /// given number of years, the provided number of years also includes the given number of months, and the
        /// provided number of months also includes the given number of days. The lowest resolution unit is years, and
        /// hence the given number of years is returned unchanged.</summary>
        /// <param name="lYears">The total number of years.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeYears(long lYears)
        {
            return (new TimeSpanSpec(lYears));
        }

        /// <summary>Returns the provided value in a dimension where the provided number of months also includes the
        /// given number of days.</summary>
        /// <param name="lTotalMonths">The total number of months.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeMonths(long lTotalMonths)
        {
            // Fourteen months split into 1 year and 2 months, which is written +0001.02!M. Here a
            // year is 12 months, not 365 days.
            long lYears = lTotalMonths / 12;
            long lMonths = lTotalMonths - lYears * 12;

            return (new TimeSpanSpec(lYears, lMonths));
        }

        /// <summary>Returns the provided value in a dimension where a year has 365 days a month
        /// has 30 days.</summary>
        /// <param name="lTotalDays">The total number of days.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeDays(long lTotalDays)
        {
            // A year is 365 days and a month 30 days, so 400 days become 1 year, 1 month (35 / 30)
            // and 5 days. The month part therefore ranges from 0 to 12, because up to 364 leftover
            // days can remain after the years are taken out.
            long lYears = lTotalDays / 365;
            long lMonths = (lTotalDays - lYears * 365) / 30;
            long lDays = lTotalDays - (lYears * 365 + lMonths * 30);

            return (new TimeSpanSpec(lYears, lMonths, lDays));
        }

        /// <summary>Returns the provided value in a dimension where a year has 365 days, a month has 30 days, and a day
        /// has 24 hours.</summary>
        /// <param name="lTotalMinutes">The total number of minutes.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeMinutes(long lTotalMinutes)
        {
            // The divisors are 525600 = 365 * 24 * 60 minutes per year, 43200 = 30 * 24 * 60
            // minutes per month and 1440 minutes per day. For example, 4520 minutes become 3 days,
            // 3 hours and 20 minutes.
            long lYears = lTotalMinutes / 525600;
            long lMonths = (lTotalMinutes - lYears * 525600) / 43200;
            long lDays = (lTotalMinutes - lYears * 525600 - lMonths * 43200) / 1440;
            long lHours = (lTotalMinutes - lYears * 525600 - lMonths * 43200 - lDays * 1440) / 60;
            long lMinutes = lTotalMinutes - lYears * 525600 - lMonths * 43200 - lDays * 1440 - lHours * 60;

            return (new TimeSpanSpec(lYears, lMonths, lDays, lHours, lMinutes));
        }

        /// <summary>Returns the provided value in a dimension where a year has 365 days, a month has 30 days, and a day
        /// has 24 hours.</summary>
        /// <param name="lTotalSeconds">The total number of seconds.</param>
        /// <returns>A <see cref="F:KN{FuzzyTimeSpan.TimeSpanSpec}"/> object.</returns>
        private FuzzyTimeSpan.TimeSpanSpec NormalizeSeconds(long lTotalSeconds)
        {
            // The divisors are 31536000 = 365 * 86400 seconds per year, 2592000 = 30 * 86400
            // seconds per month, 86400 per day and 3600 per hour.
            long lYears = lTotalSeconds / 31536000;
            long lMonths = (lTotalSeconds - lYears * 31536000) / 2592000;
            long lDays = (lTotalSeconds - lYears * 31536000 - lMonths * 2592000) / 86400;
            long lHours = (lTotalSeconds - lYears * 31536000 - lMonths * 2592000 - lDays * 86400) / 3600;
            long lMinutes = (lTotalSeconds - lYears * 31536000 - lMonths * 2592000 - lDays * 86400 - lHours * 3600) / 60;
            long lSeconds = lTotalSeconds - lYears * 31536000 - lMonths * 2592000 - lDays * 86400 -
                lHours * 3600 - lMinutes * 60;

            return (new TimeSpanSpec(lYears, lMonths, lDays, lHours, lMinutes, lSeconds));
        }

        /// <summary>Gets a string representation of a <see cref="T:KN{FuzzyTimeSpan}"/>, which can be stored in a
        /// text-based storage and later converted to a <see cref="T:KN{FuzzyTimeSpan}"/>. The storable string representation
        /// has the following format:</summary>
        /// <remarks><para>
        /// (+|-)[0-9]{4}(.[0-9]{2})*![CTYMDNS]</para><para>
        /// The sign is followed by the number of years in four digits and, depending on the resolution, by the
        /// remaining months, days, hours, minutes and seconds in two digits each, separated by dots. The letter after
        /// the exclamation mark gives the resolution: C for centuries, T for decades, Y for years, M for months,
        /// D for days, N for minutes and S for seconds. For instance, +0200!C is two centuries, +0001.02!M is fourteen
        /// months, and -0000.00.03.05.20!N is minus three days, five hours and twenty minutes. An empty time span is
        /// stored as !Z, with no sign and no count.</para>
        /// </remarks>
        /// <returns>A <see cref="T:KN{string}"/>.</returns>
        private string GetAsStorable()
        {
            // The sign is taken from the signed count, and every branch below normalizes the
            // absolute value, so the numeric parts never carry a minus.
            string strSign = EncodeSignForStorable(this);

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeCenturies(Math.Abs(m_lUnitCount));
                        // The "0000" format sets a minimum width only. Year counts above 9999 are
                        // written with more digits, and the parser reads them back since it does
                        // not check widths.
                        return string.Format("{0}{1:0000}{2}{3}", strSign, tss.Years, "!", "C");
                    }
                case TemporalResolution.Decade:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeDecades(Math.Abs(m_lUnitCount));
                        return string.Format("{0}{1:0000}{2}{3}", strSign, tss.Years, "!", "T");
                    }
                case TemporalResolution.Year:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeYears(Math.Abs(m_lUnitCount));
                        return string.Format("{0}{1:0000}{2}{3}", strSign, tss.Years, "!", "Y");
                    }
                case TemporalResolution.Month:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeMonths(Math.Abs(m_lUnitCount));
                        // For example, -14 months is written -0001.02!M.
                        return string.Format("{0}{1:0000}.{2:00}{3}{4}", strSign, tss.Years, tss.Months, "!", "M");
                    }
                case TemporalResolution.Day:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeDays(Math.Abs(m_lUnitCount));
                        // For example, 400 days is written +0001.01.05!D. The month field can
                        // reach 12 here, so it is not a calendar month.
                        return string.Format("{0}{1:0000}.{2:00}.{3:00}{4}{5}", strSign, tss.Years, tss.Months,
                            tss.Days, "!", "D");
                    }
                case TemporalResolution.Minute:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeMinutes(Math.Abs(m_lUnitCount));
                        return string.Format("{0}{1:0000}.{2:00}.{3:00}.{4:00}.{5:00}{6}{7}", strSign,
                            tss.Years, tss.Months, tss.Days, tss.Hours, tss.Minutes, "!", "N");
                    }
                case TemporalResolution.Second:
                    {
                        FuzzyTimeSpan.TimeSpanSpec tss = NormalizeSeconds(Math.Abs(m_lUnitCount));
                        return string.Format("{0}{1:0000}.{2:00}.{3:00}.{4:00}.{5:00}.{6:00}{7}{8}",
                            strSign, tss.Years, tss.Months, tss.Days, tss.Hours, tss.Minutes, tss.Seconds,
                            "!", "S");
                    }
                case TemporalResolution.Unknown:
                    {
                        // An empty span is written as "!Z", with no sign and no numeric part. The
                        // parser relies on that when it skips sign handling for Z.
                        return string.Format("{0}{1}", "!", "Z");
                    }
                default:
                    {
                        // Note: This should never run if IsEmpty == false
                        throw new ArgumentOutOfRangeException("Resolution");
                    }
            }
        }
        #endregion

        #region Reverse get from string representation

        /// <summary>Gets an instance of a class from its storable string representation, as produced by <see cref="M:KN{FuzzyTimeSpan.GetAsStorable}"/>
        /// before.</summary>
        /// <param name="strStored">A string that was produced by <see cref="M:KN{FuzzyTimeSpan.GetAsStorable}"/> at some point
        /// in the past.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/>.</returns>
        /// <exception cref="T:KN{System.FormatException}">If the provided string was assumed to have been obtained with
        /// <see cref="M:KN{FuzzyTimeSpan.GetAsStorable}"/> but is malformed. Note that if the string was corrupted over storage
        /// or by accident, but not by purpose, it may still parse; if the corruption is very punctual, inf the word,
        /// then parsing may still succeed. For time spans with a resolution lower than .Centuries, corruptions can happen
        /// that will not be detected as such and produce a valid time span that is objectively wrong (e.g. if this time span
        /// was say 15 days but instead produces as result 001!D (one day), or otherwise 0000.15!M (zero years and fifteen
        /// months).</exception>
        private static FuzzyTimeSpan GetFromStorable(string strStored)
        {
            // The text must contain exactly one "!". Zero or several separators give a
            // FormatException.
            string[] astr = strStored.Split(new string[] { "!" }, StringSplitOptions.None);

            if(astr.Length != 2)
            {
                throw new FormatException("The provided data is not in the correct format: cannot find "
                    + "resolution separator.");
            }
            
            string strResolution = astr[1];

            int iSign;

            // The sign is read from the first character of the whole string, so for every
            // resolution other than Z the string must begin with '+' or '-'.
            if(strResolution != "Z")
            {
                iSign = FuzzyTimeSpan.DecodeSignForStorable(strStored);
            }
            else
            {
                // Z carries no sign, and its count is never used, so +1 is only a neutral value.
                iSign = +1;
            }

            // The sign character is removed before the numbers are split, or long.Parse would see
            // it in the first part.
            if(strResolution != "Z")
            {
                // Remove sign
                astr[0] = astr[0].Substring(1);
            }

            // Empty parts are dropped, so "0001..05" gives two parts instead of three and then
            // fails the part-count check for its resolution.
            string[] astrContents = (astr[0]).Split(new string[] {"."}, StringSplitOptions.RemoveEmptyEntries);

            // Every part is parsed before the count check and the resolution switch. A non-numeric
            // part makes long.Parse throw its FormatException here, outside the wrapping try
            // blocks below, and an oversized one throws OverflowException.
            long[] aCounts = astrContents.Select(str => long.Parse(str)).ToArray();

            switch(strResolution)
            {
                case "C":
                    {
                        // The stored number is a year count, so it is divided by 100 with integer
                        // division. For example, +0200!C gives 2 centuries, and a hand-edited
                        // +0250!C gives 2 centuries as well.
                        CheckContentCount(astrContents, 1);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            fts = FuzzyTimeSpan.FromCenturies(iSign * aCounts[0] / 100);
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "T":
                    {
                        CheckContentCount(astrContents, 1);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            // The stored number is a year count, divided by 10 with integer
                            // truncation, so +0030!T gives 3 decades.
                            fts = FuzzyTimeSpan.FromDecades(iSign * aCounts[0] / 10);
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "Y":
                    {
                        CheckContentCount(astrContents, 1);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            fts = FuzzyTimeSpan.FromYears(iSign * aCounts[0]);
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "M":
                    {
                        CheckContentCount(astrContents, 2);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            // Years and months are added back with 12 months per year, so
                            // +0001.02!M gives 14 months. A month part of 12 or more is accepted
                            // as it stands.
                            fts = FuzzyTimeSpan.FromMonths(iSign * (aCounts[0] * 12 + aCounts[1]));
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "D":
                    {
                        CheckContentCount(astrContents, 3);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            // This uses the same 365-day year and 30-day month as NormalizeDays,
                            // so +0001.01.05!D gives 365 + 30 + 5 = 400 days.
                            fts = FuzzyTimeSpan.FromDays(iSign * (aCounts[0] * 365 + aCounts[1] * 30 + aCounts[2]));
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "N":
                    {
                        CheckContentCount(astrContents, 5);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            // The arithmetic is checked nowhere, so an overflowing sum wraps
                            // silently instead of reaching the catch block.
                            fts = FuzzyTimeSpan.FromMinutes(iSign * (aCounts[0] * 365 * 24 * 60 + aCounts[1] * 30 * 24 * 60 +
                                aCounts[2] * 24 * 60 + aCounts[3] * 60 + aCounts[4]));
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "S":
                    {
                        CheckContentCount(astrContents, 6);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            // This uses the same 365-day year and 30-day month as
                            // NormalizeSeconds. The sum of all six parts is the total second count
                            // before the sign is applied.
                            fts = FuzzyTimeSpan.FromSeconds(iSign * (aCounts[0] * 365 * 24 * 60 * 60 + aCounts[1] * 30 * 24 * 60 * 60 +
                                aCounts[2] * 24 * 60 * 60 + aCounts[3] * 60 * 60 + aCounts[4] * 60 + aCounts[5]));
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                case "Z":
                    {
                        // "!Z" must have nothing in front of the separator. Any digits there fail
                        // this check.
                        CheckContentCount(astrContents, 0);

                        FuzzyTimeSpan fts = FuzzyTimeSpan.Empty;

                        try
                        {
                            fts = Empty;
                        }
                        catch(Exception x)
                        {
                            throw new FormatException("The provided data is not in the correct format: cannot "
                                + "parse.", x);
                        }

                        return fts;
                    }
                default:
                    {
                        // An unrecognised resolution letter raises ArgumentOutOfRangeException
                        // rather than FormatException, so callers catching only FormatException do
                        // not see it.
                        throw new ArgumentOutOfRangeException("strResolution");
                    }
            }
        }

        private static void CheckContentCount(string[] astrContents, int iExpected)
        {
            // Each resolution fixes its part count: 1 for C, T and Y, 2 for M, 3 for D, 5 for N, 6
            // for S and 0 for Z.
            if(astrContents.Length != iExpected)
            {
                throw new FormatException(string.Format("The provided data is not in the correct format: {0} content "
                    + "items were expected, but {1} were found.", iExpected, astrContents.Length));
            }
        }
        #endregion

        #region Parse display representation
        /// <summary>Gets a string representation of the sign for the provided value.</summary>
        /// <param name="ftsValue">The fuzzy timespan value whose sign we are interested in.</param>
        /// <returns>A <see cref="T:KN{string}"/>.</returns>
        private static string EncodeSignForDisplay(FuzzyTimeSpan ftsValue)
        {
            switch(ftsValue.Sign)
            {
                case -1:
                    {
                        return "-";
                    }
                case 0:
                case +1:
                    {
                        // Positive and zero counts are displayed without a sign, which
                        // DecodeSignForDisplay reads as positive.
                        return "";
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("Sign");
                    }
            }
        }

        /// <summary>Gets -1 or +1, depending on whether the provided string indicates, when parsed by
        /// <see cref="M:KN{FuzzyTimeSpan.EncodeSignForDisplay(FuzzyTimeSpan)}"/>, to use the sign for negative or positive components.</summary>
        /// <param name="strValue">The string value to parse.</param>
        /// <returns>A <see cref="T:KN{int}"/>, either -1 or +1.</returns>
        private static int DecodeSignForDisplay(string strValue)
        {
            // Any first character other than '-' means positive, so a leading '+' stays in the
            // number and is left for long.Parse to accept.
            switch(strValue[0])
            {
                case '-':
                    {
                        return -1;
                    }

                default:
                    {
                        return +1;
                    }
            }
        }

        /// <summary>Gets a culture-sensitive string representation a <see cref="T:KN{FuzzyTimeSpan}"/> for displaying
        /// purposes only.</summary>
        /// <param name="ftsValue">The fuzzy time span whose string representation we are interested in.</param>
        /// <returns>A <see cref="T:KN{string}"/>.</returns>
        private static string FormatForDisplay(FuzzyTimeSpan ftsValue)
        {
            string strRet;

            if(ftsValue.IsEmpty)
            {
                strRet = string.Empty;
            }
            else
            {
                // The display form is the signed count, one space and a lower-case resolution
                // letter. For example, -3 days becomes "-3 d", and 2 centuries become "2 c".
                string strSign = EncodeSignForDisplay(ftsValue) + Math.Abs(ftsValue.m_lUnitCount).ToString()
                    + " ";
                switch(ftsValue.Resolution)
                {
                    case TemporalResolution.Century:
                        // ToLower uses the current culture, so the letter case depends on the
                        // culture in effect, which is the culture-sensitive part of this form.
                        strRet = strSign + "C".ToLower();
                        break;
                    case TemporalResolution.Decade:
                        strRet = strSign + "T".ToLower();
                        break;
                    case TemporalResolution.Year:
                        strRet = strSign+ "Y".ToLower();
                        break;
                    case TemporalResolution.Month:
                        strRet = strSign + "M".ToLower();
                        break;
                    case TemporalResolution.Day:
                        strRet = strSign + "D".ToLower();
                        break;
                    case TemporalResolution.Minute:
                        strRet = strSign + "N".ToLower();
                        break;
                    case TemporalResolution.Second:
                        strRet = strSign + "S".ToLower();
                        break;
                    default:
                        {
                            // Note: This should never run if IsEmpty == false
                            throw new ArgumentOutOfRangeException("Resolution");
                        }
                }
            }

            return strRet;
        }

        /// <summary>Parses the provided culture-sensitive, displayable string a fuzzy timespan for displaying
        /// purposes only.</summary>
        /// <param name="strValue">The displayable string representation of a fuzzy time span.</param>
        /// <returns>A <see cref="T:KN{FuzzyTimeSpan}"/>.</returns>
        private static FuzzyTimeSpan Parse(string strValue)
        {
            FuzzyTimeSpan fts;

            // An empty string is the display form of an empty span, so it parses back to Empty. A
            // null input is not matched here and fails on the length check.
            if(strValue == string.Empty)
            {
                fts = FuzzyTimeSpan.Empty;
            }
            else
            {
                // The shortest accepted input is one digit followed by a suffix, as in "5d".
                if(strValue.Length < 2)
                {
                    throw new FormatException("The provided value must be at least 2 characters long.");
                }

                // The last character is the resolution letter, compared case-insensitively.
                // Everything between the optional '-' and that letter is the number.
                string strSuffix = strValue.Last().ToString();
                int iSign = DecodeSignForDisplay(strValue);

                long lCount;
                if(iSign == -1)
                {
                    // For "-3 d", this takes "3 " and cuts off both the sign and the suffix.
                    // long.Parse allows the trailing space by default, which is what lets the
                    // display form round-trip.
                    lCount = long.Parse(strValue.Substring(1, strValue.Length - 2));
                }
                else
                {
                    lCount = long.Parse(strValue.Substring(0, strValue.Length - 1));
                }

                // The sign is applied only after parsing, because the '-' was cut off the number.
                lCount *= iSign;

                switch(strSuffix.ToUpper())
                {
                    case "C":
                        {
                            fts = FromCenturies(lCount);
                            break;
                        }
                    case "T":
                        {
                            fts = FromDecades(lCount);
                            break;
                        }
                    case "Y":
                        {
                            fts = FromYears(lCount);
                            break;
                        }
                    case "M":
                        {
                            fts = FromMonths(lCount);
                            break;
                        }
                    case "D":
                        {
                            fts = FromDays(lCount);
                            break;
                        }
                    case "N":
                        {
                            fts = FromMinutes(lCount);
                            break;
                        }
                    case "S":
                        {
                            fts = FromSeconds(lCount);
                            break;
                        }
                    default:
                        {
                            // An unknown suffix is rejected only after the count has parsed, so an
                            // input with a bad number and a bad suffix reports the number.
                            throw new FormatException("The suffix character '" + strSuffix + "' is unrecognized.");
                        }
                }
            }

            return fts;
        }
        #endregion
    }
}
