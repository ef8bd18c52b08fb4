/*
 * Hosts a script editor wired to one scripting session, with panes that show what each check or
 * run produces. SetUp must run once after construction, with MdiParent already set, because it
 * creates the session, attaches the loaded models and wires the session events that write to the
 * Output pane. Check Syntax and Run both pass the editor text to the session and then rebuild the
 * Messages, Context and Variables panes. Run also makes the open model windows match the session's
 * models. Every toolbar button and list double-click is routed through a Scripting menu item, so
 * each command's logic sits in that item's handler.
 */
using System;
using System.Linq;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    ///  The scripting window.
    /// </summary>
    internal partial class WndScripting : Eldevia.Selsaria.ModelDesigner.WndChildBase
    {
        /// <summary>
        /// Only builds the controls; ScriptingSession stays null until SetUp is called, and every
        /// command dereferences it.
        /// </summary>
        internal WndScripting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads MdiParent sizes, so the window must already be an MDI child. The title built below
        /// reads m_iChildWindowId after base.SetUp has run.
        /// </summary>
        internal void SetUp(int iChildWindowId, string strScriptText)
        {
            base.SetUp(iChildWindowId);

            ///////////////////////////////////////////////////////////////////
            // init form

            this.Text = "Scripting Session" + string.Format(" ({0})", m_iChildWindowId);

            // Sizes the window to 65% of the MDI parent. For a 1000 x 800 parent that gives 650 x
            // 520; Convert.ToInt32 rounds the fraction to the nearest integer rather than
            // truncating it.
            this.Width = System.Convert.ToInt32(this.MdiParent.Width * 0.65);
            this.Height = System.Convert.ToInt32(this.MdiParent.Height * 0.65);

            // Runs after the resize because the split container is anchored on all four sides, so
            // its height has already followed the form. A height of 371 gives 241.15, rounded to
            // 241, which leaves the editor about two thirds of the space.
            this.splMain.SplitterDistance = System.Convert.ToInt32(this.splMain.Height * 0.65);

            ///////////////////////////////////////////////////////////////////
            // setup scripting engine

            this.ScriptingSession = Eldevia.Selsaria.Scripting.ScriptingEngine.CreateSession();
            // Compiling and Executing notices are written as system-coloured lines, while text the
            // script itself writes arrives through OutputWrite in the write colour.
            this.ScriptingSession.Compiling += (sender, e) => this.SayInOutputSystem("Compiling...");
            this.ScriptingSession.Executing += (sender, e) => this.SayInOutputSystem("Executing...");
            // Finished reports the outcome, and the three model events keep the designer's model
            // windows and dirty flags in step with what the script does.
            this.ScriptingSession.Finished += this.ScriptingSession_Finished;
            this.ScriptingSession.ModelDetached += this.ScriptingSession_ModelDetached;
            this.ScriptingSession.ModelChanged += this.ScriptingSession_ModelChanged;
            this.ScriptingSession.ModelSaved += this.ScriptingSession_ModelSaved;
            this.ScriptingSession.OutputWrite += (sender, e) => this.SayInOutputWrite(e.Text);

            // attach all loaded models to it
            foreach (var lm in Facade.GetLoadedModels<Eldevia.Selsaria.ModellingEngine.Model>())
            {
                // Only models that are loaded at this moment are attached. A model loaded later
                // reaches the session only if the script itself brings it in.
                this.ScriptingSession.AttachModel(lm.Model);
            }

            ///////////////////////////////////////////////////////////////////
            // other init

            this.rtxScript.Text = strScriptText;

            // clear message area
            this.ClearOutput();

            // clear status
            this.ShowContext();

            // refresh UI
            this.RefreshUI();
        }

        /// <summary>
        /// Assigned once in SetUp and read by every command; nothing outside this class can replace
        /// it.
        /// </summary>
        internal Eldevia.Selsaria.Scripting.ScriptingSession ScriptingSession
        {
            get;
            private set;
        }

        /// <summary>
        /// Go To is enabled in two cases: on the Messages tab when the selected message has a
        /// non-empty range, or on the Context tab when the selected row carries a model or element
        /// in its Tag. The menu item copies the button's state, and it is the item that gates
        /// forwarded clicks.
        /// </summary>
        private void RefreshUI()
        {
            this.tsbuGoTo.Enabled = ((this.tabMain.SelectedTab == this.tapMessages) && (this.GetSelectedMessage() != null) && (!this.GetSelectedMessage().Range.IsEmpty)) || ((this.tabMain.SelectedTab == this.tapContext) && (this.GetSelectedContextEntity() != null));
            this.miScriptingGoTo.Enabled = this.tsbuGoTo.Enabled;
        }

        /// <summary>
        /// Reconciles model windows with the session after a run. It opens a window for each
        /// session model that has none and closes each window whose model the session no longer
        /// holds.
        /// </summary>
        private void UpdateAfterRun()
        {
            // create new windows for models that are new
            var mwnds = UIHelpers.ModelWindows.ToList();
            var mos = this.ScriptingSession.Models;
            foreach (var mo in mos)
            {
                if (mwnds.FirstOrDefault(wnd => wnd.LoadedModel.Model == mo) == null)
                {
                    Facade.ShowModel(mo);
                    // Pulls the scripting window back to the front after each new model window
                    // appears, so the user stays on the script.
                    this.BringToFront();
                }
            }

            // close windows that are no longer needed
            foreach (var mwnd in mwnds)
            {
                if (!mos.Contains(mwnd.LoadedModel.Model))
                {
                    // For example, a model the script detached is no longer in the session, so its
                    // window closes here.
                    mwnd.Close();
                }
            }
        }
        #region Script loading/saving

        /// <summary>
        /// Returns true only when a file was chosen and read. Cancelling or a read failure returns
        /// false and leaves the editor text as it was.
        /// </summary>
        private bool OpenScript()
        {
            // select file
            var dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Open Script";
            dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }

            // attempt to read text
            var strFile = dlg.FileName;
            string strText;
            // Any exception from the read, such as a missing file, a locked file or denied access,
            // becomes the same warning dialog.
            try
            {
                strText = System.IO.File.ReadAllText(strFile);
            }
            catch
            {
                UIHelpers.ShowDlgExclamation(this.Text, "The file '" + strFile + "' could not be read.");
                return false;
            }

            // set text
            this.rtxScript.Text = strText;

            // all done
            return true;
        }

        /// <summary>
        /// Writes the editor text as plain text. DefaultExt adds .txt when the user types a name
        /// without an extension; cancelling or a write failure returns false.
        /// </summary>
        private bool SaveScript()
        {
            // select file
            var dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Title = "Save Script";
            dlg.DefaultExt = "txt";
            dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }

            // attempt to write text
            var strFile = dlg.FileName;
            var strText = this.rtxScript.Text;
            try
            {
                System.IO.File.WriteAllText(strFile, strText);
            }
            catch
            {
                UIHelpers.ShowDlgExclamation(this.Text, "The file '" + strFile + "' could not be written to.");
                return false;
            }

            // all done
            return true;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Resets the editor, the message list, the output and the status light. It leaves the
        /// context and variables panes and the session's own state untouched.
        /// </summary>
        private void ClearScript()
        {
            this.rtxScript.Text = string.Empty;

            this.lvMessages.Items.Clear();

            this.ClearOutput();

            this.SetStatusNone();

            this.RefreshUI();
        }

        /// <summary>
        /// Clears the output before the check, so only the Compiling and Finished lines from this
        /// check appear. The wait cursor and status text surround only the session call.
        /// </summary>
        private void CheckSyntax()
        {
            // reset output
            this.ClearOutput();

            // execute without running
            UIHelpers.SayStatusMessage("Checking script syntax...");
            UIHelpers.ShowWaitCursor();
            var strScriptText = this.rtxScript.Text;
            this.ScriptingSession.CheckScriptFromText(strScriptText);
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();

            // show results
            this.ShowMessages();
            this.ShowContext();
            this.ShowVariables();
        }

        /// <summary>
        /// Follows the same sequence as CheckSyntax, then reconciles model windows, because a
        /// script can create or detach models.
        /// </summary>
        private void RunScript()
        {
            // reset output
            this.ClearOutput();

            // run script
            UIHelpers.SayStatusMessage("Running script...");
            UIHelpers.ShowWaitCursor();
            var strScriptText = this.rtxScript.Text;
            this.ScriptingSession.RunScriptFromText(strScriptText);
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();

            // show results
            this.ShowMessages();
            this.ShowContext();
            this.ShowVariables();

            this.UpdateAfterRun();
        }

        #endregion
        #region Messages

        /// <summary>
        /// Rebuilds the list from scratch on each call. Line and column cells are added only for
        /// messages whose range is non-empty, so messages without a location show blank cells.
        /// </summary>
        private void ShowMessages()
        {
            // clear message list
            this.lvMessages.Items.Clear();

            // add messages
            foreach (var msg in this.ScriptingSession.Messages)
            {
                var lvi = this.lvMessages.Items.Add(msg.Text);
                if (!msg.Range.IsEmpty)
                {
                    lvi.SubItems.Add(msg.Range.Start.Line.ToString());
                    lvi.SubItems.Add(msg.Range.Start.Column.ToString());
                }

                // The Tag holds the message so that GetSelectedMessage and Go To can recover its
                // range from the selected row.
                lvi.Tag = msg;
            }

            // refresh UI
            this.RefreshUI();
        }

        /// <summary>
        /// Selects the span from the message's start to its end in the editor, then scrolls it into
        /// view and focuses the editor so the highlight is visible.
        /// </summary>
        private void GoToSelectedMessage()
        {
            var msg = this.GetSelectedMessage();
            if (msg == null)
            {
                return;
            }

            var iStartPos = this.GetTextBoxPosFromPosition(this.rtxScript, msg.Range.Start);
            var iEndPos = this.GetTextBoxPosFromPosition(this.rtxScript, msg.Range.End);

            this.rtxScript.SelectionStart = iStartPos;
            this.rtxScript.SelectionLength = iEndPos - iStartPos;
            this.rtxScript.ScrollToCaret();
            this.rtxScript.Focus();
        }

        private int GetTextBoxPosFromPosition(System.Windows.Forms.TextBoxBase txb, Eldevia.Selsaria.Scripting.StreamPosition pos)
        {
            if (pos.Line == 0)
            {
                return 0;
            }

            return (txb.GetFirstCharIndexFromLine(pos.Line - 1) + pos.Column) - 1;
        }

        /// <summary>
        /// MultiSelect is off, so at most one row can be selected; its Tag is the message stored by
        /// ShowMessages.
        /// </summary>
        private Eldevia.Selsaria.Scripting.Message GetSelectedMessage()
        {
            if (this.lvMessages.SelectedItems.Count == 0)
            {
                return null;
            }

            return (Eldevia.Selsaria.Scripting.Message)this.lvMessages.SelectedItems[0].Tag;
        }

        #endregion
        #region Context

        /// <summary>
        /// Writes one row for each of the thirteen ExecutionContext fields, then sets the status
        /// light from LastResult.
        /// </summary>
        private void ShowContext()
        {
            this.ShowContextItem("LastResult", this.ScriptingSession.ExecutionContext.LastResult);
            this.ShowContextItem("TypeModel", this.ScriptingSession.ExecutionContext.TypeModel);
            this.ShowContextItem("InstanceModel", this.ScriptingSession.ExecutionContext.InstanceModel);
            this.ShowContextItem("Language", this.ScriptingSession.ExecutionContext.Language);
            this.ShowContextItem("Tag", this.ScriptingSession.ExecutionContext.Tag);
            this.ShowContextItem("Package", this.ScriptingSession.ExecutionContext.Package);
            this.ShowContextItem("EnumeratedType", this.ScriptingSession.ExecutionContext.EnumeratedType);
            this.ShowContextItem("EnumeratedItem", this.ScriptingSession.ExecutionContext.EnumeratedItem);
            this.ShowContextItem("Class", this.ScriptingSession.ExecutionContext.Class);
            this.ShowContextItem("Property", this.ScriptingSession.ExecutionContext.Property);
            this.ShowContextItem("Attribute", this.ScriptingSession.ExecutionContext.Attribute);
            this.ShowContextItem("SemiAssociation", this.ScriptingSession.ExecutionContext.SemiAssociation);
            this.ShowContextItem("Association", this.ScriptingSession.ExecutionContext.Association);

            // Three states follow from LastResult: no result yet shows Unknown, true shows OK, and
            // false shows Fail.
            if (this.ScriptingSession.ExecutionContext.LastResult == null)
            {
                this.SetStatusNone();
            }
            else if (this.ScriptingSession.ExecutionContext.LastResult == true)
            {
                this.SetStatusOK();
            }
            else
            {
                this.SetStatusFail();
            }

            this.RefreshUI();
        }

        /// <summary>
        /// Turns a context value into display text, throwing for any value that is not null, bool,
        /// string, Model or ModelPart. On the first call a row is added in gray; later calls turn
        /// the value red when its text differs from the previous call and otherwise reset it to the
        /// row colour. For example, Class going from n/a to a class name turns red.
        /// </summary>
        private void ShowContextItem(string strName, object oValue)
        {
            string strText;
            if (oValue == null)
            {
                strText = "n/a";
            }
            else if (oValue is bool)
            {
                var b = (bool)oValue;
                strText = b.ToString();
            }
            else if (oValue is string)
            {
                var s = (string)oValue;
                strText = s;
            }
            else if (oValue is Eldevia.Selsaria.ModellingEngine.Model)
            {
                var mo = (Eldevia.Selsaria.ModellingEngine.Model)oValue;
                strText = mo.AsText;
            }
            else if (oValue is Eldevia.Selsaria.ModellingEngine.ModelPart)
            {
                var mp = (Eldevia.Selsaria.ModellingEngine.ModelPart)oValue;
                strText = mp.AsText;
            }
            else
            {
                throw new ArgumentOutOfRangeException(nameof(oValue));
            }

            // The lookup by key finds the row through the Name assigned when it was added.
            if (this.lvContext.Items.ContainsKey(strName))
            {
                // update item
                var lvi = this.lvContext.Items[strName];
                // Must be false, or the row style would override the per-cell colour set next.
                lvi.UseItemStyleForSubItems = false;
                var lvsi = lvi.SubItems[1];
                if (lvsi.Text == strText)
                {
                    lvsi.ForeColor = lvi.ForeColor;
                }
                else
                {
                    lvsi.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Red);
                }

                lvsi.Text = strText;

                // The tag is set only on update and only for models and model elements. Any other
                // value clears it, so a row whose value changes to text or to "n/a" carries no
                // entity.
                if ((oValue is Eldevia.Selsaria.ModellingEngine.Model) || (oValue is Eldevia.Selsaria.ModellingEngine.ModelElement))
                {
                    lvi.Tag = oValue;
                }
                else
                {
                    lvi.Tag = null;
                }
            }
            else
            {
                // add item
                var lvi = this.lvContext.Items.Add(strName);
                lvi.UseItemStyleForSubItems = false;
                lvi.SubItems.Add(strText).ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Gray);
                // Setting Name is what lets ContainsKey and the key indexer find this row on the
                // next call.
                lvi.Name = strName;
            }
        }

        /// <summary>
        /// Returns the selected row's Tag, which is null when nothing is selected or when the row
        /// holds no model or element.
        /// </summary>
        private object GetSelectedContextEntity()
        {
            if (this.lvContext.SelectedItems.Count == 0)
            {
                return null;
            }

            var lvi = this.lvContext.SelectedItems[0];
            if (lvi.Tag == null)
            {
                return null;
            }

            return lvi.Tag;
        }

        /// <summary>
        /// Activates the window for the entity's model. For an element, it then shows the element's
        /// properties in that window. The casts assume ActivateModel returns a WndTypeModel for a
        /// type model element's owner and a WndInstanceModel for an instance model element's owner;
        /// any other entity type throws.
        /// </summary>
        private void GoToSelectedContextEntity()
        {
            var oEntity = this.GetSelectedContextEntity();
            if (oEntity == null)
            {
                return;
            }

            var mo = oEntity as Eldevia.Selsaria.ModellingEngine.Model;
            if (mo != null)
            {
                Facade.ActivateModel(mo);
                return;
            }

            var tme = oEntity as Eldevia.Selsaria.ModellingEngine.TypeModelElement;
            if (tme != null)
            {
                var tmd = (WndTypeModel)Facade.ActivateModel(tme.OwnerModel);
                tmd.ShowModelElementProperties(tme);
                return;
            }

            var ime = oEntity as Eldevia.Selsaria.ModellingEngine.InstanceModelElement;
            if (ime != null)
            {
                var imd = (WndInstanceModel)Facade.ActivateModel(ime.OwnerModel);
                imd.ShowModelElementProperties(ime);
                return;
            }

            throw new ArgumentOutOfRangeException(nameof(oEntity));
        }

        #endregion
        #region Variables

        /// <summary>
        /// Rebuilds the list sorted by name. Each value is formatted by the session according to
        /// the variable's data type.
        /// </summary>
        private void ShowVariables()
        {
            // clear variables list
            this.lvVariables.Items.Clear();

            // add variables
            var vars = from va in this.ScriptingSession.Variables orderby va.Name select va;
            foreach (var va in vars)
            {
                var lvi = this.lvVariables.Items.Add(va.Name);
                lvi.SubItems.Add(va.TypeName);
                lvi.SubItems.Add(this.ScriptingSession.FormatValue(va.DataType, va.Value));

                lvi.Tag = va;
            }

            // refresh UI
            this.RefreshUI();
        }

        #endregion
        #region Output

        private void ClearOutput()
        {
            this.rtxOutput.Text = string.Empty;
        }

        private void SayInOutputWrite(string strTextLine)
        {
            this.SayInOutput(strTextLine, System.Drawing.KnownColor.Navy);
        }

        private void SayInOutputSystem(string strTextLine)
        {
            this.SayInOutput(strTextLine, System.Drawing.KnownColor.DarkSlateGray);
        }

        private void SayInOutputError(string strTextLine)
        {
            this.SayInOutput(strTextLine, System.Drawing.KnownColor.DarkRed);
        }

        /// <summary>
        /// AppendText takes the current SelectionColor, so the colour is set before the append and
        /// the previous colour restored after. Each call adds exactly one line.
        /// </summary>
        private void SayInOutput(string strTextLine, System.Drawing.KnownColor kcol)
        {
            var colSave = this.rtxOutput.SelectionColor;
            this.rtxOutput.SelectionColor = System.Drawing.Color.FromKnownColor(kcol);
            this.rtxOutput.AppendText(strTextLine + Environment.NewLine);
            this.rtxOutput.SelectionColor = colSave;
        }

        #endregion
        #region Status

        /// <summary>
        /// Shown before any result exists and after Clear; the empty tooltip replaces any text left
        /// from an earlier run.
        /// </summary>
        private void SetStatusNone()
        {
            this.tslaStatus.Text = "Unknown";
            this.tslaStatus.Image = Properties.Resources.LedGrey;
            this.tslaStatus.ToolTipText = string.Empty;
        }

        private void SetStatusOK()
        {
            this.tslaStatus.Text = "OK";
            this.tslaStatus.Image = Properties.Resources.LedGreen;
            this.tslaStatus.ToolTipText = "Done with no messages.";
        }

        private void SetStatusFail()
        {
            this.tslaStatus.Text = "Fail";
            this.tslaStatus.Image = Properties.Resources.LedRed;
            this.tslaStatus.ToolTipText = "Done with messages. Check the messages pane for more information.";
        }

        #endregion

        #region Window events

        /// <summary>
        /// Marking the event handled stops the F1 request from travelling up to the parent form.
        /// </summary>
        private void WndScripting_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Facade.ShowContextHelpWindow("ScriptingSession");
            hlpevent.Handled = true;
        }

        #endregion
        #region Scripting session events

        /// <summary>
        /// With messages present, the Messages tab is brought forward so the problems are visible
        /// without a click.
        /// </summary>
        private void ScriptingSession_Finished(object sender, EventArgs e)
        {
            if (this.ScriptingSession.Messages.Count == 0)
            {
                this.SayInOutputSystem("Done.");
            }
            else
            {

                this.SayInOutputError("Done with " + UIHelpers.GetCountAsText(this.ScriptingSession.Messages.Count, "message", "messages") + ".");
                this.tabMain.SelectedTab = this.tapMessages;
            }
        }

        /// <summary>
        /// Re-reads the whole context so the rows reflect the session after the detach.
        /// </summary>
        private void ScriptingSession_ModelDetached(object sender, Eldevia.Selsaria.Scripting.ModelEventArgs e)
        {
            this.ShowContext();
        }

        /// <summary>
        /// Marks the model unsaved and redraws its window, since the script may have added elements
        /// the window does not yet show.
        /// </summary>
        private void ScriptingSession_ModelChanged(object sender, Eldevia.Selsaria.Scripting.ModelEventArgs e)
        {
            Facade.SetModelDirtyFlag(e.Target, true);
            Facade.RefreshModel(e.Target); // in case of new type model elements, ...
        }

        /// <summary>
        /// A save made by the script clears the model's unsaved flag in the designer.
        /// </summary>
        private void ScriptingSession_ModelSaved(object sender, Eldevia.Selsaria.Scripting.ModelEventArgs e)
        {
            Facade.SetModelDirtyFlag(e.Target, false);
        }

        #endregion
        #region UI events

        private void miScriptingLoad_Click(object sender, EventArgs e)
        {
            this.OpenScript();
        }

        private void miScriptingSave_Click(object sender, EventArgs e)
        {
            this.SaveScript();
        }

        private void miScriptingClear_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only above 500 characters. A script of exactly 500 characters
            // clears without asking.
            if (this.rtxScript.Text.Length > 500)
            {
                if (!UIHelpers.AskOKCancel("Clear Script", "Are you sure that you want to delete everything in the scripting pane?"))
                {
                    return;
                }
            }

            this.ClearScript();
        }

        private void miScriptingCheckSyntax_Click(object sender, EventArgs e)
        {
            this.CheckSyntax();
        }

        private void miScriptingRun_Click(object sender, EventArgs e)
        {
            this.RunScript();
        }

        private void miScriptingGoTo_Click(object sender, EventArgs e)
        {
            // Only the Messages and Context tabs support Go To; any other tab throws. RefreshUI
            // keeps the item disabled there, which stops forwarded clicks because PerformClick
            // does nothing on a disabled item.
            if (this.tabMain.SelectedTab == this.tapMessages)
            {
                this.GoToSelectedMessage();
            }
            else if (this.tabMain.SelectedTab == this.tapContext)
            {
                this.GoToSelectedContextEntity();
            }
            else
            {
                throw new ArgumentOutOfRangeException(nameof(this.tabMain.SelectedTab));
            }
        }

        /// <summary>
        /// Each toolbar button forwards to its menu item, so the menu handler, with the menu item's
        /// enabled state, governs both.
        /// </summary>
        private void tsbuLoad_Click(object sender, EventArgs e)
        {
            this.miScriptingLoad.PerformClick();
        }

        private void tsbuSave_Click(object sender, EventArgs e)
        {
            this.miScriptingSave.PerformClick();
        }

        private void tsbuClear_Click(object sender, EventArgs e)
        {
            this.miScriptingClear.PerformClick();
        }

        private void tsbuCheckSyntax_Click(object sender, EventArgs e)
        {
            this.miScriptingCheckSyntax.PerformClick();
        }

        private void tsbuRun_Click(object sender, EventArgs e)
        {
            this.miScriptingRun.PerformClick();
        }

        private void tsbuGoTo_Click(object sender, EventArgs e)
        {
            this.miScriptingGoTo.PerformClick();
        }

        /// <summary>
        /// Enables each editor command from the box's state at the moment the menu opens. Cut and
        /// Copy need a selection; Paste needs plain text on the clipboard.
        /// </summary>
        private void cmuScript_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.miScriptUndo.Enabled = this.rtxScript.CanUndo;
            this.miScriptRedo.Enabled = this.rtxScript.CanRedo;
            this.miScriptCut.Enabled = this.rtxScript.SelectedText.Length > 0;
            this.miScriptCopy.Enabled = this.rtxScript.SelectedText.Length > 0;
            this.miScriptPaste.Enabled = this.rtxScript.CanPaste(System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text));
        }

        private void miScriptUndo_Click(object sender, EventArgs e)
        {
            this.rtxScript.Undo();
        }

        private void miScriptRedo_Click(object sender, EventArgs e)
        {
            this.rtxScript.Redo();
        }

        private void miScriptCut_Click(object sender, EventArgs e)
        {
            this.rtxScript.Cut();
        }

        private void miScriptCopy_Click(object sender, EventArgs e)
        {
            this.rtxScript.Copy();
        }

        /// <summary>
        /// Pastes only the plain-text form, so formatting from rich clipboard content never reaches
        /// the script.
        /// </summary>
        private void miScriptPaste_Click(object sender, EventArgs e)
        {
            this.rtxScript.Paste(System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text));
        }

        private void miScriptSelectAll_Click(object sender, EventArgs e)
        {
            this.rtxScript.SelectAll();
        }

        /// <summary>
        /// Changing the selected message can change whether Go To is available.
        /// </summary>
        private void lvMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        /// <summary>
        /// A double-click goes through the Go To menu item, so it does nothing while that item is
        /// disabled.
        /// </summary>
        private void lvMessages_DoubleClick(object sender, EventArgs e)
        {
            this.miScriptingGoTo.PerformClick();
        }

        private void lvContext_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        private void lvContext_DoubleClick(object sender, EventArgs e)
        {
            this.miScriptingGoTo.PerformClick();
        }

        /// <summary>
        /// Go To depends on which tab is showing, so switching tabs re-evaluates it.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        /// <summary>
        /// Double-clicking the status light jumps to the Messages tab that explains a Fail.
        /// </summary>
        private void tslaStatus_DoubleClick(object sender, EventArgs e)
        {
            this.tabMain.SelectedTab = this.tapMessages;
        }

        #endregion
    }
}
