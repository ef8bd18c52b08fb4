using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms.Controls.Properties;

namespace Eldevia.Basics.WinForms.Controls;

#region class ByteListEditor

/// <summary>
/// An editor for byte lists. Can show its value either as Unicode text, Base-64 or hexadecimal.
/// </summary>
[Description ("An editor for byte lists.")]
[DefaultProperty ("Base64Value")]
[DefaultEvent ("ValueChanged")]
[Designer (typeof (ByteListEditorDesigner))]
[ToolboxItem (true)]
public class ByteListEditor: UserControl
{
    /// <summary>
    /// Enumerates the possible ways to show data in the ByteListEditor.
    /// </summary>
    public enum ModeOptions
    {
        /// <summary>
        /// The control deals with Unicode text in UTF-16 (two bytes per character).
        /// Internally, this is represented as a Base-64-encoded stream of bytes.
        /// </summary>
        UnicodeText,
        /// <summary>
        /// The control directly deals with Base-64.
        /// </summary>
        Base64,
        /// <summary>
        /// The control deals with hexadecimal. Each byte is represented by two hexadecimal
        /// digits, so that a 20-byte SHA-1 hash value is shown as a forty (40)-character
        /// string of (mostly) numbers and 6 lettes [A-F]. Internally, this is valued into
        /// a Base-64-encoded stream of bytes.
        /// </summary>
        Hexadecimal
    }

    /// <summary>
    /// Current display mode. It is always written through the Mode setter, which first folds the
    /// text box into the stored value.
    /// </summary>
    private ModeOptions m_mopMode;

    #region Default settings

    private const string km_strDefaultBase64 = "";
    private const ModeOptions km_mopDefaultMode = ModeOptions.Hexadecimal;
    private const bool km_bDefaultReadOnly = false;

    #endregion

    /// <summary>
    /// The stored value is always Base-64. The text box only holds its display form in the current
    /// mode, and UpdateData copies edits back into this field.
    /// </summary>
    private string m_strBase64;

    private IContainer components;

    private TextBox txTextBox;
    private ToolStrip tsMain;
    private ToolStripButton tsbuBase64;
    private ToolStripButton tsbuHexadecimal;
    private ToolStripLabel tslaMessage;
    private ToolStripButton tsbuUnicodeText;
    private Panel paDpiFix;

    /// <summary>
    /// Initializes a new instance of ByteListEditor.
    /// </summary>
    public ByteListEditor ()
    {
        InitializeComponent ();

        // Base64Value is assigned before Mode. The Mode setter reads the box back in the old mode
        // before switching, so the value must already be shown.
        Base64Value = km_strDefaultBase64;
        Mode = km_mopDefaultMode;
        ReadOnly = km_bDefaultReadOnly;

        // The stored value is set to an empty string after the mode has been applied. This matches
        // the empty default the box already shows.
        m_strBase64 = string.Empty;

        ShowStatusOk ();
        RefreshUI ();
    }

    #region Published events

    /// <summary>
    /// Called when the value in the editor has changed.
    /// </summary>
    [Description ("Indicates that the value in the editor has changed.")]
    [Browsable (true)]
    public event EventHandler? ValueChanged;

    #endregion

    #region Published properties

    /// <summary>
    /// Gets or sets the Base64 value of the bytes in the control.
    /// </summary>
    [Description ("Gets or sets the Base64-encoded value in the control.")]
    [Browsable (true)]
    [DefaultValue (km_strDefaultBase64)]
    public string Base64Value
    {
        // Unsaved edits in the box are folded in before reading. In hexadecimal mode a non-hex
        // digit makes byte.Parse throw, so reading this property can throw while the text is
        // malformed.
        get
        {
            UpdateData ();
            return m_strBase64;
        }
        set
        {
            m_strBase64 = value;
            ShowData ();
        }
    }

