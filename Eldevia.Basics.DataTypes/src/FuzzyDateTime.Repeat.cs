using System;
using System.Globalization;

namespace Eldevia.Basics.DataTypes
{
    /// <summary>
    /// Represents a uncertain time in the past or future. Can represent a century, decade, year, month, day, minute or second.
    /// </summary>
    public readonly struct FuzzyDateTime : IComparable, IComparable<FuzzyDateTime>
    {
        /// <summary>
        /// Empty instance of FuzzyDateTime.
        /// </summary>
        public static FuzzyDateTime Empty => new(TemporalResolution.Unknown,default,0);

        /// <summary>
        /// Create a FuzzyDateTime object at the Century resolution.
        /// </summary>
        /// <param name="iCentury">The century, expressed as a number.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromCentury(int iCentury)
        {
            EnsureValidCentury(iCentury);

            // m_dt is left at default because a century lives only in the number field.
            return new FuzzyDateTime(TemporalResolution.Century,default,iCentury);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Decade resolution.
        /// </summary>
        /// <param name="iDecade">The decade, expressed as a number.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        /// <remarks>
        /// FromDecade(60) means the 60s.
        /// FromDecade(2001) is not valid, more is the pity.
        /// </remarks>
        public static FuzzyDateTime FromDecade(int iDecade)
        {
            // A failing check throws before any instance is built, so an invalid decade never
            // exists as a value.
            EnsureValidDecade(iDecade);

            return new FuzzyDateTime(TemporalResolution.Decade, default, iDecade);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Year resolution.
        /// </summary>
        /// <param name="iYear">The year, expressed as a four-digit number. A two-digit year is not converted - ie it is not treated as being in the 21st century.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromYear(int iYear)
        {
            // DateTime throws ArgumentOutOfRangeException for years outside 1-9999. A year of 24
            // stays the year 24.
            return new FuzzyDateTime(TemporalResolution.Year, new DateTime(iYear, 1, 1), 0);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Month resolution.
        /// </summary>
        /// <param name="iYear">The year, expressed as a four-digit number. A two-digit year is not converted - ie it is not treated as being in the 21st century.</param>
        /// <param name="iMonth">The month, expressed as a number (1, 2, ..., 11, 12).</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromYearMonth(int iYear, int iMonth)
        {	
            return new FuzzyDateTime(TemporalResolution.Month, new DateTime(iYear, iMonth, 1), 0);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Day resolution.
        /// </summary>
        /// <param name="dtDate">A .NET DateTime object specifying the date.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDate(DateTime dtDate)
        {
            // Only the date part is kept, and the time of day is dropped.
            return new FuzzyDateTime(TemporalResolution.Day, dtDate.Date, 0);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Day resolution.
        /// </summary>
        /// <param name="iYear">The year, expressed as a four-digit number. A two-digit year is not converted - ie it is not treated as being in the 21st century.</param>
        /// <param name="iMonth">The month, expressed as a number (1, 2, ..., 11, 12).</param>
        /// <param name="iDay">The day, expressed as a number in the range 1-31.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDate(int iYear, int iMonth, int iDay)
        {
            return FromDate(new DateTime(iYear, iMonth, iDay));
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Minute resolution.
        /// </summary>
        /// <param name="dtDate">A .NET DateTime object specifying the date.</param>
        /// <param name="iHour">The hour, in the range 0-23.</param>
        /// <param name="iMinute">The minute, in the range 0-59.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDateHourMinute(DateTime dtDate, int iHour, int iMinute)
        {
            // Seconds and sub-second parts of the given date are discarded. Only its year, month
            // and day are used.
            return new FuzzyDateTime(
                TemporalResolution.Minute,
                new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, iHour, iMinute, 0),
                0);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Minute resolution.
        /// </summary>
        /// <param name="iYear">The year, expressed as a four-digit number. A two-digit year is not converted - ie it is not treated as being in the 21st century.</param>
        /// <param name="iMonth">The month, expressed as a number (1, 2, ..., 11, 12).</param>
        /// <param name="iDay">The day, expressed as a number in the range 1-31.</param>
        /// <param name="iHour">The hour, in the range 0-23.</param>
        /// <param name="iMinute">The minute, in the range 0-59.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDateHourMinute(int iYear, int iMonth, int iDay, int iHour, int iMinute)
        {
            return FromDateHourMinute(new DateTime(iYear, iMonth, iDay), iHour, iMinute);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Second resolution.
        /// </summary>
        /// <param name="dtDateAndTime">A .NET DateTime object specifying the date and time.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDateAndTime(DateTime dtDateAndTime)
        {
            // The DateTime is stored at second resolution, and any fraction of a second is dropped.
            return new FuzzyDateTime(TemporalResolution.Second, new DateTime(dtDateAndTime.Ticks - dtDateAndTime.Ticks % TimeSpan.TicksPerSecond, dtDateAndTime.Kind), 0);
        }

        /// <summary>
        /// Create a FuzzyDateTime object at the Second resolution.
        /// </summary>
        /// <param name="iYear">The year, expressed as a four-digit number. A two-digit year is not converted - ie it is not treated as being in the 21st century.</param>
        /// <param name="iMonth">The month, expressed as a number (1, 2, ..., 11, 12).</param>
        /// <param name="iDay">The day, expressed as a number in the range 1-31.</param>
        /// <param name="iHour">The hour, in the range 0-23.</param>
        /// <param name="iMinute">The minute, in the range 0-59.</param>
        /// <param name="iSecond">The second, in the range 0-59.</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDateAndTime(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            return FromDateAndTime(new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond));
        }

        /// <summary>
        /// Create a FuzzyDateTime object from a storable string.
        /// </summary>
        /// <param name="strStored">The storable string</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromStorable(string strStored)
        {
            return GetFromStorable(strStored);
        }

        /// <summary>
        /// Create a FuzzyDateTime object from a displayable string.
        /// </summary>
        /// <param name="strDisplayed">The displayable string</param>
        /// <returns>A valid fuzzy date/time object.</returns>
        public static FuzzyDateTime FromDisplayable(string strDisplayed)
        {
            return Parse(strDisplayed);
        }

        /// <summary>
        /// Year through Second keep their value in m_dt and leave m_iDecadeOrCentury at 0. Century
        /// and Decade keep theirs in m_iDecadeOrCentury and leave m_dt at default. Every getter
        /// switches on the resolution to pick the right field.
        /// </summary>
        private FuzzyDateTime(TemporalResolution tmpres, DateTime dt, int iDecadeOrCentury)
        {
            m_tmpres = tmpres;
            m_dt = dt;
            m_iDecadeOrCentury = iDecadeOrCentury;
        }

        #region Basic concrete type members

        /// <summary>
        /// Converts the value of this instance to its equivalent (English) string representation.
        /// </summary>
        /// <returns>Equivalent string representation of the value of this instance.</returns>
        public override string ToString()
        {
            return GetAsString();
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current instance.
        /// </summary>
        /// <param name="obj">Object to compare.</param>
        /// <returns>true if the object is equal to the current instance, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Any non-FuzzyDateTime object, including a boxed DateTime, is unequal.
            if (!(obj is FuzzyDateTime))
            {
                return false;
            }

            FuzzyDateTime fdt = (FuzzyDateTime)obj;

            return Equals(fdt);
        }

        /// <summary>
        /// Determines whether the specified FuzzyDateTime instance is equal to the current instance.
        /// </summary>
        /// <param name="fdt">FuzzyDateTime instance to compare.</param>
        /// <returns>true if the instance is equal to the current instance, otherwise false.</returns>
        public bool Equals(FuzzyDateTime fdt)
        {
            // Two empties are equal. An empty and a non-empty value are never equal, which avoids
            // AsSecond throwing on the empty one.
            if (IsEmpty && fdt.IsEmpty)
            {
                return true;
            }

            if (IsEmpty || fdt.IsEmpty)
            {
                return false;
            }

            // Equality compares the representative instants, so values at different resolutions
            // can be equal. For example, FromYear(2020) equals FromDateAndTime(2020, 6, 30, 12, 0,
            // 0), because a year stands for noon on 30 June.
            return AsSecond.Equals(fdt.AsSecond);
        }

        /// <summary>
        /// Determines whether the specified FuzzyDateTime instance is equal to the current instance.
        /// </summary>
        /// <param name="fdt">FuzzyDateTime instance to compare.</param>
        /// <param name="bFuzzy">If true the comparison is done in fuzzy mode; that is, with the smallest of the two FuzzyDateTime instances changed to the resolution of the other first.</param>
        /// <returns>true if the instance is (fuzzily) equal to the current instance, otherwise false.</returns>
        public bool Equals(FuzzyDateTime fdt, bool bFuzzy)
        {
            if (!bFuzzy)
            {
                return Equals(fdt);
            }

            if (IsEmpty && fdt.IsEmpty)
            {
                return true;
            }

            if (IsEmpty || fdt.IsEmpty)
            {
                return false;
            }

            // Do comparison in fuzzy mode
            return Equals(fdt.ChangeResolution(Resolution)) || ChangeResolution(fdt.Resolution).Equals(fdt);
        }

        /// <summary>
        /// Returns the hash code for the instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for the instance.</returns>
        public override int GetHashCode()
        {
            return IsEmpty ? 0 : AsSecond.GetHashCode();
        }

        #endregion Basic concrete type members

        #region Only one explicit conversion operator needed

        /// <summary>
        /// Explicit conversion of this instance to a DateTime instance (at highest possible resolution, ie including seconds).
        /// </summary>
        /// <param name="fdt">Instance of FuzzyDateTime.</param>
        /// <returns>Equivalent instance of DateTime.</returns>
        public static explicit operator DateTime(FuzzyDateTime fdt)
        {
            return fdt.AsSecond;
        }

        #endregion

        #region Operator overloads

        /// <summary>
        /// Overloaded operator ==.
        /// Two instances of FuzzyDateTime are compared.
        /// </summary>
        /// <param name="fdt1">First instance of FuzzyDateTime.</param>
        /// <param name="fdt2">Second instance of FuzzyDateTime.</param>
        /// <returns>True if the first FuzzyDateTime instance is equal to the second.</returns>
        public static bool operator ==(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
        {
            return fdt1.Equals(fdt2);
        }

        /// <summary>
        /// Overloaded operator !=.
        /// Two instances of FuzzyDateTime are compared.
        /// </summary>
        /// <param name="fdt1">First instance of FuzzyDateTime.</param>
        /// <param name="fdt2">Second instance of FuzzyDateTime.</param>
        /// <returns>True if the first FuzzyDateTime instance is not equal to the second.</returns>
        public static bool operator !=(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
        {
            return !(fdt1 == fdt2);
        }

        /// <summary>
        /// Overloaded operator &lt;.
        /// Two instances of FuzzyDateTime are compared.
        /// </summary>
        /// <param name="fdt1">First instance of FuzzyDateTime.</param>
        /// <param name="fdt2">Second instance of FuzzyDateTime.</param>
        /// <returns>True if the first FuzzyDateTime instance is less than the second.</returns>
        public static bool operator <(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
        {
            return fdt1.CompareTo(fdt2) < 0;
        }

        /// <summary>
        /// Overloaded operator &gt;.
        /// Two instances of FuzzyDateTime are compared.
        /// </summary>
        /// <param name="fdt1">First instance of FuzzyDateTime.</param>
        /// <param name="fdt2">Second instance of FuzzyDateTime.</param>
        /// <returns>True if the first FuzzyDateTime instance is greater than the second.</returns>
        public static bool operator >(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
        {
            return fdt1.CompareTo(fdt2) > 0;
        }

        /// <summary>
        /// Overloaded operator &lt;=.
        /// Two instances of FuzzyDateTime are compared.
        /// </summary>
        /// <param name="fdt1">First instance of FuzzyDateTime.</param>
        /// <param name="fdt2">Second instance of FuzzyDateTime.</param>
        /// <returns>True if the first FuzzyDateTime instance is less than or equal to the second.</returns>
        public static bool operator <=(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
        {
            return fdt1.CompareTo(fdt2) <= 0;
        }

        /// <summary>
        /// Overloaded operator &gt;=.
        /// Two instances of FuzzyDateTime are compared.
        /// </summary>
        /// <param name="fdt1">First instance of FuzzyDateTime.</param>
        /// <param name="fdt2">Second instance of FuzzyDateTime.</param>
        /// <returns>True if the first FuzzyDateTime instance is greater than or equal to the second.</returns>
        public static bool operator >=(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
        {
            return fdt1.CompareTo(fdt2) >= 0;
        }

        /// <summary>
        /// Overloaded operator +.
        /// Shifts a FuzzyDateTime ahead in time by the specified span.
        /// </summary>
        /// <param name="fdt">FuzzyDateTime instance.</param>
        /// <param name="fts">FuzzyTimeSpan instance.</param>
        /// <returns>A new FuzzyDateTime instance, shift forward by the specified time span.</returns>
        public static FuzzyDateTime operator +(FuzzyDateTime fdt, FuzzyTimeSpan fts)
        {
            // Shifting an empty value throws. There is no instant to shift from.
            fdt.RequireNonEmpty();

            // An empty span is treated as a zero span at this value's resolution, so adding it
            // returns the same value instead of failing.
            if(fts.IsEmpty)
            {
                fts = FuzzyTimeSpan.Create(fdt.Resolution, 0);
            }

            // The shift is done on the representative second and the result is cut back to the
            // original resolution. Year 2020 plus one year of seconds starts from 2020-06-30
            // 12:00:00 and lands in 2021, which gives Year 2021.
            return FromDateAndTime(fdt.AsSecond + TimeSpan.FromSeconds(fts.AsSeconds)).ChangeResolution(fdt.Resolution);
        }

        /// <summary>
        /// Overloaded operator +.
        /// Shifts a FuzzyDateTime ahead in time by the specified span.
        /// </summary>
        /// <param name="fts">FuzzyTimeSpan instance.</param>
        /// <param name="fdt">FuzzyDateTime instance.</param>
        /// <returns>A new FuzzyDateTime instance, shift forward by the specified time span.</returns>
        public static FuzzyDateTime operator +(FuzzyTimeSpan fts, FuzzyDateTime fdt)
        {
            return fdt + fts;
        }

        /// <summary>
        /// Overloaded operator -.
        /// Shifts a FuzzyDateTime back in time by the specified span.
        /// </summary>
        /// <param name="fdt">FuzzyDateTime instance.</param>
        /// <param name="fts">FuzzyTimeSpan instance.</param>
        /// <returns>A new FuzzyDateTime instance, shift backward by the specified time span.</returns>
        public static FuzzyDateTime operator -(FuzzyDateTime fdt, FuzzyTimeSpan fts)
        {
            // Subtraction is addition of the negated span, so the same rounding back to the
            // original resolution applies.
            return fdt + fts.Negation;
        }

        #endregion Operator overloads

        #region IComparable implementers

        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// An exception is raised if the other object is of a different type.
        /// </summary>
        /// <param name="obj">Instance of FuzzyDateTime to compare.</param>
        /// <returns>
        /// An Int32 value that indicates the relative order of the objects being compared. 
        /// The return value has these meanings: -1 = this object is less; 0 = this object equal to the second one; 1 = this object is greater.
        /// </returns>
        public int CompareTo(object obj)
		{
            // A null argument also fails this test and raises ArgumentException.
            if(!(obj is FuzzyDateTime))
            {
                throw new ArgumentException("Cannot compare objects of different types.");
            }

			FuzzyDateTime fdt = (FuzzyDateTime)obj;

			return CompareTo(fdt);
		}

        /// <summary>
        /// Compares the current instance with another FuzzyDateTime instance.
        /// </summary>
        /// <param name="fdtOther">Instance of FuzzyDateTime to compare.</param>
        /// <returns>
        /// An Int32 value that indicates the relative order of the objects being compared. 
        /// The return value has these meanings: -1 = this object is less; 0 = this object equal to the second one; 1 = this object is greater.
        /// </returns>
        public int CompareTo(FuzzyDateTime fdtOther)
        {
            // Empty sorts before every non-empty value, and two empties compare equal. Only
            // non-empty values reach the AsSecond comparison below.
            if(Resolution == TemporalResolution.Unknown)
            {
                if(fdtOther.Resolution == TemporalResolution.Unknown)
                {
                    return 0;
                }

                return -1;
            }

            if(fdtOther.Resolution == TemporalResolution.Unknown)
            {
                return 1;
            }

            // Ordering uses the representative second, so the Year 2020 (2020-06-30 12:00) sorts
            // after the Day 2020-03-17.
            if(AsSecond < fdtOther.AsSecond)
            {
                return -1;
            }

            if(AsSecond > fdtOther.AsSecond)
            {
                return 1;
            }

            return 0;
        }

        #endregion IComparable implementers

        #region Public properties

        /// <summary>
        /// The resolution at which this FuzzyDateTime instance is represented; for example, Century or Day.
        /// </summary>
        public TemporalResolution Resolution => m_tmpres;

        /// <summary>
        /// True if this FuzzyDateTime instance is empty.
        /// </summary>
        public bool IsEmpty => Resolution == TemporalResolution.Unknown;

        /// <summary>
        /// Gets the current date and time representation as a number in units of centuries.
        /// </summary>
        public int AsCentury
        {
            get
            {
                // Every As* accessor throws InvalidOperationException on an empty value.
                RequireNonEmpty();
                return (int)GetAsResolution(TemporalResolution.Century);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a number in units of decades.
        /// </summary>
        public int AsDecade
        {
            get
            {
                RequireNonEmpty();
                return (int)GetAsResolution(TemporalResolution.Decade);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a number in units of years.
        /// </summary>
        public int AsYear
        {
            get
            {
                RequireNonEmpty();
                return (int)GetAsResolution(TemporalResolution.Year);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a number in units of months, in the form of a .NET DateTime object.
        /// </summary>
        public DateTime AsMonth
        {
            get
            {
                RequireNonEmpty();
                // The casts are safe because GetAsResolution returns an int for Century, Decade
                // and Year and a DateTime for the finer resolutions.
                return (DateTime)GetAsResolution(TemporalResolution.Month);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a number in units of days, in the form of a .NET DateTime object.
        /// </summary>
        public DateTime AsDay
        {
            get
            {
                RequireNonEmpty();
                return (DateTime)GetAsResolution(TemporalResolution.Day);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a number in units of minutes, in the form of a .NET DateTime object.
        /// </summary>
        public DateTime AsMinute
        {
            get
            {
                RequireNonEmpty();
                return (DateTime)GetAsResolution(TemporalResolution.Minute);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a number in units of seconds, in the form of a .NET DateTime object.
        /// </summary>
        public DateTime AsSecond
        {
            get
            {
                RequireNonEmpty();
                return (DateTime)GetAsResolution(TemporalResolution.Second);
            }
        }

        /// <summary>
        /// Gets the current date and time representation as a string suitable for storage.
        /// </summary>
        /// <remarks>
        /// FromStorable( AsStorable ) recovers the original FuzzyDateTime instance.
        /// </remarks>
        public string AsStorable
        {
            get
            {
                return GetAsStorable();
            }
        }

        /// <summary>
        /// Gets the current date and time representation in a form is suitable for display.
        /// </summary>
        /// <remarks>
        /// FromDisplayable( AsDisplayable ) recovers the original FuzzyDateTime instance as long as the higher components of the
        /// date is not the default ( that is, as long as the 1-1-1 date is not used ).
        /// If it is, the higher-resolution components ( century, decade, year and month respectively ) are not displayed.
        /// </remarks>
        public string AsDisplayable => FormatForDisplay(this);

        /// <summary>
        /// Determines whether the input string can be converted into a FuzzyDateTime object.
        /// </summary>
        /// <param name="strText">String to test.</param>
        /// <returns>True if it can, false otherwise.</returns>
        public static bool CanParseDisplayable(string strText)
        {
            // The empty string is accepted even though it parses to Empty. Every other input that
            // parses to Empty is rejected.
            if(strText == string.Empty)
            {
                return true;
            }

            if(FromDisplayable(strText).IsEmpty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the input string can be converted into a FuzzyDateTime object.
        /// </summary>
        /// <param name="strText">String to test.</param>
        /// <returns>True if it can, false otherwise.</returns>
        public static bool CanParseStorable(string strText)
        {
            // Any exception counts as unparseable, including those thrown before
            // CreateFromContent.
            try
            {
                FromStorable(strText);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public properties

        #region Helper methods

        /// <summary>
        /// Returns a new FuzzyDateTime object at the required resolution.
        /// </summary>
        /// <param name="tmpresRequired">The required temporal resolution.</param>
        /// <returns>An instance of FuzzyDateTime at the required resolution.</returns>
        public FuzzyDateTime ChangeResolution(TemporalResolution tmpresRequired)
        {
            RequireNonEmpty();

            // The unused field stays at its default, which matches what the factory methods
            // produce for that resolution.
            DateTime dt = default;
            int iDOC = 0;

            object o = GetAsResolution(tmpresRequired);

            switch (tmpresRequired)
            {
                // For Century and Decade only the number is kept, and m_dt stays at default.
                case TemporalResolution.Century:
                    iDOC = (int)o;
                    break;
                case TemporalResolution.Decade:
                    iDOC = (int)o;
                    break;
                case TemporalResolution.Year:
                    // Building through the factory methods normalises the stored date for the
                    // target resolution. A Second of 2020-03-17 10:05:42 changed to Month stores
                    // 2020-03-01 00:00:00.
                    dt = FromYear((int)o).m_dt;
                    break;
                case TemporalResolution.Month:
                    DateTime dtMonth = (DateTime)o;
                    dt = FromYearMonth(dtMonth.Year, dtMonth.Month).m_dt;
                    break;
                case TemporalResolution.Day:
                    dt = FromDate((DateTime)o).m_dt;
                    break;
                case TemporalResolution.Minute:
                    DateTime dtMinute = (DateTime)o;
                    dt = FromDateHourMinute(dtMinute, dtMinute.Hour, dtMinute.Minute).m_dt;
                    break;
                case TemporalResolution.Second:
                    dt = FromDateAndTime((DateTime)o).m_dt;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Resolution));
            }

            return new FuzzyDateTime(tmpresRequired, dt, iDOC);
        }

        #endregion Helper methods

        private const string c_strResolutionDelimiter = "!";
        private const string c_strCannotParse = "The provided data is not in the correct format: cannot parse.";

        private readonly TemporalResolution m_tmpres;
        private readonly DateTime m_dt;
        private readonly int m_iDecadeOrCentury;

        private void RequireNonEmpty()
        {
			if(IsEmpty)
			{
				throw new InvalidOperationException("This fuzzy date/time is empty. Please call one of the static factory methods to create a valid instance.");
			}
    	}

        private static void EnsureValidCentury(int iCentury)
        {
            // Only centuries of 1 and above are accepted. No upper limit is checked here.
            if(iCentury <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(iCentury), "Centuries must be greater than zero.");
            }

            // Nothing at all wrong with a very future century; keep us all posted...
        }

        private static void EnsureValidDecade(int iDecade)
        {
            // Zero and negative decades are rejected before the multiple-of-ten check.
            if(iDecade <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(iDecade), "Decades must be greater than zero.");
            }

            // Integer division drops the units digit, so 1965/10*10 = 1960, which differs from
            // 1965 and is rejected. 1960 passes.
            if(iDecade/10*10 != iDecade)
            {
                throw new ArgumentOutOfRangeException(nameof(iDecade), "Decades must be expressed as a multiple-of-ten year.");
            }

            // Nothing at all wrong with a very future decade; keep us all posted...
        }

        private object GetAsResolution(TemporalResolution tmpresNeeded)
        {
            // The boxed result is an int for Century, Decade and Year and a DateTime for the rest.
            // Callers cast to match.
            return tmpresNeeded switch
            {
                TemporalResolution.Century => GetAsCentury(),
                TemporalResolution.Decade => GetAsDecade(),
                TemporalResolution.Year => GetAsYear(),
                TemporalResolution.Month => GetAsMonth(),
                TemporalResolution.Day => GetAsDay(),
                TemporalResolution.Minute => GetAsMinute(),
                TemporalResolution.Second => GetAsSecond(),
                _ => throw new ArgumentOutOfRangeException(nameof(tmpresNeeded)),
            };
        }

        private int GetAsCentury()
        {
            return Resolution switch
            {
                TemporalResolution.Century => m_iDecadeOrCentury,
                TemporalResolution.Decade => (int)(m_iDecadeOrCentury/100 + 1),
                TemporalResolution.Year or TemporalResolution.Month or TemporalResolution.Day or TemporalResolution.Minute or TemporalResolution.Second => (int)(m_dt.Year - 1) / 100 + 1,
                _ => throw new ArgumentOutOfRangeException(nameof(Resolution)),
            };
        }

        private int GetAsDecade()
        {
            return Resolution switch
            {
                TemporalResolution.Century => (int)((m_iDecadeOrCentury - 1) * 100 + 50),
                TemporalResolution.Decade => m_iDecadeOrCentury,
                TemporalResolution.Year or TemporalResolution.Month or TemporalResolution.Day or TemporalResolution.Minute or TemporalResolution.Second => (int)(m_dt.Year / 10 * 10),
                _ => throw new ArgumentOutOfRangeException(nameof(Resolution)),
            };
        }

        private int GetAsYear()
        {
            return Resolution switch
            {
                TemporalResolution.Century => (int)((m_iDecadeOrCentury - 1) * 100 + 50),
                TemporalResolution.Decade => m_iDecadeOrCentury + 5,
                TemporalResolution.Year or TemporalResolution.Month or TemporalResolution.Day or TemporalResolution.Minute or TemporalResolution.Second => m_dt.Year,
                _ => throw new ArgumentOutOfRangeException(nameof(Resolution)),
            };
        }

        private DateTime GetAsMonth()
        {
            switch(Resolution)
            {
                case TemporalResolution.Century:
                    // Coarser resolutions fall on the first of June of their middle year. Century
                    // 20 gives 1950-06-01, and Year 2020 gives 2020-06-01.
                    return new DateTime((m_iDecadeOrCentury - 1) * 100 + 50, 6, 1);
                case TemporalResolution.Decade:
                    return new DateTime(m_iDecadeOrCentury + 5, 6, 1);
                case TemporalResolution.Year:
                    return new DateTime(m_dt.Year, 6, 1);
                case TemporalResolution.Month:
                case TemporalResolution.Day:
                case TemporalResolution.Minute:
                case TemporalResolution.Second:
                    return new DateTime(m_dt.Year, m_dt.Month, 1);
                default:
                    throw new ArgumentOutOfRangeException(nameof(Resolution));
            }
        }

        private DateTime GetAsDay()
        {
            switch(Resolution)
            {
                case TemporalResolution.Century:
                    // Century, Decade and Year fall on 30 June of their middle year. A Month falls
                    // on the 15th.
                    return new DateTime((m_iDecadeOrCentury - 1) * 100 + 50, 6, 30).Date;
                case TemporalResolution.Decade:
                    return new DateTime(m_iDecadeOrCentury + 5, 6, 30).Date;
                case TemporalResolution.Year:
                    return new DateTime(m_dt.Year, 6, 30).Date;
                case TemporalResolution.Month:
                    return new DateTime(m_dt.Year, m_dt.Month, 15);
                case TemporalResolution.Day:
                case TemporalResolution.Minute:
                case TemporalResolution.Second:
                    return m_dt.Date;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Resolution));
            }
        }

        private DateTime GetAsMinute()
        {
            switch(Resolution)
            {
                case TemporalResolution.Century:
                    return new DateTime((m_iDecadeOrCentury - 1) * 100 + 50, 6, 30, 12, 0, 0);
                case TemporalResolution.Decade:
                    return new DateTime(m_iDecadeOrCentury + 5, 6, 30, 12, 0, 0);
                case TemporalResolution.Year:
                    return new DateTime(m_dt.Year, 6, 30, 12, 0, 0);
                case TemporalResolution.Month:
                    return new DateTime(m_dt.Year, m_dt.Month, 15, 12, 0, 0);
                case TemporalResolution.Day:
                    return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, 12, 0, 0);
                case TemporalResolution.Minute:
                    return m_dt;
                case TemporalResolution.Second:
                    // A Second value is cut down to its minute here. The minute is not rounded.
                    return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, m_dt.Hour, m_dt.Minute, 0);
                default:
                    throw new ArgumentOutOfRangeException(nameof(Resolution));
            }
        }

        private DateTime GetAsSecond()
        {
            switch(Resolution)
            {
                case TemporalResolution.Century:
                    // The representative second is noon on the representative day. A Minute is
                    // given 30 seconds, so 10:05 becomes 10:05:30. A Second is returned unchanged.
                    return new DateTime((m_iDecadeOrCentury - 1) * 100 + 50, 6, 30, 12, 0, 0);
                case TemporalResolution.Decade:
                    return new DateTime(m_iDecadeOrCentury + 5, 6, 30, 12, 0, 0);
                case TemporalResolution.Year:
                    return new DateTime(m_dt.Year, 6, 30, 12, 0, 0);
                case TemporalResolution.Month:
                    return new DateTime(m_dt.Year, m_dt.Month, 15, 12, 0, 0);
                case TemporalResolution.Day:
                    return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, 12, 0, 0);
                case TemporalResolution.Minute:
                    return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, m_dt.Hour, m_dt.Minute, 30);
                case TemporalResolution.Second:
                    return m_dt;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Resolution));
            }
        }

        private string GetAsString()
        {
            if(IsEmpty)
            {
                return "(empty)";
            }

            switch(Resolution)
            {
                case TemporalResolution.Century:
                    // Century text reads, for example, "20th century". Decade text reads "1960s".
                    return $"{m_iDecadeOrCentury}{GetOrdinalSuffix(m_iDecadeOrCentury)} century";
                case TemporalResolution.Decade:
                    return $"{m_iDecadeOrCentury}s";
                case TemporalResolution.Year:
                    return m_dt.Year.ToString();
                case TemporalResolution.Month:
                    return m_dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern);
                case TemporalResolution.Day:
                    return m_dt.ToShortDateString();
                case TemporalResolution.Minute:
                    {
                        string str = m_dt.ToShortDateString() + " " + m_dt.ToLongTimeString();
                        // Remove the seconds part of the standard time string if it's there
                        if(CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("ss"))
                        {
                            // The last time separator comes before the seconds. The cut removes it
                            // together with the two digits that follow.
                            int iLastColon = str.LastIndexOf(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator);
                            str = str[..iLastColon] + str[(iLastColon + 3)..];
                        }
                        return str;
                    }
                case TemporalResolution.Second:
                    return m_dt.ToString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(Resolution));
            }
        }

        /// <summary>
        /// Grammatical helper - get "st", "nd", "rd" or "th" for 1, 2, 3 and all other numbers.
        /// </summary>
        /// <param name="iNumber">Number.</param>
        /// <returns>Suffix ( st, nd, rd or th ) denoting and ordinal number.</returns>
        private static string GetOrdinalSuffix(int iNumber)
        {
            // Do not be fooled by this naive implementation: bear in mind that 111th does not work...

            // 11-19 are not in the set { 1...9 } % 10
            if(Math.Abs(iNumber) is >= 4 and <= 20)
            {
                return "th";
            }

            // Outside that range the last digit decides: 21 gives "st", 22 gives "nd", 23 gives
            // "rd".
            return (iNumber % 10) switch
            {
                1 => "st",
                2 => "nd",
                3 => "rd",
                _ => "th",
            };
        }

        private string GetAsStorable()
        {
            return Resolution switch
            {
                TemporalResolution.Century => $"{(m_iDecadeOrCentury - 1) * 100:0000}{c_strResolutionDelimiter}C",
                TemporalResolution.Decade => $"{m_iDecadeOrCentury:0000}{c_strResolutionDelimiter}T",
                TemporalResolution.Year => $"{m_dt.Year:0000}{c_strResolutionDelimiter}Y",
                TemporalResolution.Month => $"{m_dt.Year:0000}.{m_dt.Month:00}{c_strResolutionDelimiter}M",
                TemporalResolution.Day => $"{m_dt.Year:0000}.{m_dt.Month:00}.{m_dt.Day:00}{c_strResolutionDelimiter}D",
                TemporalResolution.Minute => $"{m_dt.Year:0000}.{m_dt.Month:00}.{m_dt.Day:00}.{m_dt.Hour:00}.{m_dt.Minute:00}{c_strResolutionDelimiter}N",
                TemporalResolution.Second => $"{m_dt.Year:0000}.{m_dt.Month:00}.{m_dt.Day:00}.{m_dt.Hour:00}.{m_dt.Minute:00}.{m_dt.Second:00}{c_strResolutionDelimiter}S",
                TemporalResolution.Unknown => $"{c_strResolutionDelimiter}Z",
                _ => throw new ArgumentOutOfRangeException(nameof(Resolution)),
            };
        }

        private static FuzzyDateTime GetFromStorable(string strStored)
        {
            // The text must hold exactly one "!". Zero or several give the wrong number of pieces
            // and raise FormatException.
            string[] astrDT = strStored.Split(new[] { c_strResolutionDelimiter }, StringSplitOptions.None);

            if(astrDT.Length != 2)
            {
                throw new FormatException("The provided data is not in the correct format: cannot find resolution separator.");
            }

            // Empty entries are dropped, so "!Z" yields no date parts and passes the zero count
            // check for Empty.
            string[] astrDateContent = astrDT[0].Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            string strResolution = astrDT[1];

            // The resolution letter is case-sensitive. Any letter not listed raises
            // ArgumentOutOfRangeException, not FormatException.
            switch(strResolution)
            {
                case "C":
                    CheckContentCount(astrDateContent, 1);
                    // This reverses the storage form. "1900" gives 1900/100+1 = 20.
                    return CreateFromContent(() => FromCentury(int.Parse(astrDateContent[0]) / 100 + 1));
                case "T":
                    CheckContentCount(astrDateContent, 1);
                    return CreateFromContent(() => FromDecade(int.Parse(astrDateContent[0])));
                case "Y":
                    CheckContentCount(astrDateContent, 1);
                    return CreateFromContent(() => FromYear(int.Parse(astrDateContent[0])));
                case "M":
                    CheckContentCount(astrDateContent, 2);
                    return CreateFromContent(() => FromYearMonth(int.Parse(astrDateContent[0]), int.Parse(astrDateContent[1])));
                case "D":
                    CheckContentCount(astrDateContent, 3);
                    return CreateFromContent(() => FromDate(int.Parse(astrDateContent[0]), int.Parse(astrDateContent[1]), int.Parse(astrDateContent[2])));
                case "N":
                    CheckContentCount(astrDateContent, 5);
                    return CreateFromContent(() => FromDateHourMinute(int.Parse(astrDateContent[0]), int.Parse(astrDateContent[1]), int.Parse(astrDateContent[2]), int.Parse(astrDateContent[3]), int.Parse(astrDateContent[4])));
                case "S":
                    CheckContentCount(astrDateContent, 6);
                    return CreateFromContent(() => FromDateAndTime(int.Parse(astrDateContent[0]), int.Parse(astrDateContent[1]), int.Parse(astrDateContent[2]), int.Parse(astrDateContent[3]), int.Parse(astrDateContent[4]), int.Parse(astrDateContent[5])));
                case "Z":
                    CheckContentCount(astrDateContent, 0);
                    return Empty;
                default:
                    throw new ArgumentOutOfRangeException(nameof(strResolution));
            }
        }

        /// <summary>
        /// Any failure inside the factory, whether a bad number, an out-of-range date or an invalid
        /// decade, is turned into a FormatException. The original exception is kept as the inner
        /// exception.
        /// </summary>
        private static FuzzyDateTime CreateFromContent(Func<FuzzyDateTime> fnCreate)
        {
            try
            {
                return fnCreate();
            }
            catch(Exception ex)
            {
                throw new FormatException(c_strCannotParse, ex);
            }
        }

        private static void CheckContentCount(string[] astrContents, int iExpected)
        {
            if(astrContents.Length != iExpected)
            {
                throw new FormatException($"The provided data is not in the correct format: {iExpected} content items were expected, but {astrContents.Length} were found.");
            }
        }

        private static string FormatForDisplay(FuzzyDateTime fdtValue)
        {
            if(fdtValue.IsEmpty)
            {
                // Empty displays as an empty string, which CanParseDisplayable accepts.
                return string.Empty;
            }
            
            return fdtValue.Resolution switch
            {
                TemporalResolution.Century => $"{fdtValue.AsCentury}c",
                TemporalResolution.Decade => $"{fdtValue.AsDecade}s",
                TemporalResolution.Year => fdtValue.AsYear.ToString(),
                TemporalResolution.Month => fdtValue.AsMonth.ToString("MM/yyyy", CultureInfo.InvariantCulture),
                TemporalResolution.Day => fdtValue.AsDay.ToString("d/MM/yyyy", CultureInfo.InvariantCulture),
                TemporalResolution.Minute => fdtValue.AsMinute.ToString("d/MM/yyyy HH:mm", CultureInfo.InvariantCulture),
                TemporalResolution.Second => fdtValue.AsSecond.ToString("d/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                _ => throw new ArgumentOutOfRangeException(nameof(Resolution)),
            };
        }

        private static FuzzyDateTime Parse(string strValue)
        {
            // The "c" suffix is checked before "s". "20c" is century 20, and "1960s" is the decade
            // 1960. Both checks ignore case.
            if(strValue.EndsWith("c", StringComparison.InvariantCultureIgnoreCase))
            {
                try
                {
                    string strIn = strValue;
                    // The last character is the suffix and is dropped. A number that fails to
                    // parse or is invalid gives Empty instead of throwing.
                    return FromCentury(int.Parse(strIn[..^1]));
                }
                catch
                {
                    return Empty;
                }
            }

            if(strValue.EndsWith("s", StringComparison.InvariantCultureIgnoreCase))
            {
                try
                {
                    string strIn = strValue;
                    return FromDecade(int.Parse(strIn[..^1]));
                }
                catch
                {
                    return Empty;
                }
            }

            // Slash, dash, colon and space all separate parts, and runs of them count as one. A
            // count of 4, or more than 6, falls through to Empty.
            string[] astrDateComponents = strValue.Split(new[] { '/', '-', ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            switch(astrDateComponents.Length)
            {
                case 1: // e.g. Year
                    {
                        try
                        {
                            // A single number is taken as the year as written. Only the year part
                            // of multi-part input goes through AdjustYearString.
                            return FromYear(int.Parse(astrDateComponents[0]));
                        }
                        catch
                        {
                            return Empty;
                        }
                    }

                case 2: // e.g. Month
                    {
                        try
                        {
                            // The month comes before the year here, as in "03/2020". This matches
                            // the "MM/yyyy" display form.
                            int iMonth = int.Parse(astrDateComponents[0]);
                            return FromYearMonth(int.Parse(AdjustYearString(astrDateComponents[1])), iMonth);
                        }
                        catch
                        {
                            return Empty;
                        }
                    }

                case 3: // e.g. Day
                    {
                        try
                        {
                            // The order is day-month-year, which matches the "d/MM/yyyy" display
                            // form.
                            int iDay = int.Parse(astrDateComponents[0]);
                            int iMonth = int.Parse(astrDateComponents[1]);
                            return FromDate(int.Parse(AdjustYearString(astrDateComponents[2])), iMonth, iDay);
                        }
                        catch
                        {
                            return Empty;
                        }
                    }

                case 5: // e.g. Minute
                    {
                        try
                        {
                            int iDay = int.Parse(astrDateComponents[0]);
                            int iMonth = int.Parse(astrDateComponents[1]);
                            int iYear = int.Parse(AdjustYearString(astrDateComponents[2]));
                            int iHour = int.Parse(astrDateComponents[3]);
                            int iMinute = int.Parse(astrDateComponents[4]);
                            return FromDateHourMinute(iYear, iMonth, iDay, iHour, iMinute);
                        }
                        catch
                        {
                            return Empty;
                        }
                    }

                case 6: // e.g. Second
                    {
                        try
                        {
                            int iDay = int.Parse(astrDateComponents[0]);
                            int iMonth = int.Parse(astrDateComponents[1]);
                            int iYear = int.Parse(AdjustYearString(astrDateComponents[2]));
                            int iHour = int.Parse(astrDateComponents[3]);
                            int iMinute = int.Parse(astrDateComponents[4]);
                            int iSecond = int.Parse(astrDateComponents[5]);
                            return FromDateAndTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
                        }
                        catch
                        {
                            return Empty;
                        }
                    }
            }

            // Any other part count is not a recognised form and gives Empty.
            return Empty;
        }

        private static string AdjustYearString(string strYear)
        {
            // A two-digit year is placed in the 2000s, so "24" becomes "2024". Other lengths pass
            // through unchanged, so "124" stays the year 124.
            if(strYear.Length == 2)
            {
                return "20" + strYear;
            }

            return strYear;
        }
    }
}
