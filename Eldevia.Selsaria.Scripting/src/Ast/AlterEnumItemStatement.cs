using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that alters an enum item.
    /// </summary>
    internal class AlterEnumItemStatement : AlterModelElementStatement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlterEnumItemStatement"/> class.
        /// </summary>
        /// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
        /// <param name="eitn">The name of the enum item to alter.</param>
        /// <param name="exName">The enum item name expression.</param>
        /// <param name="exDefinition">The optional enum item definition expression.</param>
        /// <param name="exComments">The optional enum item comments expression.</param>
        /// <param name="tansWithout">The optional list of tags to remove from the enum item.</param>
        /// <param name="tansWith">The optional list of tags to add to the enum item.</param>
        internal AlterEnumItemStatement(StreamRange ran, EnumItemName eitn, 
            Expression exName, Expression exDefinition, Expression exComments, 
            IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith)
            : base(ran, exDefinition, exComments, tansWithout, tansWith)
        {
            // EnumItemName names the item being altered. Name, when not null, is the new name
            // expression.
            this.EnumItemName = eitn;
            this.Name = exName;
        }

        public override string ToString()
        {
            return base.ToString() + ": " + this.EnumItemName + " as name " + this.Name;
        }


        /// <summary>
        /// The name of the enum item to alter.
        /// </summary>
        internal EnumItemName EnumItemName { get; }

        /// <summary>
        /// The enum item name expression.
        /// </summary>
        internal Expression Name { get; }

        /// <summary>
        /// Yields the root expressions of the statement.
        /// </summary>
        /// <returns>The root expressions of the statement.</returns>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            // Yield own expressions.
            foreach (var tu in base.GetRootExpressions())
                yield return tu;

            // The new name is checked as an identifier dictionary, after the base description and
            // comments.
            if (this.Name != null)
                yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
        }
    }
}
