/*
 * Holds page display settings: a principal text colour, stored through the colour converter, and
 * three flags that default to false.
 */
using System.Drawing;
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal record PageDisplayOptions
  {
    public PageDisplayOptions()
    {
    }


    [JsonConverter(typeof(JsonStringColorConverter))]
    public Color PrincipalTextColour { get; set; }
    public bool OpenOnSecondaryReports { get; set; }
    public bool OpenOnSecondaryResults { get; set; }
    public bool OpenOnSecondaryAnalytics { get; set; }

    internal void SetDefaultIfNeeded()
    {
      // An unset Color, or one read back without a Name, is Color.Empty and gets the system
      // Highlight colour.
      if (PrincipalTextColour.IsEmpty)
      {
        PrincipalTextColour = Color.FromKnownColor(KnownColor.Highlight);
      }
    }
  }
}
