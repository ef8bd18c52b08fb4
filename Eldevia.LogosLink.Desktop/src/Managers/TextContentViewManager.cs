/*
 * Concrete view manager for a dock panel that holds a text content editor; showing the view asks
 * that editor to display its data.
 */
using DevExpress.XtraBars.Docking;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Managers;

internal class TextContentViewManager : SingularViewManager
{
    internal TextContentViewManager(bool bIsVisible, Action<bool> acSetIsVisible, DockPanel dopa, CheckItemManager chkiman, TextContentEditor txconed) : base(bIsVisible, acSetIsVisible, dopa, chkiman)
    {
        m_txconed = txconed;
    }

    private readonly TextContentEditor m_txconed;

    #region Protected methods
    
    /// <summary>
    /// Reached only through Show, which skips it while the panel is hidden.
    /// </summary>
    protected override void ShowImpl()
    {
        m_txconed.ShowData();
    }
    
    #endregion
}
