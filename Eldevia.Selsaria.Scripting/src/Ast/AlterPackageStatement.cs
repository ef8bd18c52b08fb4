using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that alters a package.
    /// </summary>
    internal class AlterPackageStatement : AlterModelElementStatement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlterPackageStatement"/> class.
        /// </summary>
        /// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
        /// <param name="pkgn">The name of the package to alter.</param>
        /// <param name="exName">The package name expression.</param>
        /// <param name="exDescription">An optional package description expression.</param>
        /// <param name="exComments">An optional package comments expression.</param>
        /// <param name="tansWithout">An optional list of tags to remove from the package.</param>
        /// <param name="tansWith">An optional list of tags to add to the package.</param>
        internal AlterPackageStatement(StreamRange ran, PackageName pkgn, Expression exName,
            Expression exDescription, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith)
            : base(ran, exDescription, exComments, tansWithout, tansWith)
        {
            // PackageName is the package being altered; Name is the optional new name.
            this.PackageName = pkgn;
            this.Name = exName;
        }

        public override string ToString()
        {
            return base.ToString() + ": " + this.PackageName + " as name " + this.Name;
        }


        /// <summary>
        /// The name of the package to alter.
        /// </summary>
        internal PackageName PackageName { get; }

        /// <summary>
        /// The package name expression.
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

            // The new name is yielded after the base description and comments.
            if (this.Name != null)
                yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
        }
    }
}
