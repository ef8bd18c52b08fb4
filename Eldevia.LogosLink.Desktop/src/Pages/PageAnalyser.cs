/*
 * A base tab page for running an analyser over a loaded dataset and showing its results. A
 * subclass overrides Analyser and LoadedDataset, adds its parameter controls, then calls SetUp,
 * which sets the page identifier, title and image key and lays out the parameter row and chart
 * buttons. The Run button runs the analyser in a long operation with progress forwarded to the
 * dataset window, then calls ShowData on success and RefreshUI either way. RefreshUI recomputes
 * the secondary-parameter button text and whether Export is enabled. Subclasses fill the Export
 * menu through the AddExport helpers, and raise navigation and sync requests through the events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.Desktop.Dialogs;
using SD = System.Drawing;
using SDC = System.Drawing.Color;

namespace Eldevia.LogosLink.Desktop.Pages
{
    /// <summary>
    /// Run and RePrepare dereference Analyser and LoadedDataset, which are null here, so a usable
    /// page must come from a subclass that overrides both.
    /// </summary>
    internal class PageAnalyser : PageDatasetTab
    {
        public PageAnalyser()
            : base()
        {
            InitializeComponent();

            // tsMain2 exists only after InitializeComponent, so the merge must follow it; the
            // strip itself is created hidden.
            MergeToolStrip(tsMain2);
        }

        /// <summary>
        /// The two flags only decide which chart buttons are visible; what those buttons do comes
        /// from overrides of the chart methods.
        /// </summary>
        protected void SetUp(LoadedDataset lds, string strTitle, bool bAllowChartResize, bool bAllowChartToggleValues)
        {
            // Each page gets a fresh identifier from the dataset and a numbered title.
            base.SetUp(lds.Dataset.GetNewIdentifier(), MakeNumberedTitle(lds, strTitle));
            ImageKey = @"Analytics" + GetBaseImageName();
            // InitialiseUI ends with RefreshUI, which reads Analyser; a null Analyser at this
            // point only leaves Export disabled.
            InitialiseUI(bAllowChartResize, bAllowChartToggleValues);
        }

        /// <summary>
        /// Cuts the first 12 characters of the type name, so a subclass named PageAnalyserWordCount
        /// gives WordCount and the image key AnalyticsWordCount. A subclass not named with this
        /// prefix must override this.
        /// </summary>
        protected virtual string GetBaseImageName()
            => GetType().Name.Substring("PageAnalyser".Length);

        /// <summary>
        /// Raised by subclasses through RaiseNavRequested; handlers receive the element together
        /// with a panel.
        /// </summary>
        internal event ElementAndPanelEventHandler? NavRequested;

        protected void RaiseNavRequested(Element e, Eldevia.Basics.WinForms.Controls.BetterTabControl.Panel epa)
        {
            // The null-conditional call makes raising a no-op when nobody has subscribed.
            NavRequested?.Invoke(this, new ElementAndPanelEventArgs(e, epa));
        }

        /// <summary>
        /// Same pattern, but the arguments carry the dataset as well as the element.
        /// </summary>
        internal event LoadedDatasetEventHandler? ExternalNavRequested;

        protected void RaiseExternalNavRequested(LoadedDataset lds, Element e)
        {
            ExternalNavRequested?.Invoke(this, new LoadedDatasetEventArgs(lds, e));
        }

        /// <summary>
        /// Carries only the element, with no panel or dataset.
        /// </summary>
        internal event ElementEventHandler? SyncRequested;

        protected void RaiseSyncRequested(Element e)
        {
            SyncRequested?.Invoke(this, new ElementEventArgs(e));
        }

        /// <summary>
        /// Called from Run and open to overrides; on any status other than FinishedSuccess it
        /// prepares again and refreshes, so Export's state follows the new status.
        /// </summary>
        internal virtual void RePrepare()
        {
            // Ready output is kept. Preparing again would discard results the page is still
            // showing.
            if (Analyser.Status != AnalyserStatus.FinishedSuccess)
            {
                Analyser.Prepare();
                RefreshUI();
            }
        }

        /// <summary>
        /// This getter is never set here, so it returns null unless a subclass overrides it.
        /// </summary>
        protected virtual LoadedDataset LoadedDataset
        {
            get;
        }

        /// <summary>
        /// This getter is never set here, so it returns null unless a subclass overrides it.
        /// </summary>
        protected virtual Analyser Analyser
        {
            get;
        }

        /// <summary>
        /// Fits the top row to which of the two parameter areas have controls; when both have
        /// controls the designer layout stays as it is.
        /// </summary>
        private void InitialiseUI(bool bAllowChartResize, bool bAllowChartToggleValues)
        {
            // The child counts are read only here, so subclasses must add their parameter controls
            // before calling SetUp.
            if (paMainParameters.Controls.Count == 0)
            {
                if (pupSecondaryParameters.Controls.Count == 0)
                { // nothing to show whatsoever
                    // With no parameters at all, the top row collapses and the results fill the
                    // page.
                    tlpMain.RowStyles[0].Height = 0;
                }
                else
                { // paMainParams empty, pupSecondaryParams not empty
                    // Only secondary parameters: the empty main panel is hidden and the dropdown
                    // keeps its right-hand column.
                    paMainParameters.Visible = false;
                }
            }
            else if (pupSecondaryParameters.Controls.Count == 0)
            { // some main parameter and no secondary parameter
                ddbuSecondaryParameters.Visible = false;
                // Only main parameters: the dropdown is hidden and the main panel takes both 50%
                // columns.
                tlpMain.SetColumnSpan(paMainParameters, 2);
            }
            // The separator shows when at least one chart button does.
            tssepChart.Visible = bAllowChartResize | bAllowChartToggleValues;
            // Each chart button follows its own flag, e.g. resize allowed and toggle not shows the
            // separator, Larger and Smaller, and hides the toggle.
            tsbuChartMakeLarger.Visible = bAllowChartResize;
            tsbuChartMakeSmaller.Visible = bAllowChartResize;
            tsbuChartToggleValues.Visible = bAllowChartToggleValues;

            // Sets the secondary button text and the Export state at once, before any run.
            RefreshUI();
        }

        /// <summary>
        /// Creates a submenu entry with no click action; pass it as tsmiParent to the other Add
        /// methods to nest items under it.
        /// </summary>
        protected ToolStripMenuItem AddExportCommandGroup(string strText, System.Drawing.Image? img, ToolStripMenuItem? tsmiParent = null)
        {
            ToolStripMenuItem tsmi = new ToolStripMenuItem(strText, img);
            if (tsmiParent == null)
            {
                ddbuExport.DropDownItems.Add(tsmi);
            }
            else
            {
                tsmiParent.DropDownItems.Add(tsmi);
            }
            return tsmi;
        }

        /// <summary>
        /// Items appear in call order. Only items added without a parent count toward
        /// ddbuExport.DropDownItems, and RefreshUI enables Export only when that top-level count is
        /// above zero.
        /// </summary>
        protected ToolStripMenuItem AddExportCommand(string strText, System.Drawing.Image? img, Action ac, ToolStripMenuItem? tsmiParent = null)
        {
            // The click arguments are dropped, so export actions take no parameters.
            ToolStripMenuItem tsmi = new ToolStripMenuItem(strText, img, (_, _) => ac());
            if (tsmiParent == null)
            {
                ddbuExport.DropDownItems.Add(tsmi);
            }
            else
            {
                tsmiParent.DropDownItems.Add(tsmi);
            }
            return tsmi;
        }

        /// <summary>
        /// The separator goes at the current end of the chosen menu, so call it between the
        /// commands it divides.
        /// </summary>
        protected ToolStripSeparator AddExportSeparator(ToolStripMenuItem? tsmiParent = null)
        {
            ToolStripSeparator tssep = new ToolStripSeparator();
            if (tsmiParent == null)
            {
                ddbuExport.DropDownItems.Add(tssep);
            }
            else
            {
                tsmiParent.DropDownItems.Add(tssep);
            }
            return tssep;
        }

        /// <summary>
        /// Called at setup, after runs, from RePrepare and when the secondary popup closes.
        /// </summary>
        internal protected override void RefreshUI()
        {
            // A space is always prefixed, so the default empty text gives a single space.
            ddbuSecondaryParameters.Text = @" " + GetSecondaryParametersText();
            // Export needs finished output and at least one item added through AddExportCommand or
            // its siblings. The null check covers refreshes before a subclass has an analyser.
            ddbuExport.Enabled = Analyser != null && Analyser.Status == AnalyserStatus.FinishedSuccess
                && ddbuExport.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Subclasses override this to summarise their secondary parameters on the dropdown button.
        /// </summary>
        protected virtual string GetSecondaryParametersText() => String.Empty;

        /// <summary>
        /// These do nothing by default. Their buttons stay hidden unless SetUp allows them.
        /// </summary>
        protected virtual void MakeChartsLarger()
        {
        }

        protected virtual void MakeChartsSmaller()
        {
        }

        protected virtual void ToggleChartValues()
        {
        }

        /// <summary>
        /// Returns true only when the analyser ends with FinishedSuccess; an exception or a failure
        /// status both end in a dialog and false.
        /// </summary>
        private bool Run()
        {
            LoadedDataset.DatasetWindow.BeginLongOperation(@"Running analyser...");
            // Forwards the analyser's progress reports and completion to the dataset window's
            // progress display.
            Analyser.Progress += (_, e) => LoadedDataset.DatasetWindow.ShowProgress(e.Progress);
            Analyser.ProgressDone += (_, _) => LoadedDataset.DatasetWindow.ShowProgressDone();
            // RePrepare calls Prepare again and refreshes the UI, unless Prepare has already left
            // the output ready.
            Analyser.Prepare();
            RePrepare();
            // Exceptions end in a dialog rather than propagating. The finally block still closes
            // the long operation, so the window does not stay busy.
            try
            {
                Analyser.Run();
            }
            catch (Exception e)
            {
                // Title is the numbered page title set in SetUp.
                CommonDialogs.ShowDlgException(Title, @"Unexpected error when running the analyser.", e);
            }
            finally
            {
                LoadedDataset.DatasetWindow.EndLongOperation();
            }
            // Success is judged by status, not by the absence of an exception, so a run that fails
            // quietly still reports FailMessage.
            if (Analyser.Status == AnalyserStatus.FinishedSuccess)
            {
                return true;
            }
            else
            {
                // Two line breaks set FailMessage apart as its own paragraph in the dialog.
                CommonDialogs.ShowDlgExclamation(Title, @"The analyser could not be run." + Environment.NewLine + Environment.NewLine + Analyser.FailMessage);
                // Refreshes so Export reflects the failed status.
                RefreshUI();
                return false;
            }
        }

        /// <summary>
        /// Returns true at or under the limit: 5000 of 5000 passes without asking, 5001 asks. The
        /// default button is the first one.
        /// </summary>
        protected bool GuardAgainstTooMuchData(int iActual, int iSuggestedMax)
        {
            if (iActual <= iSuggestedMax)
            {
                return true;
            }
            else
            {
                // The count appears in the question, and the dialog answer becomes the result the
                // caller acts on.
                return CommonDialogs.GetDlgConfirmation(Title, $"The analytics produced {iActual} data points, which may be too many to display.\nDo you want to continue?", MessageBoxDefaultButton.Button1);
            }
        }

        private void ddbuSecondaryParameters_Click(object sender, EventArgs e)
        {
            // A click on the main part of the button opens the popup as well, not just the arrow.
            ddbuSecondaryParameters.ShowDropDown();
        }

        private void pupSecondaryParameters_CloseUp(object sender, EventArgs e)
        {
            // Refreshes on close so the button text reflects the edited secondary parameters.
            RefreshUI();
        }

        private void tsbuRun_Click(object sender, EventArgs e)
        {
            // ShowData runs only after a successful run. On failure Run has already refreshed, and
            // the refresh here repeats it.
            if (!Run())
            {
                RefreshUI();
                return;
            }
            // Reached only after a successful run, so the refresh that follows can enable Export.
            ShowData();
            RefreshUI();
        }

        /// <summary>
        /// Each chart button forwards to its virtual method, which does nothing unless a subclass
        /// overrides it.
        /// </summary>
        private void tsbuChartMakeLarger_Click(object sender, EventArgs e)
        {
            MakeChartsLarger();
        }

        private void tsbuChartMakeSmaller_Click(object sender, EventArgs e)
        {
            MakeChartsSmaller();
        }

        /// <summary>
        /// The toggle button starts checked and flips its Checked state on each click before Click
        /// is raised, so an override can read tsbuChartToggleValues.Checked to learn the new state.
        /// </summary>
        private void tsbuChartToggleValues_Click(object sender, EventArgs e)
        {
            ToggleChartValues();
        }

        /// <summary>
        /// Disposing the designer container also releases pupSecondaryParameters and bmanMain,
        /// which were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a two-column table with a fixed 29-pixel parameter row over a results row that
        /// takes the rest; the secondary popup sits hidden inside paResults and opens from the
        /// dropdown button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ddbuSecondaryParameters = new DevExpress.XtraEditors.DropDownButton();
            pupSecondaryParameters = new DevExpress.XtraBars.PopupControlContainer(components);
            bmanMain = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            tsMain2 = new System.Windows.Forms.ToolStrip();
            tsbuRun = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ddbuExport = new System.Windows.Forms.ToolStripDropDownButton();
            tssepChart = new System.Windows.Forms.ToolStripSeparator();
            tsbuChartMakeLarger = new System.Windows.Forms.ToolStripButton();
            tsbuChartMakeSmaller = new System.Windows.Forms.ToolStripButton();
            tsbuChartToggleValues = new System.Windows.Forms.ToolStripButton();
            paResults = new System.Windows.Forms.Panel();
            paMainParameters = new System.Windows.Forms.Panel();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            tsMain2.SuspendLayout();
            paResults.SuspendLayout();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // ddbuSecondaryParameters
            // 
            ddbuSecondaryParameters.Appearance.Options.UseTextOptions = true;
            ddbuSecondaryParameters.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ddbuSecondaryParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            ddbuSecondaryParameters.DropDownControl = pupSecondaryParameters;
            ddbuSecondaryParameters.Location = new System.Drawing.Point(403, 3);
            ddbuSecondaryParameters.MenuManager = bmanMain;
            ddbuSecondaryParameters.Name = "ddbuSecondaryParameters";
            ddbuSecondaryParameters.Size = new System.Drawing.Size(394, 23);
            ddbuSecondaryParameters.TabIndex = 1;
            ddbuSecondaryParameters.Text = "(ddbuParameters)";
            ddbuSecondaryParameters.Click += ddbuSecondaryParameters_Click;
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pupSecondaryParameters.Location = new System.Drawing.Point(224, 148);
            pupSecondaryParameters.Manager = bmanMain;
            pupSecondaryParameters.Name = "pupSecondaryParameters";
            pupSecondaryParameters.ShowCloseButton = true;
            pupSecondaryParameters.Size = new System.Drawing.Size(307, 107);
            pupSecondaryParameters.TabIndex = 0;
            pupSecondaryParameters.Visible = false;
            pupSecondaryParameters.CloseUp += pupSecondaryParameters_CloseUp;
            // 
            // bmanMain
            // 
            bmanMain.DockControls.Add(barDockControlTop);
            bmanMain.DockControls.Add(barDockControlBottom);
            bmanMain.DockControls.Add(barDockControlLeft);
            bmanMain.DockControls.Add(barDockControlRight);
            bmanMain.Form = this;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = bmanMain;
            barDockControlTop.Size = new System.Drawing.Size(800, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 600);
            barDockControlBottom.Manager = bmanMain;
            barDockControlBottom.Size = new System.Drawing.Size(800, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = bmanMain;
            barDockControlLeft.Size = new System.Drawing.Size(0, 600);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(800, 0);
            barDockControlRight.Manager = bmanMain;
            barDockControlRight.Size = new System.Drawing.Size(0, 600);
            // 
            // tsMain2
            // 
            tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuRun, toolStripSeparator1, ddbuExport, tssepChart, tsbuChartMakeLarger, tsbuChartMakeSmaller, tsbuChartToggleValues });
            tsMain2.Location = new System.Drawing.Point(0, 25);
            tsMain2.Name = "tsMain2";
            tsMain2.Size = new System.Drawing.Size(800, 25);
            tsMain2.TabIndex = 0;
            tsMain2.Visible = false;
            // 
            // tsbuRun
            // 
            tsbuRun.Image = Properties.Resources.Run;
            tsbuRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuRun.Name = "tsbuRun";
            tsbuRun.Size = new System.Drawing.Size(48, 22);
            tsbuRun.Text = "Run";
            tsbuRun.ToolTipText = "Run analyser";
            tsbuRun.Click += tsbuRun_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ddbuExport
            // 
            ddbuExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ddbuExport.Image = Properties.Resources.Export;
            ddbuExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            ddbuExport.Name = "ddbuExport";
            ddbuExport.Size = new System.Drawing.Size(29, 22);
            ddbuExport.ToolTipText = "Export analytics results";
            // 
            // tssepChart
            // 
            tssepChart.Name = "tssepChart";
            tssepChart.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuChartMakeLarger
            // 
            tsbuChartMakeLarger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuChartMakeLarger.Image = Properties.Resources.ChartLarger;
            tsbuChartMakeLarger.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuChartMakeLarger.Name = "tsbuChartMakeLarger";
            tsbuChartMakeLarger.Size = new System.Drawing.Size(23, 22);
            tsbuChartMakeLarger.ToolTipText = "Make charts larger";
            tsbuChartMakeLarger.Click += tsbuChartMakeLarger_Click;
            // 
            // tsbuChartMakeSmaller
            // 
            tsbuChartMakeSmaller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuChartMakeSmaller.Image = Properties.Resources.ChartSmaller;
            tsbuChartMakeSmaller.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuChartMakeSmaller.Name = "tsbuChartMakeSmaller";
            tsbuChartMakeSmaller.Size = new System.Drawing.Size(23, 22);
            tsbuChartMakeSmaller.ToolTipText = "Make charts smaller";
            tsbuChartMakeSmaller.Click += tsbuChartMakeSmaller_Click;
            // 
            // tsbuChartToggleValues
            // 
            tsbuChartToggleValues.Checked = true;
            tsbuChartToggleValues.CheckOnClick = true;
            tsbuChartToggleValues.CheckState = System.Windows.Forms.CheckState.Checked;
            tsbuChartToggleValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuChartToggleValues.Image = Properties.Resources.ShowValueLabels;
            tsbuChartToggleValues.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuChartToggleValues.Name = "tsbuChartToggleValues";
            tsbuChartToggleValues.Size = new System.Drawing.Size(23, 22);
            tsbuChartToggleValues.ToolTipText = "Show or hide values on charts";
            tsbuChartToggleValues.Click += tsbuChartToggleValues_Click;
            // 
            // paResults
            // 
            tlpMain.SetColumnSpan(paResults, 2);
            paResults.Controls.Add(pupSecondaryParameters);
            paResults.Dock = System.Windows.Forms.DockStyle.Fill;
            paResults.Location = new System.Drawing.Point(3, 32);
            paResults.Name = "paResults";
            paResults.Size = new System.Drawing.Size(794, 540);
            paResults.TabIndex = 2;
            // 
            // paMainParameters
            // 
            paMainParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            paMainParameters.Location = new System.Drawing.Point(3, 3);
            paMainParameters.Name = "paMainParameters";
            paMainParameters.Size = new System.Drawing.Size(394, 23);
            paMainParameters.TabIndex = 0;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpMain.Controls.Add(paMainParameters, 0, 0);
            tlpMain.Controls.Add(ddbuSecondaryParameters, 1, 0);
            tlpMain.Controls.Add(paResults, 0, 1);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 25);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(800, 575);
            tlpMain.TabIndex = 1;
            // 
            // PageAnalyser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Controls.Add(tsMain2);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "PageAnalyser";
            Size = new System.Drawing.Size(800, 600);
            Controls.SetChildIndex(barDockControlTop, 0);
            Controls.SetChildIndex(barDockControlBottom, 0);
            Controls.SetChildIndex(barDockControlRight, 0);
            Controls.SetChildIndex(barDockControlLeft, 0);
            Controls.SetChildIndex(tsMain2, 0);
            Controls.SetChildIndex(tlpMain, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            tsMain2.ResumeLayout(false);
            tsMain2.PerformLayout();
            paResults.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Owns the popup and bar manager; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DropDownButton ddbuSecondaryParameters;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Subclasses add their secondary parameter controls here before SetUp, which reads its
        /// child count.
        /// </summary>
        protected DevExpress.XtraBars.PopupControlContainer pupSecondaryParameters;
        protected DevExpress.XtraBars.BarManager bmanMain;
        private System.Windows.Forms.ToolStrip tsMain2;
        private System.Windows.Forms.ToolStripButton tsbuRun;
        /// <summary>
        /// Spans both table columns in the second row and fills it.
        /// </summary>
        protected System.Windows.Forms.Panel paResults;
        /// <summary>
        /// Main parameter controls go here; an empty panel is hidden or collapses the top row.
        /// </summary>
        protected System.Windows.Forms.Panel paMainParameters;
        protected System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton ddbuExport;
        private System.Windows.Forms.ToolStripSeparator tssepChart;
        private System.Windows.Forms.ToolStripButton tsbuChartMakeLarger;
        private System.Windows.Forms.ToolStripButton tsbuChartMakeSmaller;
        protected System.Windows.Forms.ToolStripButton tsbuChartToggleValues;
    }
}
