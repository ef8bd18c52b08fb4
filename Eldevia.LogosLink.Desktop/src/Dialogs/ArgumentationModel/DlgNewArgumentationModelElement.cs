namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    /// <summary>
    /// Base of the dialogs that add an element to an argumentation model. It holds the loaded model
    /// that the concrete dialogs fill their pickers from.
    /// </summary>
    internal class DlgNewArgumentationModelElement : DlgNewElement
    {
        protected LoadedArgumentationModel m_larm;

        internal void SetUp(LoadedArgumentationModel larm)
        {
            m_larm = larm;
        }
    }
}
