/*
 * Names an association within a class, and its full name joins the class and the association name
 * with a dot.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AssociationName : EntityName
    {
        internal AssociationName(StreamRange ran, ClassName cln, string strName) : base(ran, strName)
        {
            this.ClassName = cln;
        }

        internal ClassName ClassName { get; }

        /// <summary>
        /// A null ClassName interpolates as empty, so the result then begins with the dot.
        /// </summary>
        internal override string FullName => $"{ClassName}{"."}{Name}";
    }
}
