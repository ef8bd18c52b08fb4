/*
 * Base page for analysing a loaded argumentation model. It keeps the model in a field that also
 * serves as the page's loaded dataset. It reports a display DPI whether or not the Windows Forms
 * runtime offers Control.DeviceDpi.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    internal class PageAnalyserArgumentationModel : PageAnalyser
    {
        protected LoadedArgumentationModel m_larm;

        private IContainer components;

        public PageAnalyserArgumentationModel()
        {
            InitializeComponent();
        }

        protected void SetUp(LoadedArgumentationModel larm, string strTitle,
            bool bAllowChartResize, bool bAllowChartToggleValues)
        {
            // Stored before base.SetUp so that LoadedDataset already returns this model if the
            // base set-up reads it.
            m_larm = larm;
            base.SetUp(larm, strTitle, bAllowChartResize, bAllowChartToggleValues);
        }

        internal virtual void SetUp(LoadedArgumentationModel larm)
            => ExceptionUtils.NewNotImplementedException_Derived();

        protected override LoadedDataset LoadedDataset => m_larm;

        /// <summary>
        /// The DPI of the display the page is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the page's graphics give it.
        /// </summary>
        protected new int DeviceDpi
        {
            get
            {
                // Reflection finds DeviceDpi at run time; where the property is missing the lookup
                // yields null and falls through to graphics.
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                    return iDpi;

                using System.Drawing.Graphics g = CreateGraphics();
                // Convert.ToInt32 rounds the float DpiX to nearest, so 96.0 gives 96.
                return System.Convert.ToInt32(g.DpiX);
            }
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
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
