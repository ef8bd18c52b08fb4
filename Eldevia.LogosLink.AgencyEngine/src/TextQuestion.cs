using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
  /// <summary>
  /// A question about a scope set for which a Speaker provides a text.
  /// </summary>
  public class TextQuestion : Question
  {

    /// <summary>
    /// Adds no state; only its kind and prefix differ from Question.
    /// </summary>
    internal TextQuestion(QuestionGroup qgOwner, int iId, string strIdentifier, string strWording)
      : base(qgOwner, iId, strIdentifier, strWording)
    {
    }


    public override QuestionSetElementKind ElementKind { get { return QuestionSetElementKind.TextQuestion; } }

    public override string TypePrefix { get { return "TQ"; } }


  }

}
