
/*
 * Holds a seal statement; all values and behaviour come from SealOrUnsealStatement.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class SealStatement : SealOrUnsealStatement
    {
        internal SealStatement(StreamRange ran, ModelName mon) : base(ran, mon)
        {
        }

    }
}
