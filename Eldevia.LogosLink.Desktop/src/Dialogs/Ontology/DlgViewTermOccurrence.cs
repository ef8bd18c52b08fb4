namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Shows one found term occurrence within the ontology's text.
    /// </summary>
    internal class DlgViewTermOccurrence : DlgViewTextRange
    {
        internal void SetUp(string strText, DlgNewDenotationsBatch.TermOccurrence teoc)
        {
            SetUp("View Term Occurrence", $"Term '{teoc.Term}' at {UiUtils.TextRangeToDisplay(teoc.Range)}:", strText, teoc.Range);
        }
    }
}
