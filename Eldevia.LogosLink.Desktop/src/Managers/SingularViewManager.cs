/*
 * Base for a dock panel view whose visibility is mirrored by a check item and reported to the
 * caller through a callback. Derived classes supply only ShowImpl, which runs only while the panel
 * is visible.
 */
using DevExpress.XtraBars.Docking;

namespace Eldevia.LogosLink.Desktop.Managers;

internal abstract class SingularViewManager
{
        private readonly Action<bool> m_acSetIsVisible;
        private readonly DockPanel m_dopa;
        private readonly CheckItemManager m_chkiman;

        protected abstract void ShowImpl();

        #region Public methods

        internal SingularViewManager(bool bIsVisible, Action<bool> acSetIsVisible, DockPanel dopa, CheckItemManager chkiman)
        {
            m_acSetIsVisible = acSetIsVisible;
            m_dopa = dopa;
            m_chkiman = chkiman;

            // Goes through the setter, so the panel, the callback and the check item all get the
            // starting state at once.
            IsVisible = bIsVisible;
        }

        internal bool IsVisible 
        { 
            // Read back from the panel rather than stored, so an auto-hidden panel counts as not
            // visible.
            get => m_dopa.Visibility == DockVisibility.Visible;
            set
            {
                m_dopa.Visibility = value ? DockVisibility.Visible : DockVisibility.Hidden;
                m_acSetIsVisible(value); 
                m_chkiman.RefreshUI();
                
            }
        }

        internal void Show()
        {
            if (!IsVisible)
            {
                return;
            }
            ShowImpl();
        }

        #endregion
}
