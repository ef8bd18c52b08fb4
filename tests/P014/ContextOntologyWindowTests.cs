/*
 * UI tests that drive the real context and ontology windows. Private controls and handlers are
 * reached by name through reflection: Get reads a field or property, Call invokes a handler, and
 * Pick, Click and SetText act on controls. Answering runs an action while a timer replies to each
 * modal dialog it raises, in order, and collects message box texts. WithMainWindow sets up the
 * main window first and closes every dataset window afterwards. The tests build, save and reopen
 * contexts and ontologies, run analysers, import a type model, and check error messages and list
 * filtering after edits. Temporary files are deleted at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop;
using Eldevia.LogosLink.OntologyEngine;
using Xunit;

namespace Eldevia.Tests.P014
{
    /// <summary>
    /// The context and ontology windows driven through their own ribbon handlers and dialogs, as a
    /// user does after New Context or New Ontology in the main window.
    /// </summary>
    public class ContextOntologyWindowTests
    {
        /// <summary>
        /// Binds members of every visibility, both instance and static.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Walks from the runtime type up through its base types. At each level a field is tried
        /// first, then a property declared at that level only, so the most derived declaration
        /// wins. Private members of base classes are found this way. Throws MissingMemberException
        /// when no level has the name.
        /// </summary>
        static object Get(object o, string strName)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, Any);
                if (fi != null) return fi.GetValue(o);
                PropertyInfo pi = t.GetProperty(strName, Any | BindingFlags.DeclaredOnly);
                if (pi != null) return pi.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, strName);
        }

        /// <summary>
        /// Same walk as Get, for methods. A call without arguments to a two-parameter method, such
        /// as a click handler, passes (null, null), so Call(wnd, "bbuX_ItemClick") acts as if the
        /// ribbon item were clicked. Given arguments are passed as they stand.
        /// </summary>
        static void Call(object o, string strMethod, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(strMethod, Any | BindingFlags.DeclaredOnly);
                if (mi != null) { mi.Invoke(o, args.Length == 0 && mi.GetParameters().Length == 2 ? new object[] { null, null } : args); return; }
            }
            throw new MissingMethodException(o.GetType().Name, strMethod);
        }

        /// <summary>
        /// Sets SelectedItem on a picker control reached by field name.
        /// </summary>
        static void Pick(object o, string strField, object it)
        {
            object itpk = Get(o, strField);
            itpk.GetType().GetProperty("SelectedItem", Any).SetValue(itpk, it);
        }

        /// <summary>
        /// PerformClick raises the button's Click, as the user's click does.
        /// </summary>
        static void Click(object o, string strField) => ((Button)Get(o, strField)).PerformClick();

        static void SetText(object o, string strField, string strText) => ((Control)Get(o, strField)).Text = strText;

        /// <summary>
        /// Runs act, answering each modal form that comes up, in turn, with the next answer. A form
        /// that no answer is left for, or a run over the time limit, is aborted; the test then fails.
        /// Message box texts are collected.
        /// </summary>
        static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            var messages = new List<string>();
            var forms = new List<Form>();
            int i = 0;
            Form frmLast = null;
            DateTime dtStart = DateTime.Now;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop of a ShowDialog that act is blocked in.
            using (var timer = new System.Windows.Forms.Timer { Interval = 60 })
            {
                timer.Tick += (s, e) => {
                    // The last visible modal form in OpenForms is taken as the topmost one.
                    Form frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // frmLast keeps a form from being answered on every tick. Once a message box
                    // closes, its parent dialog counts as new again and takes the next answer.
                    if (frm == null || frm == frmLast) return;
                    frmLast = frm;
                    forms.Add(frm);
                    // Message boxes are recognised by the class name of Mono's implementation, and
                    // their text is read from its private field.
                    if (frm.GetType().Name == "MessageBoxForm")
                        messages.Add((string)frm.GetType().GetField("msgbox_text", Any).GetValue(frm));
                    // Out of answers, or past 60 seconds: the form is aborted. i becomes
                    // int.MaxValue, so every later form is aborted too and the final assertion
                    // fails.
                    if (i >= answers.Length || DateTime.Now - dtStart > TimeSpan.FromSeconds(60))
                    {
                        i = int.MaxValue;
                        frm.DialogResult = DialogResult.Abort;
                        return;
                    }
                    Action<Form> answer = answers[i++];
                    // Posted, so that a form the answer opens sees a later tick.
                    frm.BeginInvoke((MethodInvoker)(() => answer(frm)));
                };
                // The timer runs only while act runs; act returns once every dialog it opened has
                // closed.
                timer.Start();
                act();
                timer.Stop();
            }
            // The program leaves its dialogs to the finalizer, which under Mono lays them out
            // again after their fonts are gone.
            forms.ForEach(frm => frm.Dispose());
            // On failure, the collected message texts show where the run went astray.
            Assert.True(i == answers.Length, $"Answered {i} of {answers.Length} forms; messages: {string.Join(" | ", messages)}");
            return messages;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        static void Ok(Form frm) => frm.DialogResult = DialogResult.OK;

        /// <summary>Answers a Mono file dialog with a path.</summary>
        static Action<Form> FileName(string strPath) => frm => {
            // Yields the control and all its descendants, depth first.
            IEnumerable<Control> Flatten(Control c) => c.Controls.Cast<Control>().SelectMany(Flatten).Prepend(c);
            // The first editable combo box is the dialog's file name field. The path is typed
            // there and the dialog's accept button clicked.
            ComboBox cbo = Flatten(frm).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            cbo.Text = strPath;
            ((Button)frm.AcceptButton).PerformClick();
        };

        /// <summary>
        /// Sets up the main window as Program.Main does (without running it), runs the test, then
        /// closes every dataset window without asking to save.
        /// </summary>
        static void WithMainWindow(Action act)
        {
            // What the first start's settings dialog asks for (WndMain.CheckAndGetSettings).
            var daop = ServiceFacade.AppSettings.Settings.DefaultAnalyst;
            // Fills in the analyst only when no given name is set, so existing settings are left
            // as they are.
            if (daop.GivenName.Length == 0)
                (daop.GivenName, daop.FamilyName, daop.Email) = ("Test", "User", "test@example.org");
            // The window is registered as both main and active window before SetUp, with no
            // command line arguments, and is never shown.
            var wndMain = new WndMain();
            UiUtils.MainWindow = wndMain;
            UiUtils.ActiveWindow = wndMain;
            wndMain.SetUp(Array.Empty<string>());
            try
            {
                act();
            }
            finally
            {
                // ToList takes a snapshot first, so closing windows cannot disturb the loop.
                // Clearing IsDirty keeps Close from asking to save.
                foreach (WndDataset wnd in UiUtils.DatasetWindows.ToList().Where(wnd => !wnd.IsDisposed))
                {
                    wnd.LoadedDataset.IsDirty = false;
                    wnd.Close();
                }
                wndMain.Dispose();
            }
        }

        /// <summary>
        /// A Guid makes each name unique in the temp directory.
        /// </summary>
        static string TempFile(string strExtension) => Path.Combine(Path.GetTempPath(), "p014-" + Guid.NewGuid().ToString("N") + strExtension);

        /// <summary>
        /// Runs a New command, answering its one dialog, and returns the newest window of type T.
        /// </summary>
        static T NewWindow<T>(Action actNew, Action<Form> answer) where T : WndDataset
        {
            Answering(actNew, answer);
            return UiUtils.DatasetWindows.OfType<T>().Last();
        }

        [Fact]
        public void ContextWithThemesPositionsAndAgentAdherencesIsSavedAndReopened()
        {
            string strFile = TempFile(".llx");
            WithMainWindow(() => {
                // The name given in the New Context dialog is the context's own; no theme is
                // created by it.
                var wnd = NewWindow<WndContext>(ServiceFacade.DoNewContext, d => { SetText(d, "txName", "Energy"); Click(d, "buOk"); });

                Context cx = wnd.LoadedContext.Context;
                // Opens an insert dialog through its ribbon handler, sets the one text field, and
                // picks the owner theme by name if one is given. Then it clicks Create, or the
                // button named. Single throws if the theme name is missing or repeated.
                void Insert(string strHandler, string strField, string strText, string strTheme = null, string strButton = "buCreate") =>
                    Answering(() => Call(wnd, strHandler), d => {
                        SetText(d, strField, strText);
                        if (strTheme != null) Pick(d, "itpkOwnerTheme", cx.Themes.Single(th => th.Name == strTheme));
                        Click(d, strButton);
                    });
                Insert("bbuInsertElementsNewTheme_ItemClick", "txName", "Nuclear");
                Insert("bbuInsertElementsNewPosition_ItemClick", "txStatement", "Nuclear is safe", "Nuclear");
                Insert("bbuInsertElementsNewTheme_ItemClick", "txName", "Wind");
                Insert("bbuInsertElementsNewPosition_ItemClick", "txStatement", "Wind is good", "Wind");
                Insert("bbuInsertElementsNewPosition_ItemClick", "txStatement", "Wind spoils views", "Wind");
                // Each agent is created with Create & Edit, which opens its page; its adherence
                // list adds the adherence through DlgAgentAdherence.
                foreach (var (strAgent, strTheme, strPosition) in new[] { ("Greenpeace", "Wind", "Wind is good"), ("EDF", "Nuclear", "Nuclear is safe") })
                {
                    // Create & Edit opens the new agent's page, which becomes ActivePage for the
                    // next line.
                    Insert("bbuInsertElementsNewAgent_ItemClick", "txName", strAgent, strTheme, "buCreateAndEdit");
                    // The adherence list editor on the agent page. Its add button opens the
                    // adherence dialog, where the position is picked by statement.
                    object adled = Get(wnd.ActivePage, "adledAdherences");
                    Answering(() => Call(adled, "tsbuAddNew_Click"), d => {
                        Pick(d, "itpkPosition", cx.Themes.SelectMany(th => th.Positions).Single(po => po.Statement == strPosition));
                        Click(d, "buOk");
                    });
                }

                // Exactly Nuclear and Wind, confirming the context name did not become a theme.
                Assert.Equal(new[] { "Nuclear", "Wind" }, cx.Themes.Select(th => th.Name).OrderBy(s => s));
                // The context has no file yet, so saving opens a file dialog, answered with the
                // path. After the save the window is clean.
                Answering(() => Call(wnd, "bbuHomeContextSave_ItemClick"), FileName(strFile));
                Assert.True(File.Exists(strFile));
                Assert.False(wnd.LoadedDataset.IsDirty);
                wnd.Close();

                // Reopening through the main service reads the file into a new window, so
                // everything checked below came from disk.
                var wndReopened = (WndContext)ServiceFacade.OpenDatasetWindow(strFile);
                Context cxReopened = wndReopened.LoadedContext.Context;
                Assert.Equal(2, cxReopened.Themes.Count());
                Assert.Equal(3, cxReopened.Themes.SelectMany(th => th.Positions).Count());
                // Each adherence is keyed as agent:statement and sorted, so two agents with one
                // adherence each survive the reload.
                Assert.Equal(
                    new[] { "EDF:Nuclear is safe", "Greenpeace:Wind is good" },
                    cxReopened.Themes.SelectMany(th => th.Agents).SelectMany(ag => ag.Adherences.Select(aad => ag.Name + ":" + aad.Position.Statement)).OrderBy(s => s));
            });
            File.Delete(strFile);
        }
    
        [Fact]
        public void ContextBalanceAnalyserRunsOnTheWindowsContext()
        {
            WithMainWindow(() => {
                // Built in code, with Wind as a sub-theme of Nuclear, and opened in a window
                // without any dialog.
                var cx = new Context("Energy", "tester", null);
                Theme thNuclear = cx.AddNewTheme("N", "Nuclear");
                cx.AddNewTheme("W", "Wind").ParentTheme = thNuclear;
                thNuclear.AddNewPosition("P1", "Nuclear is safe");
                thNuclear.AddNewAgent("A1", "EDF");
                WndContext wnd = ServiceFacade.OpenContextWindow(LoadedContext.FromNew(cx), null);

                // The ribbon handler opens the balance analyser page, which becomes the active
                // page.
                Call(wnd, "bbuAnalyticsStructureBalance_ItemClick");
                object pa = wnd.ActivePage;
                // No answers: any dialog during the run is aborted and fails the test.
                Answering(() => Call(pa, "tsbuRun_Click"));

                var ana = (Eldevia.LogosLink.ContextEngine.Analytics.Balance.BalanceAnalyser)Get(pa, "Analyser");
                Assert.Equal(Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess, ana.Status);
                // One result per theme: Nuclear and Wind.
                Assert.Equal(2, ana.BalanceByThemeResults.Count);
                Assert.Contains("Nuclear", ana.ComposeBalanceByThemeResultsTable(2));
            });
        }

        /// <summary>
        /// "dog" occurs 4 times and "cat" 3 times, which the denotation tests count on.
        /// </summary>
        const string ks_strAnimals = "The dog chased the cat. A dog is an animal and a cat is an animal. Rex is a dog. The cat has a tail and the dog has fur.";

        /// <summary>
        /// Answers the New Ontology dialog with a name, English chosen through the enum combo's
        /// SelectedEnumItem, and the text content.
        /// </summary>
        static WndOntology NewOntologyWindow(string strName, string strContent) =>
            NewWindow<WndOntology>(ServiceFacade.DoNewOntology, d => {
                SetText(d, "txName", strName);
                Get(d, "ecbLanguage").GetType().GetProperty("SelectedEnumItem", Any).SetValue(Get(d, "ecbLanguage"), Eldevia.LogosLink.Common.Language.English);
                SetText(d, "txContent", strContent);
                Click(d, "buOk");
            });

        [Fact]
        public void OntologyIsBuiltValidatedDiagrammedExportedAnalysedSavedAndReopened()
        {
            string strFile = TempFile(".llo"), strPng = TempFile(".png");
            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Animals", ks_strAnimals);
                Ontology on = wnd.LoadedOntology.Ontology;
                // Single throws unless exactly one category has the name.
                Category Cat(string strName) => on.Categories.Single(ca => ca.Name == strName);
                void Insert(string strHandler, Action<Form> fill) =>
                    Answering(() => Call(wnd, strHandler), d => { fill(d); Click(d, "buCreate"); });

                Insert("bbuInsertEntitiesNewCategory_ItemClick", d => SetText(d, "txName", "animal"));
                // dog becomes a subtype of animal, then Rex an atom of type dog and fur a property
                // of dog.
                Insert("bbuInsertEntitiesNewCategory_ItemClick", d => { SetText(d, "txName", "dog"); Pick(d, "itpkSuperType", Cat("animal")); });
                Insert("bbuInsertEntitiesNewAtom_ItemClick", d => { SetText(d, "txName", "Rex"); Pick(d, "itpkType", Cat("dog")); });
                Insert("bbuInsertFeaturesNewProperty_ItemClick", d => { SetText(d, "txName", "fur"); Pick(d, "itpkOwner", Cat("dog")); });
                // One association, dog "chases" animal and animal "chased by" dog, named from each
                // end.
                Insert("bbuInsertFeaturesNewAssociation_ItemClick", d => {
                    Pick(d, "itpkPrimaryOwner", Cat("dog"));
                    SetText(d, "txPrimaryName", "chases");
                    Pick(d, "itpkSecondaryOwner", Cat("animal"));
                    SetText(d, "txSecondaryName", "chased by");
                });
                // Denotations: the batch dialog finds the term in the text and marks each occurrence.
                Answering(() => Call(wnd, "bbuInsertDenotationsNewDenotations_ItemClick"), d => {
                    SetText(d, "txTerms", "dog");
                    ((ToolStripButton)Get(d, "tsbuFindTerms")).PerformClick();
                    // Every occurrence found becomes a denotation of the category dog.
                    Get(d, "conpkTarget").GetType().GetProperty("SelectedConcept", Any).SetValue(Get(d, "conpkTarget"), Cat("dog"));
                    Click(d, "buCreate");
                });
                // 4 denotations, one per "dog" in the text.
                Assert.Equal(4, on.Denotations.Count());
                Assert.All(on.Denotations, den => Assert.Equal("dog", on.TextContent.GetTextFromRange(den.Range)));

                // The validation result comes as a message box, answered OK. Its text is the only
                // message collected.
                Assert.Equal(new[] { "The ontology validates OK." }, Answering(() => Call(wnd, "bbuHomeInfoValidate_ItemClick"), Ok));

                // Both diagrams show the concepts; the type diagram is exported as a PNG.
                object diagedType = Get(wnd, "diagedType"), diagedInstance = Get(wnd, "diagedInstance");
                // The type and instance diagrams each have items on their canvas.
                Assert.NotEmpty((System.Collections.IEnumerable)Get(Get(diagedType, "DiagramCanvas"), "Items"));
                Assert.NotEmpty((System.Collections.IEnumerable)Get(Get(diagedInstance, "DiagramCanvas"), "Items"));
                // Exporting raises two dialogs in turn: the first is answered OK, then the file
                // dialog with the PNG path.
                Answering(() => Call(diagedType, "tsbuExport_Click"), d => Click(d, "buOk"), FileName(strPng));
                // Loading the file as a bitmap confirms it is an image larger than 10 by 10
                // pixels.
                using (var bmp = new System.Drawing.Bitmap(strPng))
                    Assert.True(bmp.Width > 10 && bmp.Height > 10);

                // Context coverage needs an embedded context (Home > Embedded Context > Create).
                Call(wnd, "DoCreateEmbeddedContext");
                // A theme with one position gives the coverage analyser something to measure.
                on.EmbeddedContext.AddNewTheme("T", "Pets").AddNewPosition("P", "Dogs are loyal");
                // Each name expands to the ribbon handler bbuAnalytics<name>_ItemClick, which
                // opens that analyser's page.
                foreach (string strAnalyser in new[] { "ContentWordFrequency", "ContentReadability", "ContentElementDensity", "StructureContextCoverage",
                    "StructureCentrality", "PatternsCollocationLexical", "PatternsCollocationLexicalSemantic", "PatternsCollocationSemanticLexical",
                    "PatternsCollocationSemantic", "SemanticsDenotation" })
                {
                    Call(wnd, "bbuAnalytics" + strAnalyser + "_ItemClick");
                    object pa = wnd.ActivePage;
                    // The collocation analysers take a focus word or a focus concept.
                    if (pa.GetType().GetField("txFocusWord", Any) != null)
                        SetText(pa, "txFocusWord", "dog");
                    // Both checks use GetField on the page's own type, so only pages that declare
                    // the field get a focus.
                    if (pa.GetType().GetField("conpkFocus", Any) != null)
                        Get(pa, "conpkFocus").GetType().GetProperty("SelectedConcept", Any).SetValue(Get(pa, "conpkFocus"), Cat("dog"));
                    // Runs with no answers, so any dialog aborts and fails the test; the analyser
                    // name labels a failing status.
                    Answering(() => Call(pa, "tsbuRun_Click"));
                    Assert.True(((Eldevia.LogosLink.Common.Analyser)Get(pa, "Analyser")).Status == Eldevia.LogosLink.Common.AnalyserStatus.FinishedSuccess, strAnalyser);
                }

                // Saving with no file yet asks for a path; afterwards the window is clean.
                Answering(() => Call(wnd, "bbuHomeOntologySave_ItemClick"), FileName(strFile));
                Assert.False(wnd.LoadedDataset.IsDirty);
                wnd.Close();

                var wndReopened = (WndOntology)ServiceFacade.OpenDatasetWindow(strFile);
                Ontology onReopened = wndReopened.LoadedOntology.Ontology;
                // Categories, atom, association, the 4 denotations and the exact text all survive
                // the reopen.
                Assert.Equal(new[] { "animal", "dog" }, onReopened.Categories.Select(ca => ca.Name).OrderBy(s => s));
                Assert.Equal("Rex", onReopened.Atoms.Single().Name);
                Assert.Single(onReopened.Associations);
                Assert.Equal(4, onReopened.Denotations.Count());
                Assert.Equal(ks_strAnimals, onReopened.TextContent.Text);
            });
            File.Delete(strFile);
            File.Delete(strPng);
        }
    
        [Fact]
        public void SelsariaTypeModelImportsIntoANewOntologyWithItsClasses()
        {
            // Saved the way Model Designer saves a type model (its Save writes through FileModelPersister).
            string strModel = TempFile(".selsaria-tm");
            // A type model with Person, carrying a text attribute FullName, and Company, joined by
            // WorksFor and Employs. It is saved to a file for the import below.
            var tmo = Eldevia.Selsaria.ModellingEngine.ModelManager.CreateTypeModel("Firms", Eldevia.Selsaria.ModellingEngine.VersionInfo.OneZeroZeroZero);
            var clPerson = tmo.AddNewClass("Person", false);
            clPerson.AddNewAttribute("FullName", Eldevia.Selsaria.ModellingEngine.Cardinality.One, Eldevia.Selsaria.ModellingEngine.BaseDataType.Text);
            var clCompany = tmo.AddNewClass("Company", false);
            tmo.AddNewAssociation(clPerson, "WorksFor", Eldevia.Selsaria.ModellingEngine.Cardinality.ZeroToOne, clCompany, "Employs", Eldevia.Selsaria.ModellingEngine.Cardinality.ZeroToMany);
            new Eldevia.Selsaria.ModellingEngine.FileModelPersister(tmo, strModel).SaveModel();

            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Firms", string.Empty);
                // File > Import > Selsaria Model
                object pa = wnd.GetPageDatasetImport();
                // The import button opens a file dialog, answered with the model path.
                Answering(() => Call(pa, "buSelsariaModel_Click"), FileName(strModel));

                Ontology on = wnd.LoadedOntology.Ontology;
                // Each class becomes a category, the attribute a property of Person, and the
                // association one ontology association.
                Assert.Equal(new[] { "Company", "Person" }, on.Categories.Select(ca => ca.Name).OrderBy(s => s));
                Assert.Equal("FullName", on.Categories.Single(ca => ca.Name == "Person").OwnedFeatures.OfType<Property>().Single().Name);
                Assert.Single(on.Associations);
                // The import leaves the ontology marked as changed.
                Assert.True(wnd.LoadedDataset.IsDirty);
            });
            File.Delete(strModel);
        }
    
        [Fact]
        public void AdherenceWithoutPositionIsRefusedWithItsMessage()
        {
            WithMainWindow(() => {
                var cx = new Context("Energy", "tester", null);
                Agent ag = cx.AddNewTheme("N", "Nuclear").AddNewAgent("A1", "EDF");
                WndContext wnd = ServiceFacade.OpenContextWindow(LoadedContext.FromNew(cx), null);
                // Shows the agent's page, so ActivePage holds its adherence list.
                wnd.ShowElement(ag.Id);

                object adled = Get(wnd.ActivePage, "adledAdherences");
                // Three forms in turn: OK with no position picked, OK on the message box that
                // refuses it, then Cancel on the adherence dialog, which stays open after the
                // refusal.
                var messages = Answering(() => Call(adled, "tsbuAddNew_Click"),
                    d => Click(d, "buOk"), Ok, d => d.DialogResult = DialogResult.Cancel);
                Assert.Equal(new[] { "Please select a value for Position." }, messages);
                // The refused and cancelled dialog added nothing.
                Assert.Empty(ag.Adherences);
            });
        }

        [Fact]
        public void SelsariaImportOfAFileThatIsNoModelShowsTheErrorAndChangesNothing()
        {
            // A model file holding plain text, so the import has to fail.
            string strModel = TempFile(".selsaria-tm");
            File.WriteAllText(strModel, "not a model");
            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Firms", string.Empty);
                // Cleared first, so the check at the end shows the failed import leaves the
                // ontology clean.
                wnd.LoadedDataset.IsDirty = false;
                // The file dialog gets the path and the error message box gets OK.
                var messages = Answering(() => Call(wnd.GetPageDatasetImport(), "buSelsariaModel_Click"), FileName(strModel), Ok);
                // Exactly one message, starting with the import error text.
                Assert.StartsWith("The Selsaria model could not be imported.", Assert.Single(messages));
                Assert.Empty(wnd.LoadedOntology.Ontology.Categories);
                Assert.False(wnd.LoadedDataset.IsDirty);
            });
            File.Delete(strModel);
        }

        [Fact]
        public void BatchDenotationTermsSkipALineOfSpaces()
        {
            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Animals", ks_strAnimals);
                Ontology on = wnd.LoadedOntology.Ontology;
                // The batch dialog of Insert > New Denotations, with the terms as pasted: a line
                // of spaces between them.
                using var dlg = new Eldevia.LogosLink.Desktop.Dialogs.Ontology.DlgNewDenotationsBatch();
                // The batch dialog is built and set up directly, not opened through the ribbon.
                dlg.SetUp(wnd.LoadedOntology, string.Empty, null);
                // A line of only spaces between the terms must yield no ranges.
                SetText(dlg, "txTerms", "dog" + Environment.NewLine + "   " + Environment.NewLine + "cat");
                ((ToolStripButton)Get(dlg, "tsbuFindTerms")).PerformClick();
                var ranges = dlg.Data_DenotationSpecs.ToList();
                // 4 ranges for "dog" and 3 for "cat", lowercased and sorted; nothing comes from
                // the blank line.
                Assert.Equal(new[] { "cat", "cat", "cat", "dog", "dog", "dog", "dog" },
                    ranges.Select(tr => on.TextContent.GetTextFromRange(tr).ToLower()).OrderBy(s => s));
            });
        }

        [Fact]
        public void RenamingACategoryHiddenByQuickFindInTheListLeavesTheListAsFiltered()
        {
            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Animals", ks_strAnimals);
                foreach (string strName in new[] { "animal", "dog" })
                    Answering(() => Call(wnd, "bbuInsertEntitiesNewCategory_ItemClick"), d => { SetText(d, "txName", strName); Click(d, "buCreate"); });
                // The list view shows all elements, so Quick Find can filter it.
                Call(wnd, "SetOrganiseMode", OntologyOrganiseMode.AsList);
                wnd.ShowElement(wnd.LoadedOntology.Ontology.Categories.Single(ca => ca.Name == "dog").Id);
                object pa = wnd.ActivePage;
                // The filter "animal" hides dog from the list while dog's page stays open;
                // ShowData refreshes the list.
                SetText(wnd, "txQuickFind", "animal");
                Call(wnd, "ShowData");

                SetText(pa, "txName", "hound");
                // Two arguments are given, so Call passes them as they stand and fires the name
                // box's validation, which commits the rename.
                Call(pa, "txName_Validating", null, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(new[] { "animal", "hound" }, wnd.LoadedOntology.Ontology.Categories.Select(ca => ca.Name).OrderBy(s => s));
                // The list still shows only animal: hound, like dog, does not match the filter.
                // The third column holds the name.
                Assert.Equal(new[] { "animal" }, ((ListView)Get(wnd, "lvElements")).Items.Cast<ListViewItem>().Select(lvi => lvi.SubItems[2].Text));
            });
        }

        [Fact]
        public void NewCategoryIsInsertedWhileADenotationPageIsActive()
        {
            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Animals", ks_strAnimals);
                Ontology on = wnd.LoadedOntology.Ontology;
                Answering(() => Call(wnd, "bbuInsertEntitiesNewCategory_ItemClick"), d => { SetText(d, "txName", "dog"); Click(d, "buCreate"); });
                // Start 4, length 3 covers "dog" in "The dog chased".
                var dn = on.AddNewDenotation(Eldevia.LogosLink.Common.TextRange.FromStartAndLength(4, 3), on.Categories.Single());
                wnd.ShowElement(dn.Id);
                // Simulates focus entering the page area while the denotation page is active.
                Call(wnd, "dopaPages_Enter");
                Answering(() => Call(wnd, "bbuInsertEntitiesNewCategory_ItemClick"), d => { SetText(d, "txName", "cat"); Click(d, "buCreate"); });
                // The second category was inserted despite the denotation page.
                Assert.Equal(2, on.Categories.Count());
            });
        }

        [Fact]
        public void DeletingAPropertyHiddenByQuickFindInTheListFromItsCategoryPageDeletesIt()
        {
            WithMainWindow(() => {
                WndOntology wnd = NewOntologyWindow("Animals", ks_strAnimals);
                Ontology on = wnd.LoadedOntology.Ontology;
                Answering(() => Call(wnd, "bbuInsertEntitiesNewCategory_ItemClick"), d => { SetText(d, "txName", "dog"); Click(d, "buCreate"); });
                Category caDog = on.Categories.Single();
                Answering(() => Call(wnd, "bbuInsertFeaturesNewProperty_ItemClick"), d => { SetText(d, "txName", "fur"); Pick(d, "itpkOwner", caDog); Click(d, "buCreate"); });
                Call(wnd, "SetOrganiseMode", OntologyOrganiseMode.AsList);
                wnd.ShowElement(caDog.Id);
                object pa = wnd.ActivePage;
                // The filter "dog" applies to the list, and the category page of dog stays active.
                SetText(wnd, "txQuickFind", "dog");
                Call(wnd, "ShowData");
                // Cleared, so the check below shows the deletion marked a change.
                wnd.LoadedDataset.IsDirty = false;

                // The array is cast to object so that it reaches the method as its one argument
                // instead of being spread over params. The confirmation that follows is answered
                // OK.
                Answering(() => Call(pa, "RaiseDeleteElementsRequested", (object)new[] { caDog.OwnedProperties.Single() }), Ok);
                Assert.Empty(caDog.OwnedProperties);
                Assert.True(wnd.LoadedDataset.IsDirty);
            });
        }
    }
}
