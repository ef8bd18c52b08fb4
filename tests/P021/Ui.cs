using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Eldevia.Selsaria.ModelDesigner;
using Xunit;

namespace Eldevia.Tests.P021
{
    /// <summary>
    /// Runs the designer's main window on one thread with a message loop, clicks its menus and
    /// tool buttons, and answers the modal dialogs and message boxes that they open, one queued
    /// answer for each, as a user would.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control s_ctlInvoker;
        private static readonly Queue<(Func<Form, bool> Match, Action<Form> Act)> s_answers = new Queue<(Func<Form, bool>, Action<Form>)>();
        internal static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            var evReady = new ManualResetEvent(false);
            Control ctl = null;
            Exception exStart = null;
            var th = new Thread(() => {
                try
                {
                    ctl = new Control();
                    ctl.CreateControl();
                    new WndMain(null).Show();
                }
                catch (Exception ex)
                {
                    // No display, for instance: the tests fail instead of waiting.
                    exStart = ex;
                    return;
                }
                finally
                {
                    evReady.Set();
                }
                // Started once the main window stands; a tick waits until this class is set up.
                var timer = new System.Windows.Forms.Timer() { Interval = 50 };
                timer.Tick += (s, e) => AnswerNext();
                timer.Start();
                Application.Run();
            });
            th.SetApartmentState(ApartmentState.STA);
            th.IsBackground = true;
            th.Start();
            evReady.WaitOne();
            if (exStart != null)
                throw exStart;
            s_ctlInvoker = ctl;
            // The window thread ends with the run instead of being aborted while it draws.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => s_ctlInvoker.Invoke((MethodInvoker)Application.ExitThread);
        }

        /// <summary>
        /// Runs fun on the window thread; the answers queued before are given while it runs.
        /// </summary>
        internal static T Run<T>(Func<T> fun)
        {
            T result = default;
            Exception ex = null;
            int iAnswers = -1;
            s_ctlInvoker.Invoke((MethodInvoker)(() => {
                try { result = fun(); }
                catch (Exception e) { ex = e; }
                // Answers left over (a dialog that never came) must not reach the next test.
                iAnswers = s_answers.Count;
                s_answers.Clear();
            }));
            var strsUnexpected = s_strsUnexpected.ToList();
            s_strsUnexpected.Clear();
            Assert.Empty(strsUnexpected);
            if (ex != null)
                throw new TargetInvocationException(ex);
            Assert.Equal(0, iAnswers);
            return result;
        }

        internal static void Run(Action act) => Run(() => { act(); return 0; });

        /// <summary>
        /// Queues an answer for the next dialog of type T: fill it in, then press its OK button.
        /// </summary>
        internal static void Answer<T>(Action<T> actFill = null) where T : Form
        {
            s_answers.Enqueue((f => f is T, f => {
                actFill?.Invoke((T)f);
                f.AcceptButton.PerformClick();
            }));
        }

        /// <summary>
        /// Queues an answer for the next message box: its text is kept in Messages and it is
        /// closed with dr.
        /// </summary>
        internal static void Dismiss(DialogResult dr = DialogResult.OK)
        {
            s_answers.Enqueue((f => f.GetType().Name == "MessageBoxForm", f => {
                Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.DialogResult = dr;
            }));
        }

        private static readonly List<string> s_strsUnexpected = new List<string>();
        private static DateTime s_dtUnanswered = DateTime.MaxValue;

        /// <summary>
        /// A dialog or message box that no queued answer fits is cancelled after two seconds and
        /// reported, so that the test fails instead of waiting for ever.
        /// </summary>
        private static void AnswerNext()
        {
            var f = Application.OpenForms.Cast<Form>().LastOrDefault(fEach => fEach.Visible && fEach.Modal);
            if (f == null)
                return;
            if (s_answers.Count == 0 || !s_answers.Peek().Match(f))
            {
                if (s_dtUnanswered == DateTime.MaxValue)
                    s_dtUnanswered = DateTime.Now;
                else if (DateTime.Now - s_dtUnanswered > TimeSpan.FromSeconds(2))
                {
                    s_strsUnexpected.Add(f.GetType().Name + ": " + (f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) ?? f.Text));
                    f.DialogResult = DialogResult.Cancel;
                    s_dtUnanswered = DateTime.MaxValue;
                }
                return;
            }
            s_dtUnanswered = DateTime.MaxValue;
            var answer = s_answers.Dequeue();
            // Posted, so that the tick ends first: a message box that the answer opens must see
            // the next tick.
            s_ctlInvoker.BeginInvoke((MethodInvoker)(() => answer.Act(f)));
        }

        internal static WndMain Main => UIHelpers.MainWindow;

        /// <summary>
        /// Opens the menu that holds the item (so that it sets its items up, as for a user),
        /// checks that the item is enabled and clicks it.
        /// </summary>
        internal static void Click(Form frm, string strItemName)
        {
            var mi = Items(Main.MainMenuStrip.Items).Concat(Items(frm.MainMenuStrip?.Items))
                .First(itm => itm.Name == strItemName);
            if (mi.OwnerItem is ToolStripDropDownItem ddiOwner)
            {
                ddiOwner.ShowDropDown();
                ddiOwner.HideDropDown();
            }
            Assert.True(mi.Enabled, strItemName + " is disabled");
            mi.PerformClick();
        }

        /// <summary>
        /// Clicks the tool button with the given text on a page or window.
        /// </summary>
        internal static void ClickButton(Control ctl, string strText)
        {
            var tsbu = All<ToolStrip>(ctl).SelectMany(ts => ts.Items.Cast<ToolStripItem>()).First(itm => itm.Text == strText);
            Assert.True(tsbu.Enabled, strText + " is disabled");
            tsbu.PerformClick();
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection itms)
        {
            if (itms == null)
                yield break;
            foreach (ToolStripItem itm in itms)
            {
                yield return itm;
                if (itm is ToolStripDropDownItem ddi)
                    foreach (var itmSub in Items(ddi.DropDownItems))
                        yield return itmSub;
            }
        }

        internal static IEnumerable<T> All<T>(Control ctl) where T : Control
        {
            foreach (Control ctlChild in ctl.Controls)
            {
                if (ctlChild is T t)
                    yield return t;
                foreach (var tSub in All<T>(ctlChild))
                    yield return tSub;
            }
        }

        internal static T Find<T>(Control ctl, string strName) where T : Control => (T)ctl.Controls.Find(strName, true).First();

        internal static T Window<T>() where T : Form => Main.MdiChildren.OfType<T>().Last();
    }
}
