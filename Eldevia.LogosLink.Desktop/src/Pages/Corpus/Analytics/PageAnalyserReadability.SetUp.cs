/*
 * Sets up the readability analytics page for one loaded corpus. It registers the data and chart
 * export commands, prepares six language list views and creates the analyser. Every list row is a
 * KeyValuePair of a Document and a language-specific readability record. A null Document marks the
 * row for the whole corpus. PrepareList adds the columns that all languages share, and SetUp then
 * adds each language's own score columns. The analyser created at the end is handed to the base
 * page through the Analyser property. ProcessDpiScaling rescales the image list and each of the
 * six lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using static Eldevia.LogosLink.Common.BetterEnums;
using add_LogosLinkReadabilityEngineNamespace = Eldevia.LogosLink.CorpusEngine.Analytics.Readability;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

internal partial class PageAnalyserReadability : PageAnalyserCorpus
{
    /// <summary>
    /// Builds the page for one loaded corpus, in this order: base set-up with the page title, then
    /// the export menu, then the list columns, and last the analyser.
    /// </summary>
    internal override void SetUp(LoadedCorpus lcor)
    {
        // Everything after this reads m_lcor, not the lcor parameter, so this base call has to
        // stay first.
        SetUp(lcor, "Readability Analytics", false, false);
        // Data exports are registered for all six languages, but chart exports only for Universal,
        // English and Spanish. The separator keeps the two groups apart.
        AddExportCommand("Universal Readability Data", null, ExportUniversalData);
        AddExportCommand("Asturian Readability Data", null, ExportAsturianData);
        AddExportCommand("Catalan Readability Data", null, ExportCatalanData);
        AddExportCommand("English Readability Data", null, ExportEnglishData);
        AddExportCommand("Galician Readability Data", null, ExportGalicianData);
        AddExportCommand("Spanish Readability Data", null, ExportSpanishData);
        AddExportSeparator();
        AddExportCommand("Universal Readability by Document Chart", null, ExportUniversalDocumentChart);
        AddExportCommand("Universal Readability Histogram Chart", null, ExportUniversalHistogramChart);
        AddExportCommand("English Readability by Document Chart", null, ExportEnglishDocumentChart);
        AddExportCommand("English Readability Histogram Chart", null, ExportEnglishHistogramChart);
        AddExportCommand("Spanish Readability by Document Chart", null, ExportSpanishDocumentChart);
        AddExportCommand("Spanish Readability Histogram Chart", null, ExportSpanishHistogramChart);

        // Each list shows the overall row (no document) first, then one row per document.
        PrepareList<add_LogosLinkReadabilityEngineNamespace.UniversalReadabilityRecord>(lvUniversal, chUniversalDocumentKey, chUniversalDocumentSourceId, chUniversalDocumentTitle, chUniversalWordCount, chUniversalNSWordCount);
        // Score columns are added after the shared ones from PrepareList. Each one pairs text from
        // DoubleToText, called with 2 as its digits argument, with a second selector that returns
        // the unrounded double.
        lvUniversal.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.UniversalReadabilityRecord>>(chUniversalTTR, kvp => DataConversion.DoubleToText(kvp.Value.WordTypeTokenRatio, 2), kvp => kvp.Value.WordTypeTokenRatio);
        lvUniversal.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.UniversalReadabilityRecord>>(chUniversalNSTTR, kvp => DataConversion.DoubleToText(kvp.Value.NonStopWordTypeTokenRatio, 2), kvp => kvp.Value.NonStopWordTypeTokenRatio);
        PrepareList<add_LogosLinkReadabilityEngineNamespace.AsturianReadabilityRecord>(lvAsturian, chAsturianDocumentKey, chAsturianDocumentSourceId, chAsturianDocumentTitle, chAsturianWordCount, chAsturianNSWordCount);
        PrepareList<add_LogosLinkReadabilityEngineNamespace.CatalanReadabilityRecord>(lvCatalan, chCatalanDocumentKey, chCatalanDocumentSourceId, chCatalanDocumentTitle, chCatalanWordCount, chCatalanNSWordCount);
        PrepareList<add_LogosLinkReadabilityEngineNamespace.EnglishReadabilityRecord>(lvEnglish, chEnglishDocumentKey, chEnglishDocumentSourceId, chEnglishDocumentTitle, chEnglishWordCount, chEnglishNSWordCount);
        lvEnglish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.EnglishReadabilityRecord>>(chEnglishARI, kvp => DataConversion.DoubleToText(kvp.Value.AutomatedReadabilityIndex, 2), kvp => kvp.Value.AutomatedReadabilityIndex);
        // Turns the record's interpretation value into the Text of the
        // USGradeLevelInterpretationEnum item whose Value equals it. If no item matches, the cell
        // is empty. This column gets no second selector.
        lvEnglish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.EnglishReadabilityRecord>>(chEnglishARIInterpretation, kvp => USGradeLevelInterpretationEnum.AllItems.FirstOrDefault(it => it.Value.Equals(kvp.Value.AutomatedReadabilityIndexInterpretation))?.Text ?? string.Empty);
        lvEnglish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.EnglishReadabilityRecord>>(chEnglishCLI, kvp => DataConversion.DoubleToText(kvp.Value.ColemanLiauIndex, 2), kvp => kvp.Value.ColemanLiauIndex);
        lvEnglish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.EnglishReadabilityRecord>>(chEnglishCLIInterpretation, kvp => USGradeLevelInterpretationEnum.AllItems.FirstOrDefault(it => it.Value.Equals(kvp.Value.ColemanLiauIndexInterpretation))?.Text ?? string.Empty);
        PrepareList<add_LogosLinkReadabilityEngineNamespace.GalicianReadabilityRecord>(lvGalician, chGalicianDocumentKey, chGalicianDocumentSourceId, chGalicianDocumentTitle, chGalicianWordCount, chGalicianNSWordCount);
        PrepareList<add_LogosLinkReadabilityEngineNamespace.SpanishReadabilityRecord>(lvSpanish, chSpanishDocumentKey, chSpanishDocumentSourceId, chSpanishDocumentTitle, chSpanishWordCount, chSpanishNSWordCount);
        // Spanish adds two scores: Mu, which has an interpretation column that looks up
        // MuReadabilityInterpretationEnum the same way, and Polini, which has none.
        lvSpanish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.SpanishReadabilityRecord>>(chSpanishMu, kvp => DataConversion.DoubleToText(kvp.Value.MuReadability, 2), kvp => kvp.Value.MuReadability);
        lvSpanish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.SpanishReadabilityRecord>>(chSpanishMuInterpretation, kvp => MuReadabilityInterpretationEnum.AllItems.FirstOrDefault(it => it.Value.Equals(kvp.Value.MuReadabilityInterpretation))?.Text ?? string.Empty);
        lvSpanish.SetColumnDetails<KeyValuePair<Document, add_LogosLinkReadabilityEngineNamespace.SpanishReadabilityRecord>>(chSpanishPolini, kvp => DataConversion.DoubleToText(kvp.Value.PoliniUnderstandability, 2), kvp => kvp.Value.PoliniUnderstandability);

        // The analyser works on the corpus held by m_lcor, and the Analyser property returns it to
        // the base page.
        m_ana = new add_LogosLinkReadabilityEngineNamespace.ReadabilityAnalyser(m_lcor.Corpus);
    }

    /// <summary>
    /// Adds the five columns that every language list shares. T is constrained to
    /// ReadabilityRecord, so WordCount and NonStopWordCount can be read whatever the language.
    /// </summary>
    private void PrepareList<T>(BetterListView lv, ColumnHeader chKey, ColumnHeader chSourceId, ColumnHeader chTitle, ColumnHeader chWordCount, ColumnHeader chNSWordCount)
        where T : add_LogosLinkReadabilityEngineNamespace.ReadabilityRecord
    {
        // A row whose Key is null is the overall row. Its key text falls back to
        // km_strOverallLabel and its second value is an empty string, while document rows get
        // "Document".
        lv.PrepareForEntities<KeyValuePair<Document, T>>(kvp => kvp.Key?.Key ?? km_strOverallLabel, kvp => kvp.Key == null ? string.Empty : "Document");
        // The second selector gives the document's Id, or 0 for the overall row.
        lv.SetColumnDetails<KeyValuePair<Document, T>>(chKey, kvp => kvp.Key?.Key ?? km_strOverallLabel, kvp => kvp.Key?.Id ?? 0);
        // Whether source ids are shown depends on the corpus window options at the moment SetUp
        // runs. The cell is empty for the overall row.
        lv.SetColumnDetails<KeyValuePair<Document, T>>(chSourceId, kvp => kvp.Key?.SourceId ?? string.Empty, bIsVisible: m_lcor.CorpusWindow.Options.ShowSourceIds);
        lv.SetColumnDetails<KeyValuePair<Document, T>>(chTitle, kvp => kvp.Key?.Title ?? string.Empty);
        // Each count is passed both as text from Int32ToTextCount and as the raw int.
        lv.SetColumnDetails<KeyValuePair<Document, T>>(chWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.WordCount), kvp => kvp.Value.WordCount);
        lv.SetColumnDetails<KeyValuePair<Document, T>>(chNSWordCount, kvp => DataConversion.Int32ToTextCount(kvp.Value.NonStopWordCount), kvp => kvp.Value.NonStopWordCount);
    }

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
        // The base page is scaled first, then this page's image list and its six lists.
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
