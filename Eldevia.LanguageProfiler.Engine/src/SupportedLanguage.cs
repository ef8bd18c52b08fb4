/*
 * Enum names form resource keys and profile headers; Unknown marks no decision.
 */
namespace Eldevia.LanguageProfiler.Engine
{
    public enum SupportedLanguage : int
    {
        Unknown      = 0,
        Asturian     = 1652,
        Catalan      = 3124,
        English      = 5575,
        Galician     = 7559,
        Spanish      = 19969,
    }
}
