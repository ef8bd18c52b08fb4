using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.OntologyEngine;
using Xunit;

namespace Eldevia.Tests.P014
{
    /// <summary>
    /// The main window's jobs and those common to every dataset window: new, save, close, open from
    /// the recent list and from the command line, through the ribbon, the backstage and the dialogs
    /// the program shows, answered from a timer.
    /// </summary>
    public class MainWindowTests
    {
        private static readonly BindingFlags ks_bf = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The settings go to a temporary folder rather than the user's, when no test has read
        /// them yet.
        /// </summary>
        static MainWindowTests()
        {
            if (Environment.GetEnvironmentVariable("XDG_DATA_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "MainWindowTests_" + Guid.NewGuid().ToString("N")));
        }

        private static object Field(object o, string strName)
        {
            for (Type? ty = o.GetType(); ty != null; ty = ty.BaseType)
                if (ty.GetField(strName, ks_bf) is FieldInfo fi)
                    return fi.GetValue(o);
            throw new MissingFieldException(o.GetType().Name, strName);
        }

        private static Control Find(Control ctl, string strName) => ctl.Controls.Find(strName, true).First();

        private static IEnumerable<Control> All(Control ctl) => ctl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static string MessageText(Form frm) => (string)frm.GetType().GetField("msgbox_text", ks_bf).GetValue(frm);

        // Runs each step on the topmost modal form, one per timer tick; a modal form left once the
        // steps are done is unexpected: its text is kept and it is cancelled.
        private static List<string> Drive(Action act, params Action<Form>[] steps)
        {
            var queSteps = new Queue<Action<Form>>(steps);
            var lstrUnexpected = new List<string>();
            ExceptionDispatchInfo? edi = null;
            DateTime dtStart = DateTime.Now;
            using (var tmr = new System.Windows.Forms.Timer { Interval = 50 })
            {
                tmr.Tick += (s, e) =>
                {
                    Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (frm == null) return;
                    if (edi != null || queSteps.Count == 0 || DateTime.Now - dtStart > TimeSpan.FromSeconds(60))
                    {
                        lstrUnexpected.Add(frm.GetType().Name == "MessageBoxForm" ? MessageText(frm) : frm.Text);
                        frm.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    try { queSteps.Dequeue()(frm); }
                    catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
                };
                tmr.Start();
                act();
                tmr.Stop();
            }
            edi?.Throw();
            Assert.Empty(queSteps);
            return lstrUnexpected;
        }

        // Posted, so that a message box opened by the click is seen on the next tick.
        private static void Ok(Form frm) => frm.BeginInvoke((MethodInvoker)(() => ((Button)frm.AcceptButton).PerformClick()));

        // Answers Mono's file dialog: the path typed in its file name box, then its Save or Open button.
        private static void FileDialog(Form frm, string strPath)
        {
            var controls = All(frm).ToList();
            controls.OfType<ComboBox>().First(cb => cb.GetType() == typeof(ComboBox) && cb.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            controls.OfType<Button>().First(bu => new[] { "Open", "Save" }.Contains(bu.Text.Replace("&", ""))).PerformClick();
        }

        // A backstage button of a window, clicked: the handlers are found by the button's tag.
        private static void Backstage(WndBase wnd, string strTag)
        {
            var bvc = (BackstageViewControl)wnd.GetType().GetProperty("Backstage_Main", ks_bf).GetValue(wnd);
            var bvbu = bvc.Items.OfType<BackstageViewButtonItem>().First(b => b.Tag?.ToString() == strTag);
            typeof(BackstageViewButtonItem).GetMethod("OnItemClick", ks_bf).Invoke(bvbu, null);
        }

        private static object Call(object o, string strMethod, params object?[] args)
        {
            for (Type? ty = o.GetType(); ty != null; ty = ty.BaseType)
                if (ty.GetMethods(ks_bf | BindingFlags.DeclaredOnly).FirstOrDefault(mi => mi.Name == strMethod && mi.GetParameters().Length == args.Length) is MethodInfo mi)
                    return mi.Invoke(o, args);
            throw new MissingMethodException(o.GetType().Name, strMethod);
        }

        private static string NewId() => Guid.NewGuid().ToString("N").Substring(0, 6);

        private static string NewTempDir()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "MainWindowTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        // The Desktop's start: the main window set up with the command line's files and shown; the
        // register reminder is closed and the first start's settings get the analyst that the
        // Desktop adds to each dataset it opens.
        private static WndMain Start(params string[] strsFiles)
        {
            var wnd = new WndMain();
            UiUtils.MainWindow = wnd;
            UiUtils.ActiveWindow = wnd;
            wnd.SetUp(strsFiles);
            bool bShown = false;
            wnd.Shown += (_, _) => bShown = true;
            using (var tmr = new System.Windows.Forms.Timer { Interval = 50 })
            {
                tmr.Tick += (s, e) =>
                {
                    Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (frm is Eldevia.LogosLink.Desktop.Dialogs.DlgSettings)
                    {
                        tmr.Stop();
                        Find(frm, "txAnalystGivenName").Text = "Ann";
                        Find(frm, "txAnalystFamilyName").Text = "Lyst";
                        Find(frm, "txAnalystEmail").Text = "ann@example.org";
                        ((Button)frm.AcceptButton).PerformClick();
                        tmr.Start();
                    }
                    else if (frm != null)
                        frm.DialogResult = DialogResult.Cancel;
                };
                tmr.Start();
                wnd.Show();
                DateTime dtStart = DateTime.Now;
                while (!bShown && DateTime.Now - dtStart < TimeSpan.FromSeconds(30))
                    Application.DoEvents();
            }
            Assert.True(bShown);
            return wnd;
        }

        // The started main window, hidden as a dataset window hides it.
        private static WndMain MainWindow()
        {
            WndMain wnd = UiUtils.MainWindow;
            if (wnd == null || wnd.IsDisposed || Field(wnd, "m_strsInitialFilenames") == null)
                Start().Hide();
            return UiUtils.MainWindow;
        }

        private static WndDataset DatasetWindow(string strName) => UiUtils.DatasetWindows.LastOrDefault(w => w.LoadedDataset.Dataset.Name == strName);

        // Home > New > <kind> in the main window, with the dialog given a name (and a corpus its
        // directory); the window that opens.
        private static WndDataset New(string strKind, string strName, string strDir)
        {
            WndMain wndMain = MainWindow();
            Assert.Empty(Drive(() => ((BarItem)Field(wndMain, "bbuHomeNew" + strKind)).PerformClick(), frm =>
            {
                Find(frm, "txName").Text = strName;
                if (strKind == "Corpus")
                    Find(frm, "txBaseDirectory").Text = Path.Combine(strDir, strName);
                ((Button)frm.AcceptButton).PerformClick();
            }));
            return DatasetWindow(strName);
        }

        // Gives the dataset one element of its kind.
        private static void AddElement(Dataset ds, string strText)
        {
            switch (ds)
            {
                case Corpus cor: cor.AddNewLabel(strText); break;
                case Context cxt: cxt.AddNewIssue(strText); break;
                case Ontology ont: ont.AddNewCategory((Category?)null, strText); break;
                case ArgumentationModel arm: arm.AddNewSpeaker(strText); break;
                case QuestionSet qst: qst.AddNewQuestionGroup("G1", strText); break;
                case AgencyModel aym: aym.AddNewSpeaker(strText); break;
            }
        }

        // Whether the dataset holds that element.
        private static bool HasElement(Dataset ds, string strText) => ds switch
        {
            Corpus cor => cor.AllLabels.Any(la => la.Name == strText),
            Context cxt => cxt.Issues.Any(iss => iss.Question == strText),
            Ontology ont => ont.Categories.Any(cat => cat.Name == strText),
            ArgumentationModel arm => arm.Speakers.Any(sp => sp.Name == strText),
            QuestionSet qst => qst.QuestionGroups.Any(qg => qg.Name == strText),
            AgencyModel aym => aym.Speakers.Any(sp => sp.Name == strText),
            _ => false,
        };

        // File > Open in the main window's backstage: the recent file clicked in its gallery.
        private static void OpenRecent(string strPath)
        {
            using var pag = new PageDatasetOpen();
            pag.SetUp();
            pag.CreateControl();
            var lv = All(pag).OfType<ListView>().First();
            var lvi = lv.Items.Cast<ListViewItem>().First(it => (string)((GalleryItem)it.Tag).Tag == strPath);
            lvi.Selected = true;
            typeof(ListView).GetMethod("OnItemActivate", ks_bf).Invoke(lv, new object[] { EventArgs.Empty });
        }

        // Backstage Close; the main window that a soft close of the last window shows is hidden again.
        private static void Close(WndDataset wnd, params Action<Form>[] steps)
        {
            Assert.Empty(Drive(() => Backstage(wnd, "Close"), steps));
            Assert.True(wnd.IsDisposed);
            if (UiUtils.DatasetWindows.Count == 0)
                UiUtils.MainWindow.Hide();
        }

        // A new context with one issue, selected in its tree.
        private static (WndContext, Issue) NewContextWithIssue()
        {
            var wnd = (WndContext)New("Context", "Context" + NewId(), NewTempDir());
            Issue iss = wnd.LoadedContext.Context.AddNewIssue("Is it so?");
            wnd.ShowData();
            Call(wnd, "dopaElements_Enter", null, EventArgs.Empty);
            wnd.SyncElement(iss);
            return (wnd, iss);
        }

        // Closes a window whose changes are not to be kept.
        private static void CloseDiscarding(WndDataset wnd) => Close(wnd, frm => frm.DialogResult = DialogResult.No);

        /// <summary>
        /// A new dataset of each kind gets one element, is saved (through Save As where it has no
        /// file yet), closed, and opened again from the recent list with that element.
        /// </summary>
        [Theory]
        [InlineData("Corpus", "CorpusDatabase.llc")]
        [InlineData("Context", "llx")]
        [InlineData("Ontology", "llo")]
        [InlineData("ArgumentationModel", "lla")]
        [InlineData("QuestionSet", "llq")]
        [InlineData("AgencyModel", "lly")]
        public void NewDatasetWithElementIsSavedClosedAndOpenedFromRecent(string strKind, string strFile)
        {
            string strDir = NewTempDir();
            string strName = strKind + NewId();
            WndDataset wnd = New(strKind, strName, strDir);
            AddElement(wnd.LoadedDataset.Dataset, "Element one");

            string strPath = strKind == "Corpus" ? Path.Combine(strDir, strName, strFile) : Path.Combine(strDir, strName + "." + strFile);
            var steps = strKind == "Corpus" ? new Action<Form>[0] : new Action<Form>[] { frm => FileDialog(frm, Path.Combine(strDir, strName)) };
            Assert.Empty(Drive(() => Backstage(wnd, "Save"), steps));
            Assert.True(File.Exists(strPath));
            Assert.False(wnd.LoadedDataset.IsDirty);
            Close(wnd);
            Assert.Null(DatasetWindow(strName));

            Assert.Empty(Drive(() => OpenRecent(strPath)));
            WndDataset wndReopened = DatasetWindow(strName);
            Assert.NotNull(wndReopened);
            Assert.True(HasElement(wndReopened.LoadedDataset.Dataset, "Element one"));
            Close(wndReopened);
        }

        /// <summary>
        /// The first launch opens the main window and then the file named on its command line.
        /// </summary>
        [Fact]
        public void FileOnCommandLineOpensAfterStart()
        {
            string strName = "Cli" + NewId();
            string strPath = Path.Combine(NewTempDir(), strName + ".llx");
            var cxt = new Context(strName, "tester", null);
            cxt.AddNewIssue("Why?");
            new ContextPersister("tester").SaveContext(cxt, null, strPath);

            Start(strPath);
            WndDataset wnd = DatasetWindow(strName);
            Assert.IsType<WndContext>(wnd);
            Assert.Equal(strPath, wnd.LoadedDataset.PersistencePath);
            Assert.True(HasElement(wnd.LoadedDataset.Dataset, "Why?"));
            // The Desktop's user joined the team as a new analyst, a change that is not saved here.
            CloseDiscarding(wnd);
        }

        /// <summary>
        /// Files dropped on the main window open in turn; one of no known kind is reported as not
        /// opened.
        /// </summary>
        [Fact]
        public void DroppedFilesOpen()
        {
            string strDir = NewTempDir();
            string strName = "Drop" + NewId();
            var ont = new Ontology(strName, "tester");
            ont.AddNewCategory((Category?)null, "Dog");
            string strPath = Path.Combine(strDir, strName + ".llo");
            new OntologyPersister("tester").SaveOntology(ont, null!, strPath);
            string strOther = Path.Combine(strDir, "notes.txt");
            File.WriteAllText(strOther, "notes");

            WndMain wndMain = MainWindow();
            var dea = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strOther, strPath }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            var lstrMessages = Drive(() => Call(wndMain, "WndBase_DragDrop", wndMain, dea));
            Assert.StartsWith($"The file '{strOther}' could not be opened.", Assert.Single(lstrMessages));
            WndDataset wnd = DatasetWindow(strName);
            Assert.True(HasElement(wnd.LoadedDataset.Dataset, "Dog"));
            CloseDiscarding(wnd);
        }

        /// <summary>
        /// The settings dialog's values replace the settings and are written to the settings file.
        /// </summary>
        [Fact]
        public void SettingsAreSavedToSettingsFile()
        {
            string strGivenName = "Ann" + NewId();
            WndMain wndMain = MainWindow();
            Assert.Empty(Drive(() => Backstage(wndMain, "Settings"), frm =>
            {
                Find(frm, "txAnalystGivenName").Text = strGivenName;
                Ok(frm);
            }));
            Assert.Equal(strGivenName, ServiceFacade.AppSettings.Settings.DefaultAnalyst.GivenName);
            var asman = (Eldevia.Basics.Infrastructure.AppSettingsManager<Eldevia.LogosLink.Desktop.Settings.AppSettings>)typeof(ServiceFacade)
                .GetField("ms_asmanAppSettings", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.Equal(strGivenName, asman.Read().Settings.DefaultAnalyst.GivenName);
        }

        /// <summary>
        /// Save As writes a saved dataset to another file, which the window then uses and the
        /// recent list holds.
        /// </summary>
        [Fact]
        public void SaveAsMovesDatasetToNewFile()
        {
            string strDir = NewTempDir();
            var (wnd, _) = NewContextWithIssue();
            Assert.Empty(Drive(() => Backstage(wnd, "Save"), frm => FileDialog(frm, Path.Combine(strDir, "first.llx"))));
            Assert.Empty(Drive(() => Backstage(wnd, "SaveAs"), frm => FileDialog(frm, Path.Combine(strDir, "second.llx"))));
            string strPath = Path.Combine(strDir, "second.llx");
            Assert.Equal(strPath, wnd.LoadedDataset.PersistencePath);
            Assert.Contains("Is it so?", File.ReadAllText(strPath));
            Assert.Equal(strPath, ServiceFacade.RecentPathManager.RecentPaths[0].Path);
            Close(wnd);
        }

        /// <summary>
        /// A dataset's name set on the backstage properties page is the dataset's name, and a change.
        /// </summary>
        [Fact]
        public void DatasetPropertiesPageSetsName()
        {
            var (wnd, _) = NewContextWithIssue();
            var pag = wnd.GetPageDatasetProperties();
            var tx = (TextBox)Field(pag, "txName");
            tx.Text = "Renamed";
            var cea = new System.ComponentModel.CancelEventArgs();
            Call(pag, "txName_Validating", tx, cea);
            Assert.False(cea.Cancel);
            Assert.Equal("Renamed", wnd.LoadedDataset.Dataset.Name);
            Assert.True(wnd.LoadedDataset.IsDirty);
            CloseDiscarding(wnd);
        }

        /// <summary>
        /// An element's context menu bookmarks it, and again removes the bookmark; its comment
        /// dialog adds a comment on it.
        /// </summary>
        [Fact]
        public void ElementIsBookmarkedAndCommented()
        {
            var (wnd, iss) = NewContextWithIssue();
            Dataset ds = wnd.LoadedDataset.Dataset;
            ((ToolStripItem)Field(wnd, "cxmiIssueBookmark")).PerformClick();
            Assert.NotNull(ds.GetBookmarkOfCurrentFor(iss));
            ((ToolStripItem)Field(wnd, "cxmiIssueBookmark")).PerformClick();
            Assert.Null(ds.GetBookmarkOfCurrentFor(iss));

            Assert.Empty(Drive(() => ((ToolStripItem)Field(wnd, "cxmiIssueComment")).PerformClick(), frm =>
            {
                Find(frm, "txText").Text = "Needs a source.";
                ((Button)Find(frm, "buOk")).PerformClick();
            }));
            Assert.Contains(ds.Comments, com => com.Text == "Needs a source." && com.TargetElement == iss);
            CloseDiscarding(wnd);
        }

        /// <summary>
        /// A highlight rule added in the highlights dialog is kept in the settings and colours the
        /// elements it matches once highlights are on.
        /// </summary>
        [Fact]
        public void HighlightRuleColoursMatchingElement()
        {
            var (wnd, iss) = NewContextWithIssue();
            var lhis = ServiceFacade.AppSettings.Highlights.ContextHighlights;
            var lhisSaved = lhis.ToList();
            try
            {
                Assert.Empty(Drive(() => ((BarItem)Field(wnd, "bbuViewHighlightsManage")).PerformClick(),
                    frm => frm.BeginInvoke((MethodInvoker)(() => ((ToolStripItem)Field(frm, "tsbuAddNew")).PerformClick())),
                    frm =>
                    {
                        ((Eldevia.Basics.WinForms.Controls.EnumComboBox)Find(frm, "ecbElementKind")).SelectedEnumItem = ContextElementKind.Issue;
                        Find(frm, "txTexts").Text = "so";
                        Ok(frm);
                    },
                    Ok));
                var hi = Assert.Single(lhis.Except(lhisSaved));
                Assert.Equal(ContextElementKind.Issue, hi.ElementKind);

                ((BarItem)Field(wnd, "bchkViewHighlightsToggle")).PerformClick();
                var tv = (TreeView)Field(wnd, "tvElements");
                TreeNode tno = Nodes(tv.Nodes).First(n => n.Tag == iss);
                Assert.Equal(hi.BackgroundColour, tno.BackColor);
            }
            finally
            {
                lhis.Clear();
                lhis.AddRange(lhisSaved);
            }
            CloseDiscarding(wnd);
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection tnos) => tnos.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>
        /// The team page adds an analyst to the dataset's team.
        /// </summary>
        [Fact]
        public void TeamPageAddsAnalyst()
        {
            var (wnd, _) = NewContextWithIssue();
            ((BarItem)Field(wnd, "bbuHomeTeamAnalysts")).PerformClick();
            var pag = Assert.IsType<Eldevia.LogosLink.Desktop.Pages.Team.PageTeamManagement>(wnd.ActivePage);
            Assert.Empty(Drive(() => ((ToolStripItem)Field(pag, "tsbuAddNew")).PerformClick(), frm =>
            {
                Find(frm, "txIdentifier").Text = "bob";
                Find(frm, "txGivenName").Text = "Bob";
                Find(frm, "txFamilyName").Text = "Builder";
                Find(frm, "txEmail").Text = "bob@example.org";
                Ok(frm);
            }));
            Assert.Equal("Builder", wnd.Team.FindAnalyst("bob")?.FamilyName);
            CloseDiscarding(wnd);
        }

        /// <summary>
        /// The statistics report of a dataset is shown on a page and exported as a text file.
        /// </summary>
        [Fact]
        public void StatisticsReportIsExportedAsText()
        {
            var (wnd, _) = NewContextWithIssue();
            ((BarItem)Field(wnd, "bbuHomeInfoStats")).PerformClick();
            var pag = Assert.IsType<PageReport>(wnd.ActivePage);
            string strPath = Path.Combine(NewTempDir(), "stats.txt");
            Assert.Empty(Drive(() => ((ToolStripItem)Field(pag, "tsbuSaveText")).PerformClick(), frm => FileDialog(frm, strPath)));
            Assert.Matches(@"Issues:\s+1", File.ReadAllText(strPath));
            CloseDiscarding(wnd);
        }

        /// <summary>
        /// Help > About shows the Desktop's version.
        /// </summary>
        [Fact]
        public void AboutShowsVersion()
        {
            WndMain wndMain = MainWindow();
            string strText = string.Empty;
            Assert.Empty(Drive(() => ((BarItem)Field(wndMain, "bbuHelpHelpAbout")).PerformClick(), frm =>
            {
                strText = string.Join("\n", All(frm).Select(c => c.Text));
                frm.DialogResult = DialogResult.Cancel;
            }));
            Assert.Contains(typeof(WndMain).Assembly.GetName().Version.ToString(), strText);
        }

        /// <summary>
        /// The splash screen shows its progress bar in front of its background.
        /// </summary>
        [Fact]
        public void SplashShowsProgressBar()
        {
            using var spl = new WndSplash();
            spl.Show();
            Control mpb = Find(spl, "mpbMain");
            Assert.Same(mpb, spl.GetChildAtPoint(new System.Drawing.Point(mpb.Left + mpb.Width / 2, mpb.Top + mpb.Height / 2)));
        }

        /// <summary>
        /// The window list of a dataset window names every open dataset window, and its Close All
        /// closes them.
        /// </summary>
        [Fact]
        public void WindowListClosesAllWindows()
        {
            string strDir = NewTempDir();
            var wnds = new[] { "a", "b" }.Select(str =>
            {
                var (wnd, _) = NewContextWithIssue();
                Assert.Empty(Drive(() => Backstage(wnd, "Save"), frm => FileDialog(frm, Path.Combine(strDir, str))));
                return wnd;
            }).ToList();
            var pmu = (PopupMenu)Field(wnds[0], "pmuViewWindowsList");
            Call(wnds[0], "pmuViewWindowsList_BeforePopup", null, new System.ComponentModel.CancelEventArgs());
            var bis = pmu.ItemLinks.Select(link => link.Item).ToList();
            Assert.All(wnds, wnd => Assert.Contains(bis, bi => bi.Caption == wnd.Title));

            // Windows that other tests left with changes are asked about and stay open.
            Drive(() => bis.Single(bi => bi.Caption == "Close All").PerformClick());
            Assert.All(wnds, wnd => Assert.True(wnd.IsDisposed));
            if (UiUtils.DatasetWindows.Count == 0)
                UiUtils.MainWindow.Hide();
        }

        /// <summary>
        /// The new corpus dialog checks its own fields: OK with an empty name shows the message and
        /// keeps the dialog open.
        /// </summary>
        [Fact]
        public void NewCorpusRefusesEmptyName()
        {
            string? strMessage = null;
            DialogResult dr = DialogResult.None;
            using var dlg = new Eldevia.LogosLink.Desktop.Dialogs.Corpus.DlgNewCorpus();
            dlg.SetUp();
            Assert.Empty(Drive(() => dr = dlg.ShowDialog(),
                Ok,
                frm => { strMessage = MessageText(frm); frm.DialogResult = DialogResult.OK; },
                frm => { Assert.Same(dlg, frm); dlg.DialogResult = DialogResult.Cancel; }));
            Assert.Equal("The value for Name must be at least 1 characters long.", strMessage);
            Assert.Equal(DialogResult.Cancel, dr);
        }
    }
}
