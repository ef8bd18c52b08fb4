using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;
using Xunit;

namespace Eldevia.Tests.P014
{
    /// <summary>
    /// The question set and agency model windows, driven through their ribbon handlers and dialogs
    /// as the program joins them; modal dialogs are answered from a WinForms timer.
    /// </summary>
    public class QuestionSetAgencyWindowTests
    {
        /// <summary>
        /// The Desktop keeps its settings and recent files under the local application data folder:
        /// unless a test before has set it, that is a temporary one here, not the user's.
        /// </summary>
        static QuestionSetAgencyWindowTests()
        {
            if (Environment.GetEnvironmentVariable("XDG_DATA_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "QuestionSetAgencyWindowTests_" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// A new question set gets an option list, a group with an itemised, an option-list and an
        /// agent question, is saved as .llq and reopened with the same content.
        /// </summary>
        [Fact]
        public void QuestionSetIsBuiltSavedAndReopened()
        {
            string strPath = TempPath(".llq");
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                var wnd = NewQuestionSetWindow("Survey");
                BuildQuestionSet(wnd);
                Save(wnd, "bbuHomeQuestionSetSave_ItemClick", strPath);
                Close(wnd);

                var wnd2 = (WndQuestionSet)ServiceFacade.OpenDatasetWindow(strPath);
                var qst = wnd2.LoadedQuestionSet.QuestionSet;
                Assert.Equal("Survey", qst.Name);
                Assert.Equal(new[] { "Blue", "Red" }, qst.OptionLists.Single().Items.Select(opi => opi.Name).OrderBy(s => s));
                Assert.Equal(new[] { "ItemisedQuestion:Which fruits do you eat?", "OptionListQuestion:Favourite colour?", "AgentQuestion:Who do you trust?" },
                    qst.QuestionGroups.Single().Questions.Select(qu => qu.GetType().Name + ":" + qu.Wording));
                Assert.Equal("Colours", ((OptionListQuestion)qst.Questions.ElementAt(1)).OptionList.Name);
            }
            finally
            {
                CloseNewWindows(wndsBefore);
                File.Delete(strPath);
            }
        }

        /// <summary>
        /// OK on a new question with an empty wording shows the validation message and adds no
        /// question.
        /// </summary>
        [Fact]
        public void QuestionWithEmptyWordingIsRefused()
        {
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                var wnd = NewQuestionSetWindow("Refusals");
                Run(() => Click(wnd, "bbuInsertElementsNewQuestionGroup_ItemClick"),
                    ("DlgNewQuestionGroup", f => { Set(f, "txCode", "A"); Set(f, "txName", "General"); Press(f, "buCreate"); }));
                var messages = new List<string>();
                Run(() => Click(wnd, "bbuInsertElementsNewItemisedQuestion_ItemClick"),
                    ("DlgNewItemisedQuestion", f => Press(f, "buCreate")),
                    ("MessageBoxForm", f => { messages.Add(MessageText(f)); f.DialogResult = DialogResult.OK; }),
                    ("DlgNewItemisedQuestion", f => Press(f, "buCancel")));

                Assert.Equal(new[] { "The value for Wording must be at least 1 characters long." }, messages);
                Assert.Empty(wnd.LoadedQuestionSet.QuestionSet.Questions);
            }
            finally { CloseNewWindows(wndsBefore); }
        }

        /// <summary>
        /// A second option list added after a first one opens its own item editor, so its items go
        /// into it and not into the first list.
        /// </summary>
        [Fact]
        public void SecondOptionListGetsItsOwnItems()
        {
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                var wnd = NewQuestionSetWindow("Lists");
                var steps = new List<(string, Action<Form>)>();
                foreach (var (strList, strItem) in new[] { ("Colours", "Red"), ("Sizes", "Large") })
                    steps.AddRange(new (string, Action<Form>)[] {
                        ("DlgManageOptionLists", f => PressTool(f, "tsbuAddNew")),
                        ("DlgOptionList", f => { Set(f, "txName", strList); Press(f, "buOk"); }),
                        ("DlgOptionList", f => PressTool(f, "tsbuAddNew")),
                        ("DlgOptionItem", f => { Set(f, "txName", strItem); Press(f, "buOk"); }),
                        ("DlgOptionList", f => Press(f, "buOk")) });
                steps.Add(("DlgManageOptionLists", f => f.Close()));
                Run(() => Click(wnd, "bbuHomeCustomiseOptionLists_ItemClick"), steps.ToArray());

                Assert.Equal(new[] { "Colours: Red", "Sizes: Large" }, wnd.LoadedQuestionSet.QuestionSet.OptionLists
                    .Select(opl => opl.Name + ": " + string.Join(", ", opl.Items.Select(opi => opi.Name))).OrderBy(s => s));
            }
            finally { CloseNewWindows(wndsBefore); }
        }

