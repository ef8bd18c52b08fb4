namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Gets the name and description of a new question set.
    /// </summary>
    internal class DlgNewQuestionSet : DlgNewDataset
    {
        public DlgNewQuestionSet() : base(false)
        {
            Text = "New Question Set";
        }
    }
}
