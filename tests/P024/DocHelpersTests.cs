/*
 * Checks that help-link URLs and localised display names all follow the language chosen on one
 * LanguageHelper, which a UrlHelper and Globals both read. Make switches that helper to the
 * requested language before building the other helpers, so both see the same language from the
 * start.
 */
using System.Collections.Generic;
using Eldevia.SelsariaDoc.DocHelpers;
using Xunit;

namespace Eldevia.Tests.P024
{
    public class DocHelpersTests
    {
        private static (LanguageHelper, UrlHelper) Make(string language)
        {
            var lh = new LanguageHelper();
            lh.SwitchLanguage(language);
            return (lh, new UrlHelper(lh, new Globals(lh)));
        }

        [Fact]
        public void HelpLinkIsBuiltFromTheConfiguredBaseAndTheLanguage()
        {
            var (_, url) = Make(LanguageHelper.Language_EN);
            Assert.Equal("http://localhost/manual/en/Apps/ModelDesigner/Dialogs/DlgAbout.aspx",
                url.MakeUrl_UsersManual_Dialog("ModelDesigner", "DlgAbout", true));
            // The ampersand in the first argument is expected percent-encoded as %26 in the query
            // string, and the language code is expected as a path segment.
            Assert.EndsWith("/en/Reference/Type.aspx?LN=A%26B&TN=T", url.MakeUrl_ProgrammersGuide_Type("A&B", "T", true));
        }

        [Fact]
        public void NamesAreLocalisedAndVersionsAreNot()
        {
            var (lh, _) = Make(LanguageHelper.Language_ES);
            var glo = new Globals(lh);
            // The Spanish system name must differ from the English one, so the name really comes
            // from the language table.
            Assert.NotEqual(glo.DocSet_UsersManual_SystemName, Localised(LanguageHelper.Language_EN).DocSet_UsersManual_SystemName);
            // The version suffix is the same whatever the language.
            Assert.EndsWith("1.0.1.0", glo.DocSet_UsersManual_ProductNameAndVersion);
        }

        [Fact]
        public void AnUnsupportedLanguageFailsWhenUsed()
        {
            // SwitchLanguage accepts a language it has no table for; the failure is expected only
            // later, when a localised value is read.
            var (lh, _) = Make("fr-FR");
            Assert.Throws<KeyNotFoundException>(() => new Globals(lh).FAQ_Name);
        }

        /// <summary>
        /// Builds a separate helper set, so the comparison does not reuse the language helper of
        /// the test.
        /// </summary>
        private static Globals Localised(string language) => new Globals(Make(language).Item1);
    }
}
