using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable HeuristicUnreachableCode

namespace Eldevia.Basics.WinForms.Controls
{
    /// <summary>
    /// A text box for URLs, including a web navigation button.
    /// </summary>
    [Description("A text box for URLs, including a web navigation button.")]
    [DefaultEvent("TextChanged")]
    [DefaultProperty("Text")]
    [Designer(typeof(UrlTextBoxDesigner))]
    [ToolboxItem(true)]
    public class UrlTextBox : UserControl
    {
        /// <summary>
        /// InitializeComponent must run before the setters, which all touch txMain or tsbuBrowse.
        /// Prefix is set before Text because the Text setter ends in GetUrl, which reads Prefix.
        /// </summary>
        public UrlTextBox()
        {
            InitializeComponent();

            Prefix = m_strDefaultPrefix;
            Text = km_strDefaultText;
            ReadOnly = km_bDefaultReadOnly;
            MaximumLength = km_iDefaultMaximumLength;
            ShowData();
        }

        #region Events

        /// <summary>
        /// Indicates that the text in the box has been changed.
        /// </summary>
        [Description("Indicates that the text in the box has been changed.")]
        [Browsable(true)]
        public new event EventHandler? TextChanged
        {
            // Forwards to the base event. It is raised by OnTextChanged from txMain_TextChanged,
            // so subscribers see edits made in the inner box.
            add => base.TextChanged += value;
            remove => base.TextChanged -= value;
        }

        /// <summary>
        /// Indicates that web browsing has been launched.
        /// </summary>
        [Description("Indicates that web browsing has been launched.")]
        [Browsable(true)]
        public event EventHandler? BrowsePerformed;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the prefix to add to the text in the control to compose a full URL.
        /// </summary>
        [Description("Gets or sets the prefix to add to the text in the control to compose a full URL.")]
        [Browsable(true)]
        [DefaultValue(m_strDefaultPrefix)]
        public string Prefix { get; set; }

