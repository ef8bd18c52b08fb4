/*
 * Names a language; all behaviour comes from EntityName.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class LanguageName : EntityName
    {
        internal LanguageName(StreamRange ran, string strName) : base(ran, strName)
        {
        }
    }
}
