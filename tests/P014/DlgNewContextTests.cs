/*
 * Drives a modal DlgNewContext from a WinForms timer that checks every 50 ms for the topmost
 * visible modal form and moves through a small state machine. It presses OK with the name empty,
 * reads and closes the validation message box, then cancels the dialog. The assertions afterwards
 * check that all three steps ran, that the dialog closed with Cancel and that exactly one message
 * was seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eldevia.LogosLink.Desktop.Dialogs.Context;
using Xunit;

namespace Eldevia.Tests.P014
{
    public class DlgNewContextTests
    {
        /// <summary>
        /// OK with an empty name shows the validation message and keeps the dialog open; the user
        /// then cancels.
        /// </summary>
        [Fact]
        public void EmptyNameIsRefusedWithMessage()
        {
            var messages = new List<string>();
            // iStep records progress: 0 waits for the dialog, 1 means OK was pressed, 2 means the
            // message was read and 3 means cancel was pressed, so the final assertion requires 3.
            int iStep = 0;
            DialogResult dr;
            using (var dlg = new DlgNewContext())
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                DateTime dtStart = DateTime.Now;
                timer.Tick += (s, e) => {
                    var frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // The timeout is checked before the null check, so after 20 s any open form is
                    // aborted even if the expected one never appeared.
                    if (DateTime.Now - dtStart > TimeSpan.FromSeconds(20))
                    {
                        // Something unexpected: give up instead of waiting for ever.
                        if (frm != null)
                            frm.DialogResult = DialogResult.Abort;
                        return;
                    }
                    if (frm == null)
                        return;
                    if (iStep == 0 && frm == dlg)
                    {
                        iStep = 1;
                        // Posted, so that the message box it opens sees the next tick.
                        dlg.BeginInvoke((MethodInvoker)(() => dlg.AcceptButton.PerformClick()));
                    }
                    else if (iStep == 1 && frm.GetType().Name == "MessageBoxForm")
                    {
                        iStep = 2;
                        // The message box text is read by reflection from its non-public
                        // msgbox_text field, because the box shows no control to read it from.
                        messages.Add((string)frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm));
                        frm.DialogResult = DialogResult.OK;
                    }
                    else if (iStep == 2 && frm == dlg)
                    {
                        // This branch is reached only once the message box has closed and the
                        // dialog is again the topmost modal form, which shows that OK left it
                        // open.
                        iStep = 3;
                        dlg.CancelButton.PerformClick();
                    }
                };
                timer.Start();
                dr = dlg.ShowDialog();
            }

            Assert.Equal(3, iStep);
            Assert.Equal(DialogResult.Cancel, dr);
            Assert.Equal(new[] { "The value for Name must be at least 1 characters long." }, messages);
        }
    }
}
