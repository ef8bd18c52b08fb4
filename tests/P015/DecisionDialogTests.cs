/*
 * Tests the decision key dialogs by driving them from a WinForms timer. Drive queues one action
 * per expected modal form and runs each action on a later tick against whichever modal form is
 * topmost. It cancels any form still open once the queue is empty or an action has failed. Actions
 * read and click controls by name through Find, Click, Choose and Key, so the dialog reacts as if
 * used by hand. The four tests cover walking, stepping back and restarting in a typed enum dialog,
 * starting from a current enum value, starting at a node with rebuilt history, and refusing OK
 * without a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Eldevia.DecisionKeyWizard.Engine;
using Eldevia.DecisionKeyWizard.UserInterface;
using Xunit;

namespace Eldevia.Tests.P015
{
    /// <summary>
    /// Oak, Pine and Fir match the result names in KeyText, which the tests map back to these
    /// members; None is never a result of the key.
    /// </summary>
    public enum Tree { None, Oak, Pine, Fir }

    public class DecisionDialogTests
    {
        /// <summary>
        /// Node root leads to node broad or node needle, and options that end in a name with a full
        /// stop end in a result, as option 1 under needle yields Pine in the tests.
        /// </summary>
        private static readonly string KeyText = string.Join(Environment.NewLine,
            "revision 1", "title Trees",
            "root", "Leaves: broad", "Needles: needle",
            "broad", "Lobed leaves: Oak.", "Other leaves: Oak.",
            "needle", "Needles in pairs: Pine.", "Single needles: Fir.");

        // Runs one step per timer tick, on the UI thread, on the topmost modal form open while show
        // runs. After a failed step the open dialogs are cancelled and the failure is rethrown.
        private static T Drive<T>(Func<T> show, params Action<Form>[] steps)
        {
            var queSteps = new Queue<Action<Form>>(steps);
            // Holds the first failing step's exception so it can be rethrown on the test thread,
            // with its stack trace, after show returns.
            ExceptionDispatchInfo? edi = null;
            using var tmr = new System.Windows.Forms.Timer { Interval = 50 };
            tmr.Tick += (s, e) =>
            {
                // The last open visible modal form is taken, which is the one a nested dialog has
                // put on top.
                Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (frm == null) return;
                // After a failure, or once no steps are left, each tick cancels the topmost
                // dialog, so nested dialogs close one per tick until show returns.
                if (edi != null || queSteps.Count == 0) { frm.DialogResult = DialogResult.Cancel; return; }
                // Exceptions are caught inside the tick rather than left to escape into the
                // running message loop.
                try { queSteps.Dequeue()(frm); }
                catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
            };
            tmr.Start();
            // show blocks in its modal loop while the timer ticks run the steps.
            T result = show();
            tmr.Stop();
            edi?.Throw();
            // Fails when the dialogs closed before every queued step had run.
            Assert.Empty(queSteps);
            return result;
        }

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has that name.
        /// </summary>
        private static Control Find(Form frm, string strName) => frm.Controls.Find(strName, true).Single();

        private static void Click(Form frm, string strName) => ((Button)Find(frm, strName)).PerformClick();

        // Clicks the option panel whose text starts with the option's Id.
        private static void Choose(Form frm, int iId) =>
            Find(frm, "paOptions").Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>())
                .Single(bu => bu.Text.StartsWith(iId + ". ")).PerformClick();

        /// <summary>
        /// Calls the protected OnKeyPress by reflection, so the form handles the character as if
        /// typed, without needing focus.
        /// </summary>
        private static void Key(Form frm, char ch) =>
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
                .Invoke(frm, new object[] { new KeyPressEventArgs(ch) });

        [Fact]
        public void Typed_dialog_walks_steps_back_restarts_and_returns_the_enum_value()
        {
            EnumDecisionKey<Tree> edk = EnumDecisionKey<Tree>.CreateFromText(KeyText);
            // The formatter upper-cases the result, which is why txResult shows PINE rather than
            // Pine.
            Tree? eResult = Drive(() => DialogManager.LaunchTypedEnumDecisionMaker(edk, e => e?.ToString().ToUpper()),
                f =>
                {
                    Assert.Equal("Trees", f.Text);
                    Assert.Equal("root", Find(f, "grpOptions").Text);
                    Assert.False(Find(f, "buStepBack").Enabled);
                    Choose(f, 2);
                    Assert.Equal("needle", Find(f, "grpOptions").Text);
                    Choose(f, 1);
                    Assert.Equal("PINE", Find(f, "txResult").Text);
                    // Once a result is reached, no option buttons are left to click.
                    Assert.Empty(Find(f, "paOptions").Controls);
                },
                f =>
                {
                    Click(f, "buStepBack");
                    Assert.Equal("needle", Find(f, "grpOptions").Text);
                    Assert.Equal("", Find(f, "txResult").Text);
                    Click(f, "buRestart");
                    Assert.Equal("root", Find(f, "grpOptions").Text);
                    Assert.False(Find(f, "buStepBack").Enabled);
                    Choose(f, 2);
                    // From root, option 2 leads to needle and option 2 there leads to Fir, the
                    // value OK returns.
                    Choose(f, 2);
                    Click(f, "buOK");
                });
            Assert.Equal(Tree.Fir, eResult);
        }

        [Fact]
        public void Abstract_enum_dialog_starts_at_the_current_value_and_follows_keys()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);
            // The dialog opens with Fir already shown as the result, and one backspace moves back
            // to needle, the node that leads to Fir.
            Enum? eResult = Drive(() => DialogManager.LaunchAbstractEnumDecisionMaker(dk, typeof(Tree), "Fir", e => "the " + e),
                f =>
                {
                    Assert.Equal("the Fir", Find(f, "txResult").Text);
                    Key(f, '\b');
                    Assert.Equal("needle", Find(f, "grpOptions").Text);
                    // Neither 7, which matches no option, nor x, which is not a digit, moves off
                    // needle; 1 then picks Pine.
                    Key(f, '7');
                    Key(f, 'x');
                    Assert.Equal("needle", Find(f, "grpOptions").Text);
                    Key(f, '1');
                    Assert.Equal("the Pine", Find(f, "txResult").Text);
                    Click(f, "buOK");
                });
            Assert.Equal(Tree.Pine, eResult);
        }

        [Fact]
        public void Dialog_started_at_a_node_shows_the_rebuilt_history()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);
            string? strResult = Drive(() => DialogManager.LaunchDecisionMaker(dk, dk.Nodes["needle"]),
                f =>
                {
                    // Step back is enabled at once, because the history from root to needle is
                    // rebuilt for the start node.
                    Assert.True(Find(f, "buStepBack").Enabled);
                    // Posted with BeginInvoke so this step returns before the history dialog's
                    // modal loop starts, and the next tick finds that dialog on top.
                    f.BeginInvoke(new Action(() => Click(f, "buShowHistory")));
                },
                f =>
                {
                    Assert.Equal("History", f.Text);
                    string strHistory = Find(f, "txHistory").Text;
                    Assert.Contains("root", strHistory);
                    // The rebuilt history lists root, the option taken there and the choice 2
                    // recorded for it.
                    Assert.Contains("2. Needles", strHistory);
                    Assert.Contains("Selected: 2", strHistory);
                    Click(f, "buClose");
                },
                f =>
                {
                    // This runs on the decision dialog again after the history form closed, still
                    // at needle, where option 2 gives Fir.
                    Choose(f, 2);
                    Assert.Equal("Fir", Find(f, "txResult").Text);
                    Click(f, "buOK");
                });
            Assert.Equal("Fir", strResult);
        }

        [Fact]
        public void Ok_without_a_result_asks_and_cancel_returns_null()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);
            string? strResult = Drive(() => DialogManager.LaunchDecisionMaker(dk),
                f => f.BeginInvoke(new Action(() => Click(f, "buOK"))),
                f =>
                {
                    Assert.Equal("Trees", f.Text);
                    // This form shares the title Trees with the decision dialog but has no buOK,
                    // which tells the form opened by OK apart from the dialog itself.
                    Assert.Null(f.Controls.Find("buOK", true).SingleOrDefault());
                    // Closing it returns control to the decision dialog, which is still open and
                    // still at root.
                    f.DialogResult = DialogResult.Cancel;
                },
                f =>
                {
                    Assert.Equal("root", Find(f, "grpOptions").Text);
                    Click(f, "buCancel");
                });
            // Cancel without a chosen result returns null.
            Assert.Null(strResult);
        }
    }
}
