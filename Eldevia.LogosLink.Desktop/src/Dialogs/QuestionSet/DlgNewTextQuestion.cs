namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Adds a text question, which has no fields beyond those of the base dialog.
    /// </summary>
    internal class DlgNewTextQuestion : DlgNewQuestion
    {
        public DlgNewTextQuestion()
        {
            Text = "Add New Text Question";
        }
    }
}
