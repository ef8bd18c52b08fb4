using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Eldevia.Basics.WinForms.Controls.Properties;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>A path box with an explore button.</summary>
[Description("A path box with an explore button.")]
[DefaultEvent(nameof(ExploreRequested))]
[DefaultProperty(nameof(Text))]
[ToolboxItem(true)]
[Designer(typeof(PathBoxExploreDesigner))]
public class PathBoxExplore : UserControl
{
    /// <summary>Indicates that explore has been requested.</summary>
    [Description("Indicates that explore has been requested.")]
    [Browsable(true)]
    public event EventHandler ExploreRequested;

    // default UI values
    private const string km_strDefaultText = "";
    private const PathBoxMode km_ptxmDefaultMode = PathBoxMode.File;

    private IContainer components;
    private TextBox txMain;
    private Panel paDpiFix;
    private ToolStrip tsMain;
    private ToolStripButton tsbuExplore;

    /// <summary>Gets or sets the text displayed on the control.</summary>
    [Description("Gets or sets the text displayed on the control.")]
    [Browsable(true)]
    [DefaultValue(km_strDefaultText)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override string Text
    {
        get => txMain.Text;
        // Null is stored as an empty string. Each assignment re-checks the path and updates the
        // button state and tooltip.
        set { txMain.Text = value ?? string.Empty; ShowData(); }
    }

    /// <summary>Gets or sets the path box mode.</summary>
    [Description("Gets or sets the path box mode.")]
    [Browsable(true)]
    [DefaultValue(km_ptxmDefaultMode)]
    public PathBoxMode Mode
    {
        get => field;
        // Changing the mode re-evaluates existence as a file or as a directory.
        set { field = value; ShowData(); }
    }

    /// <summary>Gets or sets the file system info object for the text in the control.</summary>
    [Description("Gets or sets the file system info object for the text in the control.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FileSystemInfo FileSystemInfo
    {
        get { return GetFileSystemInfo(); }
        // Null clears the box through the Text setter's null handling.
        set { Text = value != null ? value.FullName : null; }
    }

    /// <summary>Gets whether the associated file system object exists.</summary>
    [Description("Gets whether the associated file system object exists.")]
    [Browsable(false)]
    public bool Exists => GetFileSystemInfo()?.Exists ?? false;

    /// <summary>Initializes a new instance of the <see cref="PathBoxExplore" /> class.</summary>
    public PathBoxExplore()
    {
        // This must precede the defaults, because the setters touch txMain and tsbuExplore.
        InitializeComponent();

        // init default state
        Text = km_strDefaultText;
        Mode = km_ptxmDefaultMode;

        ShowData();
    }

    /// <summary>Shows the data on the control.</summary>
    protected void ShowData() => RefreshUI();

    /// <summary>Refreshes the UI.</summary>
    protected void RefreshUI()
    {
        // Only exactly empty text disables the button. Whitespace-only text enables it, the info
        // object then fails to build, and the path shows as not existing.
        tsbuExplore.Enabled = txMain.Text != string.Empty;
        if (tsbuExplore.Enabled)
        {
            var fsiObj = GetFileSystemInfo();
            // Existence is checked only when Text or Mode is set, so the icon does not follow
            // later changes on disk.
            if (fsiObj != null && fsiObj.Exists)
            {
                tsbuExplore.ToolTipText = $"Explore to {txMain.Text}";
                tsbuExplore.Image = Resources.Explore;
            }
            else
            {
                tsbuExplore.ToolTipText = $"The {GetModeText()} '{txMain.Text}' does not exist.";
                tsbuExplore.Image = Resources.CantExplore;
            }
        }
        else
        {
            tsbuExplore.ToolTipText = null;
            tsbuExplore.Image = Resources.Explore;
        }
    }

    /// <summary>Gets the file system info object.</summary>
    /// <returns>A file system info arg object.</returns>
    protected FileSystemInfo GetFileSystemInfo()
    {
        // try getting a file system info
        try
        {
            // Constructor exceptions for unusable paths, such as empty or malformed text, are
            // turned into null.
            switch (Mode)
            {
                case PathBoxMode.File:
                    return new FileInfo(txMain.Text);
                case PathBoxMode.Directory:
                    return new DirectoryInfo(txMain.Text);
            }
        }
        catch
        {
            return null;
        }

        // This is reached only for a Mode value that neither case handles, since both cases
        // return.
        throw new InvalidOperationException("Unknown path box mode: " + Mode);
    }

    /// <summary>Gets the mode text.</summary>
    /// <returns>The text that corresponds to the mode.</returns>
    protected string GetModeText()
    {
        switch (Mode)
        {
            case PathBoxMode.File:
                return "file";
            case PathBoxMode.Directory:
                return "directory";

            default:
                throw new InvalidOperationException("Unknown path box mode: " + Mode);
        }
    }

    /// <summary>Explores to the file system object.</summary>
    /// <returns>Whether the action was successful.</returns>
    protected bool ExploreToFileSystemObject()
    {
        // get the file system info
        var fsiObj = GetFileSystemInfo();
        // A missing or unusable path does nothing and returns false, so ExploreRequested is not
        // raised.
        if (fsiObj == null || !fsiObj.Exists) return false;

        // explore based on the mode
        switch (Mode)
        {
            case PathBoxMode.File:
                WindowsShell.ExploreToFile(fsiObj.FullName);
                break;

            case PathBoxMode.Directory:
                WindowsShell.ExploreToFolder(fsiObj.FullName);
                break;

            default:
                throw new InvalidOperationException("Unknown path box mode: " + Mode);
        }

        // return
        return true;
    }

    /// <summary>Handles the event raised when the control requests an explore.</summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event arguments.</param>
    private void tsbuExplore_Click(object sender, EventArgs e)
    {
        // The event is raised only after the shell call has returned for an existing path.
        if (ExploreToFileSystemObject())
            ExploreRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Cleans up any resources being used.</summary>
    /// <param name="disposing">Whether managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>Initializes the components of the control.</summary>
    private void InitializeComponent()
    {
        txMain = new TextBox();
        paDpiFix = new Panel();
        tsMain = new ToolStrip();
        tsbuExplore = new ToolStripButton();
        paDpiFix.SuspendLayout();
        tsMain.SuspendLayout();
        SuspendLayout();
        //
        // txMain
        //
        txMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txMain.Location = new Point(0, 0);
        txMain.Margin = new Padding(4, 3, 4, 3);
        txMain.Name = "txMain";
        txMain.ReadOnly = true;
        txMain.Size = new Size(219, 23);
        txMain.TabIndex = 0;
        //
        // paDpiFix
        //
        paDpiFix.Controls.Add(tsMain);
        paDpiFix.Controls.Add(txMain);
        paDpiFix.Dock = DockStyle.Fill;
        paDpiFix.Location = new Point(0, 0);
        paDpiFix.Name = "paDpiFix";
        paDpiFix.Size = new Size(250, 23);
        paDpiFix.TabIndex = 0;
        //
        // tsMain
        //
        tsMain.Dock = DockStyle.Right;
        tsMain.GripStyle = ToolStripGripStyle.Hidden;
        tsMain.Items.AddRange(new ToolStripItem[] { tsbuExplore });
        tsMain.Location = new Point(218, 0);
        tsMain.Name = "tsMain";
        tsMain.RenderMode = ToolStripRenderMode.System;
        tsMain.Size = new Size(32, 23);
        tsMain.TabIndex = 2;
        //
        // tsbuExplore
        //
        tsbuExplore.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuExplore.Image = Resources.Explore;
        tsbuExplore.ImageTransparentColor = Color.Magenta;
        tsbuExplore.Name = "tsbuExplore";
        tsbuExplore.Size = new Size(23, 20);
        tsbuExplore.Click += tsbuExplore_Click;
        //
        // PathBoxExplore
        //
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(paDpiFix);
        Margin = new Padding(4, 3, 4, 3);
        Name = "PathBoxExplore";
        Size = new Size(250, 23);
        paDpiFix.ResumeLayout(false);
        paDpiFix.PerformLayout();
        tsMain.ResumeLayout(false);
        tsMain.PerformLayout();
        ResumeLayout(false);
    }
}

/// <summary>
/// In the designer the width can be resized and the height stays fixed.
/// </summary>
internal class PathBoxExploreDesigner : ControlDesigner
{
    public override SelectionRules SelectionRules => SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;

    public override IList SnapLines
    {
        get
        {
            var lst = base.SnapLines;
            // The baseline snap line sits 2 * 7 + 1 = 15 pixels from the top.
            lst.Add(new SnapLine(SnapLineType.Baseline, 2 * 7 + 1));
            return lst;
        }
    }
}
