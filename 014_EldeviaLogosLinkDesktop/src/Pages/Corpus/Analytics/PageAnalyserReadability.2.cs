using Eldevia.Basics.WinForms;
using add_LogosLinkReadabilityEngineNamespace = Eldevia.LogosLink.CorpusEngine.Analytics.Readability;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

internal partial class PageAnalyserReadability : PageAnalyserCorpus
{
    /// <summary>
    /// Hands the shared analytics page this page's readability analyser.
    /// </summary>
    protected override Common.Analyser
        Analyser
    {
        get
        {
            return m_ana;
        }
    }


    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        base.ProcessDpiScaling(dpisc);
        // Each list view is scaled separately, so a language list added later needs its own call
        // here.
        dpisc.ScaleImageList(m_bimglsMain);
        dpisc.ScaleListView(lvUniversal);
        dpisc.ScaleListView(lvAsturian);
        dpisc.ScaleListView(lvCatalan);
        dpisc.ScaleListView(lvEnglish);
        dpisc.ScaleListView(lvGalician);
        dpisc.ScaleListView(lvSpanish);
    }
}
