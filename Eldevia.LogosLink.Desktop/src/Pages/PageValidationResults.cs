/*
 * Shows a dataset's validation results and builds a readability report as text.
 * PageValidationResults turns each validation result into a private ValidationResult holding an
 * element and a message, lists them in a list view, and shows the selected one's element and
 * message in the fields below. It raises SyncRequested or NavRequested for the selected element
 * and leaves the response to whoever subscribes. SetUp must run before the page shows data,
 * because it sets the dataset and result list that the display and selection code read.
 * ReadabilityAnalyserReportViewer writes general word metrics, then a section for the text's
 * language, and passes the finished text to its base SetUp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.Common.Analytics.Readability;
using static Eldevia.LogosLink.Common.BetterEnums;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages
{
    internal partial class PageValidationResults : PageDatasetTab
    {
        /// <summary>
        /// Wraps the designer's imglsMain and is filled by the six UiUtils loaders in the
        /// constructor. ProcessDpiScaling rescales it.
        /// </summary>
        private readonly BetterImageList
            m_bimglsMain;

        /// <summary>
        /// Both stay null until SetUp assigns them, and ShowData and ShowData_Selected read them.
        /// </summary>
        private LoadedDataset
            m_lds;
        private List<ValidationResult>
            m_vrs;

        public PageValidationResults()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the columns, and replaces the designer
            // widths of 75 and 90 with the shared UiUtils widths.
            this.chElementKey.Width = UiUtils.ColumnWidth_Key;
            this.chElementIdentifier.Width = UiUtils.ColumnWidth_Identifier;

            this.m_bimglsMain = new BetterImageList(this.imglsMain);
            UiUtils.LoadImageList_Context(this.m_bimglsMain);
            UiUtils.LoadImageList_Ontology(this.m_bimglsMain);
            UiUtils.LoadImageList_ArgumentationModel(this.m_bimglsMain);
            UiUtils.LoadImageList_QuestionSet(this.m_bimglsMain);
            UiUtils.LoadImageList_AgencyModel(this.m_bimglsMain);
            UiUtils.LoadImageList_Corpus(this.m_bimglsMain);

            // tsMain2 is created hidden in the designer, and its Sync and GoTo buttons are handed
            // to MergeToolStrip here.
            this.MergeToolStrip(this.tsMain2);
        }

        /// <summary>
        /// Converts every DatasetValidationResult&lt;T&gt; into the non-generic ValidationResult,
        /// so one list view entity type serves any element type T. It then configures the columns
        /// and fills the list.
        /// </summary>
        internal void SetUp<T>(LoadedDataset lds, IReadOnlyList<DatasetValidationResult<T>> dsvrs) where T : Element
        {
            this.m_lds = lds;
            // ToList builds a new list, so adding to or removing from the caller's collection
            // later does not change the rows.
            this.m_vrs = dsvrs
                .Select(dsvr => new ValidationResult(dsvr.Element, dsvr.Message))
                .ToList();

            this.SetUp(this.m_lds.Dataset.GetNewIdentifier(), MakeNumberedTitle(this.m_lds, "Validation Results"));
            this.ImageKey = @"Validation";

            // Each row's image key is its element's runtime type name. A result without an element
            // gets an empty key.
            this.lvResults.PrepareForEntities<ValidationResult>(
                null,
                (ValidationResult vr) => (vr.Element?.GetType().Name) ?? String.Empty,
                null,
                null,
                null);

            // The Key column shows "n/a" for results without an element and sorts by the element's
            // numeric Id, using 0 when there is no element.
            this.lvResults.SetColumnDetails<ValidationResult>(
                this.chElementKey,
                (ValidationResult vr) => vr.Element?.Key ?? @"n/a",
                (ValidationResult dsvr) => dsvr.Element?.Id ?? 0,
                true,
                false);
            // Only IdentifiedElement instances have an identifier. Any other element type, or a
            // missing element, shows "n/a".
            this.lvResults.SetColumnDetails<ValidationResult>(
                this.chElementIdentifier,
                (ValidationResult vr) => (vr.Element as IdentifiedElement)?.Identifier ?? @"n/a",
                null,
                lds.UsesIdentifiers,
                false);
            this.lvResults.SetColumnDetails<ValidationResult>(
                this.chElementText,
                (ValidationResult vr) => vr.Element?.SimpleText ?? @"n/a",
                null,
                true,
                false);
            this.lvResults.SetColumnDetails<ValidationResult>(
                this.chMessage,
                (ValidationResult vr) => vr.Message,
                null,
                true,
                true);

            this.ShowData();
        }

        /// <summary>
        /// Both events carry the selected result's element. The click handlers return without
        /// raising them when that element is null.
        /// </summary>
        internal event ElementEventHandler NavRequested;
        private void RaiseNavRequested(Element e)
        {
            this.NavRequested?.Invoke(this, new ElementEventArgs(e));
        }
        internal event ElementEventHandler SyncRequested;
        private void RaiseSyncRequested(Element e)
        {
            this.SyncRequested?.Invoke(this, new ElementEventArgs(e));
        }

        /// <summary>
        /// Scales the base page first, then this page's image list and list view.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(this.m_bimglsMain);
            dpisc.ScaleListView(this.lvResults);
        }
        /// <summary>
        /// BeginUpdate and EndUpdate wrap the clear and refill, so the list view repaints once for
        /// the whole list.
        /// </summary>
        protected internal override void ShowData()
        {
            this.lvResults.BeginUpdate();
            this.lvResults.ClearEntities();
            this.lvResults.AddEntities(this.m_vrs);
            this.lvResults.EndUpdate();

            base.ShowData();
        }
        /// <summary>
        /// Clears both detail fields when nothing is selected. Otherwise it shows the element as
        /// formatted by m_lds.ElementToDisplay, together with the message.
        /// </summary>
        private void ShowData_Selected()
        {
            ValidationResult vr = (this.GetSelectedResult());
            if (vr is null)
            {
                this.dnElement.Text = String.Empty;
                this.txMessage.Text = String.Empty;
            }
            else
            {
                this.dnElement.Text = this.m_lds.ElementToDisplay(vr.Element);
                this.txMessage.Text = vr.Message;
            }
        }
        protected internal override void RefreshUI()
        {
            ValidationResult vr = this.GetSelectedResult();
            // A result with no element turns off both buttons, just as having no selection does.
            this.tsbuSync.Enabled = vr?.Element != null;
            this.tsbuGoTo.Enabled = vr?.Element != null;
        }

        private ValidationResult GetSelectedResult()
        {
            return (this.lvResults.GetSelectedEntity<ValidationResult>());
        }

        /// <summary>
        /// Fills the detail fields first, then updates the button states for the new selection.
        /// </summary>
        private void lvResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowData_Selected();
            this.RefreshUI();
        }
        /// <summary>
        /// Double-clicking goes through the GoTo button, so it runs the same handler as a button
        /// click.
        /// </summary>
        private void lvResults_DoubleClick(object sender, EventArgs e)
        {
            this.tsbuGoTo.PerformClick();
        }

        /// <summary>
        /// A result without an element raises nothing.
        /// </summary>
        private void tsbuSync_Click(object sender, EventArgs e)
        {
            Element element = (this.GetSelectedResult().Element);
            if (element is null)
                return;

            this.RaiseSyncRequested(element);
        }
        private void tsbuGoTo_Click(object sender, EventArgs e)
        {
            ValidationResult vr = (this.GetSelectedResult());
            if (vr.Element is null)
                return;

            this.RaiseNavRequested(vr.Element);
        }

        /// <summary>
        /// The element field's navigation request also goes through the GoTo button.
        /// </summary>
        private void dnElement_NavRequested(object sender, EventArgs e)
        {
            this.tsbuGoTo.PerformClick();
        }

        /// <summary>
        /// Immutable pair of an element, which may be null, and its message. As a record, two
        /// instances compare equal when both fields are equal.
        /// </summary>
        private record ValidationResult
        {
            private readonly Element
                m_element;
            private readonly string
                m_strMessage;

            internal ValidationResult(Element e, string strMessage)
            {
                this.m_element = e;
                this.m_strMessage = strMessage;
            }

            internal Element Element
            {
                get
                {
                    return this.m_element;
                }
            }
            internal string Message
            {
                get
                {
                    return this.m_strMessage;
                }
            }
        }
    }

    /// <summary>
    /// Builds a readability report as text from a ReadabilityAnalyser and shows it through the base
    /// viewer's SetUp.
    /// </summary>
    public class ReadabilityAnalyserReportViewer : ReportViewer
    {
        internal void SetUp(LoadedDataset lds, ReadabilityAnalyser ana)
        {
            // Set up the report data:
            ReportBuilder rb = new ReportBuilder();

            // The universal section is always written, whatever the text's language.
            rb.AppendTitle("UNIVERSAL");
            rb.AppendLine();

            rb.AppendDataInteger("Word count", ana.UniversalReadability.WordCount);
            rb.AppendDataInteger("NS word count", ana.UniversalReadability.NonStopWordCount);
            // Both ratios are written as percentages with 0 decimal places.
            rb.AppendDataPercent("Type/token ratio", ana.UniversalReadability.WordTypeTokenRatio, 0);
            rb.AppendDataPercent("NS type/token ratio", ana.UniversalReadability.NonStopWordTypeTokenRatio, 0);
            rb.AppendLine();

            // A language section is written only for a known language. Its title is the language's
            // display text in upper case.
            if (ana.TextContent.Language != Language.Unknown)
            {
                rb.AppendTitle(LanguageEnum.AllItems[ana.TextContent.Language].Text.ToUpper());
                rb.AppendLine();

                switch (ana.TextContent.Language)
                {
                    case Language.Asturian:
                        ReadabilityAnalyserReportViewer.SetUp_Asturian(ana, rb);
                        break;
                    case Language.Catalan:
                        ReadabilityAnalyserReportViewer.SetUp_Catalan(ana, rb);
                        break;
                    case Language.English:
                        ReadabilityAnalyserReportViewer.SetUp_English(ana, rb);
                        break;
                    case Language.Galician:
                        ReadabilityAnalyserReportViewer.SetUp_Galician(ana, rb);
                        break;
                    case Language.Spanish:
                        ReadabilityAnalyserReportViewer.SetUp_Spanish(ana, rb);
                        break;
                    // Any other language value throws. Supporting a new Language member therefore
                    // needs its own case here.
                    default:
                        throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(nameof(Language), ana.TextContent.Language);
                }

                rb.AppendLine();
            }

            // Hands the finished report text to the base viewer, together with the dataset.
            this.SetUp(lds, rb.Text);
        }

        /// <summary>
        /// Asturian, Catalan and Galician sections contain only a placeholder line.
        /// </summary>
        private static void SetUp_Asturian(ReadabilityAnalyser ana, ReportBuilder rb)
        {
            rb.AppendLine(@"(No specific metrics for Asturian.)");
        }
        private static void SetUp_Catalan(ReadabilityAnalyser ana, ReportBuilder rb)
        {
            rb.AppendLine(@"(No specific metrics for Catalan.)");
        }
        /// <summary>
        /// Each English index is written as a decimal, followed by its US grade-level
        /// interpretation looked up in the enum table.
        /// </summary>
        private static void SetUp_English(ReadabilityAnalyser ana, ReportBuilder rb)
        {
            rb.AppendSubTitle(@"Automated Readability Index (ARI)");

            rb.AppendDataDecimal("ARI", ana.EnglishReadability.AutomatedReadabilityIndex);
            rb.AppendDataText("Interpretation", USGradeLevelInterpretationEnum.AllItems[ana.EnglishReadability.AutomatedReadabilityIndexInterpretation].Text);
            rb.AppendLine();

            rb.AppendSubTitle(@"Coleman-Liau Index (CLI)");

            rb.AppendDataDecimal("CLI", ana.EnglishReadability.ColemanLiauIndex);
            rb.AppendDataText("Interpretation", USGradeLevelInterpretationEnum.AllItems[ana.EnglishReadability.ColemanLiauIndexInterpretation].Text);
            rb.AppendLine();
        }
        private static void SetUp_Galician(ReadabilityAnalyser ana, ReportBuilder rb)
        {
            rb.AppendLine(@"(No specific metrics for Galician.)");
        }
        /// <summary>
        /// µ readability is written with an interpretation, while Polini understandability is
        /// written as a number alone.
        /// </summary>
        private static void SetUp_Spanish(ReadabilityAnalyser ana, ReportBuilder rb)
        {
            rb.AppendSubTitle(@"µ Readability");

            rb.AppendDataDecimal("µ", ana.SpanishReadability.MuReadability);
            rb.AppendDataText("Interpretation", MuReadabilityInterpretationEnum.AllItems[ana.SpanishReadability.MuReadabilityInterpretation].Text);
            rb.AppendLine();

            rb.AppendSubTitle(@"Polini");

            rb.AppendDataDecimal("Polini understandability", ana.SpanishReadability.PoliniUnderstandability);
            rb.AppendLine();
        }
    }
}
