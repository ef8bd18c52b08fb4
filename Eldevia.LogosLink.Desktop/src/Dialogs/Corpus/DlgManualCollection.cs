using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Adds or edits a manual collection, which has only the base dialog's name and description.
    /// </summary>
    internal class DlgManualCollection : DlgCollection
    {
        internal void SetUp(LoadedCorpus lcor, DialogMode dmo, ManualCollection mcol)
        {
            base.SetUp(lcor, dmo, mcol);
        }
    }
}
