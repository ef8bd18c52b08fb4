/*
 * Shows report text in a ReportViewer inside a dataset tab, with a tool bar of its own that is
 * merged into the host when the tab is chosen. After construction, SetUp has to run: it stores the
 * dataset, gives the tab a new identifier and a numbered title, loads the text into the viewer and
 * shows it. The font and export buttons only forward to the viewer. The find box drives forward
 * and reverse searches that begin at the viewer's current selection. RefreshUI enables the find
 * buttons only when the find box has text.
 */
using Eldevia.LogosLink.Desktop.Controls;
using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages;

/// <summary>
/// A page for viewing a report.
/// </summary>
internal class PageReport : PageDatasetTab
{
    private LoadedDataset m_lds;
    private System.ComponentModel.IContainer components;
    private ToolStrip tsMain2;
    private ReportViewer repvMain;
    private ToolStripButton tsbuFontLarger;
    private ToolStripButton tsbuFontSmaller;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsbuSaveText;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripLabel toolStripLabel1;
    private ToolStripTextBox tstxFind;
    private ToolStripButton tsbuFindPrevious;
    private ToolStripButton tsbuFindNext;
    /// <summary>
    /// Holds the position returned by the last search, or -1 when nothing was found; each search
    /// recomputes it from the viewer's selection.
    /// </summary>
    private int m_iFindTextPos = -1;


    /// <summary>
    /// Creates a new, blank PageReport.
    /// </summary>
    public PageReport()
    {
        InitializeComponent();

        // Tell the tab control to merge if this tab is chosen, and use the given ToolStrip as the tab-specific tool bar
        MergeToolStrip(tsMain2);
    }


    /// <summary>
    /// Sets up this PageReport to show the given report, which is child of the given dataset.
    /// </summary>
    /// <param name="lds">The dataset related to the given report.</param>
    /// <param name="strTitle">Any natural title of the report.</param>
    /// <param name="strImageKey">The key of the image to show for this page.</param>
    /// <param name="strContent">The text of the report to display.</param>
    internal void SetUp(LoadedDataset lds, string strTitle, string strImageKey, string strContent)
    {
        m_lds = lds;

        // The tab's key is a new identifier taken from the dataset, not one taken from the report
        // content.
        base.SetUp(m_lds.Dataset.GetNewIdentifier(), MakeNumberedTitle(m_lds, strTitle));
        ImageKey = strImageKey;

        repvMain.SetUp(m_lds, strContent);

        ShowData();
    }


    /// <summary>
    /// Sets the current UI state to match whatever is selected, or sets the UI
    /// to empty defaults if nothing is selected.
    /// </summary>
    protected internal override void RefreshUI()
    {
        base.RefreshUI();

        string strFind = tstxFind.Text;
        // An empty find box disables both find buttons, which also makes the Enter shortcut below
        // do nothing, since PerformClick ignores disabled items.
        tsbuFindPrevious.Enabled = strFind.Length > 0;
        tsbuFindNext.Enabled = strFind.Length > 0;
    }


    private void tsbuFontLarger_Click(object sender, EventArgs e)
    {
        repvMain.MakeTextLarger();
    }

    private void tsbuFontSmaller_Click(object sender, EventArgs e)
    {
        repvMain.MakeTextSmaller();
    }

    private void tsbuSaveText_Click(object sender, EventArgs e)
    {
        repvMain.ExportText(Title);
    }

    private void tstxFind_TextChanged(object sender, EventArgs e)
    {
        RefreshUI();
    }

    private void tstxFind_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            // Shift+Enter searches backwards and plain Enter searches forwards.
            if (e.Shift)
            {
                tsbuFindPrevious.PerformClick();
            }
            else
            {
                tsbuFindNext.PerformClick();
            }

