namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    /// <summary>
    /// Gets the name, description, language and text of a new argumentation model.
    /// </summary>
    internal class DlgNewArgumentationModel : DlgNewDataset
    {
        public DlgNewArgumentationModel() : base(true)
        {
            Text = "New Argumentation Model";
        }
    }
}