        /// <summary>
        /// An agency model takes in the question set (merged into its embedded one), records two
        /// speakers' responses through the response page's part editors, is saved as .lly and
        /// reopened with the same responses.
        /// </summary>
        [Fact]
        public void AgencyModelRecordsResponsesAndIsSavedAndReopened()
        {
            string strPath = TempPath(".lly");
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                var wnd = RecordedAgencyModelWindow();
                var aym = wnd.LoadedAgencyModel.AgencyModel;
                var strsResponses = aym.Responses.Select(re => re.SimpleText).ToList();
                Assert.Contains(strsResponses, str => str.Contains("apples") && str.Contains("pears"));
                Assert.Contains(strsResponses, str => str.Contains("Red") && str.Contains("Blue"));

                Save(wnd, "bbuHomeModelSave_ItemClick", strPath);
                CloseNewWindows(wndsBefore);

                var wnd2 = (WndAgencyModel)ServiceFacade.OpenDatasetWindow(strPath);
                var aym2 = wnd2.LoadedAgencyModel.AgencyModel;
                Assert.Equal(new[] { "Alice", "Bob" }, aym2.Speakers.Select(sp => sp.Name));
                Assert.Equal(strsResponses, aym2.Responses.Select(re => re.SimpleText));
            }
            finally
            {
                CloseNewWindows(wndsBefore);
                File.Delete(strPath);
            }
        }

        /// <summary>
        /// Each analyser of the Analytics ribbon opens its page on a recorded agency model whose
        /// context has a theme, two positions and an agent, and whose response parts are linked to
        /// position adherences; Run finishes and the page shows its results.
        /// </summary>
        [Fact]
        public void EachAgencyAnalyserRunsAndShowsItsResults()
        {
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                var wnd = RecordedAgencyModelWindow();
                var aym = wnd.LoadedAgencyModel.AgencyModel;
                var th = aym.EmbeddedContext.AddNewTheme("Food");
                var poFruit = th.AddNewPosition("Fruit is good");
                var poSweets = th.AddNewPosition("Sweets are good");
                th.AddNewAgent("Council").AddNewAdherence(poFruit, AdherenceDegree.StrongSupport);
                foreach (var rep in aym.Responses.SelectMany(re => re.ResponseParts))
                    rep.AddLinkedPositionAdherence(rep.SubjectSpeakerScope.Name == "Alice" ? poFruit : poSweets, AdherenceDegree.ModerateSupport);

                var tabMain = (BetterTabControl)Field(wnd, "tabMain");
                foreach (var strHandler in new[] {
                    "bbuAnalyticsContentWordFrequency_ItemClick", "bbuAnalyticsContentReadability_ItemClick",
                    "bbuAnalyticsContentElementDensity_ItemClick", "bbuAnalyticsStructureContextCoverage_ItemClick",
                    "bbuAnalyticsPatternsCollocationLexical_ItemClick", "bbuAnalyticsContextLikeMindedness_ItemClick",
                    "bbuAnalyticsContextPositionReasoning_ItemClick", "bbuAnalyticsContextPositionAdherence_ItemClick" })
                {
                    var pgsBefore = tabMain.Pages.Values.ToList();
                    Click(wnd, strHandler);
                    var pg = tabMain.Pages.Values.Except(pgsBefore).OfType<PageAnalyserAgencyModel>().Single();
                    if (pg is PageAnalyserLexicalCollocation)
                        ((TextBox)Field(pg, "txFocusWord")).Text = "eats";
                    Run(() => ((ToolStripButton)Field(pg, "tsbuRun")).PerformClick());
                    var ana = (Analyser)pg.GetType().GetProperty("Analyser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pg);
                    Assert.True(ana.Status == AnalyserStatus.FinishedSuccess, strHandler + ": " + ana.Status);
                    var ctls = AllControls(pg).ToList();
                    Assert.True(ctls.OfType<DevExpress.XtraCharts.ChartControl>().Any(cha => cha.Series.Cast<DevExpress.XtraCharts.Series>().Any(se => se.Points.Cast<object>().Any()))
                        || ctls.OfType<ListView>().Any(lv => lv.Items.Count > 0) || ctls.OfType<ReportViewer>().Any(rv => rv.Text.Length > 0)
                        || ctls.OfType<DevExpress.XtraTreeList.TreeList>().Any(tl => tl.Nodes.Count > 0),
                        strHandler + ": nothing shown");
                }
            }
            finally { CloseNewWindows(wndsBefore); }
        }