    /// <summary>
    /// Gets or sets the bytes in the control.
    /// </summary>
    [Description ("Gets or sets the bytes in the control.")]
    [Browsable (false)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    public ByteList BytesValue
    {
        get
        {
            UpdateData ();
            return Base64ToBytesRaw (m_strBase64);
        }
        set
        {
            // A null byte list is rejected instead of being stored as an empty value.
            if (value == null) throw new ArgumentNullException (nameof (value));
            m_strBase64 = BytesToBase64Raw (value);
            ShowData ();
        }
    }

    /// <summary>
    /// Gets or sets the mode for showing data.
    /// </summary>
    [Description ("Gets or sets the edit mode of the control.")]
    [Browsable (true)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Visible)]
    [DefaultValue (km_mopDefaultMode)]
    public ModeOptions Mode
    {
        get
        {
            return m_mopMode;
        }
        set
        {
            // The text is read back in the old mode before switching. Without this, hex "4142"
            // would be left in the box and never converted. With it, the bytes 0x41 0x42 are shown
            // in UnicodeText mode as the single UTF-16 little-endian character U+4241.
            UpdateData ();

            m_mopMode = value;

            ShowData ();
            RefreshUI ();
        }
    }

    /// <summary>
    /// Gets whether the current value of the editor is correctly formed.
    /// </summary>
    [Description ("Gets whether the control input is correctly formed.")]
    [Browsable (false)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    public bool IsWellFormed
    {
        get
        {
            // An odd number of hex digits is rejected here. BytesToBase64 stops before an unpaired
            // last digit and would silently drop it.
            if (Mode == ModeOptions.Hexadecimal && txTextBox.TextLength % 2 > 0)
            {
                return false;
            }

            // Any failure while converting or decoding counts as malformed. Reading this property
            // also writes the box's value into the stored Base-64 as a side effect.
            try
            {
                UpdateData ();
                return Base64ToBytesRaw (m_strBase64) != null;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Gets or sets whether the control is read-only.
    /// </summary>
    [Description ("Gets or sets whether the control is read-only.")]
    [Browsable (true)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Visible)]
    [DefaultValue (km_bDefaultReadOnly)]
    public bool ReadOnly
    {
        get
        {
            return txTextBox.ReadOnly;
        }
        set
        {
            txTextBox.ReadOnly = value;
        }
    }

    #endregion

    /// <summary>
    /// Clears the contents of the editor.
    /// </summary>
    public void Clear ()
    {
        m_strBase64 = BytesToBase64Raw (ByteList.Empty);
        ShowData ();
    }

    private void RefreshUI ()
    {
        // Show proper modifiers
        tsbuUnicodeText.Checked = Mode == ModeOptions.UnicodeText;
        tsbuBase64.Checked = Mode == ModeOptions.Base64;
        tsbuHexadecimal.Checked = Mode == ModeOptions.Hexadecimal;
    }

    private void ShowStatus ()
    {
        bool bIsWellFormed = IsWellFormed;

        // The mode buttons are disabled while the text is malformed. Switching mode reads the box
        // back first, and that would fail on text it cannot convert.
        tsbuUnicodeText.Enabled = bIsWellFormed;
        tsbuBase64.Enabled = bIsWellFormed;
        tsbuHexadecimal.Enabled = bIsWellFormed;

        if (bIsWellFormed)
        {
            ShowStatusOk ();
        }
        else
        {
            ShowStatusError ();
        }

        RefreshUI ();
    }

    private void ShowStatusOk ()
    {
        tslaMessage.Text = "OK";
        tslaMessage.ForeColor = Color.FromKnownColor (KnownColor.ControlText);
    }

    private void ShowStatusError ()
    {
        tslaMessage.Text = "Error";
        tslaMessage.ForeColor = Color.DarkRed;
    }

    private void ShowData ()
    {
        // Assigning Text raises TextChanged when the text differs. That refreshes the status and
        // raises ValueChanged, so values set in code also notify listeners. An odd byte count
        // cannot be held as UTF-16 text, so such a value is shown in hexadecimal instead.
        if (Mode == ModeOptions.UnicodeText && Base64ToBytesRaw (m_strBase64)?.Length % 2 > 0)
        {
            m_mopMode = ModeOptions.Hexadecimal;
        }

        txTextBox.Text = Mode switch
        {
            ModeOptions.UnicodeText => Base64ToUnicodeText (m_strBase64),
            ModeOptions.Base64      => m_strBase64,
            ModeOptions.Hexadecimal => Base64ToBytes (m_strBase64),
            _                       => throw new InvalidOperationException ("Unknown mode: " + Mode.ToString ())
        };

        ShowStatus ();
        RefreshUI ();
    }

    /// <summary>
    /// Updates the internal value from the control value whan any change were made.
    /// </summary>
    /// <exception cref="InvalidOperationException">The mode is unrecognized.</exception>
    private void UpdateData ()
    {
        m_strBase64 = Mode switch
        {
            ModeOptions.UnicodeText => UnicodeTextToBase64 (txTextBox.Text),
            ModeOptions.Base64      => txTextBox.Text,
            ModeOptions.Hexadecimal => BytesToBase64 (txTextBox.Text),
            _                       => throw new InvalidOperationException ("Unknown mode: " + Mode.ToString ())
        };
    }

    private static ByteList Base64ToBytesRaw (string str)
    {
        return ByteList.FromBase64 (str);
    }

    private static string? Base64ToBytes (string str)
    {
        ByteList? byl = Base64ToBytesRaw (str);
        if (byl == null)
        {
            return null;
        }
        else
        {
            // Two uppercase hex digits per byte, with no separator. For example, the bytes 0x0A
            // 0xFF give "0AFF" and an empty list gives an empty string.
            return string.Join ("", byl.Select (by => by.ToString ("X2")));
        }
    }

    private static string? Base64ToUnicodeText (string str)
    {
        ByteList? byl = Base64ToBytesRaw (str);
        if (byl == null)
        {
            return null;
        }
        else
        {
            // Encoding.Unicode is UTF-16 little-endian, so each pair of bytes forms one code unit.
            return Encoding.Unicode.GetString (byl.ToArray ());
        }
    }

    private static string BytesToBase64Raw (ByteList byl)
    {
        return byl.AsBase64;
    }

    private static string UnicodeTextToBase64 (string str)
    {
        // "A" encodes to the bytes 0x41 0x00, which give "QQA=".
        return Convert.ToBase64String (Encoding.Unicode.GetBytes (str));
    }

    private static string? BytesToBase64 (string str)
    {
        // Capacity is one byte per pair of digits.
        List<byte> List = new List<byte> (str.Length / 2);

        // The bound i < Length - 1 skips an unpaired trailing digit, so "ABC" gives the single
        // byte 0xAB. An empty string gives no bytes.
        for (int i = 0; i < str.Length - 1; i += 2)
        {
            // HexNumber accepts upper and lower case and tolerates surrounding white space. Any
            // other character throws a FormatException.
            List.Add (byte.Parse (str.Substring (i, 2), System.Globalization.NumberStyles.HexNumber));
        }

        return BytesToBase64Raw (ByteList.FromBytes (List));
    }

    /// <summary>
    /// CheckOnClick toggles a button's checked state on click. The Mode setter calls RefreshUI,
    /// which sets it back to match the mode, so clicking the active button leaves it checked.
    /// </summary>
    private void tsbuUnicodeText_Click (object sender, EventArgs e)
    {
        // Consider altered value
        UpdateData ();

        // Change mode
        Mode = ModeOptions.UnicodeText;

        ShowData ();
    }

    private void tsbuBase64_Click (object sender, EventArgs e)
    {
        // Consider altered value
        UpdateData ();

        // Change mode
        Mode = ModeOptions.Base64;

        ShowData ();
    }

    private void tsbuHexadecimal_Click (object sender, EventArgs e)
    {
        // Consider altered value
        UpdateData ();

        // Change mode
        Mode = ModeOptions.Hexadecimal;

        ShowData ();
    }

    /// <summary>
    /// This runs on every keystroke, so the status label and mode buttons always reflect the
    /// current text.
    /// </summary>
    private void txTextBox_TextChanged (object sender, EventArgs e)
    {
        ShowStatus ();
        ValueChanged?.Invoke (this, EventArgs.Empty);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose (disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            txTextBox = new System.Windows.Forms.TextBox();
            tsMain = new System.Windows.Forms.ToolStrip();
            tsbuHexadecimal = new System.Windows.Forms.ToolStripButton();
            tsbuBase64 = new System.Windows.Forms.ToolStripButton();
            tsbuUnicodeText = new System.Windows.Forms.ToolStripButton();
            tslaMessage = new System.Windows.Forms.ToolStripLabel();
            paDpiFix = new System.Windows.Forms.Panel();
            tsMain.SuspendLayout();
            paDpiFix.SuspendLayout();
            SuspendLayout();
            // 
            // txTextBox
            // 
            txTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txTextBox.Location = new System.Drawing.Point(0, 0);
            txTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txTextBox.Multiline = true;
            txTextBox.Name = "txTextBox";
            txTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txTextBox.Size = new System.Drawing.Size(233, 87);
            txTextBox.TabIndex = 0;
            txTextBox.TextChanged += txTextBox_TextChanged;
            // 
            // tsMain
            // 
            tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuHexadecimal, tsbuBase64, tsbuUnicodeText, tslaMessage });
            tsMain.Location = new System.Drawing.Point(0, 90);
            tsMain.Name = "tsMain";
            tsMain.Size = new System.Drawing.Size(233, 25);
            tsMain.TabIndex = 1;
            tsMain.Text = "toolStrip1";
            // 
            // tsbuHexadecimal
            // 
            tsbuHexadecimal.CheckOnClick = true;
            tsbuHexadecimal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuHexadecimal.Image = Resources.Hexadecimal;
            tsbuHexadecimal.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuHexadecimal.Name = "tsbuHexadecimal";
            tsbuHexadecimal.Size = new System.Drawing.Size(23, 22);
            tsbuHexadecimal.ToolTipText = "Hexadecimal";
            tsbuHexadecimal.Click += tsbuHexadecimal_Click;
            // 
            // tsbuBase64
            // 
            tsbuBase64.CheckOnClick = true;
            tsbuBase64.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuBase64.Image = Resources.Base64;
            tsbuBase64.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuBase64.Name = "tsbuBase64";
            tsbuBase64.Size = new System.Drawing.Size(23, 22);
            tsbuBase64.ToolTipText = "Base64";
            tsbuBase64.Click += tsbuBase64_Click;
            // 
            // tsbuUnicodeText
            // 
            tsbuUnicodeText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuUnicodeText.Image = Resources.Unicode;
            tsbuUnicodeText.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuUnicodeText.Name = "tsbuUnicodeText";
            tsbuUnicodeText.Size = new System.Drawing.Size(23, 22);
            tsbuUnicodeText.ToolTipText = "Unicode text";
            tsbuUnicodeText.Click += tsbuUnicodeText_Click;
            // 
            // tslaMessage
            // 
            tslaMessage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tslaMessage.Name = "tslaMessage";
            tslaMessage.Size = new System.Drawing.Size(38, 22);
            tslaMessage.Text = "(msg)";
            // 
            // paDpiFix
            // 
            paDpiFix.Controls.Add(txTextBox);
            paDpiFix.Dock = System.Windows.Forms.DockStyle.Fill;
            paDpiFix.Location = new System.Drawing.Point(0, 0);
            paDpiFix.Name = "paDpiFix";
            paDpiFix.Size = new System.Drawing.Size(233, 115);
            paDpiFix.TabIndex = 0;
            // 
            // ByteListEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain);
            Controls.Add(paDpiFix);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "ByteListEditor";
            Size = new System.Drawing.Size(233, 115);
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            paDpiFix.ResumeLayout(false);
            paDpiFix.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

    }

    #endregion
}

#endregion

#region class ByteListEditorDesigner

/// <summary>
/// Designer for ByteListEditor that adds features that the original IDE designer does not implement.
/// </summary>
class ByteListEditorDesigner: System.Windows.Forms.Design.ControlDesigner
{
    /// <summary>
    /// Enumerates the snap lines shown in the control.
    /// </summary>
    public override IList SnapLines
    {
        get
        {
            // A baseline snap line is added at a fixed 15-pixel offset from the top. The designer
            // can then align the control with the text baselines of neighbouring controls.
            IList Result = base.SnapLines;

            // Add substitution for unadjusted base line
            Result.Add (new System.Windows.Forms.Design.Behavior.SnapLine (
                System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
                15));

            return Result;
        }
    }
}

#endregion

#region class ColorPicker

/// <summary>
/// A color picker with three display modes:
/// <para>Box: for backgrounds to dynamically change the color.</para>
/// <para>Line: draws a line of the selected color.</para>
/// <para>Text: for foreground, it changes the color of the text.</para>
/// </summary>
[Description ("A color picker.")]
[DefaultProperty ("SelectedColor")]
[DefaultEvent ("SelectedColorChanged")]
[Designer (typeof (ColorPickerDesigner))]
[ToolboxItem (true)]
public class ColorPicker: UserControl
{
    #region Default settings

    /// <summary>
    /// This is readonly rather than const because a Color cannot be a compile-time constant.
    /// </summary>
    private readonly Color km_coDefaultSelectedColor = Color.FromKnownColor(KnownColor.Control);
    private const DisplayModeOptions km_copdmoDefaultMode = DisplayModeOptions.Box;
    private const string km_strDefaultText = "";

    #endregion

    /// <summary>
    /// The enum starts at 1, so this field holds an undefined 0 until the constructor assigns
    /// DisplayMode. Painting with an undefined value throws.
    /// </summary>
    private DisplayModeOptions m_dmoDisplayMode;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox picMain;
    private Color m_coSelectedColor;

    /// <summary>
    /// Enumerates how the color picker should display its color.
    /// </summary>
    public enum DisplayModeOptions
    {
        /// <summary>
        /// Colors the background in a big square box.
        /// </summary>
        Box = 1,
        /// <summary>
        /// Draws a line of the selected color along the width of the control.
        /// </summary>
        Line,
        /// <summary>
        /// Colors the foreground.
        /// </summary>
        Text
    }

    /// <summary>
    /// Initializes a new instance of ColorPicker
    /// </summary>
    public ColorPicker ()
    {
        // Required for Windows Form Designer support
        InitializeComponent ();

        // Each of these setters invalidates picMain, so they must run after InitializeComponent.
        // SelectedColor goes last. Its event fires here while nobody can have subscribed yet.
        DisplayMode = km_copdmoDefaultMode;
        Text = km_strDefaultText;
        SelectedColor = km_coDefaultSelectedColor;
    }

    #region Published events

    /// <summary>
    /// Called when the selected color has changed.
    /// </summary>
    [Description ("Indicates that the selected color has been changed.")]
    [Browsable (true)]
    public event EventHandler? SelectedColorChanged;

    #endregion

    #region Published properties

    /// <summary>
    /// Gets or sets the display mode for the control.
    /// </summary>
    [Description ("Gets or sets the display mode for the control.")]
    [Browsable (true)]
    [DefaultValue (km_copdmoDefaultMode)]
    public DisplayModeOptions DisplayMode
    {
        get
        {
            return m_dmoDisplayMode;
        }
        set
        {
            m_dmoDisplayMode = value;
            ShowData ();
        }
    }

    /// <summary>
    /// Gets or sets the text of the control.
    /// </summary>
    [Description ("Gets or sets the text to show on the control.")]
    [Browsable (true)]
    [DefaultValue (km_strDefaultText)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Visible)]
    public override string Text
    {
        get
        {
            return base.Text;
        }
        set
        {
            base.Text = value;
            ShowData ();
        }
    }

    /// <summary>
    /// Gets or sets the selected color of the control.
    /// </summary>
    [Description ("Gets or sets the color selected on the control.")]
    [Browsable (true)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Visible)]
    public Color SelectedColor
    {
        get
        {
            return m_coSelectedColor;
        }
        set
        {
            m_coSelectedColor = value;
            ShowData ();
            // The event is raised on every assignment, even when the colour is unchanged. For
            // example, confirming the dialog without picking a new colour still raises it.
            SelectedColorChanged?.Invoke (this, EventArgs.Empty);
        }
    }

