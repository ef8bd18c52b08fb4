using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence;
using Eldevia.LogosLink.CorpusEngine.Analytics.Size;
using Eldevia.LogosLink.CorpusEngine.Analytics.WordFrequency;
using Eldevia.LogosLink.Desktop;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.Tests.P011;
using Xunit;

namespace Eldevia.Tests.P014
{
    /// <summary>
    /// The two debates of <see cref="AnalysisCorpus"/> (labels, topic, author, embedded context and
    /// ontology, document ontologies with denotations, argumentation and agency models) in the root
    /// folder, with a Spanish speech in a second folder, a second label on a debate and the speech,
    /// and an empty manual collection; saved to its temporary directory and unlocked.
    /// </summary>
    public sealed class AnalyserCorpus : IDisposable
    {
        public AnalyserCorpus()
        {
            Corpus cor = Source.Corpus;
            Folder fo = cor.AddNewFolder("Speeches");
            Directory.CreateDirectory(fo.FullPath);
            Document docSpeech = Source.Temp.AddTextDocument("Discurso", "Los impuestos deben subir. Las escuelas necesitan dinero.", fo);
            docSpeech.Language = Language.Spanish;
            Eldevia.LogosLink.CorpusEngine.Label la = cor.AddNewLabel("Taxes");
            docSpeech.AddLabel(la);
            Source.Documents[0].AddLabel(la);
            cor.AddNewManualCollection("Empty");
            // The Desktop's user is already an analyst of the corpus, so opening it adds none.
            cor.EmbeddedTeam.AddNewAnalyst(ServiceFacade.AppSettings.Settings.UserName, "Ada", "Tester", "ada@example.org");
            cor.Persister.SaveCorpus();
            cor.Persister.ReleaseLock();
        }

        public AnalysisCorpus Source { get; } = new();

        public string Filename => Source.Temp.PathOf(CorpusPersister.CorpusDatabaseFilename);

        public void Dispose() => Source.Dispose();
    }

    /// <summary>
    /// The corpus window's Analytics ribbon: each analyser page opens, runs with its parameters and
    /// exports its tables (.txt) and charts (.png) through the save dialogs.
    /// </summary>
    public class CorpusAnalyserTests : IClassFixture<AnalyserCorpus>
    {
        private readonly AnalyserCorpus m_ac;

        public CorpusAnalyserTests(AnalyserCorpus ac) => m_ac = ac;

        private static object Get(object o, string strName) =>
            o.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Concat(Ancestors(o.GetType()).SelectMany(ty => ty.GetFields(BindingFlags.Instance | BindingFlags.NonPublic)))
                .First(fi => fi.Name == strName).GetValue(o);

        private static IEnumerable<Type> Ancestors(Type ty)
        {
            for (Type tyBase = ty.BaseType; tyBase != null; tyBase = tyBase.BaseType)
                yield return tyBase;
        }

