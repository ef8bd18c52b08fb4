namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel
{
    /// <summary>
    /// Gets the name, description, language and text of a new agency model.
    /// </summary>
    internal class DlgNewAgencyModel : DlgNewDataset
    {
        public DlgNewAgencyModel() : base(true)
        {
            Text = "New Agency Model";
        }
    }
}
