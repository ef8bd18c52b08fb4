/*
 * Represents a point in time known only to a chosen precision, from a century down to a second, as
 * a small immutable value. Each instance keeps a resolution plus either a century or decade number
 * or a DateTime. Equality, ordering, hashing and arithmetic all go through the AsSecond midpoint
 * that the private GetAs* helpers derive for the stored resolution. Values travel as two text
 * forms: a fixed-layout storage string read back by GetFromStorable, and a display string from
 * FormatForDisplay read back, leniently, by Parse. An instance with Unknown resolution is the
 * empty value, and members that need a time throw on it.
 */
using System;

namespace Eldevia.Basics.DataTypes;

public readonly struct FuzzyDateTime : IComparable, IComparable<FuzzyDateTime>
{
	/// <summary>
	/// Joins the numeric part of a storage string to its resolution letter; GetFromStorable splits
	/// on it and requires exactly two parts, so the numeric part must never contain it.
	/// </summary>
	private const string Separator = "!";
	/// <summary>
	/// Resolution letters that end each storage string; GetAsStorable writes them and the switch in
	/// GetFromStorable matches them, so changing one makes strings already stored with it
	/// unreadable.
	/// </summary>
	private const string Centuries = "C";
	private const string Decades = "T";
	private const string Years = "Y";
	private const string Months = "M";
	private const string Days = "D";
	private const string Minutes = "N";
	private const string Seconds = "S";
	private const string Unknown = "Z";

	/// <summary>
	/// Precision of the value; Unknown marks the empty instance, and the resolution decides which
	/// of the two fields below carries the data.
	/// </summary>
	private readonly TemporalResolution	m_tmpres;

	/// <summary>
	/// Holds the value for Year and finer resolutions, normalized by the factories: Year keeps
	/// January 1, Month the first of the month, Minute zero seconds, Second no fraction. Left at
	/// default for Century, Decade and Empty.
	/// </summary>
	private readonly DateTime			m_dt;

	/// <summary>
	/// At Century resolution, the ordinal century, such as 20. At Decade resolution, the decade's
	/// first year, such as 1990. Zero for every other resolution.
	/// </summary>
	private readonly int				m_iDecadeOrCentury;

	/// <summary>
	/// Builds a fresh empty value on each access; it equals every other empty instance and sorts
	/// before every non-empty one.
	/// </summary>
	public static FuzzyDateTime Empty =>
		new FuzzyDateTime(TemporalResolution.Unknown, default(DateTime), 0);

	/// <summary>
	/// Takes the ordinal century; by the arithmetic in GetAsCentury, century 20 covers the years
	/// 1901 to 2000. Zero or negative throws ArgumentOutOfRangeException.
	/// </summary>
	public static FuzzyDateTime FromCentury(int iCentury)
	{
		EnsureValidCentury(iCentury);
		return new FuzzyDateTime(TemporalResolution.Century, default(DateTime), iCentury);
	}

	/// <summary>
	/// Takes the decade's first year, which must be a positive multiple of ten: 1990 is accepted,
	/// 1995 throws ArgumentOutOfRangeException.
	/// </summary>
	public static FuzzyDateTime FromDecade(int iDecade)
	{
		EnsureValidDecade(iDecade);
		return new FuzzyDateTime(TemporalResolution.Decade, default(DateTime), iDecade);
	}

	/// <summary>
	/// Only the year is kept; the DateTime constructor throws ArgumentOutOfRangeException for years
	/// outside 1 to 9999.
	/// </summary>
	public static FuzzyDateTime FromYear(int iYear) =>
		new FuzzyDateTime(TemporalResolution.Year, new DateTime(iYear, 1, 1), 0);

	public static FuzzyDateTime FromYearMonth(int iYear, int iMonth) =>
		new FuzzyDateTime(
			TemporalResolution.Month,
			new DateTime(iYear, iMonth, 1),
			0
		);

	/// <summary>
	/// The time of day is discarded through DateTime.Date, so any time passed in is lost.
	/// </summary>
	public static FuzzyDateTime FromDate(DateTime dtDate) =>
		new FuzzyDateTime(TemporalResolution.Day, dtDate.Date, 0);

	public static FuzzyDateTime FromDate(int iYear, int iMonth, int iDay) =>
		FromDate(new DateTime(iYear, iMonth, iDay));

	/// <summary>
	/// Only the calendar date of dtDate is used; its time is replaced by the given hour and minute
	/// with zero seconds.
	/// </summary>
	public static FuzzyDateTime FromDateHourMinute(DateTime dtDate, int iHour, int iMinute) =>
		new FuzzyDateTime(
			TemporalResolution.Minute,
			new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, iHour, iMinute, 0),
			0
		);

	public static FuzzyDateTime FromDateHourMinute(int iYear, int iMonth, int iDay, int iHour, int iMinute) =>
		FromDateHourMinute(new DateTime(iYear, iMonth, iDay), iHour, iMinute);

	/// <summary>
	/// The DateTime is kept at second resolution; any fraction of a second is dropped, as storage
	/// does.
	/// </summary>
	public static FuzzyDateTime FromDateAndTime(DateTime dtDateAndTime) =>
		new FuzzyDateTime(TemporalResolution.Second,
						  dtDateAndTime.AddTicks(-(dtDateAndTime.Ticks % TimeSpan.TicksPerSecond)), 0);

	/// <summary>
	/// Invalid components throw ArgumentOutOfRangeException from the DateTime constructor before
	/// any truncation happens.
	/// </summary>
	public static FuzzyDateTime FromDateAndTime(int iYear,
												int iMonth,
												int iDay,
												int iHour,
												int iMinute,
												int iSecond) =>
			 FromDateAndTime(new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond));

	/// <summary>
	/// Malformed text throws FormatException and an unknown resolution letter throws
	/// InvalidOperationException; CanParseStorable tests without throwing.
	/// </summary>
	public static FuzzyDateTime FromStorable(string strStored) => GetFromStorable(strStored);

	/// <summary>
	/// For non-null text that cannot be read, Parse returns Empty instead of throwing. An empty
	/// result can therefore mean either empty or unreadable input.
	/// </summary>
	public static FuzzyDateTime FromDisplayable(string strDisplayed) => Parse(strDisplayed);

	/// <summary>
	/// Private so that instances come only from the factories, which validate and normalize their
	/// input.
	/// </summary>
	private FuzzyDateTime(TemporalResolution tmpres, DateTime dt, int iDecadeOrCentury)
	{
		m_tmpres = tmpres;
		m_dt = dt;
		m_iDecadeOrCentury = iDecadeOrCentury;
	}

	public override string ToString() => GetAsString();

	/// <summary>
	/// Null and boxed values of other types are unequal; a boxed FuzzyDateTime goes on to the typed
	/// overload.
	/// </summary>
	public override bool Equals(object? obj)
	{
		if (obj == null)
			return false;

		if (!(obj is FuzzyDateTime))
			return false;

		FuzzyDateTime fdt = (FuzzyDateTime)obj;
		return Equals(fdt);
	}

	/// <summary>
	/// The empty checks must come first because AsSecond throws on an empty value. Values of
	/// different resolution can be equal: FromYear(1995) and FromDate(1995, 6, 30) both give noon
	/// on 30 June 1995.
	/// </summary>
	public bool Equals(FuzzyDateTime fdt)
	{
		if (IsEmpty && fdt.IsEmpty)
			return true;
		else if ((IsEmpty && !fdt.IsEmpty) || (!IsEmpty && fdt.IsEmpty))
			return false;

		return AsSecond.Equals(fdt.AsSecond);
	}

	/// <summary>
	/// With bFuzzy the other value is first reduced to this instance's resolution, so
	/// FromYear(1995).Equals(FromDate(1995, 3, 2), true) compares Year 1995 with Year 1995 and is
	/// true. The outcome depends on which side the call is made on.
	/// </summary>
	public bool Equals(FuzzyDateTime fdt, bool bFuzzy)
	{
		if (!bFuzzy)
			return Equals(fdt);
		else if (IsEmpty && fdt.IsEmpty)
			return true;
		else if ((IsEmpty && !fdt.IsEmpty) || (!IsEmpty && fdt.IsEmpty))
			return false;
		else
			return Equals(fdt.ChangeResolution(Resolution));
	}

	/// <summary>
	/// Empty hashes to 0 and all others by AsSecond, matching the non-fuzzy Equals so equal values
	/// share a hash.
	/// </summary>
	public override int GetHashCode() => IsEmpty ? 0 : AsSecond.GetHashCode();

	/// <summary>
	/// Yields the AsSecond midpoint, not the stored DateTime, and throws InvalidOperationException
	/// on an empty value.
	/// </summary>
	public static explicit operator DateTime(FuzzyDateTime fdt) => fdt.AsSecond;

	public static bool operator ==(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		fdt1.Equals(fdt2);

	public static bool operator !=(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		!(fdt1 == fdt2);

	public static bool operator <(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		fdt1.CompareTo(fdt2) < 0;

	public static bool operator >(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		fdt1.CompareTo(fdt2) > 0;

	public static bool operator <=(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		fdt1.CompareTo(fdt2) <= 0;

	public static bool operator >=(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		fdt1.CompareTo(fdt2) >= 0;

	/// <summary>
	/// Adds whole seconds to the AsSecond midpoint, then reduces the sum back to the left operand's
	/// resolution. A Year 1995 value stays Year 1995 as long as noon on 30 June plus the span lands
	/// inside 1995. An empty date throws; an empty span is replaced by one created from the date's
	/// resolution and 0.
	/// </summary>
	public static FuzzyDateTime operator +(FuzzyDateTime fdt, FuzzyTimeSpan fts)
	{
		fdt.RequireNonEmpty();
		if (fts.IsEmpty)
			fts = FuzzyTimeSpan.Create(fdt.Resolution, 0L);
		
		return FromDateAndTime(
						fdt.AsSecond + TimeSpan.FromSeconds(fts.AsSeconds)
					)
					.ChangeResolution(fdt.Resolution);
	}

	public static FuzzyDateTime operator +(FuzzyTimeSpan fts, FuzzyDateTime fdt) =>
		fdt + fts;

	/// <summary>
	/// Subtraction is addition of the span's Negation, so it follows the same midpoint-and-reduce
	/// rule.
	/// </summary>
	public static FuzzyDateTime operator -(FuzzyDateTime fdt, FuzzyTimeSpan fts) =>
		fdt + fts.Negation;

	/// <summary>
	/// FuzzyTimeSpan.FromFuzzyDateTimes receives the right operand first and the left operand
	/// second.
	/// </summary>
	public static FuzzyTimeSpan operator -(FuzzyDateTime fdt1, FuzzyDateTime fdt2) =>
		FuzzyTimeSpan.FromFuzzyDateTimes(fdt2, fdt1);

	/// <summary>
	/// Any argument that is not a FuzzyDateTime, null included, throws ArgumentException rather
	/// than sorting.
	/// </summary>
	public int CompareTo(object? obj)
	{
		if (!(obj is FuzzyDateTime))
			throw new ArgumentException("Cannot compare objects of different types.");

		FuzzyDateTime fdt = (FuzzyDateTime)obj;
		return CompareTo(fdt);
	}

	/// <summary>
	/// An empty value sorts before every non-empty value and compares equal to another empty one.
	/// Otherwise the AsSecond midpoints decide, which keeps ordering consistent with Equals.
	/// </summary>
	public int CompareTo(FuzzyDateTime fdtOther)
	{
		if (IsEmpty)
			return fdtOther.IsEmpty ? 0 : -1;
		else if (fdtOther.IsEmpty)
			return 1;

		if (AsSecond < fdtOther.AsSecond)
			return -1;
		else if (AsSecond > fdtOther.AsSecond)
			return 1;

		return 0;
	}

	public TemporalResolution Resolution => m_tmpres;

	public bool IsEmpty => Resolution == TemporalResolution.Unknown;

	/// <summary>
	/// The int views unbox GetAsResolution results; each throws InvalidOperationException on an
	/// empty value.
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

	/// <summary>
	/// The DateTime views fill unknown parts with midpoints, so a Year value reports 1 June of its
	/// year as its month.
	/// </summary>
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

	/// <summary>
	/// The finest view; equality, ordering, hashing, the DateTime conversion and arithmetic are all
	/// built on it.
	/// </summary>
	public DateTime AsSecond
	{
		get
		{
			RequireNonEmpty();
			return (DateTime)GetAsResolution(TemporalResolution.Second);
		}
	}

	public string AsStorable => GetAsStorable();

	/// <summary>
	/// An empty value gives string.Empty here, whereas ToString gives "(empty)".
	/// </summary>
	public string AsDisplayable => FormatForDisplay(this);

	/// <summary>
	/// For Day and finer resolutions, the culture's abbreviated day name and a space come first.
	/// Parse's four-, six- and seven-item layouts skip that leading word.
	/// </summary>
	public string AsDisplayableWeekDay
	{
		get
		{
			if (IsEmpty)
				return string.Empty;

			switch (Resolution)
			{
			case TemporalResolution.Century :
			case TemporalResolution.Decade :
			case TemporalResolution.Year :
			case TemporalResolution.Month :
				return AsDisplayable;

			case TemporalResolution.Day :
			case TemporalResolution.Minute :
			case TemporalResolution.Second :
				return $"{AsDay:ddd} {AsDisplayable}";

			default :
				throw new InvalidOperationException("Unexpected temporal resolution: " +
					Resolution);
			}
		}
	}

	/// <summary>
	/// Parse turns "" into Empty, which would count as failure, so the empty string is accepted
	/// first as the valid "no value" input.
	/// </summary>
	public static bool CanParseDisplayable(string strText)
	{
		if (strText == string.Empty)
			return true;

		FuzzyDateTime fdt = FromDisplayable(strText);
		return !fdt.IsEmpty;
	}

	/// <summary>
	/// Any exception counts as failure, covering both FormatException and the
	/// InvalidOperationException from unknown letters.
	/// </summary>
	public static bool CanParseStorable(string strText)
	{
		try
		{
			_ = FromStorable(strText);
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Builds a new instance at tmpresRequired from GetAsResolution. Coarsening truncates, so a Day
	/// in July 1995 becomes Year 1995. Refining picks the midpoint, so Year 1995 becomes Day 30
	/// June 1995. Throws on an empty value.
	/// </summary>
	public FuzzyDateTime ChangeResolution(TemporalResolution tmpresRequired)
	{
		RequireNonEmpty();

		DateTime dt = default(DateTime);
		int iDecadeOrCentury = 0;

		object oProvided = GetAsResolution(tmpresRequired);

		switch (tmpresRequired)
		{
		case TemporalResolution.Century :
		case TemporalResolution.Decade :
			iDecadeOrCentury = (int)oProvided;
			break;

		// Passing through the factories gives m_dt their normalized form: at Year resolution it
		// holds January 1, not a midpoint.
		case TemporalResolution.Year :
			dt = FromYear((int)oProvided).m_dt;
			break;

		case TemporalResolution.Month :
			DateTime dtIn = (DateTime)oProvided;
			dt = FromYearMonth(dtIn.Year, dtIn.Month).m_dt;
			break;

		case TemporalResolution.Day :
			dt = FromDate((DateTime)oProvided).m_dt;
			break;

		// Keeps date, hour and minute and zeroes the seconds via the DateTime overload of
		// FromDateHourMinute.
		case TemporalResolution.Minute :
			DateTime dt2 = (DateTime)oProvided;
			dt = FromDateHourMinute(dt2, dt2.Hour, dt2.Minute).m_dt;
			break;

		case TemporalResolution.Second :
			dt = FromDateAndTime((DateTime)oProvided).m_dt;
			break;

		default :
			throw new InvalidOperationException("Unknown resolution: " + Resolution);
		}

		return new FuzzyDateTime(tmpresRequired, dt, iDecadeOrCentury);
	}

	/// <summary>
	/// Called by every member that needs a time value, before any field is read.
	/// </summary>
	private void RequireNonEmpty()
	{
		if (IsEmpty)
			throw new InvalidOperationException(
				"This fuzzy date/time is empty. " +
				"Please call one of the static factory methods to " +
				"create a valid instance."
			);
	}

	private static void EnsureValidCentury(int iCentury)
	{
		if (iCentury <= 0)
			throw new ArgumentOutOfRangeException(nameof(iCentury),
				"Centuries must be greater than zero."
			);
	}

	private static void EnsureValidDecade(int iDecade)
	{
		if (iDecade <= 0)
			throw new ArgumentOutOfRangeException(nameof(iDecade),
				"Decades must be greater than zero."
			);

		// Integer division drops the last digit, so only multiples of ten pass: 1995 / 10 * 10 =
		// 1990, which differs from 1995.
		if ((iDecade / 10) * 10 != iDecade)
			throw new ArgumentOutOfRangeException(nameof(iDecade),
				"Decades must be expressed as a multiple-of-ten year."
			);
	}

	/// <summary>
	/// Central dispatcher for the As* properties and ChangeResolution. It returns a boxed int for
	/// Century, Decade and Year and a boxed DateTime for finer resolutions.
	/// </summary>
	private object GetAsResolution(TemporalResolution tmpresNeeded)
	{
		switch (tmpresNeeded)
		{
		case TemporalResolution.Century :
			return GetAsCentury();

		case TemporalResolution.Decade :
			return GetAsDecade();

		case TemporalResolution.Year :
			return GetAsYear();

		case TemporalResolution.Month :
			return GetAsMonth();

		case TemporalResolution.Day :
			return GetAsDay();

		case TemporalResolution.Minute :
			return GetAsMinute();

		case TemporalResolution.Second :
			return GetAsSecond();

		default :
			throw new ArgumentOutOfRangeException(nameof(tmpresNeeded));
		}
	}

	/// <summary>
	/// Centuries count from year 1: year 2000 gives (1999 / 100) + 1 = 20 and 2001 gives 21. A
	/// decade uses its first year without the minus one, so 1990 gives 20 and 2000 gives 21.
	/// </summary>
	private int GetAsCentury()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return m_iDecadeOrCentury;

		case TemporalResolution.Decade :
			return (m_iDecadeOrCentury / 100) + 1;

		case TemporalResolution.Year :
		case TemporalResolution.Month :
		case TemporalResolution.Day :
		case TemporalResolution.Minute :
		case TemporalResolution.Second :
			return ((m_dt.Year - 1) / 100) + 1;

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// A century reports its middle decade, so century 20 gives 1950; a year truncates, so 1995
	/// gives 1990.
	/// </summary>
	private int GetAsDecade()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return ((m_iDecadeOrCentury - 1) * 100) + 50;

		case TemporalResolution.Decade :
			return m_iDecadeOrCentury;

		case TemporalResolution.Year :
		case TemporalResolution.Month :
		case TemporalResolution.Day :
		case TemporalResolution.Minute :
		case TemporalResolution.Second :
			return (m_dt.Year / 10) * 10;

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Unknown parts become midpoints: century 20 gives 1950 and decade 1990 gives 1995.
	/// </summary>
	private int GetAsYear()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return ((m_iDecadeOrCentury - 1) * 100) + 50;

		case TemporalResolution.Decade :
			return m_iDecadeOrCentury + 5;

		case TemporalResolution.Year :
		case TemporalResolution.Month :
		case TemporalResolution.Day :
		case TemporalResolution.Minute :
		case TemporalResolution.Second :
			return m_dt.Year;

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Coarse values use 1 June of their midpoint year; Month and finer keep their own year and
	/// month, on day 1.
	/// </summary>
	private DateTime GetAsMonth()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 1);

		case TemporalResolution.Decade :
			return new DateTime(m_iDecadeOrCentury + 5, 6, 1);

		case TemporalResolution.Year :
			return new DateTime(m_dt.Year, 6, 1);

		case TemporalResolution.Month :
		case TemporalResolution.Day :
		case TemporalResolution.Minute :
		case TemporalResolution.Second :
			return new DateTime(m_dt.Year, m_dt.Month, 1);

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Day midpoints are 30 June for Year and coarser and the 15th for Month; Day and finer drop
	/// the time.
	/// </summary>
	private DateTime GetAsDay()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 30);

		case TemporalResolution.Decade :
			return new DateTime(m_iDecadeOrCentury + 5, 6, 30);

		case TemporalResolution.Year :
			return new DateTime(m_dt.Year, 6, 30);

		case TemporalResolution.Month :
			return new DateTime(m_dt.Year, m_dt.Month, 15);

		case TemporalResolution.Day :
		case TemporalResolution.Minute :
		case TemporalResolution.Second :
			return m_dt.Date;

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Any missing time becomes noon, and a Second value drops its seconds.
	/// </summary>
	private DateTime GetAsMinute()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 30, 12, 0, 0);

		case TemporalResolution.Decade :
			return new DateTime(m_iDecadeOrCentury + 5, 6, 30, 12, 0, 0);

		case TemporalResolution.Year :
			return new DateTime(m_dt.Year, 6, 30, 12, 0, 0);

		case TemporalResolution.Month :
			return new DateTime(m_dt.Year, m_dt.Month, 15, 12, 0, 0);

		case TemporalResolution.Day :
			return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, 12, 0, 0);

		case TemporalResolution.Minute :
			return m_dt;

		case TemporalResolution.Second :
			return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, m_dt.Hour, m_dt.Minute, 0);

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Each coarser resolution maps to its midpoint at noon, and a Minute value maps to 30 seconds
	/// past its minute. These are the instants that Equals, CompareTo and the operators compare.
	/// </summary>
	private DateTime GetAsSecond()
	{
		switch (Resolution)
		{
		case TemporalResolution.Century :
			return new DateTime(((m_iDecadeOrCentury - 1) * 100) + 50, 6, 30, 12, 0, 0);

		case TemporalResolution.Decade :
			return new DateTime(m_iDecadeOrCentury + 5, 6, 30, 12, 0, 0);

		case TemporalResolution.Year :
			return new DateTime(m_dt.Year, 6, 30, 12, 0, 0);

		case TemporalResolution.Month :
			return new DateTime(m_dt.Year, m_dt.Month, 15, 12, 0, 0);

		case TemporalResolution.Day :
			return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day, 12, 0, 0);

		case TemporalResolution.Minute :
			return new DateTime(m_dt.Year, m_dt.Month, m_dt.Day,
								m_dt.Hour, m_dt.Minute, 30);

		case TemporalResolution.Second :
			return m_dt;

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Culture-dependent text for ToString, separate from AsDisplayable. A century prints in
	/// ordinal form, for example "20th century".
	/// </summary>
	private string GetAsString()
	{
		if (IsEmpty)
			return "(empty)";

		switch (Resolution)
		{
		case TemporalResolution.Century :
			return string.Format("{0}{1} century",
									m_iDecadeOrCentury,
									GetOrdinalSuffix(m_iDecadeOrCentury));

		case TemporalResolution.Decade :
			return string.Format("{0}s", m_iDecadeOrCentury);

		case TemporalResolution.Year :
			return m_dt.Year.ToString();

		case TemporalResolution.Month :
			// The culture's year-month pattern, so the layout and month names vary with
			// CurrentCulture.
			return m_dt.ToString(System.Globalization.CultureInfo.CurrentCulture
															.DateTimeFormat
															.YearMonthPattern);

		case TemporalResolution.Day :
			return m_dt.ToShortDateString();

		case TemporalResolution.Minute :
			string strMinute = m_dt.ToShortDateString() + " " + m_dt.ToLongTimeString();

			// This hack was necessary since DateTime.ToLongTimeString puts an arbitrary
			// seconds in there...
			if (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("ss"))
			{
				// The seconds follow the last time separator. Cutting that separator and the next
				// two characters turns "14:05:00" into "14:05" and "2:05:00 PM" into "2:05 PM".
				int iLastColon = strMinute.LastIndexOf(System.Globalization.CultureInfo.CurrentCulture
																					.DateTimeFormat
																					.TimeSeparator);
				strMinute = strMinute[0..iLastColon] + strMinute[(iLastColon+3)..];
			}

			return strMinute;

		case TemporalResolution.Second :
			return m_dt.ToString();

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Numbers from 4 to 20, either sign, take "th". Others go by their last digit: 1 and 21 give
	/// "st", 22 gives "nd", 23 gives "rd".
	/// </summary>
	private static string GetOrdinalSuffix(int iNumber) =>
		Math.Abs(iNumber) >= 4 && Math.Abs(iNumber) <= 20 ? "th" :
        (iNumber % 10) switch {
            1 => "st" ,
            2 => "nd" ,
            3 => "rd" ,
            _ => "th" ,
        };

	/// <summary>
	/// Writes zero-padded numbers joined by dots, then the separator and the letter. The doubled
	/// braces survive interpolation, so string.Format receives a pattern such as "{0:0000}!C".
	/// </summary>
	private string GetAsStorable()
	{
		switch(Resolution)
		{
		case TemporalResolution.Century :
			// A century is written as (century − 1) × 100, so century 20 becomes "1900!C";
			// GetFromStorable inverts it with 1900 / 100 + 1 = 20.
			return string.Format($"{{0:0000}}{Separator}{Centuries}",
									(this.m_iDecadeOrCentury - 1) * 100
								);

		case TemporalResolution.Decade :
			return string.Format($"{{0:0000}}{Separator}{Decades}" , this.m_iDecadeOrCentury);

		case TemporalResolution.Year :
			return string.Format($"{{0:0000}}{Separator}{Years}" , this.m_dt.Year);

		// A month value is written as, for example, "1995.07!M".
		case TemporalResolution.Month :
			return string.Format(
								$"{{0:0000}}.{{1:00}}{Separator}{Months}",
								this.m_dt.Year,
								this.m_dt.Month
							);

		case TemporalResolution.Day :
			return string.Format(
								$"{{0:0000}}.{{1:00}}.{{2:00}}{Separator}{Days}",
								this.m_dt.Year,
								this.m_dt.Month,
								this.m_dt.Day
							);

		// A minute value is written as, for example, "1995.07.14.09.05!N"; seconds are not stored
		// at this resolution.
		case TemporalResolution.Minute :
			return string.Format(
								$"{{0:0000}}.{{1:00}}.{{2:00}}.{{3:00}}.{{4:00}}{Separator}{Minutes}",
								this.m_dt.Year,
								this.m_dt.Month,
								this.m_dt.Day,
								this.m_dt.Hour,
								this.m_dt.Minute
							);

		case TemporalResolution.Second :
			return string.Format(
								$"{{0:0000}}.{{1:00}}.{{2:00}}.{{3:00}}.{{4:00}}.{{5:00}}{Separator}{Seconds}",
								this.m_dt.Year,
								this.m_dt.Month,
								this.m_dt.Day,
								this.m_dt.Hour,
								this.m_dt.Minute,
								this.m_dt.Second
							);

		case TemporalResolution.Unknown :
			// The empty value is written with no numeric part at all: "!Z".
			return string.Format($"{Separator}{Unknown}");

		default :
			throw new ArgumentOutOfRangeException(nameof(Resolution));
		}
	}

	/// <summary>
	/// Splits on "!" into exactly two parts and splits the first part on "." with empty entries
	/// dropped. It checks the item count for the letter, then rebuilds through the same factories,
	/// so values are validated and normalized as on creation. Parse and factory errors become
	/// FormatException with the original as inner exception.
	/// </summary>
	private static FuzzyDateTime GetFromStorable(string strStored)
	{
		string[] astrSplit = strStored.Split(new string[] { Separator }, StringSplitOptions.None);
		if (astrSplit.Length != 2)
			throw new FormatException(
				"The provided data is not in the correct format: " +
				"cannot find resolution separator."
			);

		string[] astrContents = astrSplit[0].Split(new string[] { "." },
												   StringSplitOptions.RemoveEmptyEntries );

		switch (astrSplit[1])
		{
		case Centuries :
			CheckContentCount(astrContents, 1);
			try
			{
				// Integer division maps any stored year from 1900 to 1999 to century 20.
				return FromCentury((int.Parse(astrContents[0]) / 100) + 1);
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Decades :
			CheckContentCount(astrContents, 1);
			try
			{
				return FromDecade(int.Parse(astrContents[0]));
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Years :
			CheckContentCount(astrContents, 1);
			try
			{
				return FromYear(int.Parse(astrContents[0]));
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Months :
			CheckContentCount(astrContents, 2);
			try
			{
				return FromYearMonth(int.Parse(astrContents[0]), int.Parse(astrContents[1]));
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Days :
			CheckContentCount(astrContents, 3);
			try
			{
				return FromDate(
									int.Parse(astrContents[0]),
									int.Parse(astrContents[1]),
									int.Parse(astrContents[2])
								);
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Minutes :
			CheckContentCount(astrContents, 5);
			try
			{
				return FromDateHourMinute(
											int.Parse(astrContents[0]),
											int.Parse(astrContents[1]),
											int.Parse(astrContents[2]),
											int.Parse(astrContents[3]),
											int.Parse(astrContents[4])
				                         );
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Seconds :
			CheckContentCount(astrContents, 6);
			try
			{
				return FromDateAndTime(
											int.Parse(astrContents[0]),
											int.Parse(astrContents[1]),
											int.Parse(astrContents[2]),
											int.Parse(astrContents[3]),
											int.Parse(astrContents[4]),
											int.Parse(astrContents[5])
				                      );
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		case Unknown :
			// In "!Z" the numeric part is empty, and splitting it with RemoveEmptyEntries yields
			// zero items, which passes this count check.
			CheckContentCount(astrContents, 0);
			try
			{
				return Empty;
			}
			catch (Exception e)
			{
				throw new FormatException(
					"The provided data is not in the correct format: cannot parse.", e
				);
			}

		default :
			// An unrecognized letter throws InvalidOperationException, not FormatException.
			throw new InvalidOperationException("Unknown resolution: " + astrSplit[1]);
		}
	}

	private static void CheckContentCount(string[] astrContents, int iExpected)
	{
		// Zero padding is irrelevant to this check: "95" and "0095" both count as one item.
		if (astrContents.Length != iExpected)
			throw new FormatException(
				"The provided data is not in the correct format: " +
				$"{iExpected} content items were expected, but {astrContents.Length} were found."
		);
	}

	/// <summary>
	/// Produces the layouts Parse reads back: "20c", "1990s", "1995", "07/1995", "14/07/1995",
	/// "14/07/1995 09:05" and "14/07/1995 09:05:30". In custom formats "/" and ":" become the
	/// current culture's separators, which is why Parse also splits on those.
	/// </summary>
	private static string FormatForDisplay(FuzzyDateTime fdtValue)
	{
		if (fdtValue.IsEmpty)
			return string.Empty;

		switch (fdtValue.Resolution)
		{
		case TemporalResolution.Century :
			return string.Format("{0}c", fdtValue.AsCentury);

		case TemporalResolution.Decade :
			return string.Format("{0}s", fdtValue.AsDecade);

		case TemporalResolution.Year :
			return fdtValue.AsYear.ToString();

		case TemporalResolution.Month :
			return fdtValue.AsMonth.ToString("MM/yyyy");

		case TemporalResolution.Day :
			return fdtValue.AsDay.ToString("d/MM/yyyy");

		case TemporalResolution.Minute :
			return fdtValue.AsMinute.ToString("d/MM/yyyy HH:mm");

		case TemporalResolution.Second :
			return fdtValue.AsSecond.ToString("d/MM/yyyy HH:mm:ss");
		
		default :
			throw new InvalidOperationException("Unknown resolution: " +
												fdtValue.Resolution.ToString());
		}
	}

	private static FuzzyDateTime Parse(string strValue)
	{
		// Suffixes are tried first, "c" before "s", in any case, so "20C" reads as century 20.
		if (strValue.EndsWith("c", StringComparison.InvariantCultureIgnoreCase))
		{
			try
			{
				string strTemp = strValue;
				return FromCentury(int.Parse(strTemp.Substring(0, strTemp.Length - 1)));
			}
			catch
			{
				return Empty;
			}
		}

		if (strValue.EndsWith("s", StringComparison.InvariantCultureIgnoreCase))
		{
			try
			{
				string strTemp = strValue;
				// "1990s" gives decade 1990; a number that is not a positive multiple of ten
				// throws in FromDecade and yields Empty.
				return FromDecade(int.Parse(strTemp.Substring(0, strTemp.Length - 1)));
			}
			catch
			{
				return Empty;
			}
		}

		System.Globalization.DateTimeFormatInfo dtfi =
			System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
		// RemoveEmptyEntries collapses neighbouring separators, so "14 / 07 / 1995" still gives
		// three items.
		string[] astrSplit = strValue.Split(new string[] { "/", "-", ":", " ",
														   dtfi.DateSeparator, dtfi.TimeSeparator },
													StringSplitOptions.RemoveEmptyEntries);
		switch (astrSplit.Length)
		{
		case 1 : // one number: a year
			try
			{
				// No two-digit expansion happens here, so "95" means the year 95.
				return FromYear(int.Parse(astrSplit[0]));
			}
			catch
			{
				return Empty;
			}

		case 2 : // two numbers: month + year
			try
			{
				int i1 = int.Parse(astrSplit[0]);
				// A two-digit year is widened by AdjustYearString, so "07/95" becomes July 2095.
				int iYear = int.Parse(AdjustYearString(astrSplit[1]));
				return FromYearMonth(iYear, i1);
			}
			catch
			{
				return Empty;
			}

		case 3 : // three numbers: day + month + year
			try
			{
				int i1 = int.Parse(astrSplit[0]);
				int i2 = int.Parse(astrSplit[1]);
				int iYear = int.Parse(AdjustYearString(astrSplit[2]));
				return FromDate(iYear, i2, i1);
			}
			catch
			{
				return Empty;
			}

		case 4 : // four items: week day + day + month + year
			try
			{
				// astrSplit[0] is never parsed, so any word, such as a weekday name, may stand
				// there.
				int i2 = int.Parse(astrSplit[1]);
				int i3 = int.Parse(astrSplit[2]);
				int iYear = int.Parse(AdjustYearString(astrSplit[3]));
				return FromDate(iYear, i3, i2);
			}
			catch
			{
				return Empty;
			}
		
		case 5 : // five numbers: day + month + year + hour + minute
			try
			{
				int i1 = int.Parse(astrSplit[0]);
				int i2 = int.Parse(astrSplit[1]);
				int iYear = int.Parse(AdjustYearString(astrSplit[2]));
				int i4 = int.Parse(astrSplit[3]);
				int i5 = int.Parse(astrSplit[4]);
				return FromDateHourMinute(iYear, i2, i1, i4, i5);
			}
			catch
			{
				return Empty;
			}

		case 6 : // six items: either day + month + year + hour + minute + second or
				 //            week day + day + month + year + hour + minute
			try
			{
				int i1, i2, iYear, i4, i5, i6;
				// A leading integer selects the first branch, as in "14/07/1995 09:05:30"; a
				// leading word selects the weekday-prefixed minute layout.
				if (int.TryParse(astrSplit[0], out i1))
				{
					i2 = int.Parse(astrSplit[1]);
					iYear = int.Parse(AdjustYearString(astrSplit[2]));
					i4 = int.Parse(astrSplit[3]);
					i5 = int.Parse(astrSplit[4]);
					i6 = int.Parse(astrSplit[5]);
					return FromDateAndTime(iYear, i2, i1, i4, i5, i6);
				}
				else
				{
					i1 = int.Parse(astrSplit[1]);
					int i3 = int.Parse(astrSplit[2]);
					iYear = int.Parse(AdjustYearString(astrSplit[3]));
					i5 = int.Parse(astrSplit[4]);
					i6 = int.Parse(astrSplit[5]);
					return FromDateHourMinute(iYear, i3, i1, i5, i6);
				}
			}
			catch
			{
				return Empty;
			}

		case 7 : // seven items: week day + day + month + year + hour + minute + second
			try
			{
				int i2 = int.Parse(astrSplit[1]);
				int i3 = int.Parse(astrSplit[2]);
				int iYear = int.Parse(AdjustYearString(astrSplit[3]));
				int i5 = int.Parse(astrSplit[4]);
				int i6 = int.Parse(astrSplit[5]);
				int i7 = int.Parse(astrSplit[6]);
				return FromDateAndTime(iYear, i3, i2, i5, i6, i7);
			}
			catch
			{
				return Empty;
			}

		default : // unknown format
			return Empty;
		}
	}

	/// <summary>
	/// Only a two-digit year is expanded, always into the 2000s: "95" gives "2095" and "07" gives
	/// "2007". Other lengths pass through unchanged.
	/// </summary>
	private static string AdjustYearString(string strYear)
	{
		string strYearFull;
		if (strYear.Length == 2)
			strYearFull = "20" + strYear;
		else
			strYearFull = strYear;
		
		return strYearFull;
	}
}
