namespace Eldevia.Selsaria.DataTypes
{
    /// <summary>The finest unit of time that a <see cref="FuzzyDateTime"/> or <see cref="FuzzyTimeSpan"/> holds,
    /// from Century (1) to Second (7); Unknown (0) means empty. The same values as Eldevia.Basics.DataTypes'
    /// enum of this name, kept here because this library references no other part.</summary>
    public enum TemporalResolution : byte
    {
        Unknown = 0,
        Century = 1,
        Decade = 2,
        Year = 3,
        Month = 4,
        Day = 5,
        Minute = 6,
        Second = 7,
    }
}
