using System.Runtime.CompilerServices;

namespace Eldevia.Basics.DataTypes {
    // Temporal resolution enumeration
    public enum TemporalResolution : byte {
        // Unknown
        Unknown = 0,
        
        // Century
        Century = 1,
        
        // Decade
        Decade = 2,
        
        // Year
        Year = 3,
        
        // Month
        Month = 4,
        
        // Day
        Day = 5,
        
        // Minute
        Minute = 6,
        
        // Second
        Second = 7,

        // Named by the corpus statistics (011) and the evolution page (014). Appended so that the
        // values above keep their numbers; no FuzzyDateTime or FuzzyTimeSpan factory yields them.
        Week = 8,
        Quarter = 9,
        Semester = 10,
        Timestamp = 11,
        }
    }
