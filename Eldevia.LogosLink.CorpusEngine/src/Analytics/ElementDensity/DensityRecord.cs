namespace Eldevia.LogosLink.CorpusEngine.Analytics.ElementDensity
{
    /// <summary>
    /// The corpus-level element density: the number of elements found and that number per
    /// sentence, word, non-stopword word, character and word-forming character.
    /// </summary>
    /// <remarks>
    /// Instances of this class are immutable.
    /// </remarks>
    public record class DensityRecord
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

        public int Count { get; }

        public double ElementsPerSentence { get; }

        public double ElementsPerWord { get; }

        public double ElementsPerNSWord { get; }

        public double ElementsPerCharacter { get; }

        public double ElementsPerWFCharacter { get; }
    }
}
