using System.Text.Json.Serialization;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Desktop.Settings;

namespace Eldevia.LogosLink.Desktop
{
  /// <summary>
  /// One highlight rule: elements of a kind whose text matches one of the texts are shown in the
  /// given colours. Kept in the settings JSON, so it has a parameterless constructor and setters. A
  /// class, not a record, so the highlights dialog can edit one in place and still find it.
  /// </summary>
  internal class Highlight<T> where T : Enum
  {
    private static readonly BetterEnumType<T> ks_bet = new();

    public Highlight()
    {
      Texts = new List<string>();
    }

    internal Highlight(T elementKind, IEnumerable<string> strsTexts, Color colText, Color colBackground)
    {
      ElementKind = elementKind;
      Texts = strsTexts.ToList();
      TextColour = colText;
      BackgroundColour = colBackground;
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public T ElementKind { get; set; }

    public List<string> Texts { get; set; }

    [JsonConverter(typeof(JsonStringColorConverter))]
    public Color TextColour { get; set; }

    [JsonConverter(typeof(JsonStringColorConverter))]
    public Color BackgroundColour { get; set; }

    [JsonIgnore]
    internal BetterEnumItem<T> BetterEnumItem => ks_bet.AllItems[ElementKind];
  }
}
