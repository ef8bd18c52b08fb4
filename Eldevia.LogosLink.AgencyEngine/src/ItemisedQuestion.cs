/*
 * A question answered by ItemisedResponsePart text lists, identified by kind ItemisedQuestion and
 * prefix "IQ"; all wording, group and scope handling comes from Question.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class ItemisedQuestion : Question
    {
        internal ItemisedQuestion(
            QuestionGroup qgOwner,
            int iId,
            string strIdentifier,
            string strWording)
            : base(qgOwner, iId, strIdentifier, strWording)
        {
        }


        public override QuestionSetElementKind ElementKind => QuestionSetElementKind.ItemisedQuestion;
        public override string TypePrefix => "IQ";
    }
}
