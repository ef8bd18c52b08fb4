/*
 * Supplies the documentation site's shared link targets and display texts. Link URLs are read from
 * application settings, while names, dates and version numbers come from two static string tables
 * built once when the type is first used. Each instance keeps a LanguageHelper and reads the
 * language-dependent table for whatever language that helper holds at the moment of the call, so
 * one instance follows later language switches without being rebuilt. The name-and-version texts
 * are assembled at read time from three parts: a localized name, the localized word for version
 * and an invariant version number.
 */
using System;
using System.Collections.Generic;
using System.Configuration;


namespace Eldevia.SelsariaDoc.DocHelpers
{
  /// <summary>
  /// The string tables are static and shared by every instance; only the language helper and the
  /// settings-backed URL fields belong to each instance.
  /// </summary>
  public class Globals
  {
    /// <summary>
    /// The helper is kept by reference, so localized properties read its CurrentLanguage on every
    /// call. SwitchLanguage must first have been called with a code that has a localized table, or
    /// those reads throw.
    /// </summary>
    public Globals(LanguageHelper lh)
    {
      m_lh = lh;
    }

    /// <summary>
    /// Field initializers fill these readonly fields on every construction, before the constructor
    /// body runs. A setting that is absent yields null, which string concatenation in UrlHelper's
    /// absolute links treats as an empty string.
    /// </summary>
    public readonly string OrganisationUrl = ConfigurationManager.AppSettings["OrganisationUrl"];
    public readonly string ProductLicenseUrl = ConfigurationManager.AppSettings["ProductLicenseUrl"];

    public readonly string ContactName = ConfigurationManager.AppSettings["ContactName"];
    public readonly string ContactEmail = ConfigurationManager.AppSettings["ContactEmail"];

    public readonly string ConMLWebSiteUrl = ConfigurationManager.AppSettings["ConMLWebSiteUrl"];
    public readonly string ConMLSpecUrl = ConfigurationManager.AppSettings["ConMLSpecUrl"];
    public readonly string Download_ToolSet_Url = ConfigurationManager.AppSettings["Download_ToolSet_Url"];
    public readonly string Download_ProgrammingLibraries_Url = ConfigurationManager.AppSettings["Download_ProgrammingLibraries_Url"];
    public readonly string FAQ_Url = ConfigurationManager.AppSettings["FAQ_Url"];
    public readonly string Feedback_Url = ConfigurationManager.AppSettings["Feedback_Url"];

    /// <summary>
    /// These three doc-set base URLs are the prefixes UrlHelper puts in front of the language
    /// segment, e.g. base + "/es/" + "Concepts/X.aspx".
    /// </summary>
    public readonly string DocSet_UsersManual_Url = ConfigurationManager.AppSettings["DocSet_UsersManual_Url"];
    public readonly string DocSet_ProgrammersGuide_Url = ConfigurationManager.AppSettings["DocSet_ProgrammersGuide_Url"];
    public readonly string DocSet_ScriptingReference_Url = ConfigurationManager.AppSettings["DocSet_ScriptingReference_Url"];

    public string OrganisationName
    {
      get
      {
        // Reads the table for the helper's current language. A key missing from that language's
        // table throws KeyNotFoundException instead of falling back to the other language.
        return GetResourceStringLocalized(strKey: "OrganisationName");
      }
    }

