/*
 * Shows a font and a color as read-only text and lets the user replace both through a font dialog
 * opened by the toolbar button. Each property setter stores its value and rewrites the text box at
 * once, so the text always reflects both current properties; for example, Arial 12 pt bold with
 * Color.Red reads "Arial 12 pt bold; 'Red' R 255 G 0 B 0". SelectedFontChanged is raised only
 * after a confirmed dialog, not when code assigns the properties. A separate designer class limits
 * design-time sizing and adds a baseline snap line.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Eldevia.Basics.WinForms.Controls.Properties;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>A font picker control.</summary>
[Description("A font picker control.")]
[DefaultEvent(nameof(SelectedFontChanged))]
[DefaultProperty(nameof(SelectedFont))]
[ToolboxItem(true)]
public class FontPicker : UserControl
{
    /// <summary>Indicates that the selected font has been changed.</summary>
    [Description("Indicates that the selected font has been changed.")]
    [Browsable(true)]
    public event EventHandler SelectedFontChanged;

    private readonly Font km_fntDefaultSelectedFont = SystemFonts.MessageBoxFont;
    /// <summary>
    /// A known color, so IsNamedColor is true and its name appears in quotes in the displayed text.
    /// </summary>
    private readonly Color km_fntDefaultSelectedFontColor = Color.FromKnownColor(KnownColor.Control);

    private IContainer components;
    private Panel paDpiFix;
    private TextBox txMain;
    private ToolStrip tsMain;
    private ToolStripButton tsbuPick;

    /// <summary>Gets or sets the font selected on the control.</summary>
    [Description("Gets or sets the font selected on the control.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Font SelectedFont
    {
        get => field;
        // ShowData reads SelectedFont's Name, size and styles, so the assigned font must be
        // non-null.
        set { field = value; ShowData(); }
    }

    /// <summary>Gets or sets the font color selected on the control.</summary>
    [Description("Gets or sets the font color selected on the control.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Color SelectedFontColor
    {
        get => field;
        set { field = value; ShowData(); }
    }

    /// <summary>Initializes a new instance of the <see cref="FontPicker" /> class.</summary>
    public FontPicker()
    {
        // Must run first, because the property setters below call ShowData, which writes to
        // txMain.
        this.InitializeComponent();

        // init default state
        SelectedFont = km_fntDefaultSelectedFont;
        // Set after SelectedFont; the first ShowData call therefore still sees an empty Color and
        // prints R 0 G 0 B 0 until this line replaces it.
        SelectedFontColor = km_fntDefaultSelectedFontColor;

        ShowData();
    }

    /// <summary>Shows the data on the control.</summary>
    private void ShowData() => txMain.Text =
        $"{SelectedFont.Name} {SelectedFont.SizeInPoints} pt" +
        (SelectedFont.Bold ? " bold" : string.Empty) +
        (SelectedFont.Italic ? " italic" : string.Empty) +
        (SelectedFont.Underline ? " underline" : string.Empty) +
        (SelectedFont.Strikeout ? " strikeout" : string.Empty) +
        $";" +
        (SelectedFontColor.IsNamedColor ? " '" + SelectedFontColor.Name + "'" : string.Empty) +
        $" R {SelectedFontColor.R} G {SelectedFontColor.G} B {SelectedFontColor.B}";

    /// <summary>Picks a new font.</summary>
    private void PickFont()
    {
        // The dialog starts from the current font and its Color is preset from
        // SelectedFontColor.
        using var dlg = new FontDialog()
        {
            Font = SelectedFont,
            Color = SelectedFontColor,
            AllowScriptChange = false,
            FontMustExist = true,
            ShowColor = true,
            ShowEffects = true,
        };

        // On cancel both properties stay unchanged and no event is raised.
        if (dlg.ShowDialog() != DialogResult.OK) return;

        SelectedFont = dlg.Font;
        SelectedFontColor = dlg.Color;
        // Raised after both setters have run, so handlers see the new font and color together.
        SelectedFontChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Handles the event raised when the control requests a pick.</summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event arguments.</param>
    private void tsbuPick_Click(object sender, EventArgs e) => PickFont();

    /// <summary>Cleans up any resources being used.</summary>
    /// <param name="disposing">Whether managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        // The base Control disposal also disposes the child controls added in InitializeComponent.
        base.Dispose(disposing);
    }

    /// <summary>Initializes the components of the control.</summary>
    private void InitializeComponent()
    {
        paDpiFix = new Panel();
        txMain = new TextBox();
        tsMain = new ToolStrip();
        tsbuPick = new ToolStripButton();
        paDpiFix.SuspendLayout();
        tsMain.SuspendLayout();
        SuspendLayout();
        //
        // paDpiFix
        //
        paDpiFix.Controls.Add(tsMain);
        paDpiFix.Controls.Add(txMain);
        paDpiFix.Dock = DockStyle.Fill;
        paDpiFix.Location = new Point(0, 0);
        paDpiFix.Name = "paDpiFix";
        paDpiFix.Size = new Size(250, 23);
        paDpiFix.TabIndex = 1;
        //
        // txMain
        //
        txMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txMain.Location = new Point(0, 0);
        txMain.Margin = new Padding(4, 3, 4, 3);
        txMain.Name = "txMain";
        txMain.ReadOnly = true;
        txMain.Size = new Size(222, 23);
        txMain.TabIndex = 0;
        //
        // tsMain
        //
        tsMain.Dock = DockStyle.Right;
        tsMain.GripStyle = ToolStripGripStyle.Hidden;
        tsMain.Items.AddRange(new ToolStripItem[] { tsbuPick });
        tsMain.Location = new Point(218, 0);
        tsMain.Name = "tsMain";
        tsMain.RenderMode = ToolStripRenderMode.System;
        tsMain.Size = new Size(32, 23);
        tsMain.TabIndex = 1;
        //
        // tsbuPick
        //
        tsbuPick.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuPick.Image = Resources.Pick;
        tsbuPick.ImageTransparentColor = Color.Magenta;
        tsbuPick.Name = "tsbuPick";
        tsbuPick.Size = new Size(23, 20);
        tsbuPick.ToolTipText = "Pick a font";
        tsbuPick.Click += tsbuPick_Click;
        //
        // FontPicker
        //
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(paDpiFix);
        Name = "FontPicker";
        Size = new Size(250, 23);
        paDpiFix.ResumeLayout(false);
        paDpiFix.PerformLayout();
        tsMain.ResumeLayout(false);
        tsMain.PerformLayout();
        ResumeLayout(false);
    }
}

internal class FontPickerDesigner : ControlDesigner
{
    /// <summary>
    /// Only visibility and moving are allowed, so no resize handles appear at design time.
    /// </summary>
    public override SelectionRules SelectionRules => SelectionRules.Visible | SelectionRules.Moveable;

    public override IList SnapLines
    {
        get
        {
            var lst = base.SnapLines;
            // Adds a baseline snap line at 2 * 7 + 1 = 15 pixels from the top, after the base
            // lines.
            lst.Add(new SnapLine(SnapLineType.Baseline, 2 * 7 + 1));
            return lst;
        }
    }
}
