/*
 * Base for names of class features: it pairs a name with its owning class and builds a dotted full
 * name.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal abstract class FeatureName : EntityName
    {
        internal FeatureName(StreamRange ran, ClassName cln, string strName) : base(ran, strName)
        {
            this.ClassName = cln;
        }

        internal ClassName ClassName { get; }

        /// <summary>
        /// A null ClassName interpolates as empty, leaving the full name to start with the dot.
        /// </summary>
        internal override string FullName => $"{ClassName}{"."}{Name}";

    }
}
