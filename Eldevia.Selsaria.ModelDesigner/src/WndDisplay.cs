/*
 * An MDI child window that hosts a page control filling its client area. SetUp must run after the
 * form has become an MDI child, because it sizes the window from MdiParent.
 */
using System;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Presents diagnostic messages.
    /// </summary>
    internal partial class WndDisplay : WndChildBase
    {
        #region fields

        private UctlPageBase m_uctlContents;
        #endregion


        #region construction and destruction
        internal WndDisplay()
        {
            InitializeComponent();
        }

        internal void SetUp(int iChildWindowId, string strTitle, UctlPageBase uctlContents)
        {
            // Stores the id in the base class first, because the title below reads
            // m_iChildWindowId: a title "Errors" with id 3 becomes "Errors (3)".
            this.SetUp(iChildWindowId);

            this.Text = strTitle + String.Format(" ({0})", m_iChildWindowId);
            // Takes 65% of the parent in each direction; for example, a 1000 by 800 parent gives a
            // 650 by 520 window.
            this.Width = Convert.ToInt32(this.MdiParent.Width * 0.65);  // note that MDIParent isn't assigned until the form has been added to the list of MDI children
            this.Height = Convert.ToInt32(this.MdiParent.Height * 0.65);
            
            m_uctlContents = uctlContents;    
            this.Controls.Add(m_uctlContents);
            m_uctlContents.Dock = DockStyle.Fill;
        }

        #endregion

    
        #region events

        private void WndDisplay_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help requests are passed to the hosted page.
            m_uctlContents.ShowHelp();
        }
        #endregion

    }
}
