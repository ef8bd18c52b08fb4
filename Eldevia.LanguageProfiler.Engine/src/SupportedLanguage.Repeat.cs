namespace Eldevia.LanguageProfiler.Engine;

/// <summary>
/// Languages supported by the stock profiles.
/// </summary>
public enum SupportedLanguage
{
    /// <summary>
    /// The default value. It means no language and has no stock profile.
    /// </summary>
    Unknown = default,
    /// <summary>
    /// Stock resource keys are built from these names, so renaming a member breaks stock loading.
    /// </summary>
    Catalan = 3124,
    English = 5575,
    Galician = 7559,
    Spanish = 19969
}
