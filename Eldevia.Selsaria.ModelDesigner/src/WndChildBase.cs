using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Base class for ModelDesigner MDI child forms.
    /// </summary>
    internal partial class WndChildBase : Form
    {
        #region fields

        protected int m_iChildWindowId;
        #endregion


        #region construction and destruction

        /// <summary>
        /// Constructor for the designer. Callers must also call SetUp to assign the window number.
        /// </summary>
        public WndChildBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The window number is shown in the titles of derived windows to tell them apart.
        /// </summary>
        public void SetUp(int iChildWindowId)
        {
            m_iChildWindowId = iChildWindowId;
        }

        /// <summary>
        /// Takes this window's menus out of the main window's menu. Mono, unlike .NET, leaves a
        /// closed MDI child's menus merged there; the next child that is activated merges its own.
        /// Called from Dispose while the menu strip still holds its items: a model window is
        /// disposed by the Close that its FormClosing handler calls, before FormClosed is raised.
        /// </summary>
        private void RevertMenuMerge()
        {
            if (UIHelpers.MainWindow?.MainMenuStrip != null && MainMenuStrip != null)
                ToolStripManager.RevertMerge(UIHelpers.MainWindow.MainMenuStrip, MainMenuStrip);
        }

        #endregion
    }
}
