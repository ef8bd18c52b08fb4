namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel
{
    /// <summary>
    /// Base of the dialogs that add an element to an agency model.
    /// </summary>
    internal class DlgNewAgencyModelElement : DlgNewElement
    {
        protected LoadedAgencyModel m_laym;

        internal void SetUp(LoadedAgencyModel laym)
        {
            m_laym = laym;
        }
    }
}
