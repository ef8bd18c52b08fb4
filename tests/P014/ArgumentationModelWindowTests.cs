/*
 * Drives an argumentation model window end to end with xUnit. Each test creates a model from
 * discourse text through the New dialog and parses it into speakers and locutions. It then adds
 * elements, runs the wizard, exports the diagram, saves and reopens, or runs every analyser page,
 * by clicking ribbon items and calling the window's Do methods. Modal dialogs block the test
 * thread, so Drive answers them from a WinForms timer whose ticks run inside the modal loop, and
 * returns the text of any dialog no step expected. Private controls and ribbon items are reached
 * by reflection on their field names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;
using Xunit;

namespace Eldevia.Tests.P014
{
    /// <summary>
    /// The argumentation model window's jobs, through its ribbon commands and dialogs, with the
    /// modal dialogs answered from a timer.
    /// </summary>
    public class ArgumentationModelWindowTests
    {
        /// <summary>
        /// Two speakers with two sentences each, one speaker per line, so the default "{Speaker}:
        /// {Content}" format gives four locutions, two for each speaker.
        /// </summary>
        private const string Text2Speakers = "Ann: Taxes should rise. Schools need money.\nBob: Taxes hurt growth. Growth pays for schools.";

        /// <summary>
        /// Runs once before the class's first test. The variable is set only when the environment
        /// has none, so a value given from outside wins. Each run gets a folder under a new GUID,
        /// so settings written by an earlier run are never read back.
        /// </summary>
        static ArgumentationModelWindowTests()
        {
            // The Desktop keeps its settings under LocalApplicationData; keep them out of the profile.
            if (Environment.GetEnvironmentVariable("XDG_DATA_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "ArgumentationModelWindowTests_" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// Both public and non-public instance members, since the controls and bar items read here
        /// are not public.
        /// </summary>
        private static readonly BindingFlags ks_bf = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField on a derived
        /// type does not return private fields declared in a base class. When no type in the chain
        /// has the field, it throws MissingFieldException naming the runtime type.
        /// </summary>
        private static object Field(object o, string strName)
        {
            for (Type? ty = o.GetType(); ty != null; ty = ty.BaseType)
                if (ty.GetField(strName, ks_bf) is FieldInfo fi)
                    return fi.GetValue(o);
            throw new MissingFieldException(o.GetType().Name, strName);
        }

        /// <summary>
        /// Searches all descendants and takes the first control with that name; First throws
        /// InvalidOperationException when none matches.
        /// </summary>
        private static Control Find(Control ctl, string strName) => ctl.Controls.Find(strName, true).First();

        /// <summary>
        /// Reads a message box's text from its non-public msgbox_text field; on a form without that
        /// field GetField gives null and the call throws.
        /// </summary>
        private static string MessageText(Form frm) => (string)frm.GetType().GetField("msgbox_text", ks_bf).GetValue(frm);

        // Runs each step on the topmost modal form, one per timer tick; any modal form left once the
        // steps are done is an unexpected message: its text is kept and it is cancelled. The dialogs
        // are disposed afterwards (the program leaves that to the finaliser, which under Mono then
        // lays out their disposed owner).
        private static List<string> Drive(Action act, params Action<Form>[] steps)
        {
            // One step per modal form, taken first to last; each step runs once, on whatever form
            // is topmost at its tick.
            var queSteps = new Queue<Action<Form>>(steps);
            var lstrUnexpected = new List<string>();
            // Every modal form met, so the finally block can dispose all of them even when a step
            // threw.
            var frmsSeen = new List<Form>();
            // A step's exception is held here rather than thrown in the tick handler, where it
            // would surface in the message loop and not in the test; ExceptionDispatchInfo keeps
            // its stack trace for the rethrow.
            ExceptionDispatchInfo? edi = null;
            DateTime dtStart = DateTime.Now;
            // A WinForms timer ticks on the UI thread, also while ShowDialog runs its nested modal
            // loop inside act, which is how the handler reaches the dialogs act opens.
            using (var tmr = new System.Windows.Forms.Timer { Interval = 50 })
            {
                tmr.Tick += (s, e) =>
                {
                    // OpenForms lists forms in opening order, so the last visible modal one is the
                    // innermost dialog; with none open, for example between two dialogs, the tick
                    // does nothing.
                    Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (frm == null) return;
                    if (!frmsSeen.Contains(frm)) frmsSeen.Add(frm);
                    // Once a step has failed, the steps are used up or 60 seconds have passed,
                    // each further dialog is recorded and cancelled so act can return instead of
                    // hanging. Example: with one step and a message box after it, the message box
                    // text lands in the list and the caller's Assert.Empty fails showing it.
                    if (edi != null || queSteps.Count == 0 || DateTime.Now - dtStart > TimeSpan.FromSeconds(60))
                    {
                        // Message boxes hold their text in a private field; other dialogs are
                        // recorded by their caption.
                        lstrUnexpected.Add(frm.GetType().Name == "MessageBoxForm" ? MessageText(frm) : frm.Text);
                        frm.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    // A step that sets DialogResult or clicks the accept button ends that
                    // ShowDialog; a step that leaves the form open lets the next tick apply the
                    // following step to the same form.
                    try { queSteps.Dequeue()(frm); }
                    catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
                };
                tmr.Start();
                // act blocks inside each ShowDialog until a step or the cancel branch closes it;
                // the timer is stopped and the forms disposed even when act throws.
                try { act(); }
                finally { tmr.Stop(); frmsSeen.ForEach(frm => frm.Dispose()); }
            }
            // The step's exception is rethrown only after act has returned and every dialog is
            // gone.
            edi?.Throw();
            // Fails when act opened fewer modal forms than there are steps.
            Assert.Empty(queSteps);
            // Empty when every dialog was answered by a step, which is what callers assert.
            return lstrUnexpected;
        }

        // Posted, so that a message box opened by the click is seen on the next tick.
        private static void Ok(Form frm) => frm.BeginInvoke((MethodInvoker)(() => ((Button)frm.AcceptButton).PerformClick()));

        /// <summary>
        /// Ribbon items are non-public fields of the window; PerformClick runs the item's click
        /// handler as a user's click would.
        /// </summary>
        private static void Click(WndArgumentationModel wnd, string strItem) => ((BarItem)Field(wnd, strItem)).PerformClick();

        /// <summary>
        /// Creates a dataset through the New dialog and returns the newest argumentation model
        /// window, the one that call opened.
        /// </summary>
        private static WndArgumentationModel NewModel(string strText)
        {
            // The analyst that a new user gives at first start, which the window adds to the team.
            var dao = ServiceFacade.AppSettings.Settings.DefaultAnalyst;
            // Only filled when the settings have no given name, so an analyst already in the
            // settings is kept.
            if (dao.GivenName.Length == 0)
                (dao.GivenName, dao.FamilyName, dao.Email) = ("Ann", "Lee", "ann@example.org");
            // Created on the first call only; later tests in the same process reuse this main
            // window.
            if (UiUtils.MainWindow == null)
            {
                UiUtils.MainWindow = new WndMain();
                UiUtils.ActiveWindow = UiUtils.MainWindow;
            }
            // One step fills the New dialog's name, language and content and clicks accept
            // directly, since no message box is expected from it.
            Assert.Empty(Drive(ServiceFacade.DoNewArgumentationModel, frm =>
            {
                Find(frm, "txName").Text = "Debate";
                ((EnumComboBox)Find(frm, "ecbLanguage")).SelectedEnumItem = Language.English;
                Find(frm, "txContent").Text = strText;
                ((Button)frm.AcceptButton).PerformClick();
            }));
            return UiUtils.DatasetWindows.OfType<WndArgumentationModel>().Last();
        }

        /// <summary>
        /// Closes a window without saving and disposes it, so the next test starts with no dialogs
        /// open.
        /// </summary>
        private static void Close(WndArgumentationModel wnd)
        {
            // Leaving a page pushes its pending edits, which marks the model changed again: the
            // question to save them is answered No.
            wnd.LoadedDataset.IsDirty = false;
            // Any modal question raised while closing is answered No on the next tick, so Close
            // returns without saving.
            using (var tmr = new System.Windows.Forms.Timer { Interval = 50 })
            {
                tmr.Tick += (s, e) =>
                {
                    if (Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible) is Form frm)
                        frm.DialogResult = DialogResult.No;
                };
                tmr.Start();
                wnd.Close();
            }
            // Disposed explicitly so its controls are released before the next test builds another
            // window.
            wnd.Dispose();
        }

        /// <summary>
        /// The engine model behind the window.
        /// </summary>
        private static ArgumentationModel Model(WndArgumentationModel wnd) => wnd.LoadedArgumentationModel.ArgumentationModel;

        /// <summary>
        /// Builds a model and runs the discourse parse dialog. A null strFormat keeps the default
        /// format; bPropositions sets the check box that also creates propositions and assertings.
        /// With Text2Speakers and bPropositions true the model has four propositions, which
        /// AddInferenceAndConflict indexes up to props[3].
        /// </summary>
        private static WndArgumentationModel NewParsedModel(bool bPropositions, string strText = Text2Speakers, string? strFormat = null)
        {
            var wnd = NewModel(strText);
            Assert.Empty(Drive(() => Click(wnd, "bbuInsertDiscourseParse"), frm =>
            {
                // Guards the default, so a caller's strFormat replaces a known value.
                Assert.Equal("{Speaker}: {Content}", Find(frm, "txFormat").Text);
                if (strFormat != null)
                    Find(frm, "txFormat").Text = strFormat;
                ((CheckBox)Find(frm, "chkCreatePropositionsAndAssertings")).Checked = bPropositions;
                ((Button)frm.AcceptButton).PerformClick();
            }));
            return wnd;
        }

        // Premise 2 infers 1, and 4 conflicts with 3.
        private static void AddInferenceAndConflict(WndArgumentationModel wnd)
        {
            // Needs at least four propositions, so callers parse with propositions on; the indices
            // are zero-based, so props[1] is premise 2 above.
            var props = Model(wnd).Propositions.ToList();
            // The inference dialog needs a type before OK; Ok posts its click so a message box
            // that click opens is met by a later tick.
            Assert.Empty(Drive(() => wnd.DoInsertNewInference(new[] { props[1] }, props[0]), frm =>
            {
                ((Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox)Find(frm, "wecbType")).SelectedEnumItem = InferenceType.Ethotic;
                Ok(frm);
            }));
            // The conflict dialog is accepted as it opens.
            Assert.Empty(Drive(() => wnd.DoInsertNewConflict(props[3], props[2]), Ok));
        }

        [Fact]
        public void ParseDiscourseMakesALocutionPerSentenceForEachSpeaker()
        {
            var wnd = NewParsedModel(false);
            try
            {
                var arm = Model(wnd);
                Assert.Equal(new[] { "Ann", "Bob" }, arm.Speakers.Select(sp => sp.Name));
                Assert.Equal(new[] { "Taxes should rise.", "Schools need money.", "Taxes hurt growth.", "Growth pays for schools." },
                    arm.Locutions.Select(loc => loc.Content));
                Assert.Equal(new[] { "Ann", "Ann", "Bob", "Bob" }, arm.Locutions.Select(loc => loc.Speaker.Name));
                // Three transitions join four locutions in order: the one from the second to the
                // third locution changes speaker and is TurnTaking, the other two are Adding.
                Assert.Equal(new[] { TransitionType.Adding, TransitionType.TurnTaking, TransitionType.Adding }, arm.Transitions.Select(tra => tra.Type).ToArray());
                // Parsing leaves the dataset marked changed, which Close then clears.
                Assert.True(wnd.LoadedDataset.IsDirty);
            }
            finally { Close(wnd); }
        }

        [Fact]
        public void PropositionsInferenceAndConflictAreAddedThroughTheirDialogs()
        {
            var wnd = NewParsedModel(false);
            try
            {
                var arm = Model(wnd);
                // ToList fixes the first three locutions before any insert runs; each insert opens
                // one dialog, accepted as it is.
                foreach (Locution loc in arm.Locutions.Take(3).ToList())
                    Assert.Empty(Drive(() => wnd.DoInsertNewProposition(loc, null), Ok));
                Assert.Equal(3, arm.Propositions.Count);
                // Each inserted proposition gets an incoming illocutionary force.
                Assert.All(arm.Propositions, prop => Assert.NotNull(prop.IncomingIllocutionaryForce));
                var props = arm.Propositions.ToList();

                Assert.Empty(Drive(() => wnd.DoInsertNewInference(new[] { props[1] }, props[0]), frm =>
                {
                    ((Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox)Find(frm, "wecbType")).SelectedEnumItem = InferenceType.Ethotic;
                    Ok(frm);
                }));
                // props[0] ends as both the inference's conclusion and the conflict's target, with
                // props[2] as source.
                Assert.Empty(Drive(() => wnd.DoInsertNewConflict(props[2], props[0]), Ok));

                Inference inf = arm.Inferences.Single();
                Assert.Equal(new[] { props[1] }, inf.Premises);
                Assert.Same(props[0], inf.Conclusion);
                Conflict conf = arm.Conflicts.Single();
                Assert.Same(props[2], conf.Source);
                Assert.Same(props[0], conf.Target);
            }
            finally { Close(wnd); }
        }

        [Fact]
        public void NewTransitionOpensWithTwoSelectedLocutionsAndMakesTheTransition()
        {
            var wnd = NewParsedModel(false);
            try
            {
                var locs = Model(wnd).Locutions.ToList();
                // Parsing linked the locutions in turn: the link into the second one is deleted first.
                locs[1].IncomingTransition!.Delete();
                Transition? tra = null;
                // tra is set inside the lambda, since Drive returns the unexpected messages and
                // not the result of act.
                Assert.Empty(Drive(() => tra = wnd.DoInsertNewTransition(locs[0], new[] { locs[1] }), Ok));
                Assert.Same(locs[0], tra!.InitialLocution);
                Assert.Equal(new[] { locs[1] }, tra.FinalLocutions);
            }
            finally { Close(wnd); }
        }

        // Answers Mono's save file dialog with a full path.
        private static void SaveAs(Form frm, string strPath)
        {
            // Every descendant of the dialog, depth first, so controls nested in panels are found.
            var controls = new List<Control>();
            void Walk(Control c) { foreach (Control ch in c.Controls) { controls.Add(ch); Walk(ch); } }
            Walk(frm);
            // The path box is a plain ComboBox with an editable drop-down; the exact type check
            // passes over subclasses of ComboBox.
            controls.OfType<ComboBox>().First(cb => cb.GetType() == typeof(ComboBox) && cb.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            // The Save button is found by its caption with the mnemonic ampersand removed.
            controls.OfType<Button>().First(bu => bu.Text.Replace("&", "") == "Save").PerformClick();
        }

        /// <summary>
        /// First instance method, public or not, with that name and argument count; overloads of
        /// equal arity are not told apart. Tests pass "get_" names to read properties.
        /// </summary>
        private static object Call(object o, string strMethod, params object[] args) =>
            o.GetType().GetMethods(ks_bf).First(mi => mi.Name == strMethod && mi.GetParameters().Length == args.Length).Invoke(o, args);

        [Fact]
        public void WizardSetsThePropositionStatementTypeByItsQuestions()
        {
            // Parsed with propositions, since the wizard works on a proposition's page.
            var wnd = NewParsedModel(true);
            // A fresh temporary path, deleted in the finally block.
            string strPath = Path.Combine(Path.GetTempPath(), $"armwiz-{Guid.NewGuid():N}.lla");
            try
            {
                Proposition prop = Model(wnd).Propositions.First();
                // Opens the first proposition's property page in the first panel through the
                // window's non-public method.
                var page = (PagePropositionProperties)Call(wnd, "OpenElementPropertyPage", prop, BetterTabControl.Panel.First);
                var wecb = (Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox)Find(page, "wecbStatementType");
                var lstrQuestions = new List<string>();
                // The whole wizard is one step: its questions are answered inside a single tick,
                // then OK closes it.
                Assert.Empty(Drive(() => ((ToolStripButton)Field(wecb, "tsbuWizard")).PerformClick(), frm =>
                {
                    // Answers each question with its first option until the key gives a value.
                    while (Find(frm, "txResult").Text == string.Empty && lstrQuestions.Count < 20)
                    {
                        // The options group caption holds the current question; the cap of 20 ends
                        // the loop if the key never gives a result, and the step still clicks OK.
                        lstrQuestions.Add(Find(frm, "grpOptions").Text);
                        // Option buttons sit one level under the panel's child controls; the first
                        // option is the one captioned "1. ".
                        Find(frm, "paOptions").Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>())
                            .First(bu => bu.Text.StartsWith("1. ")).PerformClick();
                    }
                    ((Button)Find(frm, "buOK")).PerformClick();
                }));
                Assert.NotEmpty(lstrQuestions);
                Assert.NotNull(wecb.SelectedEnumItem);
                Assert.NotEqual(StatementType.Unknown, (StatementType)wecb.SelectedEnumItem);
                // Saving right after the wizard stores the value it led to.
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeModelSave"), frm => SaveAs(frm, strPath)));
                // The proposition itself holds the combo box's value once the save has run.
                Assert.Equal(wecb.SelectedEnumItem, prop.StatementType);
            }
            finally { Close(wnd); File.Delete(strPath); }
        }

        [Fact]
        public void DiagramShowsTheElementsAndExportsAPng()
        {
            var wnd = NewParsedModel(true);
            string strPath = Path.Combine(Path.GetTempPath(), $"armdiag-{Guid.NewGuid():N}.png");
            try
            {
                // The diagram editor is a non-public field, and its canvas is read through its
                // property getter by name.
                var diaged = (Eldevia.LogosLink.Desktop.Controls.Diagrams.DiagramEditor)Field(wnd, "diagedMain");
                var diagc = (DevExpress.XtraDiagram.DiagramControl)Call(diaged, "get_DiagramCanvas");
                // Flattens the items recursively, so items inside a container are checked as well.
                IEnumerable<DevExpress.XtraDiagram.DiagramItem> Walk(IEnumerable<DevExpress.XtraDiagram.DiagramItem> dis) =>
                    dis.SelectMany(di => new[] { di }.Concat(di is DevExpress.XtraDiagram.DiagramContainer cont ? Walk(cont.Items) : []));
                // Added before the items are read, so the diagram already shows the inference and
                // the conflict.
                AddInferenceAndConflict(wnd);
                var dis = Walk(diagc.Items).ToList();
                var lstrContents = dis.Select(di => di.Content).ToList();
                foreach (Proposition prop in Model(wnd).Propositions)
                    Assert.Contains(prop.Content, lstrContents);
                // An item's Tag, when it is a DiagramItemInfo, gives the model element it shows;
                // other items give null.
                var es = dis.Select(di => (di.Tag as Eldevia.LogosLink.Desktop.Controls.Diagrams.DiagramItemInfo)?.Element).ToList();
                Assert.Contains(Model(wnd).Inferences.Single(), es);
                Assert.Contains(Model(wnd).Conflicts.Single(), es);
                // Export opens two modal forms in turn: an options dialog accepted as it is, then
                // the save dialog given the path.
                Assert.Empty(Drive(() => ((ToolStripButton)Field(diaged, "tsbuExport")).PerformClick(),
                    frm => ((Button)frm.AcceptButton).PerformClick(),
                    frm => SaveAs(frm, strPath)));
                byte[] bys = File.ReadAllBytes(strPath);
                // The first four bytes of the PNG file signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, bys.Take(4).ToArray());
            }
            finally { Close(wnd); File.Delete(strPath); }
        }

        [Fact]
        public void ModelIsSavedAsLlaAndReopensWithTheSameElements()
        {
            var wnd = NewParsedModel(true);
            string strPath = Path.Combine(Path.GetTempPath(), $"armsave-{Guid.NewGuid():N}.lla");
            WndArgumentationModel? wnd2 = null;
            try
            {
                AddInferenceAndConflict(wnd);
                // A model that was never saved opens the save dialog, answered with the temporary
                // path.
                Assert.Empty(Drive(() => Click(wnd, "bbuHomeModelSave"), frm => SaveAs(frm, strPath)));
                Assert.False(wnd.LoadedDataset.IsDirty);
                // Each element's key with its string form, taken before closing, compared in the
                // same order after reopening.
                var lstrKeys = Model(wnd).Elements.Select(e => e.Key + " " + e).ToList();
                Close(wnd);

                wnd2 = (WndArgumentationModel)ServiceFacade.OpenDatasetWindow(strPath);
                // A different model object, so the comparison checks what was read from the file
                // and not the same instance.
                Assert.NotSame(Model(wnd), Model(wnd2));
                Assert.Equal(lstrKeys, Model(wnd2).Elements.Select(e => e.Key + " " + e).ToList());
                // The type chosen in the inference dialog survives the round trip.
                Assert.Equal(InferenceType.Ethotic, Model(wnd2).Inferences.Single().Type);
            }
            finally { if (wnd2 != null) Close(wnd2); File.Delete(strPath); }
        }

        [Fact]
        public void InferenceWithNoPremiseIsRefusedWithItsMessage()
        {
            var wnd = NewParsedModel(true);
            var messages = new List<string>();
            try
            {
                Proposition prop = Model(wnd).Propositions.First();
                // Three forms in order: the inference dialog accepted with a type, the message box
                // its validation shows, then the same dialog, still open after the refusal,
                // cancelled. The call then returns null.
                Assert.Empty(Drive(() => Assert.Null(wnd.DoInsertNewInference(Enumerable.Empty<Proposition>(), prop)),
                    frm =>
                    {
                        ((Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox)Find(frm, "wecbType")).SelectedEnumItem = InferenceType.Ethotic;
                        Ok(frm);
                    },
                    frm => { messages.Add(MessageText(frm)); frm.DialogResult = DialogResult.OK; },
                    frm => ((Button)frm.CancelButton).PerformClick()));
                Assert.Empty(Model(wnd).Inferences);
                // Exactly one message, so validation refused the inference once.
                Assert.Equal(new[] { "Please add at least one item to Premises." }, messages);
            }
            finally { Close(wnd); }
        }

        /// <summary>
        /// Field names of the ribbon items that each open one analyser page, clicked in this order.
        /// </summary>
        private static readonly string[] ks_strsAnalyserButtons =
        [
            "bbuAnalyticsContentWordFrequency", "bbuAnalyticsContentReadability", "bbuAnalyticsContentElementDensity",
            "bbuAnalyticsStructureContextCoverage", "bbuAnalyticsStructureCentrality",
            "bbuAnalyticsSpeakersParticipationByTime", "bbuAnalyticsSpeakersParticipationByUnit", "bbuAnalyticsDiscourseCanonicity",
            "bbuAnalyticsPatternsCollocationLexical", "bbuAnalyticsPatternsCollocationLexicalSemantic",
            "bbuAnalyticsPatternsCollocationSemanticLexical", "bbuAnalyticsPatternsCollocationSemantic",
            "bbuAnalyticsArgumentationStructure", "bbuAnalyticsArgumentationC3",
            "bbuAnalyticsSemanticsDenotation", "bbuAnalyticsSemanticsConceptDistribution",
            "bbuAnalyticsContextLikeAboutness", "bbuAnalyticsContextLikeMindedness",
            "bbuAnalyticsContextPositionReasoning", "bbuAnalyticsContextPositionAdherence",
        ];

        /// <summary>
        /// Every descendant, parent before its children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control ctl) =>
            ctl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        [Fact]
        public void EveryAnalyserPageRunsAndShowsItsResults()
        {
            // Each line starts with a time, and the format's {StartTime} placeholder takes it off
            // the line, so the locutions carry start times.
            var wnd = NewParsedModel(true, "00:00:01 - Ann: Taxes should rise. Schools need money.\n00:00:09 - Bob: Taxes hurt growth. Growth pays for schools.",
                "{StartTime} - {Speaker}: {Content}");
            var failures = new List<string>();
            try
            {
                // The semantic and context analysers read the embedded ontology and context.
                var arm = Model(wnd);
                var ont = arm.CreateEmbeddedOntology();
                var cat = ont.AddNewCategory("Public matters");
                var atTax = ont.AddNewAtom(cat, "Tax");
                var atSchool = ont.AddNewAtom(cat, "School");
                foreach (Locution loc in arm.Locutions)
                {
                    // "chools" matches both "Schools need money." and "Growth pays for schools.",
                    // so the school atom is denoted whatever the case of the first letter.
                    if (loc.Content.Contains("Taxes")) loc.AddNewDenotation("Taxes", atTax);
                    if (loc.Content.Contains("chools")) loc.AddNewDenotation("chools", atSchool);
                }
                var ctx = arm.CreateEmbeddedContext();
                var th = ctx.AddNewTheme("Budget");
                var po = th.AddNewPosition("Taxes must rise");
                var props = arm.Propositions.ToList();
                // Two propositions take opposite sides of the same position.
                props[0].AddLinkedPositionAdherence(po, Eldevia.LogosLink.ContextEngine.AdherenceDegree.StrongSupport);
                props[2].AddLinkedPositionAdherence(po, Eldevia.LogosLink.ContextEngine.AdherenceDegree.StrongOpposition);

                var tabMain = (BetterTabControl)Field(wnd, "tabMain");
                foreach (string strButton in ks_strsAnalyserButtons)
                {
                    // Page keys before the click, so the page it opens is the one new key; Single
                    // fails if the click opened no page or more than one.
                    var keys = tabMain.Pages.Keys.ToList();
                    Click(wnd, strButton);
                    var page = (PageAnalyser)tabMain.Pages.Values.Single(pa => !keys.Contains(pa.Key));
                    // Only some pages have a focus word or focus concept; Find gives an empty
                    // array on the others.
                    if (page.Controls.Find("txFocusWord", true).FirstOrDefault() is TextBox txFocusWord)
                        txFocusWord.Text = "taxes";
                    if (page.Controls.Find("conpkFocus", true).FirstOrDefault() is Eldevia.LogosLink.Desktop.Controls.ConceptPicker conpkFocus)
                        conpkFocus.SelectedConcept = atTax;
                    // No steps, so any modal form during the run is recorded as a message and
                    // cancelled.
                    var messages = Drive(() => ((ToolStripButton)Field(page, "tsbuRun")).PerformClick());
                    var ana = (Analyser)Call(page, "get_Analyser");
                    var ctls = AllControls(page).ToList();
                    // A page counts as showing results when a table, chart, heatmap, diagram or
                    // text box holds something; FindNodes with a predicate matching all counts
                    // every node.
                    bool bTable = ctls.OfType<DevExpress.XtraTreeList.TreeList>().Any(tl => tl.FindNodes(_ => true).Count > 0)
                        || ctls.OfType<ListView>().Any(lv => lv.Items.Count > 0);
                    bool bChart = ctls.OfType<DevExpress.XtraCharts.ChartControl>().Any(cha => cha.Series.Any(se => se.Points.Any()))
                        || ctls.OfType<DevExpress.XtraCharts.Heatmap.HeatmapControl>().Any(hm => hm.DataAdapter != null)
                        || ctls.OfType<DevExpress.XtraDiagram.DiagramControl>().Any(diagc => diagc.Items.Any());
                    bool bReport = ctls.OfType<TextBoxBase>().Any(tx => tx.Text.Length > 0);
                    // Failures are collected rather than asserted, so one run reports every
                    // failing page with its status and messages.
                    if (messages.Count > 0 || ana.Status != AnalyserStatus.FinishedSuccess || !(bTable || bChart || bReport))
                        failures.Add($"{strButton}: {ana.Status} {string.Join(" | ", messages)}");
                }
                Assert.True(failures.Count == 0, string.Join("\n", failures));
            }
            finally { Close(wnd); }
        }
    }
}
