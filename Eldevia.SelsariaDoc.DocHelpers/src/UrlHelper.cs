/*
 * Builds links into the documentation sets, either absolute from the configured doc-set base URL
 * or relative to the current web application's root. Every link contains a language segment taken
 * from the current culture's two-letter code, so the LanguageHelper must hold a supported language
 * before any method is called. Path names are HTML-encoded and query values in the programmer's
 * guide links are URL-encoded. The Direct methods always build absolute links and append the page
 * name unencoded.
 */
using System.Web;
using System.Web.UI;


namespace Eldevia.SelsariaDoc.DocHelpers
{
  public class UrlHelper
  {
    /// <summary>
    /// Both helpers are kept by reference, so a later language switch on the helper changes every
    /// link built afterwards.
    /// </summary>
    public UrlHelper(LanguageHelper lh, Globals glo)
    {
      m_lh = lh;
      m_glo = glo;
    }

    public string MakeUrl_RelativeLanguageHome()
    {
      // Needs a live request whose handler is a Page. Outside a request HttpContext.Current is
      // null, and a handler that is not a Page makes the cast throw.
      string strUrl = ((Page)HttpContext.Current.CurrentHandler).ResolveUrl("~/");
      // The trailing slash is dropped because the language segment starts with one. An application
      // at "/docs/" gives "/docs" + "/en/" = "/docs/en/", and a site root "/" gives "/en/".
      if (strUrl.EndsWith("/"))
      {
        strUrl = strUrl.Substring(0, strUrl.Length - 1);
      }

      strUrl = strUrl + MakeUrl_LanguageElement();

      return strUrl;
    }

    // users manual
    // ============

    public string MakeUrl_UsersManual_Direct(string strPageName)
    {
      return m_glo.DocSet_UsersManual_Url + MakeUrl_LanguageElement() + strPageName + ".aspx";
    }

    public string MakeUrl_UsersManual_Concept(string strConcept, bool bMakeAbsolute)
    {
      // HtmlEncode turns characters such as & and < into entities, e.g. concept "A&B" gives
      // "Concepts/A&amp;B.aspx".
      string strUrl = "Concepts/" + HttpUtility.HtmlEncode(strConcept) + ".aspx";
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_UsersManual_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        // The relative form does not use the doc-set base URL at all; it is rooted at the current
        // application, e.g. "/docs/en/Concepts/X.aspx".
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_UsersManual_App(string strApp, bool bMakeAbsolute)
    {
      // App links end with a slash instead of a page name, so they point at the app's folder.
      string strUrl = "Apps/" + HttpUtility.HtmlEncode(strApp) + "/";
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_UsersManual_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_UsersManual_Window(string strApp, string strWindow, bool bMakeAbsolute)
    {
      // Window, dialog and property page links share one shape, Apps/{app}/{kind}/{name}.aspx,
      // with the app and the name each HTML-encoded separately.
      string strUrl = "Apps/" + HttpUtility.HtmlEncode(strApp) + "/Windows/" + HttpUtility.HtmlEncode(strWindow) + ".aspx";
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_UsersManual_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_UsersManual_Dialog(string strApp, string strDialog, bool bMakeAbsolute)
    {
      string strUrl = "Apps/" + HttpUtility.HtmlEncode(strApp) + "/Dialogs/" + HttpUtility.HtmlEncode(strDialog) + ".aspx";
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_UsersManual_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_UsersManual_PropertyPage(string strApp, string strPropertyPage, bool bMakeAbsolute)
    {
      string strUrl = "Apps/" + HttpUtility.HtmlEncode(strApp) + "/PropertyPages/" + HttpUtility.HtmlEncode(strPropertyPage) + ".aspx";
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_UsersManual_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    // scripting reference
    // ===================

    public string MakeUrl_ScriptingReference_Direct(string strPageName)
    {
      return m_glo.DocSet_ScriptingReference_Url + MakeUrl_LanguageElement() + strPageName + ".aspx";
    }

    public string MakeUrl_ScriptingReference_Concept(string strConcept, bool bMakeAbsolute)
    {
      string strUrl = "Concepts/" + HttpUtility.HtmlEncode(strConcept) + ".aspx";
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_ScriptingReference_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    // programmers guide
    // =================

    public string MakeUrl_ProgrammersGuide_Direct(string strPageName)
    {
      return m_glo.DocSet_ProgrammersGuide_Url + MakeUrl_LanguageElement() + strPageName + ".aspx";
    }

    public string MakeUrl_ProgrammersGuide_Library(string strLibrary, bool bMakeAbsolute)
    {
      // Query values are URL-encoded. An '&' in a value becomes "%26", so the target page
      // receives the whole value.
      string strUrl = "Reference/Library.aspx?LN=" + HttpUtility.UrlEncode(strLibrary);
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_ProgrammersGuide_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_ProgrammersGuide_Type(string strLibrary, string strType, bool bMakeAbsolute)
    {
      // Example: library "Lib A" and type "T<int>" give
      // "Reference/Type.aspx?LN=Lib+A&TN=T%3cint%3e", because UrlEncode writes spaces as + and
      // uses lower-case hex escapes.
      string strUrl = "Reference/Type.aspx?LN=" + HttpUtility.UrlEncode(strLibrary) + "&TN=" + HttpUtility.UrlEncode(strType);
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_ProgrammersGuide_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_ProgrammersGuide_Property(string strLibrary, string strType, string strProperty, bool bMakeAbsolute)
    {
      string strUrl = "Reference/Property.aspx?LN=" + HttpUtility.UrlEncode(strLibrary) + "&TN=" + HttpUtility.UrlEncode(strType) + "&PN=" + HttpUtility.UrlEncode(strProperty);
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_ProgrammersGuide_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    public string MakeUrl_ProgrammersGuide_Method(string strLibrary, string strType, string strMethod, string strParametersHint, bool bMakeAbsolute)
    {
      string strUrl = "Reference/Method.aspx?LN=" + HttpUtility.UrlEncode(strLibrary) + "&TN=" + HttpUtility.UrlEncode(strType) + "&MN=" + HttpUtility.UrlEncode(strMethod) + "&PH=" + HttpUtility.UrlEncode(strParametersHint);
      if (bMakeAbsolute == true)
      {
        strUrl = m_glo.DocSet_ProgrammersGuide_Url + MakeUrl_LanguageElement() + strUrl;
      }
      else
      {
        strUrl = MakeUrl_RelativeLanguageHome() + strUrl;
      }

      return strUrl;
    }

    private string MakeUrl_LanguageElement()
    {
      // Uses the two-letter ISO language name, so en-GB gives "/en/" and es-ES gives "/es/"; the
      // region part never appears in links. CurrentCulture throws if no known language is set.
      return "/" + m_lh.CurrentCulture.TwoLetterISOLanguageName + "/";
    }

    private LanguageHelper m_lh;
    private Globals m_glo;
  }
}
