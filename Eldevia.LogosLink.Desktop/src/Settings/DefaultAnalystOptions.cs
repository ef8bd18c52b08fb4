/*
 * Default analyst name and email, which start as empty strings rather than null, plus a flag, on
 * by default, to create an analyst when none matches.
 */
namespace Eldevia.LogosLink.Desktop.Settings;

internal record DefaultAnalystOptions
{
   public DefaultAnalystOptions()
   {
      CreateAnalystIfNoMatch = true;
      GivenName = string.Empty;
      FamilyName = string.Empty;
      Email = string.Empty;
   }

   public bool CreateAnalystIfNoMatch { get; set; }

   public string GivenName { get; set; }

   public string FamilyName { get; set; }

   public string Email { get; set; }
}
