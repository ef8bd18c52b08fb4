namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Adds a itemised question, which has no fields beyond those of the base dialog.
    /// </summary>
    internal class DlgNewItemisedQuestion : DlgNewQuestion
    {
        public DlgNewItemisedQuestion()
        {
            Text = "Add New Itemised Question";
        }
    }
}