    #endregion

    private void ShowData ()
    {
        picMain.Invalidate ();
    }

    private void PickColor ()
    {
        // The dialog opens on the current colour, so confirming it without changes keeps that
        // colour.
        ColorDialog cd = new ColorDialog
        {
            Color = SelectedColor
        };

        // Cancelling leaves the colour unchanged and raises no event.
        if (cd.ShowDialog () != DialogResult.OK)
        {
            return;
        }

        SelectedColor = cd.Color;
    }

    /// <summary>
    /// Called when the background color changed in the control.
    /// This override shows the data again.
    /// </summary>
    protected override void OnBackColorChanged (EventArgs e)
    {
        base.OnBackColorChanged (e);

        // picMain fills the whole control. Line and Text modes draw over its background, so it
        // follows the control's background colour.
        picMain.BackColor = BackColor;

        ShowData ();
    }

    /// <summary>
    /// Called when the text in the control changes.
    /// This overload shows the data again.
    /// </summary>
    protected override void OnTextChanged (EventArgs e)
    {
        base.OnTextChanged (e);

        ShowData ();
    }

    private void ShowData_Box (Graphics g)
    {
        // Box mode colours the picture box itself. Any text is then drawn over it in ForeColor.
        picMain.BackColor = SelectedColor;

        // If there is text, draw it
        if (Text != string.Empty)
        {
            SolidBrush FontBrush = new SolidBrush(ForeColor);
            StringFormat FontFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            g.DrawString (Text, Font, FontBrush, picMain.ClientRectangle, FontFormat);
        }
    }

