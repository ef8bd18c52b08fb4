/*
 * Drives the corpus window end to end through the same ribbon items, context menu items and page
 * controls a user would click, reaching each private control or handler by its field or method
 * name through reflection. Each test makes a fresh corpus with NewCorpus in its own temporary
 * directory and ends with Close, which clears the dirty flag, closes the window and deletes that
 * directory. Modal dialogs are answered by Drive, which runs a queue of steps on the visible modal
 * forms found by a UI-thread timer while the action is blocked in the dialog's own message loop.
 * Any form left without a step is cancelled and reported. UiUtils.MainWindow is created on first
 * use and then kept for the tests that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop;
using Xunit;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
using Language = Eldevia.LogosLink.Common.Language;

namespace Eldevia.Tests.P014
{
    /// <summary>
    /// The corpus window's jobs, through its ribbon commands, context menus and dialogs, with the
    /// modal dialogs answered from a timer. Each test makes its corpus in a new temporary directory
    /// through Home > New > Corpus.
    /// </summary>
    public class CorpusWindowTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so Field and Call reach private controls
        /// and event handlers as well as public members.
        /// </summary>
        private static readonly BindingFlags ks_bf = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField with these flags
        /// does not return private fields declared on a base class. The most derived declaration of
        /// the name wins.
        /// </summary>
        private static object Field(object o, string strName)
        {
            for (Type? ty = o.GetType(); ty != null; ty = ty.BaseType)
                if (ty.GetField(strName, ks_bf) is FieldInfo fi)
                    return fi.GetValue(o);
            // Names the runtime type and the field, so a renamed control fails with a readable
            // message instead of a NullReferenceException further on.
            throw new MissingFieldException(o.GetType().Name, strName);
        }

        /// <summary>
        /// Matches on name and parameter count only, not on parameter types, so with same-arity
        /// overloads the first one listed is invoked. An unknown name makes First throw
        /// InvalidOperationException.
        /// </summary>
        private static object Call(object o, string strMethod, params object?[] args) =>
            o.GetType().GetMethods(ks_bf).First(mi => mi.Name == strMethod && mi.GetParameters().Length == args.Length).Invoke(o, args);

        /// <summary>
        /// Searches all descendants by control Name; First throws if no control has that name.
        /// </summary>
        private static Control Find(Control ctl, string strName) => ctl.Controls.Find(strName, true).First();

        /// <summary>
        /// Reads the message box's private text field; only valid for forms whose type declares
        /// msgbox_text, which is why callers check for MessageBoxForm by name first.
        /// </summary>
        private static string MessageText(Form frm) => (string)frm.GetType().GetField("msgbox_text", ks_bf).GetValue(frm);

        // Runs each step on the topmost modal form, one per timer tick; any modal form left once the
        // steps are done is an unexpected message: its text is kept and it is cancelled. The forms
        // are disposed at the end: under Mono a form owned by another and left to its finalizer
        // may lay out its owner after the owner's font is gone, which ends the test run.
        private static List<string> Drive(Action act, params Action<Form>[] steps)
        {
            // Steps run in order, one on each tick that finds a visible modal form. Forms carry no
            // "answered" mark, so each step must close or replace its form before the next tick 50
            // ms later, or the next step lands on the same form.
            var queSteps = new Queue<Action<Form>>(steps);
            // Texts of the forms that got no step: the message for a message box, the caption for
            // any other form.
            var lstrUnexpected = new List<string>();
            // Every modal form met, so the hidden ones can be disposed once the action has
            // returned.
            var frmsSeen = new HashSet<Form>();
            // The first exception thrown by a step is kept here and rethrown on return, rather
            // than escaping from the timer handler into whatever modal loop is running.
            ExceptionDispatchInfo? edi = null;
            // Start of the 60-second limit after which every form is cancelled instead of stepped.
            DateTime dtStart = DateTime.Now;
            // A Windows Forms timer ticks through the message loop on the UI thread, so it also
            // fires while act is blocked inside a dialog's ShowDialog.
            using (var tmr = new System.Windows.Forms.Timer { Interval = 50 })
            {
                tmr.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms is the most recently opened one, so
                    // a message box raised over a dialog is handled before that dialog.
                    Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (frm == null) return;
                    frmsSeen.Add(frm);
                    // After a step has failed, once the queue is empty, or past the time limit,
                    // each form is recorded and cancelled. For example, with a single step for a
                    // dialog that then raises a confirmation box, the box's text ends up in the
                    // returned list.
                    if (edi != null || queSteps.Count == 0 || DateTime.Now - dtStart > TimeSpan.FromSeconds(60))
                    {
                        lstrUnexpected.Add(frm.GetType().Name == "MessageBoxForm" ? MessageText(frm) : frm.Text);
                        frm.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    // Dequeue comes before the call, so a step that throws is still used up; the
                    // edi check above then stops all further steps.
                    try { queSteps.Dequeue()(frm); }
                    catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
                };
                tmr.Start();
                // Runs synchronously. If act shows no modal form, no step runs and the
                // Assert.Empty on the queue below fails.
                act();
                tmr.Stop();
            }
            // Only forms that are hidden and not yet disposed are disposed here; a form still
            // visible is left alone.
            foreach (Form frm in frmsSeen.Where(frm => !frm.IsDisposed && !frm.Visible))
                frm.Dispose();
            // Rethrows with the step's original stack trace, after the timer is gone and the forms
            // are disposed.
            edi?.Throw();
            // Every step must have been used, so a dialog that never appeared fails the test.
            Assert.Empty(queSteps);
            return lstrUnexpected;
        }

        // Posted, so that a message box opened by the click is seen on the next tick.
        private static void Ok(Form frm) => frm.BeginInvoke((MethodInvoker)(() => ((Button)frm.AcceptButton).PerformClick()));

        /// <summary>
        /// Ribbon items are private fields of the window; PerformClick raises the item's click
        /// handler as a user's click would.
        /// </summary>
        private static void Click(WndCorpus wnd, string strItem) => ((BarItem)Field(wnd, strItem)).PerformClick();

        // Answers Mono's file dialog: the text typed in its file name box, then its first button.
        private static void FileDialog(Form frm, string strText)
        {
            // Depth-first list of every descendant control of the dialog.
            var controls = new List<Control>();
            void Walk(Control c) { foreach (Control ch in c.Controls) { controls.Add(ch); Walk(ch); } }
            Walk(frm);
            // The name box is taken to be the first ComboBox of exactly that type (subclasses
            // excluded) in DropDown style. AddDocumentsFromFiles calls this twice on one dialog:
            // first with a directory, then with the quoted names of three files in it.
            controls.OfType<ComboBox>().First(cb => cb.GetType() == typeof(ComboBox) && cb.DropDownStyle == ComboBoxStyle.DropDown).Text = strText;
            // Mnemonic ampersands are stripped before the comparison, so a caption such as "&Open"
            // still matches.
            var bu = controls.OfType<Button>().First(bu => new[] { "Open", "Save" }.Contains(bu.Text.Replace("&", "")));
            // Posted, so that a message box opened by the click is seen on the next tick.
            frm.BeginInvoke((MethodInvoker)(() => bu.PerformClick()));
        }

        // Selects an element in the corpus tree, as a click in it does.
        private static void Select(WndCorpus wnd, CorpusElement core)
        {
            // Calls the Enter handler of the document list for a document, and of the element tree
            // for anything else, as focusing that control would. SyncElement then selects the
            // element, and RefreshUI updates the commands to match. The null stands for the event
            // sender.
            Call(wnd, core is Document ? "lvDocuments_Enter" : "tvElements_Enter", null, EventArgs.Empty);
            wnd.SyncElement(core);
            Call(wnd, "RefreshUI");
        }

        private static string NewTempDir()
        {
            // A GUID in "N" format is 32 hex digits with no separators, so each call gets a new
            // directory and parallel or repeated runs do not collide.
            string strDir = Path.Combine(Path.GetTempPath(), "CorpusWindowTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        // Home > New > Corpus, in a new directory; the window that it opens.
        private static WndCorpus NewCorpus(string strName = "Press")
        {
            // The main window is created only once and then shared by later tests; Close here does
            // not dispose it.
            if (UiUtils.MainWindow == null)
            {
                UiUtils.MainWindow = new WndMain();
                UiUtils.ActiveWindow = UiUtils.MainWindow;
            }
            // The analyst that the first start's settings dialog asks for.
            var daop = ServiceFacade.AppSettings.Settings.DefaultAnalyst;
            // Only when the settings have no given name; analyst details that are already set are
            // kept as they are.
            if (daop.GivenName == string.Empty)
                (daop.GivenName, daop.FamilyName, daop.Email) = ("Ann", "Analyst", "ann@example.org");
            // The corpus directory sits inside a new temporary directory, and Close deletes that
            // parent directory.
            string strDir = Path.Combine(NewTempDir(), strName);
            // One step fills the name and base directory and accepts the dialog; any further form
            // would be reported and fail the assertion.
            Assert.Empty(Drive(ServiceFacade.DoNewCorpus, frm =>
            {
                Find(frm, "txName").Text = strName;
                Find(frm, "txBaseDirectory").Text = strDir;
                ((Button)frm.AcceptButton).PerformClick();
            }));
            // Picks the window whose base directory is this corpus's, since windows from other
            // tests may still be listed.
            return UiUtils.DatasetWindows.OfType<WndCorpus>().Last(w => w.LoadedCorpus.Corpus.BaseDirectory == strDir);
        }

        private static void Close(WndCorpus wnd)
        {
            // Read before the window can be disposed, because the parent of this path is deleted
            // at the end.
            string strDir = wnd.LoadedCorpus.Corpus.BaseDirectory;
            // Tests that have already closed and disposed the window only need the directory
            // removed.
            if (!wnd.IsDisposed)
            {
                // Cleared so that closing raises no question about saving.
                wnd.LoadedDataset.IsDirty = false;
                // Leaving an open property page may set its fields again: a question to save is cancelled.
                Drive(wnd.Close);
                // Disposed explicitly here rather than left to the finalizer.
                wnd.Dispose();
            }
            // A directory that cannot be removed, for example because a file in it is still open,
            // is left behind instead of failing the test.
            try { Directory.Delete(Path.GetDirectoryName(strDir), true); } catch (IOException) { }
        }

        private static Corpus Corpus(WndCorpus wnd) => wnd.LoadedCorpus.Corpus;

        /// <summary>
        /// Reads the document's text file from disk, so the checks see what was written there.
        /// </summary>
        private static string Text(Document doc) => File.ReadAllText(doc.TextFile.FullPath);

        // A one-page PDF (PdfPig's writer) and a .docx (Open XML SDK) with the given text.
        private static void WritePdf(string strPath, string strText)
        {
            // The document is built in memory and written in one go by Build.
            var pdfb = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            // Helvetica is a standard 14 font, so the PDF can use it without embedding a font
            // file.
            var font = pdfb.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica);
            // Draws the whole text as one line at size 10, starting at point (40, 700) on an A4
            // page.
            pdfb.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText(strText, 10, new UglyToad.PdfPig.Core.PdfPoint(40, 700), font);
            // Writes the PDF bytes built above to the given path.
            File.WriteAllBytes(strPath, pdfb.Build());
        }

        private static void WriteDocx(string strPath, string strText)
        {
            // The using declaration disposes the package at the end of the method, which writes
            // the document to the file.
            using var wdoc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Create(strPath, DocumentFormat.OpenXml.WordprocessingDocumentType.Document);
            var part = wdoc.AddMainDocumentPart();
            // The smallest document body: one paragraph holding one run of the given text.
            part.Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(
                new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text(strText)))));
        }

        /// <summary>
        /// Contains "town" twice, which the search and replace test counts on. It becomes a .txt
        /// document, so its title is the whole line.
        /// </summary>
        private const string TextRoads = "The council will repair the roads in the town centre this summer, and the people of the town are happy about it.";
        private const string TextBudget = "The government presented the new budget to the parliament and the members discussed the taxes for the coming year.";
        /// <summary>
        /// Spanish text, so the language check gets one non-English document.
        /// </summary>
        private const string TextSchools = "Los maestros de las escuelas publicas piden mas recursos para sus alumnos y mejores salarios para este curso.";

        // Insert > New Documents from Files with a .txt, a .pdf and a .docx file.
        private static List<Document> AddDocumentsFromFiles(WndCorpus wnd)
        {
            // The source files go to a separate temporary directory, not into the corpus.
            string strDir = NewTempDir();
            File.WriteAllText(Path.Combine(strDir, "Roads.txt"), TextRoads);
            WritePdf(Path.Combine(strDir, "Budget.pdf"), TextBudget);
            WriteDocx(Path.Combine(strDir, "Schools.docx"), TextSchools);
            // The file dialog is answered twice, first to move into the directory and then to
            // select the three files; Ok then accepts the options dialog that follows.
            var lstr = Drive(() => Click(wnd, "bbuInsertDocumentsNewDocumentsFromFiles"),
                frm => FileDialog(frm, strDir),
                frm => FileDialog(frm, "\"Roads.txt\" \"Budget.pdf\" \"Schools.docx\""),
                Ok);
            // Deleted right after the import, so later checks can only see the corpus's own
            // copies.
            Directory.Delete(strDir, true);
            Assert.Empty(lstr);
            // Ordered by text file name, so index 0 is Budget (the PDF), 1 is Roads (the .txt) and
            // 2 is Schools (the .docx).
            return Corpus(wnd).AllDocuments.OrderBy(doc => doc.TextFile?.Filename).ToList();
        }

        /// <summary>
        /// Expects the PDF and .docx to be titled by their file name stem, each document to get a
        /// .txt text file, only the converted files to keep a source file, and the languages to be
        /// detected from the text.
        /// </summary>
        [Fact]
        public void DocumentsFromTxtPdfAndDocxGetTheirTextAndLanguage()
        {
            var wnd = NewCorpus();
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                // A text file's title is its first line.
                Assert.Equal(new[] { "Budget", TextRoads, "Schools" }, docs.Select(doc => doc.Title));
                Assert.Equal(new[] { "Budget.txt", "Roads.txt", "Schools.txt" }, docs.Select(doc => doc.TextFile.Filename));
                Assert.Equal(new[] { "Budget.pdf", null, "Schools.docx" }, docs.Select(doc => doc.SourceFile?.Filename));
                Assert.Equal(new[] { TextBudget, TextRoads, TextSchools }, docs.Select(doc => Text(doc).Trim()));
                Assert.Equal<Language>(new[] { Language.English, Language.English, Language.Spanish }, docs.Select(doc => doc.Language).ToArray());
                Assert.True(wnd.LoadedDataset.IsDirty);
            }
            finally { Close(wnd); }
        }
        /// <summary>
        /// Offers the Roads text file that the corpus already holds. The document count stays at
        /// three, and a report page names the skipped file.
        /// </summary>
        [Fact]
        public void FileAlreadyAssignedIsSkippedAndReportedOnAPage()
        {
            var wnd = NewCorpus();
            try
            {
                // Index 1 is Roads, the only document added from a .txt file.
                Document doc = AddDocumentsFromFiles(wnd)[1];
                string strFile = doc.TextFile.FullPath;
                Assert.Empty(Drive(() => Click(wnd, "bbuInsertDocumentsNewDocumentsFromFiles"),
                    frm => FileDialog(frm, strFile), Ok));
                Assert.Equal(3, Corpus(wnd).AllDocuments.Count);
                var page = (Control)wnd.ActivePage;
                Assert.Equal("PageReport", page.GetType().Name);
                Assert.Contains("The file 'Roads.txt' is already assigned to a document in the corpus and was skipped.", ((Control)Field(page, "repvMain")).Text);
            }
            finally { Close(wnd); }
        }

        // Insert > New Folders (or New Labels, Topics, Authors) with the given lines as names.
        private static List<string> InsertNames(WndCorpus wnd, string strItem, string strNames) =>
            Drive(() => Click(wnd, strItem), frm => { Find(frm, "txNames").Text = strNames; Ok(frm); });

        /// <summary>
        /// Each line of the names box becomes one element, so the first call adds two folders.
        /// </summary>
        [Fact]
        public void FoldersLabelTopicAndAuthorAreAddedThroughTheirDialogs()
        {
            var wnd = NewCorpus();
            try
            {
                var cor = Corpus(wnd);
                // Adding folders also creates their directories on disk, which is checked below.
                Assert.Empty(InsertNames(wnd, "bbuInsertFoldersNewFolders", "Economy" + Environment.NewLine + "Society"));
                Assert.Empty(InsertNames(wnd, "bbuInsertLabelsNewLabels", "Taxes"));
                Assert.Empty(InsertNames(wnd, "bbuInsertTopicsNewTopics", "Budget"));
                // "Jane Doe" is split into given name and family name, as the tuple check below
                // shows.
                Assert.Empty(InsertNames(wnd, "bbuInsertAuthorsNewAuthors", "Jane Doe"));
                // A folder name that the parent already holds is skipped.
                Assert.Empty(InsertNames(wnd, "bbuInsertFoldersNewFolders", "Economy"));

                Assert.Equal(new[] { "Economy", "Society" }, cor.RootFolder.SubFolders.Select(fo => fo.Name));
                Assert.All(cor.RootFolder.SubFolders, fo => Assert.True(Directory.Exists(fo.FullPath)));
                Assert.Equal("Taxes", cor.AllLabels.Single().Name);
                Assert.Equal("Budget", cor.AllTopics.Single().Name);
                Author au = cor.AllAuthors.Single();
                Assert.Equal(("Jane", "Doe"), (au.GivenName, au.FamilyName));
                Assert.True(wnd.LoadedDataset.IsDirty);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Traces a refusal: Ok on the empty dialog raises a message box, the second step reads its
        /// text and closes it, and the third finds the dialog still open and cancels it.
        /// </summary>
        [Fact]
        public void EmptyFolderNameIsRefusedWithItsMessage()
        {
            var wnd = NewCorpus();
            try
            {
                string? strMessage = null;
                Assert.Empty(Drive(() => Click(wnd, "bbuInsertFoldersNewFolders"),
                    Ok,
                    frm => { strMessage = MessageText(frm); frm.DialogResult = DialogResult.OK; },
                    frm => { Assert.Equal("DlgNewFolders", frm.GetType().Name); frm.DialogResult = DialogResult.Cancel; }));
                Assert.Equal("Please enter a value for Names.", strMessage);
                Assert.Empty(Corpus(wnd).RootFolder.SubFolders);
            }
            finally { Close(wnd); }
        }
        /// <summary>
        /// Budget and Schools are labelled, and the filter is saved as a smart collection, which
        /// becomes the active collection.
        /// </summary>
        [Fact]
        public void SmartCollectionFilteredByALabelHoldsItsDocuments()
        {
            var wnd = NewCorpus();
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                Assert.Empty(InsertNames(wnd, "bbuInsertLabelsNewLabels", "Taxes"));
                Label la = Corpus(wnd).AllLabels.Single();
                docs[0].AddLabel(la);
                docs[2].AddLabel(la);

                // View > Organise > By Label, the label's context menu "Having this Label", then the
                // filter's "Save as new collection".
                Call(wnd, "SetOrganiseMode", CorpusOrganiseMode.ByLabel);
                // The label is selected in the tree so that its context menu item applies to it.
                Select(wnd, la);
                ((ToolStripMenuItem)Field(wnd, "cxmiLabelFilterHavingThis")).PerformClick();
                Assert.Equal(new[] { docs[0], docs[2] }, Corpus(wnd).ActiveDocuments.OrderBy(doc => doc.TextFile.Filename));
                Assert.Empty(Drive(() => ((ToolStripButton)Field(Field(wnd, "fedMain"), "tsbuSaveAsNewCollection")).PerformClick(),
                    frm => { Find(frm, "txName").Text = "Taxes"; Ok(frm); }));

                var sco = Corpus(wnd).SmartCollections.Single();
                Assert.Equal("Taxes", sco.Name);
                Assert.Same(sco, Corpus(wnd).ActiveCollection);
                Assert.Equal(new[] { docs[0], docs[2] }, sco.Documents.OrderBy(doc => doc.TextFile.Filename));
                // Still right for a document labelled afterwards.
                docs[1].AddLabel(la);
                // Refresh evaluates the saved criteria again, so Roads, labelled after the save,
                // now belongs to the collection.
                sco.Refresh();
                Assert.Equal(docs, sco.Documents.OrderBy(doc => doc.TextFile.Filename));
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Search for "town" then replace it with "city", checking that only the Roads text and
        /// title change.
        /// </summary>
        [Fact]
        public void SearchAndReplaceChangesTheFoundTextsOnly()
        {
            var wnd = NewCorpus();
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                Click(wnd, "bbuCorpusSearchSearchAndReplace");
                var page = (Control)wnd.ActivePage;
                Assert.Equal("PageSearchAndReplace", page.GetType().Name);
                // Roads is the only document containing "town", so one document is found.
                Find(page, "txText").Text = "town";
                ((ToolStripButton)Field(page, "tsbuSearch")).PerformClick();
                // Twice in the text, and twice in the title taken from its first line.
                Assert.Equal("1 document, 4 occurrences", ((ToolStripLabel)Field(page, "tslaInfo")).Text);
                // The tree ends its update, so the result nodes are laid out and shown.
                var tv = (TreeView)Field(page, "tvResults");
                // Checks the top-level result nodes and their direct children.
                Assert.All(tv.Nodes.Cast<TreeNode>().SelectMany(tno => new[] { tno }.Concat(tno.Nodes.Cast<TreeNode>())), tno => Assert.True(tno.IsVisible));

                // The replace dialog takes the new value, which here is "city".
                Assert.Empty(Drive(() => ((ToolStripButton)Field(page, "tsbuReplace")).PerformClick(),
                    frm => { Find(frm, "txValue").Text = "city"; Ok(frm); }));
                Assert.Equal(new[] { TextBudget, TextRoads.Replace("town", "city"), TextSchools }, docs.Select(doc => Text(doc).Trim()));
                // Roads' title, being its first line, changes along with its text.
                Assert.Equal(new[] { "Budget", TextRoads.Replace("town", "city"), "Schools" }, docs.Select(doc => doc.Title));
            }
            finally { Close(wnd); }
        }
        /// <summary>
        /// Creates an argumentation model for Roads, adds a speaker in its window, saves it, and
        /// reloads the file.
        /// </summary>
        [Fact]
        public void DocumentArgumentationModelIsCreatedEditedAndSavedBesideIt()
        {
            var wnd = NewCorpus();
            WndArgumentationModel? wndArm = null;
            try
            {
                Document doc = AddDocumentsFromFiles(wnd)[1];
                Select(wnd, doc);
                Assert.Empty(Drive(() => Click(wnd, "bbuDocumentDependentArgumentationModelCreate"), Ok));
                // The model file lies in the document's own folder.
                string strPath = Path.Combine(doc.Folder.FullPath, doc.ArgumentationModelFile.Filename);
                Assert.True(File.Exists(strPath));
                Assert.Equal(".lla", Path.GetExtension(strPath));
                wndArm = UiUtils.DatasetWindows.OfType<WndArgumentationModel>().Last();
                Assert.Same(doc.GetArgumentationModel().Dataset, wndArm.LoadedArgumentationModel.ArgumentationModel);

                Assert.Empty(Drive(() => ((BarItem)Field(wndArm, "bbuInsertSpeakersNewSpeaker")).PerformClick(),
                    frm => { Find(frm, "txName").Text = "Mayor"; Ok(frm); }));
                Assert.Empty(Drive(() => ((BarItem)Field(wndArm, "bbuHomeModelSave")).PerformClick()));
                Assert.False(wndArm.LoadedDataset.IsDirty);

                // Loaded again from the file, so the check sees what was saved rather than the
                // model in memory.
                var arm = new Eldevia.LogosLink.ArgumentationEngine.ArgumentationModelPersister("test").LoadArgumentationModel(strPath).Dataset;
                Assert.Equal("Mayor", arm.Speakers.Single().Name);
            }
            finally
            {
                // The dirty flag is cleared first, so closing raises no question about saving.
                if (wndArm != null) { wndArm.LoadedDataset.IsDirty = false; wndArm.Close(); wndArm.Dispose(); }
                Close(wnd);
            }
        }

        /// <summary>
        /// The Home ribbon item creates an embedded context, opens a window on it and marks the
        /// corpus dirty. Afterwards its caption reads "Edit Context".
        /// </summary>
        [Fact]
        public void EmbeddedContextIsCreatedAndOpened()
        {
            var wnd = NewCorpus();
            try
            {
                Assert.Null(Corpus(wnd).EmbeddedContext);
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeEmbeddedContext"), Ok));
                var cxt = Corpus(wnd).EmbeddedContext;
                Assert.NotNull(cxt);
                Assert.True(wnd.LoadedDataset.IsDirty);
                var wndCxt = UiUtils.DatasetWindows.OfType<WndContext>().Last();
                Assert.Same(cxt, wndCxt.LoadedContext.Context);
                wndCxt.Close();
                wndCxt.Dispose();
                Assert.Equal("Edit Context", ((BarItem)Field(wnd, "bbuHomeEmbeddedContext")).Caption);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Budget's title is blanked and rebuilt by Auto Title. The author's property page is then
        /// opened from the by-author view.
        /// </summary>
        [Fact]
        public void DocumentAndAuthorPropertyPagesOpenAndAutoTitleFillsTheTitle()
        {
            var wnd = NewCorpus();
            try
            {
                Document doc = AddDocumentsFromFiles(wnd)[0];
                Assert.Empty(InsertNames(wnd, "bbuInsertAuthorsNewAuthors", "Jane Doe"));
                Select(wnd, doc);
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeElementProperties")));
                var page = (Control)wnd.ActivePage;
                Assert.Equal("PageDocumentProperties", page.GetType().Name);
                // Emptied first, so the check shows the value written by Auto Title.
                Find(page, "txTitle").Text = "";
                ((Button)Find(page, "buAutoTitle")).PerformClick();
                Assert.Equal("Budget", Find(page, "txTitle").Text);

                Call(wnd, "SetOrganiseMode", CorpusOrganiseMode.ByAuthor);
                Select(wnd, Corpus(wnd).AllAuthors.Single());
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeElementProperties")));
                Assert.Equal("PageAuthorProperties", wnd.ActivePage.GetType().Name);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Moving Budget into a new folder also moves its source PDF into that folder's directory.
        /// </summary>
        [Fact]
        public void DocumentMovesWithItsFilesToTheChosenFolder()
        {
            var wnd = NewCorpus();
            try
            {
                Document doc = AddDocumentsFromFiles(wnd)[0];
                Assert.Empty(InsertNames(wnd, "bbuInsertFoldersNewFolders", "Economy"));
                Folder fo = Corpus(wnd).RootFolder.SubFolders.Single();
                Select(wnd, doc);
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeElementMove"), frm =>
                {
                    ((Eldevia.Basics.WinForms.Controls.BetterTreeView)Find(frm, "tvMain")).SetSelectedEntity(fo);
                    Ok(frm);
                }));
                Assert.Same(fo, doc.Folder);
                Assert.True(File.Exists(Path.Combine(fo.FullPath, "Budget.pdf")));
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// With A = {Budget, Schools} and B = {Schools, Roads}, A minus B leaves only Budget in A.
        /// </summary>
        [Fact]
        public void SubtractLeavesTheDocumentsOfTheTargetThatAreNotInTheOthers()
        {
            var wnd = NewCorpus();
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                ManualCollection colA = Corpus(wnd).AddNewManualCollection("A"), colB = Corpus(wnd).AddNewManualCollection("B");
                colA.AddDocuments(new[] { docs[0], docs[2] });
                colB.AddDocuments(new[] { docs[2], docs[1] });
                Click(wnd, "bbuCorpusCollectionsManage");
                var page = (Control)wnd.ActivePage;
                // Cast to object so the array is passed as the single argument rather than spread
                // out as the params array. A, the target, is placed last in the selection.
                Call(page, "SetSelectedCollections", (object)new Collection[] { colB, colA });
                Assert.Empty(Drive(() => ((ToolStripButton)Field(page, "tsbuOpSubtract")).PerformClick(),
                    frm => frm.DialogResult = DialogResult.OK));
                Assert.Equal(new[] { docs[0] }, colA.Documents);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Saves, exports a package, closes the corpus, and imports the package as a new corpus in
        /// another directory.
        /// </summary>
        [Fact]
        public void PackageExportedAndImportedAsNewCorpusHoldsTheSameDocuments()
        {
            var wnd = NewCorpus();
            // The package and the import directory share the corpus's temporary parent, which
            // Close(wnd) deletes at the end.
            string strTemp = Path.GetDirectoryName(Corpus(wnd).BaseDirectory);
            string strPackage = Path.Combine(strTemp, "Press.llp");
            string strDir = Path.Combine(strTemp, "Imported");
            WndCorpus? wndNew = null;
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                // Title, text and source name are captured before the window is closed, for
                // comparison with the import.
                var tusDocs = docs.Select(doc => (doc.Title, Text(doc), doc.SourceFile?.Filename)).ToList();
                // Saved first, so the export runs on a clean corpus.
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeCorpusSave")));
                Assert.False(wnd.LoadedDataset.IsDirty);

                // File > Export > Package.
                using (var pag = wnd.GetPageDatasetExport())
                    Assert.Empty(Drive(() => ((Button)Find(pag, "buPackage")).PerformClick(), frm => FileDialog(frm, strPackage)));
                Assert.True(File.Exists(strPackage));
                // The package keeps the corpus's identity: with the corpus still open, opening its
                // copy would bring the open window forward.
                wnd.Close();
                wnd.Dispose();

                // Home > New > Corpus from Package.
                Assert.Empty(Drive(ServiceFacade.DoNewCorpusFromPackage, frm =>
                {
                    Find(frm, "txPackageFilename").Text = strPackage;
                    Find(frm, "txBaseDirectory").Text = strDir;
                    Ok(frm);
                }));
                // The window that the import opens is taken to be the last one listed.
                wndNew = UiUtils.DatasetWindows.OfType<WndCorpus>().Last();
                Assert.Equal(strDir, Corpus(wndNew).BaseDirectory);
                var docsNew = Corpus(wndNew).AllDocuments.OrderBy(doc => doc.TextFile.Filename).ToList();
                // Tuples compare field by field, so order, titles, texts and source names must all
                // match.
                Assert.Equal(tusDocs, docsNew.Select(doc => (doc.Title, Text(doc), doc.SourceFile?.Filename)));
                Assert.All(docsNew, doc => Assert.True(File.Exists(Path.Combine(strDir, doc.TextFile.Filename))));
            }
            finally
            {
                if (wndNew != null) { wndNew.LoadedDataset.IsDirty = false; wndNew.Close(); wndNew.Dispose(); }
                Close(wnd);
            }
        }

        /// <summary>
        /// Applies a label filter, then changes the criterion's operator to NotIncludes in the
        /// editor without applying it. Refreshing the filter must still give the labelled
        /// documents.
        /// </summary>
        [Fact]
        public void AppliedFilterKeepsItsCriteriaWhileTheEditorChangesThem()
        {
            var wnd = NewCorpus();
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                Assert.Empty(InsertNames(wnd, "bbuInsertLabelsNewLabels", "Taxes"));
                Label la = Corpus(wnd).AllLabels.Single();
                docs[0].AddLabel(la);
                docs[2].AddLabel(la);

                // "Having this Label" fills the filter editor, whose Apply sets the filter; the
                // criterion's operator is then changed in the editor without Apply.
                Call(wnd, "SetOrganiseMode", CorpusOrganiseMode.ByLabel);
                Select(wnd, la);
                ((ToolStripMenuItem)Field(wnd, "cxmiLabelFilterHavingThis")).PerformClick();
                var fed = (Control)Field(wnd, "fedMain");
                ((ToolStripButton)Field(fed, "tsbuApply")).PerformClick();
                ((Eldevia.Basics.WinForms.Controls.EnumComboBox)Find(fed, "ecbRelOp")).SelectedEnumItem = ReferenceCriterionOp.NotIncludes;
                // Runs the stored filter again after the editor change.
                Corpus(wnd).RefreshActiveFilter();
                Assert.Equal(new[] { docs[0], docs[2] }, Corpus(wnd).ActiveDocuments.OrderBy(doc => doc.TextFile.Filename));
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Explores Schools together with a reference from Budget to Roads. Only the two given
        /// elements end up selected in the diagram.
        /// </summary>
        [Fact]
        public void ExplorerShowsAndSelectsADocumentAndAReferenceTogether()
        {
            var wnd = NewCorpus();
            try
            {
                var docs = AddDocumentsFromFiles(wnd);
                // A reference from Budget to Roads.
                DocumentReference dr = docs[0].AddNewDocumentReference(docs[1]);

                // Explore with a document and a reference: the reference brings its two documents.
                Call(wnd, "DoExplore", new CorpusElement[] { docs[2], dr }, false);
                var page = (Control)wnd.ActivePage;
                Assert.Equal("PageExplorer", page.GetType().Name);
                // Selected elements of the explorer's diagram editor.
                var els = ((Eldevia.LogosLink.Desktop.Controls.Diagrams.DiagramEditor)Field(page, "diagedMain")).SelectedElements.ToList();
                Assert.Equal(2, els.Count);
                Assert.Contains(docs[2], els);
                Assert.Contains(dr, els);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Sets up the options dialog with options whose cleaning rules have been changed, then
        /// reads its result without opening the cleaning dialog.
        /// </summary>
        [Fact]
        public void NewDocumentsOptionsDialogKeepsTheTextCleaningOptionsItIsGiven()
        {
            var wnd = NewCorpus();
            try
            {
                // Options whose cleaning rules were changed before (all rules are on by default):
                // accepted again without opening the cleaning dialog, they keep those rules.
                var ndop = new NewDocumentsOptions { TextCleaningOptions = new Eldevia.LogosLink.Common.TextProcessing.TextCleaningOptions { DeHyphenate = false, FixBrokenLines = false } };
                using var dlg = new Eldevia.LogosLink.Desktop.Dialogs.Corpus.DlgGetNewDocumentsOptions();
                dlg.SetUp(wnd.LoadedCorpus, ndop);
                // Compared with Assert.Equal, which uses the options type's own Equals.
                Assert.Equal(ndop.TextCleaningOptions, dlg.Data_NewDocumentsOptions.TextCleaningOptions);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// With the default organise mode by linked theme, a corpus without an embedded context
        /// says so and opens as a list; once it has one, it opens by linked theme.
        /// </summary>
        [Fact]
        public void DefaultLinkedThemeModeOpensByLinkedThemeOnlyWithAnEmbeddedContext()
        {
            // Saves and closes the corpus, sets the default organise mode to by linked theme, and
            // opens the corpus twice, before and after it gets an embedded context.
            var wnd = NewCorpus();
            // The corpus database file that is reopened below.
            string strFile = Path.Combine(Corpus(wnd).BaseDirectory, "CorpusDatabase.llc");
            var dco = ServiceFacade.AppSettings.Settings.DefaultCorpus;
            // Kept so that the application setting is put back in the finally block.
            var coromOld = dco.OrganiseMode;
            WndCorpus? wndList = null, wndTheme = null;
            try
            {
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeCorpusSave")));
                wnd.Close();
                wnd.Dispose();
                dco.OrganiseMode = CorpusOrganiseMode.ByLinkedTheme;

                // Drive has no steps, so the message box shown on opening is cancelled and its
                // text returned; that text is what the check compares.
                Assert.Equal(new[] { "The corpus has no embedded context." },
                    Drive(() => wndList = (WndCorpus)ServiceFacade.OpenDatasetWindow(strFile)));
                // Without a context, the window falls back to showing the corpus as a list.
                Assert.Equal(CorpusOrganiseMode.AsList, wndList!.Options.OrganiseMode);

                // Ok accepts the dialog raised by the embedded context command, and the context is
                // created.
                Assert.Empty(Drive(() => Click(wndList, "bbuHomeEmbeddedContext"), Ok));
                var wndCxt = UiUtils.DatasetWindows.OfType<WndContext>().Last();
                wndCxt.Close();
                wndCxt.Dispose();
                // Saved so that the embedded context is in the file when the corpus is reopened.
                Assert.Empty(Drive(() => Click(wndList, "bbuHomeCorpusSave")));
                wndList.Close();
                wndList.Dispose();

                // With a context, opening raises no message at all.
                Assert.Empty(Drive(() => wndTheme = (WndCorpus)ServiceFacade.OpenDatasetWindow(strFile)));
                Assert.Equal(CorpusOrganiseMode.ByLinkedTheme, wndTheme!.Options.OrganiseMode);
            }
            finally
            {
                // Restored before the windows are closed, even when an assertion has failed.
                dco.OrganiseMode = coromOld;
                if (wndTheme != null) Close(wndTheme);
                if (wndList != null) Close(wndList);
                Close(wnd);
            }
        }

        /// <summary>
        /// In the corpus statistics, the average under the word-forming character count is the
        /// number of those characters per word.
        /// </summary>
        [Fact]
        public void CorpusStatisticsGiveTheWordFormingCharactersPerWord()
        {
            // The statistics report must give an average that equals the word-forming character
            // count divided by the word count.
            var wnd = NewCorpus();
            try
            {
                AddDocumentsFromFiles(wnd);
                // Opens the statistics report page.
                Assert.Empty(Drive(() => Call(wnd, "DoShowCorpusStatsReport")));
                string strReport = ((Control)Field(wnd.ActivePage, "repvMain")).Text;
                // Captures the word-forming character count and the value on the next line,
                // indented by two spaces, of the report.
                var m = System.Text.RegularExpressions.Regex.Match(strReport, @"WF char\. count:\s+(\d+)\s[^\n]*\n  avg per word:\s+(\S+)");
                // Anchored on a newline, so only the "Word count" line itself matches.
                int iWords = int.Parse(System.Text.RegularExpressions.Regex.Match(strReport, @"\nWord count:\s+(\d+)").Groups[1].Value);
                Assert.True(m.Success, strReport);
                // Formatted to four decimals, e.g. 600 characters over 120 words must read 5.0000.
                Assert.Equal(((double)int.Parse(m.Groups[1].Value) / iWords).ToString("0.0000"), m.Groups[2].Value);
            }
            finally { Close(wnd); }
        }
    }
}
