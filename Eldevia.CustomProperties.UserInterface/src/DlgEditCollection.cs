/*
 * Lets the user edit a copy of a collection property's items in a multi-select list, checked
 * against the property's MinimumCount and MaximumCount. The constructor copies the given items
 * into m_list. Add, Remove and Clear change only that list and then call ShowItems, which rebinds
 * the list box, rewrites the count label, restores the selection and calls RefreshUI to enable the
 * buttons. OK closes the form with DialogResult.OK only after ValidateData passes, and the caller
 * then reads the edited items from Data_Items.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Eldevia.CustomProperties.Engine;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.DataProcessing;

#endregion // Using directives


namespace Eldevia.CustomProperties.UserInterface
{

//----------------------------------------------------------------------
//  Declarations (Class DlgEditCollection)
//----------------------------------------------------------------------

internal partial class DlgEditCollection : Form
{

/// <summary>
/// Supplies the name shown in the title and label, and the MinimumCount and MaximumCount limits
/// used by every check and by the count text.
/// </summary>
private CollectionCustomProperty m_ccp;
/// <summary>
/// Working copy of the items; each button edits this list, and the list box is then rebuilt from
/// it.
/// </summary>
private List<object> m_list;
/// <summary>
/// Optional candidates passed on to the add dialog; when null, null is passed through.
/// </summary>
private IEnumerable<ICustomPropertyManaged>? m_cpmsReferredTo;


//----------------------------------------------------------------------
//  Constructor (Class DlgEditCollection)
//----------------------------------------------------------------------


public DlgEditCollection(
    CollectionCustomProperty ccp,
    IEnumerable items,
    IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
{
    InitializeComponent();

    m_ccp = ccp;
    // Because the dialog edits its own copy, Cancel simply discards all edits.
    m_list = [.. items.Cast<object>()];
    m_cpmsReferredTo = cpmsReferredTo;

    Text = "Edit " + ccp.Name + " Collection";

    laMessage.Text = ccp.Name + ":";

    ShowItems();
}


//----------------------------------------------------------------------
//  Data access methods (Class DlgEditCollection)
//----------------------------------------------------------------------

internal IEnumerable Data_Items => m_list;


//----------------------------------------------------------------------
//  Private methods (Class DlgEditCollection)
//----------------------------------------------------------------------


private void ShowItems()
{
    // Taken before DataSource is replaced, because rebinding builds new ListItem objects and the
    // current selection would otherwise be lost.
    IEnumerable<ListItem> liSelected = GetSelectedItems();

    List<ListItem> arli = m_list.Select(item =>
        new ListItem(CustomValue.FormatForDisplay(item, false), item)).ToList();

    lbMain.BeginUpdate();
    lbMain.DataSource = arli;
    lbMain.EndUpdate();

    string strCount = DataConversion.Int32ToTextCount(m_list.Count) + " items";
    // Example: MinimumCount 2 and MaximumCount 5 append "; must be between 2 and 5". A maximum of
    // Int16.MaxValue or more is not mentioned, so with MinimumCount 0 nothing is appended.
    if (m_ccp.MinimumCount > 0)
    {
        if (m_ccp.MaximumCount < Int16.MaxValue)
        { strCount += $"; must be between {m_ccp.MinimumCount} and {m_ccp.MaximumCount}"; }
        else
        { strCount += $"; must be at least {m_ccp.MinimumCount}"; }
    }
    else if (m_ccp.MaximumCount < Int16.MaxValue)
    {
        strCount += $"; must be at most {m_ccp.MaximumCount}";
    }

    laCount.Text = strCount;

    // Reselects by display text, since the old ListItem objects are no longer in the box.
    SetSelectedItems(liSelected);

    lbMain.Focus();
    RefreshUI();
}


/*--------------------------------------------------------------------*/


private IEnumerable<ListItem> GetSelectedItems()
{
    return lbMain.SelectedItems.Cast<ListItem>().ToList();
}


/*--------------------------------------------------------------------*/


private void SetSelectedItems(IEnumerable<ListItem> lis)
{
    lbMain.ClearSelected();

    foreach (ListItem li in lis)
    {
        // Matches the first item with the same text, so among items that display alike only the
        // first is reselected; removed items find no match and are skipped.
        int iPos = lbMain.FindStringExact(li.Text);
        if (iPos != -1)
        { lbMain.SetSelected(iPos, true); }
    }
}


