/*
 * One clickable option row: a flat button shows the option's Id and statement, and clicking it
 * raises OptionSelected with the stored option. ShowText fits the row to its text by estimating
 * the wrapped line count and then scaling the height for the display DPI. Any resize runs ShowText
 * again, and m_bAdjusting keeps the height change made inside ShowText from triggering it
 * recursively.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.DecisionKeyWizard.Engine;
using System.ComponentModel;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    [Designer(typeof(OptionPanelDesigner))]
    internal partial class OptionPanel : UserControl
    {
        private Option m_op;
        /// <summary>
        /// True while ShowText sets Height, so the Resize that this causes is ignored.
        /// </summary>
        private bool m_bAdjusting;

        /// <summary>
        /// Height of one text line before DPI scaling; every row is a whole multiple of it.
        /// </summary>
        private const int OptionPanel_StandardHeight = 23;

        public OptionPanel()
        {
            InitializeComponent();
            m_bAdjusting = false;
        }

        internal void SetUp(Option op)
        {
            m_op = op;
            ShowText();
        }
        internal event OptionEventHandler OptionSelected = default!;

        private void RaiseOptionSelected(Option op)
        {
            OptionSelected?.Invoke(op);
        }

        internal void SelectOption()
        {
            buMain.PerformClick();
        }

        private void ShowText()
        {
            if (m_op == null)
            {
                return;
            }

            var strComposedText = DataConversion.Int32ToText(m_op.Id) + ". " + m_op.Statement;
            Size szm = TextRenderer.MeasureText(strComposedText, buMain.Font);
            // Estimated line count is the text width over the usable button width. For example,
            // 900 px of text on a 480 px button with a 17 px scroll bar gives 900/463 ≈ 1.94,
            // which rounds up to 2 lines, or 46 px before scaling.
            double dblLines = (double)szm.Width / (buMain.Width - SystemInformation.VerticalScrollBarWidth);
            m_bAdjusting = true;

            if (dblLines <= 1)
            {
                this.Height = OptionPanel_StandardHeight;
            }
            else
            {
                this.Height = OptionPanel_StandardHeight * Convert.ToInt32(Math.Ceiling(dblLines));
            }

            // The line-based height is multiplied by this DpiScaler's TransformScaling for the
            // panel's DPI.
            var dps = new DpiScaler(0, this.DeviceDpi);
            Height = Convert.ToInt32(Height * dps.TransformScaling);

            m_bAdjusting = false;
            buMain.Text = strComposedText;
        }

        /// <summary>
        /// The DPI of the display the panel is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the panel's graphics give it.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                // Reading the property by reflection means the code compiles and runs even where
                // Control lacks DeviceDpi; nameof resolves to that same property name.
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                {
                    return iDpi;
                }

                using Graphics g = CreateGraphics();
                return Convert.ToInt32(g.DpiX);
            }
        }

        private void OptionPanel_Resize(object sender, EventArgs e)
        {
            if (m_bAdjusting)
            {
                return;
            }

            ShowText();
        }

        private void buMain_Click(object sender, EventArgs e)
        {
            // Passes the option stored by SetUp to every subscriber.
            RaiseOptionSelected(m_op);
        }
    }
}
