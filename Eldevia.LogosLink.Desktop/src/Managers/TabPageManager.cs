/*
 * Ties a close-all button and three split check items to a BetterTabControl. The check items act
 * as one exclusive choice: each CheckedChanged handler changes the tab control only when its own
 * item becomes checked. RefreshUI then rebuilds all three items from the control's IsSplit and
 * SplitOrientation. The control's IsSplitChanged event also triggers RefreshUI, so splits made
 * elsewhere show in the items.
 */
using DevExpress.XtraBars;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Managers;

internal class TabPageManager
{
    #region Fields

    private readonly BarButtonItem m_bbuCloseAllPages;
    private readonly BarCheckItem m_bchkNoSplit;
    private readonly BarCheckItem m_bchkSplitHorizontal;
    private readonly BarCheckItem m_bchkSplitVertical;
    private readonly BetterTabControl m_tabMain;
    /// <summary>
    /// Set while RefreshUI writes Checked, so the CheckedChanged handlers this triggers return at
    /// once instead of changing the control in turn.
    /// </summary>
    private bool m_bIsUpdating;

    #endregion

    #region Methods

    #region Public methods

    internal TabPageManager(BarButtonItem bbuCloseAllPages, BarCheckItem bchkNoSplit, BarCheckItem bchkSplitHorizontal, BarCheckItem bchkSplitVertical, BetterTabControl tabMain)
    {
        m_bbuCloseAllPages = bbuCloseAllPages;
        m_bchkNoSplit = bchkNoSplit;
        m_bchkSplitHorizontal = bchkSplitHorizontal;
        m_bchkSplitVertical = bchkSplitVertical;
        m_tabMain = tabMain;

        m_bbuCloseAllPages.ItemClick += bbuCloseAllPages_ItemClick;

        m_bchkNoSplit.CheckedChanged += bchkNoSplit_CheckedChanged;
        m_bchkSplitHorizontal.CheckedChanged += bchkSplitHorizontal_CheckedChanged;
        m_bchkSplitVertical.CheckedChanged += bchkSplitVertical_CheckedChanged;

        m_tabMain.IsSplitChanged += tabMain_IsSplitChanged;

        RefreshUI();
    }

    internal void RefreshUI()
    {
        m_bIsUpdating = true;

        // Example: IsSplit true with Vertical orientation checks only the vertical item, while
        // IsSplit false checks only the no-split item, whatever the orientation.
        m_bchkNoSplit.Checked = !m_tabMain.IsSplit;
        m_bchkSplitHorizontal.Checked = m_tabMain.IsSplit && m_tabMain.SplitOrientation == Orientation.Horizontal;
        m_bchkSplitVertical.Checked = m_tabMain.IsSplit && m_tabMain.SplitOrientation == Orientation.Vertical;

        m_bIsUpdating = false;
    }

    #endregion

    #region Private methods

    #region Event-handling methods for m_bbuCloseAllPages

    private void bbuCloseAllPages_ItemClick(object? sender, ItemClickEventArgs e)
    {
        m_tabMain.RemoveAllPages();
    }

    #endregion

    #region Event-handling methods for the split check items

    private void bchkNoSplit_CheckedChanged(object? sender, ItemClickEventArgs e)
    {
        if (m_bIsUpdating)
        {
            return;
        }

        // Unchecking the active item changes nothing here; RefreshUI then checks it again, so the
        // current choice stays checked.
        if (m_bchkNoSplit.Checked)
        {
            m_tabMain.IsSplit = false;
        }

        RefreshUI();
    }

    private void bchkSplitHorizontal_CheckedChanged(object? sender, ItemClickEventArgs e)
    {
        if (m_bIsUpdating)
        {
            return;
        }

        if (m_bchkSplitHorizontal.Checked)
        {
            m_tabMain.SplitOrientation = Orientation.Horizontal;
            m_tabMain.IsSplit = true;
        }

        RefreshUI();
    }

    private void bchkSplitVertical_CheckedChanged(object? sender, ItemClickEventArgs e)
    {
        if (m_bIsUpdating)
        {
            return;
        }

        if (m_bchkSplitVertical.Checked)
        {
            m_tabMain.SplitOrientation = Orientation.Vertical;
            m_tabMain.IsSplit = true;
        }

        RefreshUI();
    }

    #endregion

    #region Event-handling methods for m_tabMain

    /// <summary>
    /// Keeps the items in step when the split changes through the tab control itself rather than
    /// through these items.
    /// </summary>
    void tabMain_IsSplitChanged(object? sender, EventArgs e)
    {
        RefreshUI();
    }


    #endregion
    #endregion
    #endregion
}