/*--------------------------------------------------------------------*/


private void SetSelectedItems(IEnumerable<object> obs)
{
    lbMain.ClearSelected();

    foreach (object ob in obs)
    {
        // Compares by reference, which finds the entry because each ListItem's Content is the
        // object held in m_list.
        ListItem? li =
        (
            from liFind in lbMain.Items.Cast<ListItem>()
            where liFind.Content == ob
            select liFind
        ).FirstOrDefault();
        if (li != null)
        { lbMain.SetSelected(lbMain.Items.IndexOf(li), true); }
    }
}


/*--------------------------------------------------------------------*/


private void RefreshUI()
{
    IEnumerable<ListItem> liSelected = GetSelectedItems();

    buAdd.Enabled = m_list.Count < m_ccp.MaximumCount;
    // Removal must leave at least MinimumCount items: with MinimumCount 2 and 3 items, selecting 2
    // would leave 1, so Remove is disabled.
    buRemove.Enabled =
        liSelected.Count() > 0 &&
        (m_list.Count - liSelected.Count()) >= m_ccp.MinimumCount;
    // Clear ignores MinimumCount; a list left too short is caught by ValidateData when OK is
    // pressed.
    buClear.Enabled = m_list.Count > 0;
}


/*--------------------------------------------------------------------*/


private bool ValidateData()
{
    // Shows a message and keeps the dialog open when the count lies outside the property's limits.
    if (m_list.Count < m_ccp.MinimumCount)
    {
        CommonDialogs.ShowDlgExclamation(Text,
            $"At least {m_ccp.MinimumCount} items must exist in the collection.");

        lbMain.Focus();

        return false;
    }

    if (m_list.Count > m_ccp.MaximumCount)
    {
        CommonDialogs.ShowDlgExclamation(Text,
            $"At most {m_ccp.MaximumCount} items may exist in the collection.");

        lbMain.Focus();

        return false;
    }
    
    return true;
}


//----------------------------------------------------------------------
//  Event handlers (Class DlgEditCollection)
//----------------------------------------------------------------------


private void lbMain_SelectedIndexChanged(object sender, EventArgs e)
{
    RefreshUI();
}


/*--------------------------------------------------------------------*/


private void buAdd_Click(object sender, EventArgs e)
{
    // Items already in the list are left out of the offered candidates, so the same managed
    // property is not offered twice.
    DlgAddCollectionItem dlg = new DlgAddCollectionItem(
        null,
        m_ccp,
        m_cpmsReferredTo?.Except(m_list.OfType<ICustomPropertyManaged>()));

    if (dlg.ShowDialog() != DialogResult.OK) { return; }

    m_list.Add(dlg.Data_Item);

    ShowItems();

    // Replaces the selection that ShowItems restored with just the new item.
    SetSelectedItems([dlg.Data_Item]);
}


/*--------------------------------------------------------------------*/


private void buRemove_Click(object sender, EventArgs e)
{
    IEnumerable<ListItem> liSelected = GetSelectedItems();

    foreach (ListItem li in liSelected)
    {
        // Remove drops the first element equal to the content, so among equal values the first
        // occurrence goes.
        m_list.Remove(li.Content);
    }

    ShowItems();
}


/*--------------------------------------------------------------------*/


private void buClear_Click(object sender, EventArgs e)
{
    m_list.Clear();
    ShowItems();
}


/*--------------------------------------------------------------------*/


private void buOK_Click(object sender, EventArgs e)
{
    // buOk has no DialogResult of its own, so the form stays open unless validation passes.
    if (!ValidateData()) { return; }

    DialogResult = DialogResult.OK;
}


//----------------------------------------------------------------------
//  Nested class ListItem (Class DlgEditCollection)
//----------------------------------------------------------------------


private class ListItem
{
    internal ListItem(string strText, object obContent)
    {
        Text = strText;
        Content = obContent;
    }

    /// <summary>
    /// The list box shows items through ToString, so this supplies the displayed text.
    /// </summary>
    public override string ToString()
    {
        return Text;
    }

    internal string Text { get; }

    internal object Content { get; }
}


/*--------------------------------------------------------------------*/


}

} // End of namespace Eldevia.CustomProperties.UserInterface
