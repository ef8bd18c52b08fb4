namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop an association.
    /// </summary>
    internal class DropAssociationStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropAssociationStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="ason">The name of the association to drop.</param>
		internal DropAssociationStatement(StreamRange ran, AssociationName ason) : base(ran)
		{
			this.AssociationName = ason;
		}

		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.AssociationName; } }

		/// <summary>
		/// The name of the association.
		/// </summary>
		internal AssociationName AssociationName { get; }
	}
}
