using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

// ReSharper disable HeuristicUnreachableCode

// ReSharper disable once CheckNamespace
namespace Eldevia.Basics.WinForms.Controls
{
    /// <summary>
    /// A search box.
    /// </summary>
    [Description("A search box.")]
    [DefaultEvent("TextChanged")]
    [DefaultProperty("Text")]
    [Designer(typeof(SearchBoxDesigner))]
    [ToolboxItem(true)]
    public class SearchBox : UserControl
    {
        /// <summary>
        /// The three states drive the text box background. ShowState throws for any other value,
        /// such as one cast from an out-of-range byte.
        /// </summary>
        public enum StateOptions : byte
        {
            Neutral = 0,
            Match,
            NoMatch,
        }

        /// <summary>
        /// Neutral follows the system window colour, so an empty or reset box looks like an
        /// ordinary text box.
        /// </summary>
        private static readonly Color km_coNeutral = Color.FromKnownColor(KnownColor.Window);
        private static readonly Color km_coMatch = Color.FromArgb(220, 255, 220);
        private static readonly Color km_coNoMatch = Color.FromArgb(255, 220, 220);

        /// <summary>
        /// Backing field for State. Write it only through State so the background colour stays in
        /// step.
        /// </summary>
        StateOptions m_staopState;

        // Defaults
        private const string km_strDefaultPlaceholderText = "Find";
        private const string km_strDefaultText = "";
        private const StateOptions km_staopDefault = StateOptions.Neutral;
        private const bool km_bDefaultSearchWhileTyping = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchBox()
        {
            // Must run first, because the property setters below forward to txMain, which is null
            // until this call.
            InitializeComponent();

            PlaceholderText = km_strDefaultPlaceholderText;
            Text = km_strDefaultText;
            // Set explicitly so ShowState paints the background even if assigning Text raised no
            // change.
            State = km_staopDefault;
            SearchWhileTyping = km_bDefaultSearchWhileTyping;
        }

        /// <summary>
        /// Indicates that the text in the control has changed.
        /// </summary>
        [Description("Indicates that the text in the control has changed.")]
        [Browsable(true)]
        public new event EventHandler? TextChanged;

        /// <summary>
        /// Indicates that the text in the control is empty.
        /// </summary>
        [Description("Indicates that the text in the control is empty.")]
        [Browsable(true)]
        public event EventHandler? TextEmpty;

        /// <summary>
        /// Indicates that a search has been requested.
        /// </summary>
        [Description("Indicates that a search has been requested.")]
        [Browsable(true)]
        public event SearchResultEventHandler? SearchRequested;

