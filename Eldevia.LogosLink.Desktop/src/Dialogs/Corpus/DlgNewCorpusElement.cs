namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Base of the dialogs that add elements to a corpus.
    /// </summary>
    internal class DlgNewCorpusElement : DlgNewElement
    {
        protected LoadedCorpus m_lcor;

        internal void SetUp(LoadedCorpus lcor)
        {
            m_lcor = lcor;
        }
    }
}
