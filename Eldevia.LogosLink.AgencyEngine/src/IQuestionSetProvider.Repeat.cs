/*
 * Extends IDatasetProvider with a read-only QuestionSet exposed as ProvidedQuestionSet.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    public interface IQuestionSetProvider : IDatasetProvider
    { 
        QuestionSet ProvidedQuestionSet { get; }

    }
}
