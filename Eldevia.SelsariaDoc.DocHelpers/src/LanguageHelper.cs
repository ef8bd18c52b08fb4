/*
 * Maps the two supported culture codes to CultureInfo objects built once, holds a current language
 * for each instance, and formats dates in a chosen language's long date pattern.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Eldevia.SelsariaDoc.DocHelpers
{
  public class LanguageHelper
  {
    public LanguageHelper()
    {
    }

    static LanguageHelper()
    {
      CultureInfos =
        new Dictionary<string, CultureInfo>
        {
          [key: Language_EN] = new CultureInfo(name: Language_EN),
          [key: Language_ES] = new CultureInfo(name: Language_ES),
        };
    }

    public const string Language_EN = "en-GB";
    public const string Language_ES = "es-ES";

    public string CurrentLanguage { get; private set; }

    public static Dictionary<string, CultureInfo> CultureInfos { get; private set; }

    public CultureInfo CurrentCulture { get { return CultureInfos[key: CurrentLanguage]; } }

    /// <summary>
    /// Accepts any string without checking it. A null or unknown code fails only later, when
    /// CurrentCulture or a localized lookup indexes by it.
    /// </summary>
    public void SwitchLanguage(string strLanguageCode)
    {
      CurrentLanguage = strLanguageCode;
    }

    internal static string FormatDate(DateTime dt, string strLanguageCode)
    {
      return dt.ToString(format: "D", provider: CultureInfos[key: strLanguageCode]);
    }
  }
}