    public string ProductLicenseName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "ProductLicenseName");
      }
    }

    public string ConMLWebSiteName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "ConMLWebSiteName");
      }
    }

    public string ConMLSpecName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "ConMLSpecName");
      }
    }

    public string Download_ToolSet_Name
    {
      get
      {
        return GetResourceStringLocalized(strKey: "Download_ToolSet_Name");
      }
    }

    public string Download_ProgrammingLibraries_Name
    {
      get
      {
        return GetResourceStringLocalized(strKey: "Download_ProgrammingLibraries_Name");
      }
    }

    public string FAQ_Name
    {
      get
      {
        return GetResourceStringLocalized(strKey: "FAQ_Name");
      }
    }

    public string Feedback_Name
    {
      get
      {
        return GetResourceStringLocalized(strKey: "Feedback_Name");
      }
    }

    public string DocSet_UsersManual_SystemName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_UsersManual_SystemName");
      }
    }

    public string DocSet_UsersManual_SystemDate
    {
      get
      {
        // The date text was formatted once per language during type initialization, so reading it
        // does no formatting work. The es-ES entry uses the es-ES long date pattern.
        return GetResourceStringLocalized(strKey: "DocSet_UsersManual_SystemDate");
      }
    }

    public string DocSet_UsersManual_ProductName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_UsersManual_ProductName");
      }
    }

    public string DocSet_UsersManual_ProductVersion
    {
      get
      {
        // Version numbers come from the invariant table, so the same text is returned whatever the
        // current language is.
        return GetResourceStringInvariant(strKey: "DocSet_UsersManual_ProductVersion");
      }
    }

    public string DocSet_UsersManual_ProductNameAndVersion
    {
      get
      {
        return DocSet_UsersManual_ProductName + " " + GetResourceStringLocalized(strKey: "version") + " " + DocSet_UsersManual_ProductVersion;
      }
    }

    public string DocSet_ProgrammersGuide_SystemName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_ProgrammersGuide_SystemName");
      }
    }

    public string DocSet_ProgrammersGuide_SystemDate
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_ProgrammersGuide_SystemDate");
      }
    }

    public string DocSet_ProgrammersGuide_ProductName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_ProgrammersGuide_ProductName");
      }
    }

    public string DocSet_ProgrammersGuide_ProductVersion
    {
      get
      {
        return GetResourceStringInvariant(strKey: "DocSet_ProgrammersGuide_ProductVersion");
      }
    }

    public string DocSet_ProgrammersGuide_ProductNameAndVersion
    {
      get
      {
        // Built the same way as the user's manual variant, using this doc set's name and version
        // keys.
        return DocSet_ProgrammersGuide_ProductName + " " + GetResourceStringLocalized(strKey: "version") + " " + DocSet_ProgrammersGuide_ProductVersion;
      }
    }

    public string DocSet_ScriptingReference_SystemName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_ScriptingReference_SystemName");
      }
    }

    public string DocSet_ScriptingReference_SystemDate
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_ScriptingReference_SystemDate");
      }
    }

    public string DocSet_ScriptingReference_ProductName
    {
      get
      {
        return GetResourceStringLocalized(strKey: "DocSet_ScriptingReference_ProductName");
      }
    }

    public string DocSet_ScriptingReference_ProductVersion
    {
      get
      {
        return GetResourceStringInvariant(strKey: "DocSet_ScriptingReference_ProductVersion");
      }
    }

    public string DocSet_ScriptingReference_ProductNameAndVersion
    {
      get
      {
        return DocSet_ScriptingReference_ProductName + " " + GetResourceStringLocalized(strKey: "version") + " " + DocSet_ScriptingReference_ProductVersion;
      }
    }

    // Modeller

    public string App_ModelDesigner_Name
    {
      // Read from the invariant table, so this value needs no current language.
      get
      {
        return GetResourceStringInvariant(strKey: "App_ModelDesigner_Name");
      }
    }

    private string GetResourceStringLocalized(string strKey)
    {
      // Two lookups are chained. The outer index throws ArgumentNullException while no language
      // has been set, and KeyNotFoundException for a code without a table; the inner index throws
      // KeyNotFoundException for an unknown key.
      return ms_dicStringsLocalized[key: m_lh.CurrentLanguage][key: strKey];
    }

    private string GetResourceStringInvariant(string strKey)
    {
      // Does not depend on the language helper, so invariant properties work even before any
      // language is chosen.
      return ms_dicStringsInvariant[key: strKey];
    }

    private LanguageHelper m_lh;

    private static Dictionary<string, Dictionary<string, string>> ms_dicStringsLocalized; // [language][key] = value
    private static Dictionary<string, string> ms_dicStringsInvariant; // [key] = value

    /// <summary>
    /// Kept as DateTime so each language table can format the same day in its own culture.
    /// </summary>
    private static readonly DateTime m_dtDocSet_UsersManual_SystemDate;
    private static readonly DateTime m_dtDocSet_ProgrammersGuide_SystemDate;
    private static readonly DateTime m_dtDocSet_ScriptingReference_SystemDate;

    /// <summary>
    /// Runs once, before the type is first used. An exception thrown here surfaces as a
    /// TypeInitializationException and leaves the type unusable.
    /// </summary>
    static Globals()
    {
      // The dates must be assigned before InitStrings runs, because it formats them. In the
      // reverse order the tables would hold the formatted default DateTime instead.
      m_dtDocSet_UsersManual_SystemDate = new DateTime(year: 2020, month: 10, day: 8);
      m_dtDocSet_ProgrammersGuide_SystemDate = new DateTime(year: 2020, month: 10, day: 8);
      m_dtDocSet_ScriptingReference_SystemDate = new DateTime(year: 2020, month: 10, day: 8);

      // The call to LanguageHelper.FormatDate inside InitStrings triggers LanguageHelper's static
      // constructor, so CultureInfos exists before the first date is formatted.
      InitStrings();
    }

    /// <summary>
    /// The outer localized table uses Add-style initializers, so a repeated language code throws
    /// during type initialization. The inner tables use indexer initializers, where a repeated key
    /// silently keeps the last value. Both language tables carry the same eighteen keys, and a key
    /// added to one must be added to the other, since lookups never fall back.
    /// </summary>
    private static void InitStrings()
    {
      // invariant strings
      // =================

      ms_dicStringsInvariant =
        new Dictionary<string, string>
        {
          ["DocSet_UsersManual_ProductVersion"] = "1.0.1.0",
          ["DocSet_ProgrammersGuide_ProductVersion"] = "1.0.1.0",
          ["DocSet_ScriptingReference_ProductVersion"] = "1.0.1.0",
          ["App_ModelDesigner_Name"] = "ModelDesigner",
        };


      // localised strings
      // =================

      ms_dicStringsLocalized =
        new Dictionary<string, Dictionary<string, string>>
        {
          // en-GB : start
          {
            LanguageHelper.Language_EN,
            new Dictionary<string, string>
            {
              ["version"] = "version",
              ["OrganisationName"] = "Example Research Organisation",
              ["ProductLicenseName"] = "Creative Commons Attribution 4.0 International License",
              ["ConMLWebSiteName"] = "ConML web site",
              ["ConMLSpecName"] = "ConML Technical Specification",
              ["Download_ToolSet_Name"] = "Selsaria Toolset",
              ["Download_ProgrammingLibraries_Name"] = "Selsaria Programming Libraries",
              ["FAQ_Name"] = "Frequently Asked Questions",
              ["Feedback_Name"] = "Feedback",
              ["DocSet_UsersManual_SystemName"] = "Selsaria User's Manual",
              ["DocSet_UsersManual_SystemDate"] = LanguageHelper.FormatDate(m_dtDocSet_UsersManual_SystemDate, LanguageHelper.Language_EN),
              ["DocSet_UsersManual_ProductName"] = "Selsaria Toolset",
              ["DocSet_ProgrammersGuide_SystemName"] = "Selsaria Programmer's Guide",
              ["DocSet_ProgrammersGuide_SystemDate"] = LanguageHelper.FormatDate(m_dtDocSet_ProgrammersGuide_SystemDate, LanguageHelper.Language_EN),
              ["DocSet_ProgrammersGuide_ProductName"] = "Selsaria Programmer's Interface",
              ["DocSet_ScriptingReference_SystemName"] = "Selsaria Scripting Reference",
              ["DocSet_ScriptingReference_SystemDate"] = LanguageHelper.FormatDate(m_dtDocSet_ScriptingReference_SystemDate, LanguageHelper.Language_EN),
              ["DocSet_ScriptingReference_ProductName"] = "Selsaria Scripting Language",
            }
          },
          // en-GB : end

          // es-ES : start

          {
            LanguageHelper.Language_ES,
            new Dictionary<string, string>
            {
              ["version"] = "versión",
              ["OrganisationName"] = "Example Research Organisation",
              ["ProductLicenseName"] = "Licencia Creative Commons Atribución 4.0 Internacional",
              ["ConMLWebSiteName"] = "sitio web de ConML",
              ["ConMLSpecName"] = "Especificación Técnica de ConML",
              ["Download_ToolSet_Name"] = "Herramientas Selsaria",
              ["Download_ProgrammingLibraries_Name"] = "Librerías de Programación Selsaria",
              ["FAQ_Name"] = "Preguntas Frecuentes",
              ["Feedback_Name"] = "Comentarios",
              ["DocSet_UsersManual_SystemName"] = "Manual del Usuario Selsaria",
              ["DocSet_UsersManual_SystemDate"] = LanguageHelper.FormatDate(m_dtDocSet_UsersManual_SystemDate, LanguageHelper.Language_ES),
              ["DocSet_UsersManual_ProductName"] = "Herramientas Selsaria",
              ["DocSet_ProgrammersGuide_SystemName"] = "Guía del Programador Selsaria",
              ["DocSet_ProgrammersGuide_SystemDate"] = LanguageHelper.FormatDate(m_dtDocSet_ProgrammersGuide_SystemDate, LanguageHelper.Language_ES),
              ["DocSet_ProgrammersGuide_ProductName"] = "Interfaz de Programación Selsaria",
              ["DocSet_ScriptingReference_SystemName"] = "Referencia de Scripting Selsaria",
              ["DocSet_ScriptingReference_SystemDate"] = LanguageHelper.FormatDate(m_dtDocSet_ScriptingReference_SystemDate, LanguageHelper.Language_ES),
              ["DocSet_ScriptingReference_ProductName"] = "Lenguaje de Scripting Selsaria",
            }
          },
          // es-ES : end
        };
    }
  }
}
