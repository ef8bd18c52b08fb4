namespace Eldevia.Basics.WinForms.Controls
{
    #region Using directives
    using System;
    using System.Windows.Forms;
    #endregion Using directives
    #region TabPage event void delegate
    /// <summary>
    /// Represents the method that will handle TabPage event.
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">TabPage event information</param>
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
    #endregion Void delegate
    #region CancelTabPage event void delegate
    /// <summary>
    /// Represents the method that will handle CancelTabPage event.
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">CancelTabPage event information</param>
    public delegate void CancelTabPageEventHandler(object sender, CancelTabPageEventArgs e);
    #endregion Void delegate
}
