/*
 * Names a semi-association on a class, or marks the inverse end, which has no class and an empty
 * name.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class SemiAssociationName : FeatureName
    {
        internal SemiAssociationName(StreamRange ran, ClassName cln, string strName) : base(ran, cln, strName)
        {
            IsInverse = false;
        }

        /// <summary>
        /// The chained constructor runs first and sets IsInverse to false; this body then overrides
        /// it to true.
        /// </summary>
        internal SemiAssociationName(StreamRange ran) : this(ran, null, string.Empty)
        {
            IsInverse = true;
        }

        internal bool IsInverse { get; }
    }
}