    private void ShowData_Line (Graphics g)
    {
        Pen NewPen = new Pen(SelectedColor, 2);
        // A 2-pixel line across the full width at the vertical middle. Integer division puts it at
        // y = 11 for a height of 23.
        g.DrawLine (NewPen, 0, picMain.Height / 2, picMain.Width, picMain.Height / 2);
    }

    private void ShowData_Text (Graphics g)
    {
        SolidBrush FontBrush = new SolidBrush(SelectedColor);
        StringFormat FontFormat = new StringFormat
        {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
        };
        // The text is centred both horizontally and vertically in the picture box.
        g.DrawString(Text, Font, FontBrush, picMain.ClientRectangle, FontFormat);
    }

    private void picMain_Click (object sender, EventArgs e)
    {
        PickColor ();
    }

    private void picMain_Paint (object? sender, PaintEventArgs e)
    {
        switch (DisplayMode)
        {
            case DisplayModeOptions.Box:
                ShowData_Box (e.Graphics);
                break;
            case DisplayModeOptions.Line:
                ShowData_Line (e.Graphics);
                break;
            case DisplayModeOptions.Text:
                ShowData_Text (e.Graphics);
                break;
            default:
                // Values outside the enum, including the unassigned 0, throw during painting.
                throw new InvalidOperationException ("Unknown display mode: " + DisplayMode.ToString ());
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
        if (disposing && components != null) 
        {
            components.Dispose ();
        }

        base.Dispose (disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent ()
    {
        this.picMain = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
        this.SuspendLayout();
        // 
        // picMain
        // 
        this.picMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.picMain.Cursor = System.Windows.Forms.Cursors.Hand;
        this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.picMain.Location = new System.Drawing.Point(0, 0);
        this.picMain.Name = "picMain";
        this.picMain.Size = new System.Drawing.Size(23, 23);
        this.picMain.TabIndex = 1;
        this.picMain.TabStop = false;
        this.picMain.Click += new System.EventHandler(this.picMain_Click);
        this.picMain.Paint += new System.Windows.Forms.PaintEventHandler(this.picMain_Paint);
        // 
        // ColorPicker
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.picMain);
        this.Name = "ColorPicker";
        this.Size = new System.Drawing.Size(23, 23);
        ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}

#endregion

#region class ColorPickerDesigner

/// <summary>
/// Designer for ColorPicker that adds features that the original IDE designer does not implement.
/// </summary>
class ColorPickerDesigner: System.Windows.Forms.Design.ControlDesigner
{
    /// <summary>
    /// Enumerates the rules for the user selecting the control.
    /// </summary>
    public override System.Windows.Forms.Design.SelectionRules SelectionRules
    {
        get
        {
            // Horizontal sizing only
            return System.Windows.Forms.Design.SelectionRules.LeftSizeable |
                System.Windows.Forms.Design.SelectionRules.RightSizeable |
                System.Windows.Forms.Design.SelectionRules.Moveable |
                System.Windows.Forms.Design.SelectionRules.Visible;
        }
    }

    /// <summary>
    /// Enumerates the snap lines shown in the control.
    /// </summary>
    public override IList SnapLines
    {
        get
        {
            IList Result = base.SnapLines;

            // Add substitution for unadjusted base line
            Result.Add (new System.Windows.Forms.Design.Behavior.SnapLine (
                System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
                15));

            return Result;
        }
    }
}

#endregion
