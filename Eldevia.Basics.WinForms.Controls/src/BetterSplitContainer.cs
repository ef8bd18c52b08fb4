/*
 * A SplitContainer whose own background is shifted by -0.05 brightness from the system control
 * colour, while both panels keep the plain colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;

namespace Eldevia.Basics.WinForms.Controls
{
    [
        Description("A SplitContainer with some extra nice features."),
        ToolboxItem(true)
    ]
    public class BetterSplitContainer : SplitContainer
    {
        public BetterSplitContainer()
        {
            Color color = ColorManager.AdjustColorBrightness(SystemColors.Control, -0.05f);
            BackColor = color;

            // Setting the panels explicitly leaves the adjusted shade visible only in the splitter
            // gap.
            Panel1.BackColor = SystemColors.Control;
            Panel2.BackColor = SystemColors.Control;
        }
    }
}
