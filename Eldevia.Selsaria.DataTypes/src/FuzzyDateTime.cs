/*
 * Represents a point in time known only to a chosen resolution, from century down to second, or an
 * empty value of Unknown resolution. Century and decade values keep their number in
 * m_iDecadeOrCentury, and finer resolutions keep a DateTime in m_dt that the factory methods
 * normalise. Conversions, comparison, equality and arithmetic all go through GetAsResolution,
 * which maps the stored value to a representative point at the requested resolution, mostly the
 * middle of its range. Two string forms round-trip: AsStorable with FromStorable, using a '!'
 * resolution code, and AsDisplayable with FromDisplayable, using invariant-culture patterns.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace Eldevia.Selsaria.DataTypes
{
  public struct FuzzyDateTime : IComparable, IComparable<FuzzyDateTime>
  {
    /// <summary>
    /// Unknown resolution marks the value as empty. The As... accessors, ChangeResolution and
    /// arithmetic reject it through RequireNonEmpty, while comparison, equality, ToString, storage
    /// and display handle it.
    /// </summary>
    public static FuzzyDateTime Empty => new FuzzyDateTime(TemporalResolution.Unknown, default(DateTime), 0);

    /// <summary>
    /// A century is kept as its ordinal number. By GetAsCentury's counting, 20 covers years 1901 to
    /// 2000. Zero and negatives throw.
    /// </summary>
    public static FuzzyDateTime FromCentury(int iCentury)
    {
      EnsureValidCentury(iCentury);

      return new FuzzyDateTime(TemporalResolution.Century, default(DateTime), iCentury);
    }

    /// <summary>
    /// A decade is given by its first year, so 1990 is accepted and 1995 is rejected by
    /// EnsureValidDecade.
    /// </summary>
    public static FuzzyDateTime FromDecade(int iDecade)
    {
      EnsureValidDecade(iDecade);

      return new FuzzyDateTime(TemporalResolution.Decade, default(DateTime), iDecade);
    }

    /// <summary>
    /// Stored as January 1 of the year. The DateTime constructor throws ArgumentOutOfRangeException
    /// for years outside 1 to 9999.
    /// </summary>
    public static FuzzyDateTime FromYear(int iYear)
    {
      return new FuzzyDateTime(TemporalResolution.Year, new DateTime(iYear, 1, 1), 0);
    }

    public static FuzzyDateTime FromYearMonth(int iYear, int iMonth)
    {
      // Stored as day 1 of the month. Invalid month numbers throw from the DateTime constructor.
      return new FuzzyDateTime(TemporalResolution.Month, new DateTime(iYear, iMonth, 1), 0);
    }

    /// <summary>
    /// The time of day is dropped through .Date, so two instants on the same day give equal values.
    /// </summary>
    public static FuzzyDateTime FromDate(DateTime dtDate)
    {
      return new FuzzyDateTime(TemporalResolution.Day, dtDate.Date, 0);
    }

    public static FuzzyDateTime FromDate(int iYear, int iMonth, int iDay)
    {
      return FromDate(new DateTime(iYear, iMonth, iDay));
    }

    /// <summary>
    /// Only the date part of dtDate is used, and the seconds are always zero.
    /// </summary>
    public static FuzzyDateTime FromDateHourMinute(DateTime dtDate, int iHour, int iMinute)
    {
      return new FuzzyDateTime(TemporalResolution.Minute, new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, iHour, iMinute, 0), 0);
    }

    public static FuzzyDateTime FromDateHourMinute(int iYear, int iMonth, int iDay, int iHour, int iMinute)
    {
      return FromDateHourMinute(new DateTime(iYear, iMonth, iDay), iHour, iMinute);
    }

    /// <summary>
    /// The DateTime is stored as given, including any fraction of a second.
    /// </summary>
    public static FuzzyDateTime FromDateAndTime(DateTime dtDateAndTime)
    {
      return new FuzzyDateTime(TemporalResolution.Second, dtDateAndTime, 0);
    }

    public static FuzzyDateTime FromDateAndTime(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
    {
      return FromDateAndTime(new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond));
    }

    /// <summary>
    /// Throws FormatException for malformed text and ArgumentOutOfRangeException for an unknown
    /// resolution code.
    /// </summary>
    public static FuzzyDateTime FromStorable(string strStored)
    {
      return GetFromStorable(strStored);
    }

    /// <summary>
    /// For non-null text, Parse returns Empty instead of throwing when the text matches none of the
    /// supported forms.
    /// </summary>
    public static FuzzyDateTime FromDisplayable(string strDisplayed)
    {
      return Parse(strDisplayed);
    }

    private FuzzyDateTime(TemporalResolution tmpres, DateTime dt, int iDecadeOrCentury)
    {
      m_tmpres = tmpres;
      m_dt = dt;
      m_iDecadeOrCentury = iDecadeOrCentury;
    }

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

      if (!(obj is FuzzyDateTime))
      {
        return false;
      }

      var dtInterval = (FuzzyDateTime)obj;
      return Equals(dtInterval);
    }

    /// <summary>
    /// Compares representative instants, so values of different resolutions can be equal. A Year
    /// value and a Day value for June 30 of that year both resolve to noon of that day.
    /// </summary>
    public bool Equals(FuzzyDateTime fdt)
    {
      if (IsEmpty && fdt.IsEmpty)
      {
        return true;
      }

      if (IsEmpty || fdt.IsEmpty)
      {
        return false;
      }

      return AsSecond.Equals(fdt.AsSecond);
    }

    public override int GetHashCode()
    {
      return AsStorable.GetHashCode();
    }

    /// <summary>
    /// Converts to the representative instant, so a Month value becomes noon on the 15th. An empty
    /// value throws InvalidOperationException.
    /// </summary>
    public static explicit operator DateTime(FuzzyDateTime fdt)
    {
      return fdt.AsSecond;
    }

    public static bool operator ==(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
    {
      if (ReferenceEquals(fdt1, fdt2))
      {
        return true;
      }

      if (ReferenceEquals(fdt1, null) || ReferenceEquals(fdt2, null))
      {
        return false;
      }

      return fdt1.Equals(fdt2);
    }

    public static bool operator !=(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
    {
      return !(fdt1 == fdt2);
    }

    public static bool operator <(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
    {
      return fdt1.CompareTo(fdt2) < 0;
    }

    public static bool operator >(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
    {
      return fdt1.CompareTo(fdt2) > 0;
    }

    public static bool operator <=(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
    {
      return fdt1.CompareTo(fdt2) <= 0;
    }

    public static bool operator >=(FuzzyDateTime fdt1, FuzzyDateTime fdt2)
    {
      return fdt1.CompareTo(fdt2) >= 0;
    }

    /// <summary>
    /// Adds the span to the representative instant, then rounds back to the original resolution.
    /// For example, a Month value plus ten days starts from noon on the 15th, lands on the 25th,
    /// and is cut back to day 1 of the same month.
    /// </summary>
    public static FuzzyDateTime operator +(FuzzyDateTime fdt, FuzzyTimeSpan fts)
    {
      fdt.RequireNonEmpty();

      if (fts.IsEmpty)
      {
        fts = FuzzyTimeSpan.Create(fdt.Resolution, 0);
      }

      var dt = fdt.AsSecond + TimeSpan.FromSeconds(fts.AsSeconds);

      var fdtTemp = FromDateAndTime(dt);

      // Because of this rounding, a span smaller than half the resolution can vanish. A Year value
      // plus a few days stays in the same year, since its midpoint moves only within that year.
      return fdtTemp.ChangeResolution(fdt.Resolution);
    }

    public static FuzzyDateTime operator +(FuzzyTimeSpan fts, FuzzyDateTime fdt)
    {
      return fdt + fts;
    }

    /// <summary>
    /// Subtraction adds the span's Negation, so the same midpoint-and-round-back rule applies.
    /// </summary>
    public static FuzzyDateTime operator -(FuzzyDateTime fdt, FuzzyTimeSpan fts)
    {
      return fdt + fts.Negation;
    }

    public int CompareTo(object obj)
    {
      if (!(obj is FuzzyDateTime))
      {
        throw new ArgumentException("Cannot compare objects of different types.");
      }

      var fdt = (FuzzyDateTime)obj;
      return ((IComparable<FuzzyDateTime>)this).CompareTo(fdt);
    }

    /// <summary>
    /// Empty values equal each other and sort before all non-empty ones. Otherwise representative
    /// instants decide, so the 1990s, whose midpoint is mid-1995, sort after a Year value of 1993.
    /// </summary>
    public int CompareTo(FuzzyDateTime fdtOther)
    {
      if (Resolution == TemporalResolution.Unknown)
      {
        if (fdtOther.Resolution == TemporalResolution.Unknown)
        {
          return 0;
        }

        return -1;
      }

      if (fdtOther.Resolution == TemporalResolution.Unknown)
      {
        return 1;
      }

      if (AsSecond < fdtOther.AsSecond)
      {
        return -1; // less than
      }

      if (AsSecond > fdtOther.AsSecond)
      {
        return 1; // greater than
      }

      return 0; // equal
    }

    public TemporalResolution Resolution => m_tmpres;

    public bool IsEmpty => Resolution == TemporalResolution.Unknown;

    /// <summary>
    /// These properties convert through GetAsResolution. A coarse value read at a finer resolution
    /// yields its representative point, while a fine value read at a coarser one is truncated to
    /// the containing year, decade or century.
    /// </summary>
    public int AsCentury
    {
      get
      {
        RequireNonEmpty();

        return (int)GetAsResolution(TemporalResolution.Century);
      }
    }

    public int AsDecade
    {
      get
      {
        RequireNonEmpty();

        return (int)GetAsResolution(TemporalResolution.Decade);
      }
    }

    public int AsYear
    {
      get
      {
        RequireNonEmpty();

        return (int)GetAsResolution(TemporalResolution.Year);
      }
    }

    public DateTime AsMonth
    {
      get
      {
        RequireNonEmpty();

        return (DateTime)GetAsResolution(TemporalResolution.Month);
      }
    }

    public DateTime AsDay
    {
      get
      {
        RequireNonEmpty();

        return (DateTime)GetAsResolution(TemporalResolution.Day);
      }
    }

    public DateTime AsMinute
    {
      get
      {
        RequireNonEmpty();

        return (DateTime)GetAsResolution(TemporalResolution.Minute);
      }
    }

    public DateTime AsSecond
    {
      get
      {
        RequireNonEmpty();

        return (DateTime)GetAsResolution(TemporalResolution.Second);
      }
    }

    /// <summary>
    /// Read back by FromStorable.
    /// </summary>
    public string AsStorable => GetAsStorable();

    /// <summary>
    /// Culture-independent text that FromDisplayable reads back.
    /// </summary>
    public string AsDisplayable => FormatForDisplay(this);

    /// <summary>
    /// Builds a new value at another resolution. Coarser targets drop detail, and finer targets
    /// take the representative point; for example, the 1990s changed to Month give June 1995.
    /// </summary>
    public FuzzyDateTime ChangeResolution(TemporalResolution tmpresRequired)
    {
      RequireNonEmpty();

      var dt = default(DateTime);
      var iDecadeOrCentury = 0;

      // oResolved is a boxed int for Century, Decade and Year and a boxed DateTime for finer
      // resolutions, so each case below casts to match.
      var oResolved = GetAsResolution(tmpresRequired);

      switch (tmpresRequired)
      {
        case TemporalResolution.Century:
        case TemporalResolution.Decade:
          // For a year below 10 the decade works out as 0, a value FromDecade would refuse.
          iDecadeOrCentury = (int)oResolved;
          break;

        case TemporalResolution.Year:
          // Rebuilding through the factory methods resets the finer fields, so a Year target keeps
          // only January 1 of that year.
          dt = FromYear((int)oResolved).m_dt;
          break;

        case TemporalResolution.Month:
          var dtMonth = (DateTime)oResolved;
          dt = FromYearMonth(dtMonth.Year, dtMonth.Month).m_dt;
          break;

        case TemporalResolution.Day:
          var dtDay = (DateTime)oResolved;
          dt = FromDate(dtDay).m_dt;
          break;

        case TemporalResolution.Minute:
          var dtMinute = (DateTime)oResolved;
          dt = FromDateHourMinute(dtMinute, dtMinute.Hour, dtMinute.Minute).m_dt;
          break;

        case TemporalResolution.Second:
          var dtSecond = (DateTime)oResolved;
          dt = FromDateAndTime(dtSecond).m_dt;
          break;

        default:
          throw new ArgumentOutOfRangeException(nameof(Resolution));
      }

      // Construct a new instance; bypass the factory methods with their checking.
      return new FuzzyDateTime(tmpresRequired, dt, iDecadeOrCentury);
    }

    /// <summary>
    /// Called first by the As... properties, ChangeResolution and the + operator. The message
    /// points callers to the factory methods.
    /// </summary>
    private void RequireNonEmpty()
    {
      if (IsEmpty)
      {
        throw new InvalidOperationException("This fuzzy date/time is empty. Please call one of the static factory methods to create a valid instance.");
      }
    }

    /// <summary>
    /// Only positive numbers pass. Later conversions that build a DateTime throw once the middle
    /// year passes 9999, which happens from century 101.
    /// </summary>
    private static void EnsureValidCentury(int iCentury)
    {
      if (iCentury <= 0)
      {
        throw new ArgumentOutOfRangeException(nameof(iCentury), "Centuries must be greater than zero.");
      }
    }

    private static void EnsureValidDecade(int iDecade)
    {
      if (iDecade <= 0)
      {
        throw new ArgumentOutOfRangeException(nameof(iDecade), "Decades must be greater than zero.");
      }

      // Integer division drops the last digit, so only multiples of ten pass: 1995/10*10 is 1990,
      // not 1995.
      if ((iDecade / 10 * 10) != iDecade)
      {
        throw new ArgumentOutOfRangeException(nameof(iDecade), "Decades must be expressed as a multiple-of-ten year.");
      }
    }

    /// <summary>
    /// Dispatcher behind the As... properties and ChangeResolution, and through AsSecond behind
    /// Equals, CompareTo and arithmetic. The empty case falls to default and throws.
    /// </summary>
    private object GetAsResolution(TemporalResolution tmpresNeeded)
    {
      switch (tmpresNeeded)
      {
        case TemporalResolution.Century:
          return GetAsCentury();
        case TemporalResolution.Decade:
          return GetAsDecade();
        case TemporalResolution.Year:
          return GetAsYear();
        case TemporalResolution.Month:
          return GetAsMonth();
        case TemporalResolution.Day:
          return GetAsDay();
        case TemporalResolution.Minute:
          return GetAsMinute();
        case TemporalResolution.Second:
          return GetAsSecond();
        default:
          throw new ArgumentOutOfRangeException(nameof(tmpresNeeded));
      }
    }

    /// <summary>
    /// For a year Y the century is ((Y-1)/100)+1, so 1900 lands in the 19th and 1901 in the 20th. A
    /// decade uses decade/100+1, so the 1990s give 20.
    /// </summary>
    private int GetAsCentury()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return m_iDecadeOrCentury;

        case TemporalResolution.Decade:
          return (m_iDecadeOrCentury / 100) + 1;

        case TemporalResolution.Year:
        case TemporalResolution.Month:
        case TemporalResolution.Day:
        case TemporalResolution.Minute:
        case TemporalResolution.Second:
          return ((m_dt.Year - 1) / 100) + 1;

        default:
          throw new ArgumentOutOfRangeException(nameof(Resolution));
      }
    }

    /// <summary>
    /// From a century, the decade is its middle, year 50: century 20 gives 1950. Finer values floor
    /// their year to a multiple of ten, so 1999 gives 1990.
    /// </summary>
    private int GetAsDecade()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return ((m_iDecadeOrCentury - 1) * 100) + 50;

        case TemporalResolution.Decade:
          return m_iDecadeOrCentury;

        case TemporalResolution.Year:
        case TemporalResolution.Month:
        case TemporalResolution.Day:
        case TemporalResolution.Minute:
        case TemporalResolution.Second:
          return (m_dt.Year / 10) * 10;

        default:
          throw new ArgumentOutOfRangeException(nameof(Resolution));
      }
    }

    /// <summary>
    /// Coarse values map to a middle year: century 20 to 1950, and decade 1990 to 1995.
    /// </summary>
    private int GetAsYear()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return ((m_iDecadeOrCentury - 1) * 100) + 50;

        case TemporalResolution.Decade:
          return m_iDecadeOrCentury + 5;

        case TemporalResolution.Year:
        case TemporalResolution.Month:
        case TemporalResolution.Day:
        case TemporalResolution.Minute:
        case TemporalResolution.Second:
          return m_dt.Year;

        default:
          throw new ArgumentOutOfRangeException(nameof(Resolution));
      }
    }

    /// <summary>
    /// Coarser-than-month values map to June 1 of their middle year. Month and finer values drop
    /// the day.
    /// </summary>
    private DateTime GetAsMonth()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 1);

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

    /// <summary>
    /// The day midpoint is June 30 for a year or anything coarser, and the 15th for a month. Day
    /// and finer resolutions keep their own date.
    /// </summary>
    private DateTime GetAsDay()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 30);

        case TemporalResolution.Decade:
          return new DateTime(m_iDecadeOrCentury + 5, 6, 30);

        case TemporalResolution.Year:
          return new DateTime(m_dt.Year, 6, 30);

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

    /// <summary>
    /// Noon stands in for an unknown time of day. Second values drop their seconds.
    /// </summary>
    private DateTime GetAsMinute()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 30, 12, 0, 0);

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
          return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, m_dt.Hour, m_dt.Minute, 0);

        default:
          throw new ArgumentOutOfRangeException(nameof(Resolution));
      }
    }

    /// <summary>
    /// The fullest representative instant, used by Equals, CompareTo, arithmetic and the DateTime
    /// conversion. A Minute value takes 30 seconds as its middle.
    /// </summary>
    private DateTime GetAsSecond()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 30, 12, 0, 0);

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

    /// <summary>
    /// Text such as '20th century' or '1990s' follows the current culture for Month and finer,
    /// whereas AsDisplayable uses fixed invariant patterns.
    /// </summary>
    private string GetAsString()
    {
      string strRet;

      if (IsEmpty)
      {
        strRet = "(empty)";
      }
      else
      {
        switch (Resolution)
        {
          case TemporalResolution.Century:
            strRet = string.Format("{0}{1} century", m_iDecadeOrCentury, GetOrdinalSuffix(m_iDecadeOrCentury));
            break;

          case TemporalResolution.Decade:
            strRet = string.Format("{0}s", m_iDecadeOrCentury);
            break;

          case TemporalResolution.Year:
            strRet = m_dt.Year.ToString();
            break;

          case TemporalResolution.Month:
            strRet = m_dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern);
            break;

          case TemporalResolution.Day:
            strRet = m_dt.ToShortDateString();
            break;

          case TemporalResolution.Minute:
            var strMinuteResolution = m_dt.ToShortDateString() + " " + m_dt.ToLongTimeString();

            // When the long time pattern has seconds, the last time separator and the two
            // characters after it are cut out, so '2:05:00 PM' becomes '2:05 PM'.
            if (CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("ss"))
            {
              var iSeparatorIndex = strMinuteResolution.LastIndexOf(CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator);

              strMinuteResolution = strMinuteResolution.Substring(0, iSeparatorIndex) + strMinuteResolution.Substring(iSeparatorIndex + 3);
            }

            strRet = strMinuteResolution;
            break;

          case TemporalResolution.Second:
            strRet = m_dt.ToString();
            break;

          default:
            throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
      }

      return strRet;
    }

    /// <summary>
    /// Numbers 4 to 20 all take 'th', which covers 11, 12 and 13. Otherwise the last digit decides,
    /// so 21 gives 'st' and 22 gives 'nd'.
    /// </summary>
    private string GetOrdinalSuffix(int iNumber)
    {
      if ((Math.Abs(iNumber) >= 4) && (Math.Abs(iNumber) <= 20))
      {
        return "th";
      }

      switch (iNumber % 10)
      {
        case 1:
          return "st";
        case 2:
          return "nd";
        case 3:
          return "rd";
        default:
          return "th";
      }
    }

    /// <summary>
    /// Writes zero-padded, dot-separated fields, then '!' and a one-letter resolution code. A
    /// century is written as the year before it starts, so century 20 is '1900!C'. A decade is
    /// written as its start year, e.g. '1990!T', and an empty value is just '!Z'.
    /// </summary>
    private string GetAsStorable()
    {
      switch (Resolution)
      {
        case TemporalResolution.Century:
          return string.Format("{0:0000}{1}{2}", (m_iDecadeOrCentury - 1) * 100, "!", "C");

        case TemporalResolution.Decade:
          return string.Format("{0:0000}{1}{2}", m_iDecadeOrCentury, "!", "T");

        case TemporalResolution.Year:
          return string.Format("{0:0000}{1}{2}", m_dt.Year, "!", "Y");

        case TemporalResolution.Month:
          return string.Format("{0:0000}.{1:00}{2}{3}", m_dt.Year, m_dt.Month, "!", "M");

        case TemporalResolution.Day:
          return string.Format("{0:0000}.{1:00}.{2:00}{3}{4}", m_dt.Year, m_dt.Month, m_dt.Day, "!", "D");

        case TemporalResolution.Minute:
          return string.Format("{0:0000}.{1:00}.{2:00}.{3:00}.{4:00}{5}{6}", m_dt.Year, m_dt.Month, m_dt.Day, m_dt.Hour, m_dt.Minute, "!", "N");

        case TemporalResolution.Second:
          return string.Format("{0:0000}.{1:00}.{2:00}.{3:00}.{4:00}.{5:00}{6}{7}", m_dt.Year, m_dt.Month, m_dt.Day, m_dt.Hour, m_dt.Minute, m_dt.Second, "!", "S");

        case TemporalResolution.Unknown:
          return string.Format("{0}{1}", "!", "Z");

        default:
          throw new ArgumentOutOfRangeException(nameof(Resolution));
      }
    }

    /// <summary>
    /// Splits on '!' into the field part and the code. The field part is then split on '.' with
    /// empty entries removed, so '!Z' yields zero fields. Field counts are checked before parsing,
    /// and any parse or range error is wrapped in a FormatException, but an unknown code throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static FuzzyDateTime GetFromStorable(string strStored)
    {
      var astrPieces = strStored.Split(new[] { "!" }, StringSplitOptions.None);

      if (astrPieces.Length != 2)
      {
        throw new FormatException("The provided data is not in the correct format: cannot find resolution separator.");
      }

      var astrBeforeHalf = astrPieces[0].Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries);
      var strAfterHalf = astrPieces[1];

      switch (strAfterHalf)
      {
        case "C":
          CheckContentCount(astrBeforeHalf, 1);

          var fdtCentury = Empty;

          try
          {
            // Inverse of the storable century form: 1900/100+1 gives century 20, and 0000 gives
            // century 1.
            fdtCentury = FromCentury((int.Parse(astrBeforeHalf[0]) / 100) + 1);
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtCentury;

        case "T":
          CheckContentCount(astrBeforeHalf, 1);

          var fdtDecade = Empty;

          try
          {
            fdtDecade = FromDecade(int.Parse(astrBeforeHalf[0]));
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtDecade;

        case "Y":
          CheckContentCount(astrBeforeHalf, 1);

          var fdtYear = Empty;

          try
          {
            fdtYear = FromYear(int.Parse(astrBeforeHalf[0]));
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtYear;

        case "M":
          CheckContentCount(astrBeforeHalf, 2);

          var fdtMonth = Empty;

          try
          {
            fdtMonth = FromYearMonth(int.Parse(astrBeforeHalf[0]), int.Parse(astrBeforeHalf[1]));
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtMonth;

        case "D":
          CheckContentCount(astrBeforeHalf, 3);

          var fdtDay = Empty;

          try
          {
            fdtDay = FromDate(int.Parse(astrBeforeHalf[0]), int.Parse(astrBeforeHalf[1]), int.Parse(astrBeforeHalf[2]));
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtDay;

        case "N":
          CheckContentCount(astrBeforeHalf, 5);

          var fdtMinute = Empty;

          try
          {
            fdtMinute = FromDateHourMinute(int.Parse(astrBeforeHalf[0]), int.Parse(astrBeforeHalf[1]), int.Parse(astrBeforeHalf[2]), int.Parse(astrBeforeHalf[3]), int.Parse(astrBeforeHalf[4]));
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtMinute;

        case "S":
          CheckContentCount(astrBeforeHalf, 6);

          var fdtSecond = Empty;

          try
          {
            fdtSecond = FromDateAndTime(int.Parse(astrBeforeHalf[0]), int.Parse(astrBeforeHalf[1]), int.Parse(astrBeforeHalf[2]), int.Parse(astrBeforeHalf[3]), int.Parse(astrBeforeHalf[4]), int.Parse(astrBeforeHalf[5]));
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtSecond;

        case "Z":
          CheckContentCount(astrBeforeHalf, 0);

          var fdtEmpty = Empty;

          try
          {
            fdtEmpty = Empty;
          }
          catch (Exception exc)
          {
            throw new FormatException("The provided data is not in the correct format: cannot parse.", exc);
          }

          return fdtEmpty;

        default:
          throw new ArgumentOutOfRangeException("strResolution");
      }
    }

    private static void CheckContentCount(string[] astrContents, int iExpected)
    {
      if (astrContents.Length != iExpected)
      {
        throw new FormatException(string.Format("The provided data is not in the correct format: {0} content items were expected, but {1} were found.", iExpected, astrContents.Length));
      }
    }

    /// <summary>
    /// Each resolution has one invariant-culture pattern that Parse can tell apart from the others.
    /// Century and decade use a 'c' or 's' suffix; the others differ in how many fields '/', ' '
    /// and ':' produce. Day and month fields come in the order Parse expects.
    /// </summary>
    private static string FormatForDisplay(FuzzyDateTime fdtValue)
    {
      string strRet;

      if (fdtValue.IsEmpty)
      {
        strRet = string.Empty;
      }
      else
      {
        switch (fdtValue.Resolution)
        {
          case TemporalResolution.Century:
            strRet = string.Format("{0}c", fdtValue.AsCentury);
            break;

          case TemporalResolution.Decade:
            strRet = string.Format("{0}s", fdtValue.AsDecade);
            break;

          case TemporalResolution.Year:
            strRet = fdtValue.AsYear.ToString();
            break;

          case TemporalResolution.Month:
            strRet = fdtValue.AsMonth.ToString("MM/yyyy", CultureInfo.InvariantCulture);
            break;

          case TemporalResolution.Day:
            strRet = fdtValue.AsDay.ToString("d/MM/yyyy", CultureInfo.InvariantCulture);
            break;

          case TemporalResolution.Minute:
            strRet = fdtValue.AsMinute.ToString("d/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            break;

          case TemporalResolution.Second:
            strRet = fdtValue.AsSecond.ToString("d/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            break;

          default:
            throw new ArgumentOutOfRangeException(nameof(Resolution));
        }
      }

      return strRet;
    }

    /// <summary>
    /// Reads the AsDisplayable forms. A trailing 'c' or 's', in either case, selects century or
    /// decade. Otherwise the token count after splitting on '/', '-', ':' and space selects the
    /// resolution, read day first, then month, then year. Zero, four or more than six tokens, or
    /// any parse or range error, give Empty.
    /// </summary>
    private static FuzzyDateTime Parse(string strValue)
    {
      FuzzyDateTime fdtRet;

      // The 'c' test runs first, so any text ending in 'c' is read only as a century.
      if (strValue.EndsWith("c", StringComparison.InvariantCultureIgnoreCase))
      {
        try
        {
          var iCentury = int.Parse(strValue.Substring(0, strValue.Length - 1));

          fdtRet = FromCentury(iCentury);
        }
        catch
        {
          fdtRet = Empty;
        }
      }
      else if (strValue.EndsWith("s", StringComparison.InvariantCultureIgnoreCase))
      {
        try
        {
          var iDecade = int.Parse(strValue.Substring(0, strValue.Length - 1));

          fdtRet = FromDecade(iDecade);
        }
        catch
        {
          fdtRet = Empty;
        }
      }
      else
      {
        // Hyphens are separators too, so d-MM-yyyy reads the same as d/MM/yyyy.
        var astrSplitOnSpaceColonHyphenAndSlash = strValue.Split(new[] { '/', '-', ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);

        switch (astrSplitOnSpaceColonHyphenAndSlash.Length)
        {
          case 1:
            try
            {
              var iYear = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[0]);

              fdtRet = FromYear(iYear);
            }
            catch
            {
              fdtRet = Empty;
            }

            break;

          case 2:
            try
            {
              var iMonth = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[0]);
              var iYear = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[1]);

              // Two tokens are month then year, matching the MM/yyyy display form.
              fdtRet = FromYearMonth(iYear, iMonth);
            }
            catch
            {
              fdtRet = Empty;
            }

            break;

          case 3:
            try
            {
              var iDay = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[0]);
              var iMonth = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[1]);
              var iYear = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[2]);

              fdtRet = FromDate(iYear, iMonth, iDay);
            }
            catch
            {
              fdtRet = Empty;
            }

            break;

          case 5:
            try
            {
              var iDay = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[0]);
              var iMonth = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[1]);
              var iYear = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[2]);
              var iHour = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[3]);
              var iMinute = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[4]);

              fdtRet = FromDateHourMinute(iYear, iMonth, iDay, iHour, iMinute);
            }
            catch
            {
              fdtRet = Empty;
            }

            break;

          case 6:
            try
            {
              var iDay = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[0]);
              var iMonth = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[1]);
              var iYear = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[2]);
              var iHour = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[3]);
              var iMinute = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[4]);
              var iSecond = int.Parse(astrSplitOnSpaceColonHyphenAndSlash[5]);

              fdtRet = FromDateAndTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
            }
            catch
            {
              fdtRet = Empty;
            }

            break;

          default:

            fdtRet = Empty;
            break;
        }
      }
      return fdtRet;
    }

    #region Private storage

    /// <summary>
    /// Resolution tag; Unknown means the value is empty.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly TemporalResolution m_tmpres;
    /// <summary>
    /// Holds the date for Year and finer resolutions. It is left at default(DateTime) for Century
    /// and Decade.
    /// </summary>
    private DateTime m_dt;
    /// <summary>
    /// Century ordinal or decade start year; 0 for Year and every finer resolution.
    /// </summary>
    private int m_iDecadeOrCentury;

    #endregion Private storage
  }
}
