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
        }
    }
