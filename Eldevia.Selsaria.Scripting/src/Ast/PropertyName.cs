/*
 * Names a property of a class; all behaviour comes from FeatureName.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class PropertyName : FeatureName
    {
        internal PropertyName(StreamRange ran, ClassName cln, string strName) : base(ran, cln, strName)
        {
        }
    }
}