        /// <summary>
        /// Gets or sets the text displayed on the control.
        /// </summary>
        [Description("Gets or sets the text displayed on the control.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultText)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => txMain.Text;
            set
            {
                // A null value is stored as empty text, so the empty-text checks elsewhere cover
                // it.
                txMain.Text = value ?? string.Empty;
                // Refreshes even when the text is unchanged, in which case the inner box raises no
                // TextChanged.
                ShowData();
            }
        }

        /// <summary>
        /// Gets or sets the Url in the control.
        /// </summary>
        [Description("Gets or sets the Url in the control.")]
        [Browsable(false)]
        [DefaultValue(km_strDefaultUrl)]
        public Uri? Url
        {
            // Parsed on every read. The result is null for empty text or text that stays malformed
            // after the prefix is applied.
            get => GetUrl();
            // Stores the absolute form, so reading Text afterwards can differ from the Uri's
            // original string.
            set => Text = value?.AbsoluteUri ?? string.Empty; // calls ShowData
        }

        /// <summary>
        /// Gets whether the text in the box is a well-formed URL.
        /// </summary>
        [Description("Gets whether the text in the box is a well-formed URL.")]
        [Browsable(false)]
        public bool IsWellFormed => Text == string.Empty || GetUrl() != null;

        /// <summary>
        /// Gets or sets whether the control is read-only.
        /// </summary>
        [Description("Gets or sets whether the control is read-only.")]
        [Browsable(true)]
        [DefaultValue(km_bDefaultReadOnly)]
        public bool ReadOnly
        {
            get => txMain.ReadOnly;
            set
            {
                // RefreshUI does not look at ReadOnly, so browsing stays available on a read-only
                // box.
                txMain.ReadOnly = value;
                RefreshUI();
            }
        }

        /// <summary>
        /// Gets or sets the maximum length of the URL.
        /// </summary>
        [Description("Gets or sets the maximum length of the URL.")]
        [Browsable(true)]
        [DefaultValue(km_iDefaultMaximumLength)]
        public int MaximumLength
        {
            get => txMain.MaxLength;
            // The default of 32767 matches the TextBox default.
            set => txMain.MaxLength = value;
        }

        #endregion

        #region UI operations

        /// <summary>
        /// Shows the data sources in the UI, including enabling/disabling controls as appropriate.
        /// </summary>
        protected void ShowData()
        {
            RefreshUI();
        }

        /// <summary>
        /// Refreshes the UI.
        /// </summary>
        protected void RefreshUI()
        {
            // Any non-empty text enables the button, even malformed text. Clicking it then browses
            // nowhere and raises no BrowsePerformed.
            tsbuBrowse.Enabled = Text != string.Empty;

            if (tsbuBrowse.Enabled)
            {
                var uri = GetUrl();

                if (uri != null)
                {
                    tsbuBrowse.ToolTipText = $"Browse to {uri.AbsoluteUri}";
                    tsbuBrowse.Image = Properties.Resources.BrowseWeb;
                }
                else
                {
                    // Malformed text keeps the button enabled but swaps in the can't-browse image
                    // and names the raw text in the tooltip.
                    tsbuBrowse.ToolTipText = $"Can't browse to incorrectly-formatted URL {Text}";
                    tsbuBrowse.Image = Properties.Resources.CantBrowseWeb;
                }
            }
            else
            {
                // Empty text leaves the normal image on a disabled button, with no tooltip.
                tsbuBrowse.ToolTipText = null;
                tsbuBrowse.Image = Properties.Resources.BrowseWeb;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handle the TextChanged event on the URL box.
        /// </summary>
        private void txMain_TextChanged(object? sender, EventArgs e)
        {
            // The button is updated before TextChanged is raised, so handlers see a current state.
            RefreshUI();
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Handle the Browse button click.
        /// </summary>
        private void tsbuBrowse_Click(object? sender, EventArgs e)
        {
            // BrowsePerformed is raised only when a URL was formed and handed to the shell.
            if (BrowseToUrl())
            {
                BrowsePerformed?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Url operations

        /// <summary>
        /// Gets the current Url, or null if not specified.
        /// </summary>
        /// <returns>The Url, if any.</returns>
        protected Uri? GetUrl()
        {
            // Empty text is "no URL", which IsWellFormed treats as acceptable.
            if (Text == string.Empty)
            {
                return null;
            }

            var strValueToTest = Text;

            // Text that is already an absolute URL is used as is. Otherwise, with Prefix P and
            // text T not starting with P (ignoring case), P + T is tested instead. Prefix must be
            // non-null here, because StartsWith throws on null.
            if (!Uri.IsWellFormedUriString(strValueToTest, UriKind.Absolute) &&
                Prefix != string.Empty && !Text.StartsWith(Prefix, StringComparison.InvariantCultureIgnoreCase))
            {
                strValueToTest = Prefix + strValueToTest;
            }

            // The Uri is built only from a string that passed the well-formed check; anything else
            // yields null.
            return Uri.IsWellFormedUriString(strValueToTest, UriKind.Absolute) ? new Uri(strValueToTest) : null;
        }

        /// <summary>
        /// Browses to the specified Url.
        /// </summary>
        /// <returns>True if browse went okay, false otherwise.</returns>
        protected bool BrowseToUrl()
        {
            // Uses the same parsing as the tooltip, so the button's image and what gets opened
            // agree.
            var uri = GetUrl();
            string? strUri;

            if (uri == null)
            {
                strUri = null;
            }
            else
            {
                strUri = uri.AbsoluteUri;
            }

            if (strUri == null)
            {
                return false;
            }

            // The shell receives the absolute form of the URL, not the raw text.
            WindowsShell.ExploreToURL(strUri);

            return true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txMain = new TextBox();
            paDpiFix = new Panel();
            tsMain = new ToolStrip();
            tsbuBrowse = new ToolStripButton();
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
            txMain.Size = new Size(222, 23);
            txMain.TabIndex = 0;
            txMain.TextChanged += txMain_TextChanged;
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
            tsMain.Items.AddRange(new ToolStripItem[] { tsbuBrowse });
            tsMain.Location = new Point(218, 0);
            tsMain.Name = "tsMain";
            tsMain.RenderMode = ToolStripRenderMode.System;
            tsMain.Size = new Size(32, 23);
            tsMain.TabIndex = 1;
            // 
            // tsbuBrowse
            // 
            tsbuBrowse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuBrowse.Image = Properties.Resources.BrowseWeb;
            tsbuBrowse.ImageTransparentColor = Color.Magenta;
            tsbuBrowse.Name = "tsbuBrowse";
            tsbuBrowse.Size = new Size(23, 20);
            tsbuBrowse.Click += tsbuBrowse_Click;
            // 
            // UrlTextBox
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(paDpiFix);
            Margin = new Padding(4, 3, 4, 3);
            Name = "UrlTextBox";
            Size = new Size(250, 23);
            paDpiFix.ResumeLayout(false);
            paDpiFix.PerformLayout();
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        #region Controls

        /// <summary>
        /// Textbox for specifying the Url.
        /// </summary>
        private TextBox txMain;

        /// <summary>
        /// DPI-fixing panel (to avoid expanding the control if the text overflows.
        /// </summary>
        private Panel paDpiFix;

        /// <summary>
        /// Tool strip.
        /// </summary>
        private ToolStrip tsMain;

        /// <summary>
        /// Browse button.
        /// </summary>
        private ToolStripButton tsbuBrowse;

        #endregion

        #region Defaults

        // Initial property values

        /// <summary>
        /// Default Url prefix. Can be blank if not used.
        /// </summary>
        private const string m_strDefaultPrefix = "";

        /// <summary>
        /// Default text.
        /// </summary>
        private const string km_strDefaultText = "";

        /// <summary>
        /// Default Url.
        /// </summary>
        private const System.Uri km_strDefaultUrl = null!;

        /// <summary>
        /// Default read-only state.
        /// </summary>
        private const bool km_bDefaultReadOnly = false;

        /// <summary>
        /// Default maximum length.
        /// </summary>
        private const int km_iDefaultMaximumLength = 32767;

        #endregion
    }

    /// <summary>
    /// Designer for the UrlTextBox control.
    /// </summary>
    internal class UrlTextBoxDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        /// <summary>
        /// Gets various selection rules, like locked or not.
        /// </summary>
        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                // Only horizontal resizing in the designer; the height follows the inner text box.
                return System.Windows.Forms.Design.SelectionRules.Visible | System.Windows.Forms.Design.SelectionRules.Moveable | System.Windows.Forms.Design.SelectionRules.LeftSizeable | System.Windows.Forms.Design.SelectionRules.RightSizeable;
            }
        }

        /// <summary>
        /// Gets the snap lines, including the text baseline.
        /// </summary>
        public override System.Collections.IList SnapLines
        {
            get
            {
                var coli = base.SnapLines;

                // Baseline at a fixed 15 pixels, matching the 23-pixel design height.
                coli.Add(new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
                    15));

                return coli;
            }
        }
    }
}
