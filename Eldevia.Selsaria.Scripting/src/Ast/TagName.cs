/*
 * Names a tag; all behaviour comes from EntityName.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class TagName : EntityName
    {
        internal TagName(StreamRange ran, string strName) : base(ran, strName)
        {
        }
    }
}