        private static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k)));

        private static IEnumerable<ToolStripMenuItem> Leaves(ToolStripItemCollection tsic) =>
            tsic.OfType<ToolStripMenuItem>().SelectMany(tsmi => tsmi.DropDownItems.Count > 0 ? Leaves(tsmi.DropDownItems) : new[] { tsmi });

        /// <summary>
        /// Runs the action with a timer that answers modal forms: a save dialog gets the next file
        /// name of <paramref name="fnNextFile"/>, a message box is noted in <paramref name="messages"/>
        /// and closed; anything else is noted and aborted.
        /// </summary>
        private static void Answering(Action act, List<string> messages, Func<string, string> fnNextFile = null, DialogResult drMessageBox = DialogResult.OK)
        {
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime dtStart = DateTime.Now;
            timer.Tick += (s, e) => {
                var frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (frm == null || frm.Tag as string == "answered")
                    return;
                frm.Tag = "answered";
                if (frm.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm));
                    frm.DialogResult = drMessageBox;
                }
                else if (frm.GetType().Name == "DialogForm" && fnNextFile != null && DateTime.Now - dtStart < TimeSpan.FromMinutes(5))
                {
                    var controls = Descendants(frm).ToList();
                    ComboBox cbName = controls.OfType<ComboBox>().First(cb => cb.GetType() == typeof(ComboBox) && cb.DropDownStyle == ComboBoxStyle.DropDown);
                    cbName.Text = fnNextFile(controls.OfType<ComboBox>().First(cb => cb != cbName && cb.GetType() == typeof(ComboBox)).Text);
                    controls.OfType<Button>().First(bu => bu.Text == "Save").PerformClick();
                }
                else
                {
                    messages.Add("unexpected " + frm.GetType().Name + " " + frm.Text);
                    frm.DialogResult = DialogResult.Abort;
                }
            };
            timer.Start();
            act();
        }

        private WndCorpus OpenCorpus()
        {
            UiUtils.MainWindow = new WndMain();
            UiUtils.ActiveWindow = UiUtils.MainWindow;
            var messages = new List<string>();
            WndCorpus wnd = null;
            Answering(() => wnd = (WndCorpus)ServiceFacade.OpenDatasetWindow(m_ac.Filename), messages);
            Assert.Empty(messages);
            return wnd;
        }

        /// <summary>Closes the window without saving, as a user answering No to saving would.</summary>
        private static void Close(WndCorpus wnd)
        {
            Answering(wnd.Close, new List<string>(), null, DialogResult.No);
            UiUtils.MainWindow.Dispose();
            UiUtils.MainWindow = null;
            UiUtils.ActiveWindow = null;
        }

        /// <summary>Clicks the ribbon button and returns the analyser page it opened.</summary>
        private static PageAnalyserCorpus OpenPage(WndCorpus wnd, BarItem bbu)
        {
            var pasBefore = Descendants(wnd).OfType<PageAnalyserCorpus>().ToList();
            bbu.PerformClick();
            return Descendants(wnd).OfType<PageAnalyserCorpus>().Except(pasBefore).Single();
        }

        private static Analyser AnalyserOf(PageAnalyserCorpus pa) =>
            (Analyser)typeof(Eldevia.LogosLink.Desktop.Pages.PageAnalyser).GetProperty("Analyser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pa);

        /// <summary>Sets the parameters a user must give before the page can run.</summary>
        private void SetParameters(PageAnalyserCorpus pa)
        {
            if (pa is PageAnalyserLexicalCollocation || pa is PageAnalyserLexicalSemanticCollocation)
                ((TextBox)Get(pa, "txFocusWord")).Text = "money";
            else if (pa is PageAnalyserSemanticLexicalCollocation && ((CorpusAnalyser)AnalyserOf(pa)).ReferenceOntology is Ontology on)
                ((ConceptPicker)Get(pa, "conpkFocus")).SelectedConcept = on.Categories.Single(ca => ca.Name == "Money");
        }

        private static void Run(PageAnalyserCorpus pa) => ((ToolStripItem)Get(pa, "tsbuRun")).PerformClick();

        private static void HasRow(string strTable, params string[] strsCells) =>
            Assert.Contains(strTable.Split('\n'), strLine => strLine.Contains(string.Join("\t", strsCells)));

        private static IEnumerable<BarItem> AnalyticsButtons(WndCorpus wnd) =>
            typeof(WndCorpus).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(fi => fi.Name.StartsWith("bbuAnalytics") && typeof(BarButtonItem).IsAssignableFrom(fi.FieldType))
                .Select(fi => (BarItem)fi.GetValue(wnd))
                .Where(bbu => typeof(BarItem).GetField("ItemClick", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(bbu) != null);

        /// <summary>
        /// Each Analytics button opens its page, which runs on the corpus and exports each of its
        /// tables as .txt and charts as .png; at least one table holds rows.
        /// </summary>
        [Fact]
        public void EveryAnalyserPageRunsAndExportsItsTablesAndCharts()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "p014_analysers_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            WndCorpus wnd = OpenCorpus();
            var failures = new List<string>();
            try
            {
                var bbus = AnalyticsButtons(wnd).ToList();
                Assert.Equal(34, bbus.Count);
                int iFile = 0;
                foreach (BarItem bbu in bbus)
                {
                    var messages = new List<string>();
                    var files = new List<string>();
                    PageAnalyserCorpus pa = null;
                    try
                    {
                        Answering(() => {
                            pa = OpenPage(wnd, bbu);
                            SetParameters(pa);
                            Run(pa);
                            // Every table and chart of the page, each to a file of its own.
                            if (AnalyserOf(pa).Status == AnalyserStatus.FinishedSuccess)
                                foreach (ToolStripMenuItem tsmi in Leaves(((ToolStripDropDownButton)Get(pa, "ddbuExport")).DropDownItems))
                                    tsmi.PerformClick();
                        }, messages, strType => {
                            files.Add(Path.Combine(strDir, $"{iFile++}.{(strType.StartsWith("Text") ? "txt" : "png")}"));
                            return files.Last();
                        });
                    }
                    catch (Exception ex)
                    {
                        messages.Add(ex.ToString().Split('\n').Take(3).Aggregate((a, b) => a + b));
                    }
                    string strPage = pa?.GetType().Name ?? bbu.Caption;
                    if (messages.Count > 0)
                        failures.Add(strPage + ": " + string.Join(" | ", messages));
                    else if (files.Count == 0 || !files.All(File.Exists))
                        failures.Add(strPage + ": exported " + files.Count(File.Exists) + " of " + files.Count);
                    else if (!files.Where(str => str.EndsWith(".txt")).Any(str => File.ReadAllLines(str).Count(strLine => strLine.Trim().Length > 0) > 1))
                        failures.Add(strPage + ": no table with rows");
                }
            }
            finally
            {
                Close(wnd);
                Directory.Delete(strDir, true);
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// Word frequency, size and co-occurrence of labels, run from their pages, give the figures
        /// that the engine computes from the corpus as it was built.
        /// </summary>
        [Fact]
        public void PagesShowTheFiguresOfTheEngine()
        {
            WndCorpus wnd = OpenCorpus();
            try
            {
                var messages = new List<string>();
                var pas = new List<PageAnalyserCorpus>();
                Answering(() => {
                    foreach (string str in new[] { "bbuAnalyticsContentWordFrequency", "bbuAnalyticsVolumeSize", "bbuAnalyticsPatternsCoOccurrenceLabels" })
                    {
                        pas.Add(OpenPage(wnd, (BarItem)Get(wnd, str)));
                        Run(pas.Last());
                    }
                }, messages);
                Assert.Empty(messages);

                var wfa = (WordFrequencyAnalyser)AnalyserOf(pas[0]);
                var wfaEngine = new WordFrequencyAnalyser(m_ac.Source.Corpus);
                wfaEngine.Run();
                Assert.Equal(wfaEngine.ComposeFrequenciesTable(2), wfa.ComposeFrequenciesTable(2));
                // 13 words in each debate less the stop word "should", 6 in the speech less "Los" and "Las".
                Assert.Equal("30", ((System.Windows.Forms.Label)Get(pas[0], "laWordCount")).Text);
                HasRow(wfa.ComposeFrequenciesTable(2), "money", "4", "0.13");

                var sza = (SizeAnalyser)AnalyserOf(pas[1]);
                var szaEngine = new SizeAnalyser(m_ac.Source.Corpus);
                szaEngine.Run();
                Assert.Equal(szaEngine.ComposeSizesByLabelTable(), sza.ComposeSizesByLabelTable());
                Assert.Equal(szaEngine.ComposeSizesByFolderTable(), sza.ComposeSizesByFolderTable());
                HasRow(sza.ComposeSizesByLabelTable(), "Taxes", "2");

                var coa = (CoOccurrenceAnalyser)AnalyserOf(pas[2]);
                var coaEngine = new CoOccurrenceAnalyser(m_ac.Source.Corpus);
                coaEngine.Run();
                Assert.Equal(coaEngine.ComposeLabelLabelCoOccurrencesTable(), coa.ComposeLabelLabelCoOccurrencesTable());
                // Only the first debate has both labels.
                HasRow(coa.ComposeLabelLabelCoOccurrencesTable(), "Debates", "LA23", "Taxes", "1");
            }
            finally
            {
                Close(wnd);
            }
        }

        /// <summary>
        /// The position reasoning page's aggregated export holds the agency records beside the
        /// argumentation ones.
        /// </summary>
        [Fact]
        public void PositionReasoningAggregatedExportHoldsArgumentationAndAgencyRecords()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "p014_reasoning_" + Guid.NewGuid().ToString("N") + ".txt");
            WndCorpus wnd = OpenCorpus();
            try
            {
                var messages = new List<string>();
                Answering(() => {
                    PageAnalyserCorpus pa = OpenPage(wnd, (BarItem)Get(wnd, "bbuAnalyticsContextPositionReasoning"));
                    Run(pa);
                    Leaves(((ToolStripDropDownButton)Get(pa, "ddbuExport")).DropDownItems).Single(tsmi => tsmi.Text.StartsWith("Aggregated")).PerformClick();
                }, messages, _ => strFile);
                Assert.Empty(messages);
                string strTable = File.ReadAllText(strFile);
                HasRow(strTable, "Taxes should rise");
                HasRow(strTable, "Strong Opposition", "TQ2");
            }
            finally
            {
                Close(wnd);
                File.Delete(strFile);
            }
        }

        /// <summary>
        /// With the empty collection active, each analyser page shows why it could not run (or runs
        /// on nothing) instead of failing; the word frequency page says that no document has text.
        /// </summary>
        [Fact]
        public void AnalysersOnAnEmptyCollectionShowTheirMessage()
        {
            WndCorpus wnd = OpenCorpus();
            var failures = new List<string>();
            try
            {
                wnd.SetActiveCollection(wnd.LoadedCorpus.Corpus.ManualCollections.Single());
                foreach (BarItem bbu in AnalyticsButtons(wnd))
                {
                    var messages = new List<string>();
                    PageAnalyserCorpus pa = null;
                    Answering(() => {
                        pa = OpenPage(wnd, bbu);
                        SetParameters(pa);
                        Run(pa);
                    }, messages);
                    if (messages.Any(str => !str.StartsWith("The analyser could not be run.")))
                        failures.Add(pa.GetType().Name + ": " + string.Join(" | ", messages));
                    if (pa is PageAnalyserWordFrequency)
                        Assert.Equal(new[] { "The analyser could not be run." + Environment.NewLine + Environment.NewLine
                            + "There are no active documents with text content and a known language, so the analytics cannot be carried out." }, messages);
                }
            }
            finally
            {
                Close(wnd);
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
