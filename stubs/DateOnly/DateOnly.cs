// Stand-in for .NET 6's System.DateOnly, which net48 lacks: only the members that
// Eldevia.Basics.DataProcessing calls, counted as whole days from 0001-01-01.
using System.Globalization;

namespace System;

public readonly struct DateOnly
{
    private readonly int m_iDayNumber;

    private DateOnly(int iDayNumber)
    {
        m_iDayNumber = iDayNumber;
    }

    /// <summary>The number of days since 0001-01-01.</summary>
    public int DayNumber => m_iDayNumber;

    public static DateOnly FromDateTime(DateTime dt)
        => new((int)(dt.Ticks / TimeSpan.TicksPerDay));

    /// <summary>Parses a date with no time of day; text that holds a time throws <see cref="FormatException"/>.</summary>
    public static DateOnly Parse(string s, IFormatProvider? provider)
    {
        DateTime dt = DateTime.Parse(s, provider, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault);

        if (dt.TimeOfDay != TimeSpan.Zero)
            throw new FormatException($"String '{s}' contains a time of day and is not a valid DateOnly.");

        return FromDateTime(dt);
    }

    public DateTime ToDateTime(TimeOnly time)
        => new(m_iDayNumber * TimeSpan.TicksPerDay + time.Ticks);

    public string ToString(string? format)
        => ToString(format, null);

    public string ToString(string? format, IFormatProvider? provider)
        => ToDateTime(TimeOnly.MinValue).ToString(string.IsNullOrEmpty(format) ? "d" : format, provider);

    public static bool operator ==(DateOnly left, DateOnly right) => left.m_iDayNumber == right.m_iDayNumber;

    public static bool operator !=(DateOnly left, DateOnly right) => left.m_iDayNumber != right.m_iDayNumber;

    public static bool operator <(DateOnly left, DateOnly right) => left.m_iDayNumber < right.m_iDayNumber;

    public static bool operator >(DateOnly left, DateOnly right) => left.m_iDayNumber > right.m_iDayNumber;
}
