/*
 * Shows read-only text next to a navigation button and raises NavRequested when the button is
 * clicked; the control itself does not navigate. RefreshUI recomputes whether the button is
 * enabled whenever Text or EnableNavigationMode is set, and the button's tooltip names the current
 * text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms.Controls
{
    [Description("A display box with a navigation button.")]
    [Designer(typeof(DisplayNavDesigner))]
    [DefaultEvent(nameof(NavRequested))]
    [DefaultProperty(nameof(Text))]
    [ToolboxItem(true)]
    public class DisplayNav : UserControl
    {
        private const string km_strDefaultText = "";
        private const EnableNavigationModeOptions km_enmopDefault
            = EnableNavigationModeOptions.Auto;
        private EnableNavigationModeOptions m_enmopEnableNavigationMode;
        private IContainer components;
        private TextBox txMain;
        private Panel paDpiFix;
        private ToolStrip tsMain;
        private ToolStripButton tsbuNav;



        public DisplayNav()
        {
            InitializeComponent();
            // Setting Text already calls RefreshUI while the mode field still holds its zero
            // value, Auto, which the switch accepts. Both setters need the child controls built by
            // InitializeComponent.
            Text = km_strDefaultText;
            EnableNavigationMode = km_enmopDefault;
            ShowData();
        }



        [Description("Indicates that navigation has been requested.")]
        [Browsable(true)]
        public event EventHandler NavRequested;



        [Description("Gets or sets the text displayed on the control.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultText)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return txMain.Text;
            }
            set
            {
                // Null is stored as empty, which in Auto mode disables the button.
                txMain.Text = value ?? string.Empty;
                ShowData();
            }
        }
        [Description("Gets or sets the enable navigation mode of the control.")]
        [Browsable(true)]
        [DefaultValue(km_enmopDefault)]
        public EnableNavigationModeOptions EnableNavigationMode
        {
            get
            {
                return m_enmopEnableNavigationMode;
            }
            set
            {
                m_enmopEnableNavigationMode = value;
                RefreshUI();
            }
        }



        protected void ShowData()
        {
            RefreshUI();
        }

        protected void RefreshUI()
        {
            // In Auto mode, empty text gives a disabled button and text such as Report 7 gives an
            // enabled one. A value outside the three members, such as one cast from byte 3,
            // throws.
            tsbuNav.Enabled = EnableNavigationMode switch
            {
                EnableNavigationModeOptions.Auto => txMain.Text != string.Empty,
                EnableNavigationModeOptions.Enable => true,
                EnableNavigationModeOptions.Disable => false,
                _ => throw new InvalidOperationException("Unknown enable navigation mode: "
                            + EnableNavigationMode.ToString()),
            };
            // A disabled button gets no tooltip; an enabled one shows Go to followed by the text.
            tsbuNav.ToolTipText = (tsbuNav.Enabled ? "Go to " + txMain.Text : null);
        }



        private void tsbuNav_Click(object sender, EventArgs e)
        {
            // Subscribers decide what the text leads to; with none attached, the click does
            // nothing.
            NavRequested?.Invoke(this, EventArgs.Empty);
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txMain = new TextBox();
            paDpiFix = new Panel();
            tsMain = new ToolStrip();
            tsbuNav = new ToolStripButton();
            paDpiFix.SuspendLayout();
            tsMain.SuspendLayout();
            SuspendLayout();
            txMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txMain.Location = new Point(0, 0);
            txMain.Margin = new Padding(4, 3, 4, 3);
            txMain.Name = "txMain";
            txMain.ReadOnly = true;
            txMain.Size = new Size(220, 23);
            txMain.TabIndex = 0;
            paDpiFix.Controls.Add(tsMain);
            paDpiFix.Controls.Add(txMain);
            paDpiFix.Dock = DockStyle.Fill;
            paDpiFix.Location = new Point(0, 0);
            paDpiFix.Name = "paDpiFix";
            paDpiFix.Size = new Size(250, 23);
            paDpiFix.TabIndex = 0;
            tsMain.Dock = DockStyle.Right;
            tsMain.GripStyle = ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new ToolStripItem[1] { tsbuNav });
            tsMain.Location = new Point(218, 0);
            tsMain.Name = "tsMain";
            tsMain.RenderMode = ToolStripRenderMode.System;
            tsMain.Size = new Size(32, 23);
            tsMain.TabIndex = 1;
            tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Properties.Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new Size(23, 20);
            tsbuNav.Click += new EventHandler(tsbuNav_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(paDpiFix);
            Margin = new Padding(4, 3, 4, 3);
            Name = "DisplayNav";
            Size = new Size(250, 23);
            paDpiFix.ResumeLayout(performLayout: false);
            paDpiFix.PerformLayout();
            tsMain.ResumeLayout(performLayout: false);
            tsMain.PerformLayout();
            ResumeLayout(performLayout: false);
        }



        /// <summary>
        /// Selects how RefreshUI sets the button's enabled state.
        /// </summary>
        public enum EnableNavigationModeOptions : byte
        {
            Auto                = 0,
            Enable              = 1,
            Disable             = 2,
        }
    }
}
