/*
 * Fills the readability analyser page's lists and charts from the analyser's results, but only
 * when it finished successfully. For each language, active documents are sorted, paired with their
 * per-document record, and kept only if both a record exists and the document has at least one
 * label. Each list then shows a null-keyed overall row first, followed by those documents.
 * Universal, English and Spanish also get a per-document chart with two series and overall
 * constant lines, plus a histogram. Every series and constant-line collection is cleared before
 * refilling, so a repeated call replaces the previous points instead of adding to them.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using Eldevia.Basics.WinForms;
using DevExpress.XtraCharts;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using static Eldevia.LogosLink.Common.BetterEnums;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Readability;

#endregion

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

internal partial class PageAnalyserReadability : PageAnalyserCorpus
{
	/// <summary>
	/// Runs the base page update first, then rebuilds every language section from the same sorted
	/// list of active documents.
	/// </summary>
	protected internal override void ShowData()
	{
		base.ShowData();
		// Any status other than FinishedSuccess returns right after the base call, so the controls
		// below keep whatever they held and no overall record is read.
		if (m_ana.Status != AnalyserStatus.FinishedSuccess)
			return;

		// A record is looked up for every active document before the LabelCount filter; documents
		// with no record in a language, or with no labels, are left out of both the list and the charts.
		var kvpsUniversal = m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveDocuments).Cast<Document>()
									.Select(doc => (doc, m_ana.UniversalReadabilityByDocument.TryGetValue(doc, out var rec) ? rec : null)).Where(esp => esp.Item2 != null && esp.doc.AllLabels.Count > 0)
									.Select(esp => new KeyValuePair<Document, UniversalReadabilityRecord>(esp.doc, esp.Item2)).ToList();

		lvUniversal.BeginUpdate();
		lvUniversal.ClearEntities();
		// The null key marks the corpus-wide row, and it is added before the documents so it
		// appears first in the list.
		lvUniversal.AddEntity(new KeyValuePair<Document?, UniversalReadabilityRecord>(null, m_ana.OverallUniversalReadability));
		lvUniversal.AddEntities(kvpsUniversal);
		lvUniversal.EndUpdate();

		((XYDiagram)chaUniversalByDocument.Diagram).AxisY.ConstantLines.Clear();

		// Both charts read their series by name, so the names used here must match the series
		// defined on the chart controls.
		Series seTtr = chaUniversalByDocument.Series["TTR"], seNstTtr = chaUniversalByDocument.Series["NS TTR"];
		seTtr.Points.Clear();
		seNstTtr.Points.Clear();

		foreach (var kvp in kvpsUniversal)
		{
			// Both series share the same truncated caption as their argument, so a document's TTR
			// and NS TTR points sit side by side at one x position.
			string sCaption = DataConversion.TruncateText(m_lcor.CorpusElementToDisplay(kvp.Key), km_iMaxLabelLength, true);
			seTtr.Points.Add(new SeriesPoint(sCaption, kvp.Value.WordTypeTokenRatio));
			seNstTtr.Points.Add(new SeriesPoint(sCaption, kvp.Value.NonStopWordTypeTokenRatio));
		}

		// Horizontal lines at the overall ratios let each document's bar be compared against the
		// corpus-wide value.
		AddConstantLine(chaUniversalByDocument, seTtr, "TTR overall", m_ana.OverallUniversalReadability.WordTypeTokenRatio);
		AddConstantLine(chaUniversalByDocument, seNstTtr, "NS TTR overall", m_ana.OverallUniversalReadability.NonStopWordTypeTokenRatio);

		// The x axis is pinned to 0..1 instead of auto-ranging, since a type–token ratio (types
		// divided by tokens) always falls in that range; this keeps the scale the same across
		// corpora.
		WholeRange wrRanges = (chaUniversalHistogram.Diagram as XYDiagram)!.AxisX.WholeRange;
		wrRanges.Auto = false;
		wrRanges.MinValue = 0;
		wrRanges.MaxValue = 1;

		seTtr = chaUniversalHistogram.Series["TTR"];
		seNstTtr = chaUniversalHistogram.Series["NS TTR"];
		seTtr.Points.Clear();
		seNstTtr.Points.Clear();
		foreach (var kvp in kvpsUniversal)
		{
			// Each ratio is passed as the point's argument alone, which places it along the fixed
			// 0–1 x axis.
			seTtr.Points.Add(new SeriesPoint(kvp.Value.WordTypeTokenRatio));
			seNstTtr.Points.Add(new SeriesPoint(kvp.Value.NonStopWordTypeTokenRatio));
		}

		// Asturian
		var kvpsAsturian = m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveDocuments).Cast<Document>()
									.Select(doc => (doc, m_ana.AsturianReadabilityByDocument.TryGetValue(doc, out var rec) ? rec : null)).Where(esp => esp.Item2 != null && esp.doc.AllLabels.Count > 0)
									.Select(esp => new KeyValuePair<Document, AsturianReadabilityRecord>(esp.doc, esp.Item2)).ToList();
		// Asturian, Catalan and Galician results appear only in their lists, with no charts.
		lvAsturian.BeginUpdate();
		lvAsturian.ClearEntities();
		lvAsturian.AddEntity(new KeyValuePair<Document?, AsturianReadabilityRecord>(null, m_ana.OverallAsturianReadability));
		lvAsturian.AddEntities(kvpsAsturian);
		lvAsturian.EndUpdate();

		// Catalan
		var kvpsCatalan = m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveDocuments).Cast<Document>()
									.Select(doc => (doc, m_ana.CatalanReadabilityByDocument.TryGetValue(doc, out var rec) ? rec : null)).Where(esp => esp.Item2 != null && esp.doc.AllLabels.Count > 0)
									.Select(esp => new KeyValuePair<Document, CatalanReadabilityRecord>(esp.doc, esp.Item2)).ToList();
		lvCatalan.BeginUpdate();
		lvCatalan.ClearEntities();
		lvCatalan.AddEntity(new KeyValuePair<Document?, CatalanReadabilityRecord>(null, m_ana.OverallCatalanReadability));
		lvCatalan.AddEntities(kvpsCatalan);
		lvCatalan.EndUpdate();

		// English
		var kvpsEnglish = m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveDocuments).Cast<Document>()
									.Select(doc => (doc, m_ana.EnglishReadabilityByDocument.TryGetValue(doc, out var rec) ? rec : null)).Where(esp => esp.Item2 != null && esp.doc.AllLabels.Count > 0)
									.Select(esp => new KeyValuePair<Document, EnglishReadabilityRecord>(esp.doc, esp.Item2)).ToList();
		lvEnglish.BeginUpdate();
		lvEnglish.ClearEntities();
		lvEnglish.AddEntity(new KeyValuePair<Document?, EnglishReadabilityRecord>(null, m_ana.OverallEnglishReadability));
		lvEnglish.AddEntities(kvpsEnglish);
		lvEnglish.EndUpdate();

		((XYDiagram)chaEnglishByDocument.Diagram).AxisY.ConstantLines.Clear();

		Series seAri = chaEnglishByDocument.Series["ARI"], seCli = chaEnglishByDocument.Series["CLI"];
		seAri.Points.Clear();
		seCli.Points.Clear();

		foreach (var kvp in kvpsEnglish)
		{
			string sCaption = DataConversion.TruncateText(m_lcor.CorpusElementToDisplay(kvp.Key), km_iMaxLabelLength, true);
			seAri.Points.Add(new SeriesPoint(sCaption, kvp.Value.AutomatedReadabilityIndex));
			seCli.Points.Add(new SeriesPoint(sCaption, kvp.Value.ColemanLiauIndex));
		}

		AddConstantLine(chaEnglishByDocument, seAri, "ARI overall", m_ana.OverallEnglishReadability.AutomatedReadabilityIndex);
		AddConstantLine(chaEnglishByDocument, seCli, "CLI overall", m_ana.OverallEnglishReadability.ColemanLiauIndex);

		Series seHistoAri = chaEnglishHistogram.Series["ARI"], seHistoCli = chaEnglishHistogram.Series["CLI"];
		seHistoAri.Points.Clear();
		seHistoCli.Points.Clear();

		// Builds one count per US grade-level interpretation item, keyed by its Text, so
		// ToDictionary needs those texts to be distinct. The selector floors each index before the
		// analyser matches it to a category: for example, an ARI of 7.8 becomes 7, and -0.3
		// becomes -1.
		var dictAriInterpretationCounts = USGradeLevelInterpretationEnum.AllItems.ToDictionary(item => item.Text, item => m_ana.CountUSGradeLevelInterpretationFor(item.Value, doc => (int?)Math.Floor(doc.AutomatedReadabilityIndex), kvpsEnglish));
		var dictColemanLiauInterpretationCounts = USGradeLevelInterpretationEnum.AllItems.ToDictionary(item => item.Text, item => m_ana.CountUSGradeLevelInterpretationFor(item.Value, doc => (int?)Math.Floor(doc.ColemanLiauIndex), kvpsEnglish));

		// Unlike the universal histogram, these histogram points are category labels with document
		// counts, not raw index values.
		foreach (var kvp in dictAriInterpretationCounts)
			seHistoAri.Points.Add(new SeriesPoint(kvp.Key, kvp.Value));
		foreach (var kvp in dictColemanLiauInterpretationCounts)
			seHistoCli.Points.Add(new SeriesPoint(kvp.Key, kvp.Value));

		// Galician
		var kvpsGalician = m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveDocuments).Cast<Document>()
									.Select(doc => (doc, m_ana.GalicianReadabilityByDocument.TryGetValue(doc, out var rec) ? rec : null)).Where(esp => esp.Item2 != null && esp.doc.AllLabels.Count > 0)
									.Select(esp => new KeyValuePair<Document, GalicianReadabilityRecord>(esp.doc, esp.Item2)).ToList();
		lvGalician.BeginUpdate();
		lvGalician.ClearEntities();
		lvGalician.AddEntity(new KeyValuePair<Document?, GalicianReadabilityRecord>(null, m_ana.OverallGalicianReadability));
		lvGalician.AddEntities(kvpsGalician);
		lvGalician.EndUpdate();

		// Spanish
		var kvpsSpanish = m_lcor.SortCorpusElements(m_lcor.Corpus.ActiveDocuments).Cast<Document>()
									.Select(doc => (doc, m_ana.SpanishReadabilityByDocument.TryGetValue(doc, out var rec) ? rec : null))
									.Where(esp => esp.Item2 != null && esp.doc.AllLabels.Count > 0)
									.Select(esp => new KeyValuePair<Document, SpanishReadabilityRecord?>(esp.doc, esp.Item2)).ToList();
		// The Spanish pairs use a nullable record type, but the Where filter above has already
		// removed every null record.
		lvSpanish.BeginUpdate();
		lvSpanish.ClearEntities();
		lvSpanish.AddEntity(new KeyValuePair<Document?, SpanishReadabilityRecord?>(null, m_ana.OverallSpanishReadability));
		lvSpanish.AddEntities(kvpsSpanish);
		lvSpanish.EndUpdate();

		((XYDiagram)chaSpanishByDocument.Diagram).AxisY.ConstantLines.Clear();

		Series seMu = chaSpanishByDocument.Series["µ"], sePolini = chaSpanishByDocument.Series["Polini"];
		seMu.Points.Clear();
		sePolini.Points.Clear();

		foreach (var kvp in kvpsSpanish)
		{
			string sCaption = DataConversion.TruncateText(m_lcor.CorpusElementToDisplay(kvp.Key), km_iMaxLabelLength, true);
			// The ! only silences the nullable warning; every value reaching this loop was already
			// checked as non-null by the filter.
			seMu.Points.Add(new SeriesPoint(sCaption, kvp.Value!.MuReadability));
			sePolini.Points.Add(new SeriesPoint(sCaption, kvp.Value!.PoliniUnderstandability));
		}

		// OverallSpanishReadability is declared nullable, and this line relies on it being set
		// whenever the status check above passed.
		AddConstantLine(chaSpanishByDocument, seMu, "µ overall", m_ana.OverallSpanishReadability!.MuReadability);
		AddConstantLine(chaSpanishByDocument, sePolini, "Polini overall", m_ana.OverallSpanishReadability!.PoliniUnderstandability);

		// Only µ gets a category histogram; Polini appears solely in the per-document chart.
		Series seMuHisto = chaSpanishHistogram.Series["µ"];
		seMuHisto.Points.Clear();
		// Counts come from CountMuReadabilityInterpretationFor over the filtered Spanish
		// documents, one per interpretation item, keyed by its Text.
		foreach (var kvp in MuReadabilityInterpretationEnum.AllItems.ToDictionary(item => item.Text, item => m_ana.CountMuReadabilityInterpretationFor(item.Value, kvpsSpanish)))
			seMuHisto.Points.Add(new SeriesPoint(kvp.Key, kvp.Value));
	}

}
