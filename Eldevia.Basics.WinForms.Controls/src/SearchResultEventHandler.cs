namespace Eldevia.Basics.WinForms.Controls {
    #region Using directives
    #endregion Using directives

    #region SearchResult event void delegate

    /// <summary>
    /// Represents the method that will handle SearchResult event.
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">SearchResult event information</param>
    public delegate void SearchResultEventHandler(
        object? sender, SearchResultEventArgs e);

    #endregion SearchResult event void delegate
}