        /// <summary>
        /// Gets or sets the text used as a placeholder for the control.
        /// </summary>
        [Description("Gets or sets the text used as a placeholder for the control.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultPlaceholderText)]
        public string PlaceholderText
        {
            get => m_strPlaceholderText;
            set => m_strPlaceholderText = value;
        }

        // net48's TextBox has no PlaceholderText, so the text is only kept here.
        private string m_strPlaceholderText;

        /// <summary>
        ///Gets or sets the text displayed on the control.
        /// </summary>
        [Description("Gets or sets the text displayed on the control.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultText)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Forwards to the inner box. The hiding TextChanged event is raised only from
            // txMain_TextChanged, not by the base control.
            get => txMain.Text;
            set => txMain.Text = value;
        }

        /// <summary>
        /// Gets or sets the state of the control.
        /// </summary>
        [Description("Gets or sets the state of the control.")]
        [Browsable(true)]
        [DefaultValue(km_staopDefault)]
        public StateOptions State
        {
            get => m_staopState;
            set
            {
                // Every assignment repaints, even when the value is unchanged.
                m_staopState = value;
                ShowState();
            }
        }

        /// <summary>
        /// Gets or sets whether the control fires search requests with each keystroke.
        /// </summary>
        [Description("Gets or sets whether the control fires search requests with each keystroke.")]
        [Browsable(true)]
        [DefaultValue(km_bDefaultSearchWhileTyping)]
        public bool SearchWhileTyping { get; set; }

        /// <summary>
        /// Sets the look of the control according to its state.
        /// </summary>
        private void ShowState()
        {
            Color coEval = State switch
            {
                StateOptions.Neutral => km_coNeutral,
                StateOptions.Match => km_coMatch,
                StateOptions.NoMatch => km_coNoMatch,
                _ => throw new InvalidOperationException("Unknown state: " + State),
            };

            txMain.BackColor = coEval;
        }

        /// <summary>
        /// Clears the search values.
        /// </summary>
        private void tsbuClear_Click(object? sender, EventArgs e)
        {
            // Clearing a non-empty box already resets the state through txMain_TextChanged. The
            // explicit reset also covers an already empty box left in Match or NoMatch by code.
            txMain.Clear();
            State = StateOptions.Neutral;
            // Puts the caret back in the text box after the tool strip button was clicked.
            txMain.Focus();
        }

        private void txMain_TextChanged(object? sender, EventArgs e)
        {
            // Empty text resets the colour before any event fires, and never requests a search,
            // even with SearchWhileTyping. TextChanged always fires before TextEmpty.
            if (Text == string.Empty)
            {
                State = StateOptions.Neutral;
                TextChanged?.Invoke(this, EventArgs.Empty);
                TextEmpty?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                TextChanged?.Invoke(this, EventArgs.Empty);
                if (SearchWhileTyping)
                {
                    RequestSearch();
                }
            }
        }

        private void txMain_KeyDown(object? sender, KeyEventArgs e)
        {
            // Enter searches only when there is text, but the key is swallowed either way, so no
            // KeyPress follows it.
            if (e.KeyCode == Keys.Enter)
            {
                if (Text != string.Empty)
                {
                    RequestSearch();
                }
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Handlers report the result by setting Match on the shared args, so the last handler that
        /// writes it wins. If none sets it, the state stays as it was.
        /// </summary>
        private void RequestSearch()
        {
            var srea = new SearchResultEventArgs();

            SearchRequested?.Invoke(this, srea);

            if (srea.Match.HasValue)
            {
                State = srea.Match.Value ? StateOptions.Match : StateOptions.NoMatch;
            }
        }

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
            paDpiFix = new Panel();
            tsMain = new ToolStrip();
            tsbuClear = new ToolStripButton();
            txMain = new TextBox();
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
            paDpiFix.TabIndex = 0;
            // 
            // tsMain
            // 
            tsMain.Dock = DockStyle.Right;
            tsMain.GripStyle = ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new ToolStripItem[] { tsbuClear });
            tsMain.Location = new Point(218, 0);
            tsMain.Name = "tsMain";
            tsMain.RenderMode = ToolStripRenderMode.System;
            tsMain.Size = new Size(32, 23);
            tsMain.TabIndex = 1;
            // 
            // tsbuClear
            // 
            tsbuClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuClear.Image = Properties.Resources.Clear;
            tsbuClear.ImageTransparentColor = Color.Magenta;
            tsbuClear.Name = "tsbuClear";
            tsbuClear.Size = new Size(23, 20);
            tsbuClear.ToolTipText = "Clear text";
            tsbuClear.Click += tsbuClear_Click;
            // 
            // txMain
            // 
            txMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txMain.Location = new Point(0, 0);
            txMain.Name = "txMain";
            txMain.Size = new Size(226, 23);
            txMain.TabIndex = 0;
            txMain.TextChanged += txMain_TextChanged;
            txMain.KeyDown += txMain_KeyDown;
            // 
            // SearchBox
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(paDpiFix);
            Name = "SearchBox";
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
        /// DPI-fixing panel (to avoid expanding the control if the text overflows.
        /// </summary>
        private Panel paDpiFix;

        /// <summary>
        /// Textbox for the search text.
        /// </summary>
        private TextBox txMain;

        /// <summary>
        /// Tool strip.
        /// </summary>
        private ToolStrip tsMain;

        /// <summary>
        /// Clear button.
        /// </summary>
        private ToolStripButton tsbuClear;

        #endregion
    }

    /// <summary>
    /// Designer for the SearchBox control.
    /// </summary>
    internal class SearchBoxDesigner : ControlDesigner
    {
        /// <summary>
        /// Gets various selection rules, like locked or not.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                // Only horizontal resizing is offered in the designer; the height follows the
                // inner text box.
                return SelectionRules.Visible | SelectionRules.Moveable |
                    SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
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

                // Baseline at a fixed 15 pixels from the top, matching the 23-pixel design height;
                // it is not scaled.
                coli.Add(new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
                    15));

                return coli;
            }
        }
    }
}