        /// <summary>
        /// A linked position adherence added to a response part through its editor and the
        /// position dialog is stored on the part with the chosen position and degree.
        /// </summary>
        [Fact]
        public void LinkedPositionAdherenceIsAddedToAResponsePart()
        {
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                var wnd = RecordedAgencyModelWindow();
                var po = wnd.LoadedAgencyModel.AgencyModel.EmbeddedContext.AddNewTheme("Food").AddNewPosition("Fruit is good");
                var pg = ((BetterTabControl)Field(wnd, "tabMain")).Pages.Values.OfType<PageResponseProperties>().First();
                var reped = ((List<ResponsePartEditor>)Field(Field(pg, "redMain"), "m_repeds")).First();
                Run(() => ((ToolStripButton)Field(Field(reped, "lkpoadLinkedAdherences"), "tsbuEdit")).PerformClick(),
                    ("DlgEditLinkedPositionAdherences", f => PressTool(f, "tsbuAdd")),
                    ("DlgLinkedPositionAdherence", f => {
                        ((BetterTreeView)Field(f, "tvMain")).SetSelectedEntity(po);
                        ((AdherenceDegreeSelector)Field(f, "adseAdherenceDegree")).Value = AdherenceDegree.StrongSupport;
                        Press(f, "buOk");
                    }),
                    ("DlgEditLinkedPositionAdherences", f => Press(f, "buOk")));

                Assert.Equal(new[] { (po, AdherenceDegree.StrongSupport) }, reped.ResponsePart.LinkedPositionAdherences.Select(ad => (ad.Position, ad.Degree)));
            }
            // A refused adherence would be validated again, with its message, as the window closes.
            finally { Run(() => CloseNewWindows(wndsBefore)); }
        }

        /// <summary>
        /// Home > Statistics on an agency model with a speaker but no entities or responses shows
        /// its report.
        /// </summary>
        [Fact]
        public void StatisticsReportShowsOnAModelWithSpeakersOnly()
        {
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            try
            {
                EnsureMainWindow();
                var wnd = NewAgencyModelWindow("Speakers only", null);
                Run(() => Click(wnd, "bbuInsertElementsNewSpeaker_ItemClick"),
                    ("DlgNewSpeaker", f => { Set(f, "txName", "Alice"); Press(f, "buCreate"); }));
                Click(wnd, "bbuHomeInfoStats_ItemClick");

                var pg = ((BetterTabControl)Field(wnd, "tabMain")).Pages.Values.OfType<Eldevia.LogosLink.Desktop.Pages.PageReport>().Single();
                Assert.Matches(@"Speaker count:\s+1\b", AllControls(pg).OfType<ReportViewer>().Single().Text);
            }
            finally { CloseNewWindows(wndsBefore); }
        }

        // Helpers

        private static string TempPath(string strExtension) =>
            Path.Combine(Path.GetTempPath(), "qsaw-" + Guid.NewGuid().ToString("N") + strExtension);

        /// <summary>
        /// The main window as Program.Main sets it up, without running its message loop.
        /// </summary>
        private static void EnsureMainWindow()
        {
            // The analyst that the first start asks for (in memory only).
            var dao = ServiceFacade.AppSettings.Settings.DefaultAnalyst;
            if (dao.GivenName.Length == 0)
            {
                dao.GivenName = "Ann";
                dao.FamilyName = "Lee";
                dao.Email = "ann@example.org";
            }
            if (UiUtils.MainWindow != null && !UiUtils.MainWindow.IsDisposed)
            {
                UiUtils.ActiveWindow = UiUtils.MainWindow;
                return;
            }
            var wnd = new WndMain();
            UiUtils.MainWindow = wnd;
            UiUtils.ActiveWindow = wnd;
            wnd.SetUp(Array.Empty<string>());
        }

        private static WndQuestionSet NewQuestionSetWindow(string strName)
        {
            EnsureMainWindow();
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            Run(() => ServiceFacade.DoNewQuestionSet(),
                ("DlgNewQuestionSet", f => { Set(f, "txName", strName); Press(f, "buOk"); }));
            return UiUtils.DatasetWindows.Except(wndsBefore).OfType<WndQuestionSet>().Single();
        }

        /// <summary>
        /// The question set of BuildQuestionSet with its questions scoped to the subject speaker (on
        /// each question's page), taken into a new agency model with speakers Alice and Bob, an
        /// embedded context, and a response to each question whose itemised and option-list parts
        /// are filled in through the response page's part editors.
        /// </summary>
        private static WndAgencyModel RecordedAgencyModelWindow()
        {
            var wndQst = NewQuestionSetWindow("Survey");
            BuildQuestionSet(wndQst);
            foreach (var qu in wndQst.LoadedQuestionSet.QuestionSet.Questions)
            {
                // The question's own page, as Properties opens it.
                var pg = Invoke(wndQst, "OpenElementPropertyPage", qu, BetterTabControl.Panel.First);
                var chk = (CheckBox)Field(pg, "chkHasSubjectSpeakerScope");
                chk.Checked = true;
                Invoke(pg, "chkHasSubjectSpeakerScope_Validating", chk, new System.ComponentModel.CancelEventArgs());
            }
            var wnd = NewAgencyModelWindow("Interviews", wndQst.LoadedQuestionSet);
            var aym = wnd.LoadedAgencyModel.AgencyModel;
            foreach (var strName in new[] { "Alice", "Bob" })
                Run(() => Click(wnd, "bbuInsertElementsNewSpeaker_ItemClick"),
                    ("DlgNewSpeaker", f => { Set(f, "txName", strName); Press(f, "buCreate"); }));
            // An agent question needs an embedded context.
            Run(() => Invoke(wnd, "DoCreateEmbeddedContext"),
                ("DlgGetCreateDatasetOfAgencyModelModeOptions", f => Press(f, "buOk")));

            var opis = aym.EmbeddedQuestionSet.OptionLists.Single().Items;
            foreach (var qu in aym.EmbeddedQuestionSet.Questions.ToList())
            {
                // As the Insert > New Response command does for the selected question.
                Run(() => Invoke(wnd, "DoInsertNewResponse", qu),
                    ("DlgNewResponse", f => Press(f, "buCreateAndEdit")));
                var pg = ((BetterTabControl)Field(wnd, "tabMain")).Pages.Values.OfType<PageResponseProperties>()
                    .Single(p => p.AgencyModelElement == qu.Response);
                foreach (var reped in (List<ResponsePartEditor>)Field(Field(pg, "redMain"), "m_repeds"))
                {
                    string strSpeaker = reped.ResponsePart.SubjectSpeakerScope.Name;
                    if (reped is ItemisedResponsePartEditor)
                        Run(() => ((ToolStripButton)Field(reped, "tsbuAddNewItem")).PerformClick(),
                            ("DlgResponsePartItem", f => { Set(f, "txText", strSpeaker == "Alice" ? "apples" : "pears"); Press(f, "buOk"); }));
                    else if (reped is OptionListResponsePartEditor)
                        Run(() => ((ToolStripButton)Field(reped, "tsbuAddItem")).PerformClick(),
                            ("DlgPickItem", f => {
                                ((ItemPicker)Field(f, "itpkMain")).SelectedItem = opis.Single(opi => opi.Name == (strSpeaker == "Alice" ? "Red" : "Blue"));
                                Press(f, "buOk");
                            }));
                }
            }
            return wnd;
        }

        /// <summary>
        /// A new agency model with some text, whose embedded question set takes in the given one
        /// through Merge in the embedded question set's window.
        /// </summary>
        private static WndAgencyModel NewAgencyModelWindow(string strName, LoadedQuestionSet lqst)
        {
            var wndsBefore = UiUtils.DatasetWindows.ToList();
            Run(() => ServiceFacade.DoNewAgencyModel(),
                ("DlgNewAgencyModel", f => {
                    Set(f, "txName", strName);
                    ((EnumComboBox)Field(f, "ecbLanguage")).SelectedEnumItem = Language.English;
                    Set(f, "txContent", "Alice eats apples and likes red. Bob eats pears and likes blue. Both trust the council.");
                    Press(f, "buOk");
                }));
            var wnd = UiUtils.DatasetWindows.Except(wndsBefore).OfType<WndAgencyModel>().Single();
            if (lqst == null)
                return wnd;
            Click(wnd, "bbuHomeEmbeddedQuestionSetEdit_ItemClick");
            var wndEmbedded = UiUtils.DatasetWindows.OfType<WndQuestionSet>()
                .Single(w => w.LoadedQuestionSet.QuestionSet == wnd.LoadedAgencyModel.AgencyModel.EmbeddedQuestionSet);
            Run(() => Click(wndEmbedded, "bbuHomeOperationsMerge_ItemClick"),
                ("DlgPickDataset", f => { ((DatasetPicker)Field(f, "dspkMain")).SelectedDataset = lqst; Press(f, "buOk"); }));
            return wnd;
        }

        /// <summary>
        /// An option list "Colours" (Red, Blue) and a group "A. General" with three questions, each
        /// through its ribbon command and dialog.
        /// </summary>
        private static void BuildQuestionSet(WndQuestionSet wnd)
        {
            Run(() => Click(wnd, "bbuHomeCustomiseOptionLists_ItemClick"),
                ("DlgManageOptionLists", f => PressTool(f, "tsbuAddNew")),
                ("DlgOptionList", f => { Set(f, "txName", "Colours"); Press(f, "buOk"); }),
                ("DlgOptionList", f => PressTool(f, "tsbuAddNew")),
                ("DlgOptionItem", f => { Set(f, "txName", "Red"); Press(f, "buOk"); }),
                ("DlgOptionList", f => PressTool(f, "tsbuAddNew")),
                ("DlgOptionItem", f => { Set(f, "txName", "Blue"); Press(f, "buOk"); }),
                ("DlgOptionList", f => Press(f, "buOk")),
                ("DlgManageOptionLists", f => f.Close()));
            Run(() => Click(wnd, "bbuInsertElementsNewQuestionGroup_ItemClick"),
                ("DlgNewQuestionGroup", f => { Set(f, "txCode", "A"); Set(f, "txName", "General"); Press(f, "buCreate"); }));
            Run(() => Click(wnd, "bbuInsertElementsNewItemisedQuestion_ItemClick"),
                ("DlgNewItemisedQuestion", f => { Set(f, "txWording", "Which fruits do you eat?"); Press(f, "buCreate"); }));
            Run(() => Click(wnd, "bbuInsertElementsNewOptionListQuestion_ItemClick"),
                ("DlgNewOptionListQuestion", f => { Set(f, "txWording", "Favourite colour?"); Press(f, "buCreate"); }));
            Run(() => Click(wnd, "bbuInsertElementsNewAgentQuestion_ItemClick"),
                ("DlgNewAgentQuestion", f => { Set(f, "txWording", "Who do you trust?"); Press(f, "buCreate"); }));
        }

        /// <summary>
        /// The first save of a new dataset goes through the Save As file dialog (Mono's own form).
        /// </summary>
        private static void Save(Form wnd, string strHandler, string strPath)
        {
            Run(() => Click(wnd, strHandler),
                ("DialogForm", f => {
                    var ctls = AllControls(f).ToList();
                    ctls.OfType<ComboBox>().First(cb => cb.DropDownStyle != ComboBoxStyle.DropDownList).Text = strPath;
                    ctls.OfType<Button>().First(bu => bu.Text == "Save").PerformClick();
                }));
            Assert.True(File.Exists(strPath));
        }

        private static void CloseNewWindows(List<WndDataset> wndsBefore)
        {
            foreach (var wnd in UiUtils.DatasetWindows.Except(wndsBefore).Reverse().ToList())
            {
                if (wnd.IsDisposed)
                    continue;
                wnd.LoadedDataset.IsDirty = false;
                Close(wnd);
            }
        }

        private static object Invoke(object o, string strMethod, params object[] args)
        {
            MethodInfo mi = null;
            for (var t = o.GetType(); t != null && mi == null; t = t.BaseType)
                mi = t.GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return mi.Invoke(o, args);
        }

        private static void Close(WndDataset wnd)
        {
            wnd.Close();
            wnd.Dispose();
        }

        private static IEnumerable<Control> AllControls(Control ctl) =>
            ctl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        private static object Field(object o, string strName)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, strName);
        }

        private static void Set(Form f, string strField, string strText) => ((Control)Field(f, strField)).Text = strText;

        private static void Press(Form f, string strField) => ((Button)Field(f, strField)).PerformClick();

        private static void PressTool(Form f, string strField) => ((ToolStripButton)Field(f, strField)).PerformClick();

        private static string MessageText(Form f) => (string)Field(f, "msgbox_text");

        /// <summary>
        /// Calls a window's own event handler, as its ribbon button or menu item does.
        /// </summary>
        private static void Click(object wnd, string strHandler)
        {
            MethodInfo mi = null;
            for (var t = wnd.GetType(); t != null && mi == null; t = t.BaseType)
                mi = t.GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            mi.Invoke(wnd, new object[] { null, null });
        }

        /// <summary>
        /// Runs the action and answers the modal forms it opens, in order: each step names the
        /// form's type (Mono's file dialog is a DialogForm). Gives up after 30 s.
        /// </summary>
        private static void Run(Action act, params (string Type, Action<Form> Answer)[] steps)
        {
            int iStep = 0;
            Form frmAnswered = null;
            bool bBusy = false;
            string strSeen = null;
            var frmsAnswered = new List<Form>();
            var strsUnexpected = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                DateTime dtStart = DateTime.Now;
                timer.Tick += (s, e) => {
                    var frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (DateTime.Now - dtStart > TimeSpan.FromSeconds(30))
                    {
                        if (frm != null)
                            frm.DialogResult = DialogResult.Abort;
                        return;
                    }
                    if (frm == null || bBusy)
                        return;
                    if (iStep >= steps.Length)
                    {
                        // A form nobody expected, such as an error message: noted and closed.
                        if (frm != frmAnswered)
                            strsUnexpected.Add(frm.GetType().Name + ": " + (frm.GetType().Name == "MessageBoxForm" ? MessageText(frm) : frm.Text));
                        frmAnswered = frm;
                        frm.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    // A form that was just answered may still be up for a tick.
                    if (frm == frmAnswered)
                        return;
                    string strType = frm.GetType().Name;
                    strSeen = strType;
                    if (strType != steps[iStep].Type)
                        return;
                    var stp = steps[iStep++];
                    frmAnswered = frm;
                    frmsAnswered.Add(frm);
                    bBusy = true;
                    // Posted, so that a dialog opened by the answer sees the next tick.
                    frm.BeginInvoke((MethodInvoker)(() => { bBusy = false; stp.Answer(frm); }));
                };
                timer.Start();
                act();
            }
            // The program leaves its closed dialogs to the finaliser, which fails under Mono.
            frmsAnswered.ForEach(f => f.Dispose());
            Assert.True(strsUnexpected.Count == 0, string.Join("\n", strsUnexpected));
            Assert.True(steps.Length == iStep, $"Step {iStep} not reached; last form seen: {strSeen}");
        }
    }
}
