using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    // Specifications of a question set provider:

    public interface IQuestionSetProvider : IDatasetProvider
    //   Declares information about a question set.
    {
        /// <summary>
        /// The nullable type allows null here, so callers need to check before using the question
        /// set.
        /// </summary>
        QuestionSet? ProvidedQuestionSet
        //   Gets the provided question set.
        {
            get;
        } //ProvidedQuestionSet
    } //IQuestionSetProvider
} //namespace Eldevia.LogosLink.AgencyEngine
