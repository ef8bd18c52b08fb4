using System.ComponentModel;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// Shows and edits the text content of a text container (a document, an ontology, an
/// argumentation model or an agency model), with its language, and highlights ranges of it.
/// Edits stay in the editor; the host reads TextContent when the editor validates and stores it.
/// </summary>
public class TextContentEditor : UserControl
{
    #region Data members

    private IContainer components = null;
    private ToolStrip tsMain;
    private ToolStripLabel tslaLanguage;
    private ToolStripComboBox tscbLanguage;
    private RichTextBox rtbMain;

    private IContainsText m_contx;
    private Language m_lang;
    private bool m_bIsHardReadOnly;
    private bool m_bIsTextReadOnly;
    private bool m_bIsShowing;
    // The last highlight asked for; it is shown again after the text or the options are refreshed.
    private IEnumerable<TextRange> m_trsHighlight1 = [];
    private IEnumerable<TextRange> m_trsHighlight2 = [];
    private bool m_bIsDoubleHighlight;

    #endregion

    #region Constructors

    public TextContentEditor()
    {
        InitializeComponent();

        UseHighlighting = true;
        foreach (BetterEnumItem<Language> bei in Eldevia.LogosLink.Common.BetterEnums.LanguageEnum.AllItems)
            tscbLanguage.Items.Add(bei);
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised when the user picks another language; TextContent then carries it.
    /// </summary>
    public event EventHandler LanguageChanged;

    /// <summary>
    /// Raised when the selected range of the text changes.
    /// </summary>
    public event EventHandler SelectionChanged;

    #endregion

    #region Properties

    /// <summary>
    /// When set, the text and the language can't be changed, whatever the text content allows.
    /// </summary>
    [DefaultValue(false)]
    public bool IsHardReadOnly
    {
        get => m_bIsHardReadOnly;
        set
        {
            m_bIsHardReadOnly = value;
            RefreshUI();
        }
    }

    /// <summary>
    /// When cleared, the highlight requests are ignored.
    /// </summary>
    [DefaultValue(true)]
    public bool UseHighlighting { get; set; }

    /// <summary>
    /// The text content as edited here: the text shown and the language picked, in the container
    /// given to SetUp. TextContent turns the box's line breaks back into paragraph marks.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal TextContent TextContent => new(m_contx, rtbMain.Text, m_lang, false, true);

    /// <summary>
    /// The selected range of the text; an empty range when nothing is selected.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal TextRange SelectedRange
    {
        get => TextRange.FromStartAndLength(rtbMain.SelectionStart, rtbMain.SelectionLength);
        set
        {
            if (value.IsEmpty)
                rtbMain.Select(rtbMain.SelectionStart, 0);
            else
                rtbMain.Select(value.Start, value.Length);
            rtbMain.ScrollToCaret();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal string SelectedText => TextContent.GetTextFromRange(SelectedRange);

    #endregion

    #region Methods

    /// <summary>
    /// Binds the editor to the container whose text content it shows, and shows it.
    /// </summary>
    internal void SetUp(IContainsText contx)
    {
        m_contx = contx;
        RefreshOptions();
        ShowData();
    }

    /// <summary>
    /// Shows the container's current text content, dropping any edit not read back, and shows the
    /// last highlight again.
    /// </summary>
    internal void ShowData()
    {
        if (m_contx == null)
            return;

        TextContent txcon = m_contx.TextContent;
        m_bIsShowing = true;
        // One line break character stands for each paragraph mark, so positions in the box are
        // positions in the text.
        rtbMain.Text = txcon?.Text.Replace(LanguageUtils.DiscourseParagraphMark, '\n') ?? string.Empty;
        m_lang = txcon?.Language ?? Language.Unknown;
        m_bIsTextReadOnly = txcon?.IsTextReadOnly ?? true;
        tscbLanguage.SelectedItem = Eldevia.LogosLink.Common.BetterEnums.LanguageEnum.AllItems[m_lang];
        m_bIsShowing = false;
        ShowHighlight();
        RefreshUI();
    }

    /// <summary>
    /// Applies the content display settings: font, text colour and highlight colours.
    /// </summary>
    internal void RefreshOptions()
    {
        Settings.ContentDisplayOptions cdo = ServiceFacade.AppSettings.Settings.ContentDisplay;
        if (cdo.Font != null)
            rtbMain.Font = cdo.Font;
        rtbMain.ForeColor = cdo.FontColour;
        ShowHighlight();
    }

    internal void HighlightNone()
        => SetHighlight([], [], false);

    internal void HighlightSimple(TextRange tr)
        => SetHighlight([tr], [], false);

    internal void HighlightSimple(IEnumerable<TextRange> trs)
        => SetHighlight(trs, [], false);

    /// <summary>
    /// Highlights one range in the first double highlight colour and several in the second.
    /// </summary>
    internal void HighlightDouble(TextRange tr1, IEnumerable<TextRange> trs2)
        => SetHighlight([tr1], trs2, true);

    /// <summary>
    /// Highlights several ranges in the first double highlight colour and one in the second.
    /// </summary>
    internal void HighlightDouble(IEnumerable<TextRange> trs1, TextRange tr2)
        => SetHighlight(trs1, [tr2], true);

    private void SetHighlight(IEnumerable<TextRange> trs1, IEnumerable<TextRange> trs2, bool bIsDouble)
    {
        if (!UseHighlighting)
            return;

        m_trsHighlight1 = trs1.ToList();
        m_trsHighlight2 = trs2.ToList();
        m_bIsDoubleHighlight = bIsDouble;
        ShowHighlight();
    }

    private void ShowHighlight()
    {
        if (!UseHighlighting)
            return;

        Settings.ContentDisplayOptions cdo = ServiceFacade.AppSettings.Settings.ContentDisplay;
        // Colouring goes through the selection, which is put back afterwards without telling the
        // host.
        m_bIsShowing = true;
        int iStart = rtbMain.SelectionStart;
        int iLength = rtbMain.SelectionLength;
        rtbMain.SelectAll();
        rtbMain.SelectionBackColor = rtbMain.BackColor;
        ColourRanges(m_trsHighlight1, m_bIsDoubleHighlight ? cdo.DoubleTextHighlightColour1 : cdo.SimpleTextHighlightColour);
        ColourRanges(m_trsHighlight2, cdo.DoubleTextHighlightColour2);
        rtbMain.Select(iStart, iLength);
        m_bIsShowing = false;
    }

    private void ColourRanges(IEnumerable<TextRange> trs, Color col)
    {
        // Ranges beyond the text shown (e.g. of an older text) are skipped.
        foreach (TextRange tr in trs.Where(tr => !tr.IsEmpty && tr.End < rtbMain.TextLength))
        {
            rtbMain.Select(tr.Start, tr.Length);
            rtbMain.SelectionBackColor = col;
        }
    }

    private void RefreshUI()
    {
        rtbMain.ReadOnly = m_bIsHardReadOnly || m_bIsTextReadOnly;
        tscbLanguage.Enabled = !m_bIsHardReadOnly;
    }

    #endregion

    #region Control event handlers

    private void tscbLanguage_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (m_bIsShowing || tscbLanguage.SelectedItem is not BetterEnumItem<Language> bei)
            return;

        m_lang = bei.Value;
        LanguageChanged?.Invoke(this, EventArgs.Empty);
    }

    private void rtbMain_SelectionChanged(object sender, EventArgs e)
    {
        if (m_bIsShowing)
            return;

        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region from Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tsMain = new ToolStrip();
        this.tslaLanguage = new ToolStripLabel();
        this.tscbLanguage = new ToolStripComboBox();
        this.rtbMain = new RichTextBox();
        this.tsMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange([this.tslaLanguage, this.tscbLanguage]);
        this.tsMain.Location = new Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new Size(400, 25);
        this.tsMain.TabIndex = 0;
        // 
        // tslaLanguage
        // 
        this.tslaLanguage.Name = "tslaLanguage";
        this.tslaLanguage.Text = "Language:";
        // 
        // tscbLanguage
        // 
        this.tscbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
        this.tscbLanguage.Name = "tscbLanguage";
        this.tscbLanguage.Size = new Size(140, 25);
        this.tscbLanguage.SelectedIndexChanged += tscbLanguage_SelectedIndexChanged;
        // 
        // rtbMain
        // 
        this.rtbMain.DetectUrls = false;
        this.rtbMain.Dock = DockStyle.Fill;
        this.rtbMain.HideSelection = false;
        this.rtbMain.Location = new Point(0, 25);
        this.rtbMain.Name = "rtbMain";
        this.rtbMain.Size = new Size(400, 275);
        this.rtbMain.TabIndex = 1;
        this.rtbMain.SelectionChanged += rtbMain_SelectionChanged;
        // 
        // TextContentEditor
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.rtbMain);
        this.Controls.Add(this.tsMain);
        this.Name = "TextContentEditor";
        this.Size = new Size(400, 300);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
