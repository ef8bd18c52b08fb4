/*
 * An option whose target text holds a result text rather than a target node identifier.
 */
namespace Eldevia.DecisionKeyWizard.Engine
{
    public class ResultOption : Option
    {
        internal ResultOption(Node noOwner, int iId, string strStatement, string strResultText)
            : base(noOwner, iId, strStatement, strResultText)
        { }
    }
}
