/*
 * Positional record carrying a concept count and several per-unit density ratios.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptualDensity
{
	public record DensityRecord(
		int Count,
		double ConceptsPerSentence,
		double ConceptsPerWord,
		double ConceptsPerNSWord,
		double ConceptsPerCharacter,
		double ConceptsPerWFCharacter);
}
