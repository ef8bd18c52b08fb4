/*
 * A profile whose counts are written from outside; Calculate sums those counts into both totals,
 * then lets the base class derive frequencies.
 */
using System.Linq;


namespace Eldevia.LanguageProfiler.Engine
{
    
    public class CalculatedProfile : Profile
    {
        // Constructors
        internal CalculatedProfile()
        {
            // Blank.
        }

        // Methods
        internal override void Calculate ()
        {
            TotalCharacterCount = CharacterCounts.Values.Sum();
            TotalDigraphCount = DigraphCounts.Values.Sum();
            base.Calculate();
        }
    }
}
