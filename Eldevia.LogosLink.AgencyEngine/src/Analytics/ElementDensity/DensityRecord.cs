namespace Eldevia.LogosLink.AgencyEngine.Analytics.ElementDensity
{
    /// <summary>
    /// Element count of one kind and its densities relative to the agency model text.
    /// </summary>
    public record DensityRecord
    {
        internal DensityRecord(int iCount, double dElementsPerSentence, double dElementsPerWord, double dElementsPerNSWord, double dElementsPerCharacter, double dElementsPerWFCharacter)
        {
            Count = iCount;
            ElementsPerSentence = dElementsPerSentence;
            ElementsPerWord = dElementsPerWord;
            ElementsPerNSWord = dElementsPerNSWord;
            ElementsPerCharacter = dElementsPerCharacter;
            ElementsPerWFCharacter = dElementsPerWFCharacter;
        }

        /// <summary>
        /// Number of elements of the kind; each ratio below divides it by a different text measure.
        /// </summary>
        public int Count { get; }

        public double ElementsPerSentence { get; }

        public double ElementsPerWord { get; }

        public double ElementsPerNSWord { get; }

        public double ElementsPerCharacter { get; }

        public double ElementsPerWFCharacter { get; }
    }
}
