/*
 * Names an attribute of a class; all behaviour comes from FeatureName.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AttributeName : FeatureName
    {
        internal AttributeName(StreamRange ran, ClassName cln, string strName) : base(ran, cln, strName)
        {
        }
    }
}
