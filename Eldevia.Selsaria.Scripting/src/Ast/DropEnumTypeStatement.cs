namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop an enum type.
    /// </summary>
    internal class DropEnumTypeStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropEnumTypeStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="etyn">The name of the enum to drop.</param>
		internal DropEnumTypeStatement(StreamRange ran, EnumTypeName etyn) : base(ran)
		{
			this.EnumTypeName = etyn;
		}


		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.EnumTypeName; } }

		/// <summary>
		/// The name of the enum type.
		/// </summary>
		internal EnumTypeName EnumTypeName { get; }
	}
}
