namespace Eldevia.Basics.WinForms.Controls
{
    #region Using directives
    #endregion Using directives

    #region SortListView event void delegate

    /// <summary>
    /// Represents the method that will handle SortListView event.
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">SortListView event information</param>
    public delegate void SortListViewEventHandler(object sender, SortListViewEventArgs e);

    #endregion SortListView event void delegate
}
