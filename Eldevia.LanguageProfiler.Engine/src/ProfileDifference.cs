/*
 * An immutable pair of mean character and digraph differences, combined as 0.2 times the character
 * value plus 0.8 times the digraph value into the score that DetermineLanguageResults ranks.
 * Example: 0.02 and 0.005 give 0.004 + 0.004 = 0.008. The Log variants map d to -1/log10(d), so
 * 0.01 gives 0.5.
 */
namespace Eldevia.LanguageProfiler.Engine
{
    public readonly struct ProfileDifference
    {
        // Constructors.
        internal ProfileDifference (double dCharacterDifference, double dDigraphDifference)
        {
            CharacterDifference = dCharacterDifference;
            DigraphDifference = dDigraphDifference;
        }

        // Public Methods.
        public override string ToString()
        {
            return $"Diff = {WeightedDifference}";
        }

        // Public Properties.
        public double CharacterDifference { get; }
        public double CharacterDifferenceLog { get { return -1.0 / Math.Log10(CharacterDifference); } }
        public double DigraphDifference { get; }
        public double DigraphDifferenceLog { get { return -1.0 / Math.Log10(DigraphDifference); } }
        public double WeightedDifference { get { return (CharacterDifference * km_dCharacterWeight) + (DigraphDifference * km_dDigraphWeight); } }
        public double WeightedDifferenceLog { get { return -1.0 / Math.Log10(WeightedDifference); } }

        // Private Constants.
        private const double km_dCharacterWeight = 0.2;
        private const double km_dDigraphWeight = 0.8;
    }
}