            e.Handled = true;
            // Also drops the KeyPress, so the Enter character is not handled any further.
            e.SuppressKeyPress = true;  // stop 'dinging'
        }
    }

    private void tsbuFindPrevious_Click(object sender, EventArgs e)
    {
        string strFind = tstxFind.Text;

        // The reverse search covers 0 up to the selection start, so the match now selected is left
        // out. Example: in "ab ab" with the selection at 3, the range 0..3 finds index 0. At 0
        // there is nothing before the selection, so it beeps.
        m_iFindTextPos = repvMain.SelectionStart;
        if (m_iFindTextPos > 0)
        {
            m_iFindTextPos = repvMain.Find(strFind, 0, m_iFindTextPos, RichTextBoxFinds.Reverse);
            if (m_iFindTextPos == -1)
            {
                System.Media.SystemSounds.Beep.Play();
            }
        }
        else
        {
            System.Media.SystemSounds.Beep.Play();
        }
    }

    private void tsbuFindNext_Click(object sender, EventArgs e)
    {
        string strFind = tstxFind.Text;

        // The search starts after the selection's end, so a match selected at 3 with length 2 is
        // skipped and the search begins at 5.
        m_iFindTextPos = repvMain.SelectionStart + repvMain.SelectionLength;
        m_iFindTextPos = repvMain.Find(strFind, m_iFindTextPos, RichTextBoxFinds.None);
        // -1 means no further match; nothing else changes apart from the beep.
        if (m_iFindTextPos == -1)
        {
            System.Media.SystemSounds.Beep.Play();
        }
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">If true, disposes of all managed resources.</param>
    protected override void Dispose( bool disposing )
    {
        if( disposing && (components != null) )
        {
            components.Dispose();
        }

        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tsMain2 = new System.Windows.Forms.ToolStrip();
        this.tsbuFontLarger = new System.Windows.Forms.ToolStripButton();
        this.tsbuFontSmaller = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
        this.tstxFind = new System.Windows.Forms.ToolStripTextBox();
        this.tsbuFindPrevious = new System.Windows.Forms.ToolStripButton();
        this.tsbuFindNext = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbuSaveText = new System.Windows.Forms.ToolStripButton();
        this.repvMain = new Eldevia.LogosLink.Desktop.Controls.ReportViewer();
        this.tsMain2.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain2
        // 
        this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuFontLarger,
            this.tsbuFontSmaller,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.tstxFind,
            this.tsbuFindPrevious,
            this.tsbuFindNext,
            this.toolStripSeparator1,
            this.tsbuSaveText});
        this.tsMain2.Location = new System.Drawing.Point(0, 25);
        this.tsMain2.Name = "tsMain2";
        this.tsMain2.Size = new System.Drawing.Size(450, 25);
        this.tsMain2.TabIndex = 3;
        this.tsMain2.Visible = false;
        // 
        // tsbuFontLarger
        // 
        this.tsbuFontLarger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuFontLarger.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.TextLarger;
        this.tsbuFontLarger.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuFontLarger.Name = "tsbuFontLarger";
        this.tsbuFontLarger.Size = new System.Drawing.Size(23, 22);
        this.tsbuFontLarger.ToolTipText = "Make the text larger";
        this.tsbuFontLarger.Click += new System.EventHandler(this.tsbuFontLarger_Click);
        // 
        // tsbuFontSmaller
        // 
        this.tsbuFontSmaller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuFontSmaller.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.TextSmaller;
        this.tsbuFontSmaller.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuFontSmaller.Name = "tsbuFontSmaller";
        this.tsbuFontSmaller.Size = new System.Drawing.Size(23, 22);
        this.tsbuFontSmaller.ToolTipText = "Make the text smaller";
        this.tsbuFontSmaller.Click += new System.EventHandler(this.tsbuFontSmaller_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripLabel1
        // 
        this.toolStripLabel1.Name = "toolStripLabel1";
        this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
        this.toolStripLabel1.Text = "Find:";
        // 
        // tstxFind
        // 
        this.tstxFind.Name = "tstxFind";
        this.tstxFind.Size = new System.Drawing.Size(100, 25);
        this.tstxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstxFind_KeyDown);
        this.tstxFind.TextChanged += new System.EventHandler(this.tstxFind_TextChanged);
        // 
        // tsbuFindPrevious
        // 
        this.tsbuFindPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuFindPrevious.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.FindPrevious;
        this.tsbuFindPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuFindPrevious.Name = "tsbuFindPrevious";
        this.tsbuFindPrevious.Size = new System.Drawing.Size(23, 22);
        this.tsbuFindPrevious.ToolTipText = "Find previous occurrence";
        this.tsbuFindPrevious.Click += new System.EventHandler(this.tsbuFindPrevious_Click);
        // 
        // tsbuFindNext
        // 
        this.tsbuFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuFindNext.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.FindNext;
        this.tsbuFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuFindNext.Name = "tsbuFindNext";
        this.tsbuFindNext.Size = new System.Drawing.Size(23, 22);
        this.tsbuFindNext.ToolTipText = "Find next occurrence";
        this.tsbuFindNext.Click += new System.EventHandler(this.tsbuFindNext_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // tsbuSaveText
        // 
        this.tsbuSaveText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuSaveText.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Export;
        this.tsbuSaveText.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuSaveText.Name = "tsbuSaveText";
        this.tsbuSaveText.Size = new System.Drawing.Size(23, 22);
        this.tsbuSaveText.ToolTipText = "Save the text in the report to a file";
        this.tsbuSaveText.Click += new System.EventHandler(this.tsbuSaveText_Click);
        // 
        // repvMain
        // 
        this.repvMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.repvMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.repvMain.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.repvMain.Location = new System.Drawing.Point(0, 25);
        this.repvMain.Name = "repvMain";
        this.repvMain.ReadOnly = true;
        this.repvMain.ShowSelectionMargin = true;
        this.repvMain.Size = new System.Drawing.Size(450, 275);
        this.repvMain.TabIndex = 1;
        this.repvMain.Text = "";
        this.repvMain.WordWrap = false;
        // 
        // PageReport
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.repvMain);
        this.Controls.Add(this.tsMain2);
        this.Name = "PageReport";
        this.Size = new System.Drawing.Size(450, 300);
        this.Controls.SetChildIndex(this.tsMain2, 0);
        this.Controls.SetChildIndex(this.repvMain, 0);
        this.tsMain2.ResumeLayout(false);
        this.tsMain2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
