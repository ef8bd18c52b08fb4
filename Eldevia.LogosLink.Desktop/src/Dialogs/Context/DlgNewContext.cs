namespace Eldevia.LogosLink.Desktop.Dialogs.Context
{
    /// <summary>
    /// Gets the name and description of a new context.
    /// </summary>
    internal class DlgNewContext : DlgNewDataset
    {
        public DlgNewContext() : base(false)
        {
            Text = "New Context";
        }
    }
}
