namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop a package.
    /// </summary>
    internal class DropPackageStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropPackageStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="pkgn">The name of the package to drop.</param>
		internal DropPackageStatement(StreamRange ran, PackageName pkgn) : base(ran)
		{
			this.PackageName = pkgn;
		}


		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.PackageName; } }

		/// <summary>
		/// The name of the package.
		/// </summary>
		internal PackageName PackageName { get; }
	}
}
