using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that alters an association.
    /// </summary>
    internal class AlterAssociationStatement : AlterModelElementStatement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlterAssociationStatement"/> class.
        /// </summary>
        /// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
        /// <param name="ason">The name of the association to alter.</param>
        /// <param name="exComments">The optional association comments expression.</param>
        /// <param name="tansWithout">The optional list of tags to remove from the association.</param>
        /// <param name="tansWith">The optional list of tags to add to the association.</param>
        internal AlterAssociationStatement(StreamRange ran, AssociationName ason, Expression exComments, 
            IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith)
            : base(ran, null, exComments, tansWithout, tansWith)
        {
            // The definition is always null, so only comments and tags can be altered; the base
            // yields the comments only.
            this.AssociationName = ason;
        }

        public override string ToString()
        {
            return base.ToString() + ": " + this.AssociationName;
        }


        /// <summary>
        /// The name of the association to alter.
        /// </summary>
        internal AssociationName AssociationName { get; }
   }
}
