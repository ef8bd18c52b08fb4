/*
 * Holds the analyst's identity; the constructor sets every field to an empty string, so a new
 * instance holds no null strings.
 */
namespace Eldevia.LogosLink2VersionConvert.Settings;

record AnalystOptions
{
    public AnalystOptions() {
        UserName = string.Empty;
        AnalystGivenName = string.Empty;
        AnalystFamilyName = string.Empty;
        AnalystEmail = string.Empty;
    }

    public string UserName { get; set; }
    public string AnalystGivenName { get; set; }
    public string AnalystFamilyName { get; set; }
    public string AnalystEmail { get; set; }
}
