namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    /// <summary>
    /// Shows one found term occurrence within the content of its locution.
    /// </summary>
    internal class DlgViewTermOccurrence : DlgViewTextRange
    {
        internal void SetUp(LoadedArgumentationModel larm, DlgNewDenotationsBatch.TermOccurrence teoc)
        {
            SetUp("View Term Occurrence",
                $"Term '{teoc.Term}' at {UiUtils.TextRangeToDisplay(teoc.Range)} of locution {larm.ArgumentationModelElementToDisplay(teoc.Locution)}:",
                teoc.Locution.Content, teoc.Range);
        }
    }
}
