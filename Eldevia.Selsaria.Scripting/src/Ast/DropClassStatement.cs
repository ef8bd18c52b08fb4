namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop a class.
    /// </summary>
    internal class DropClassStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropClassStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="cln">The name of the class to drop.</param>
		internal DropClassStatement(StreamRange ran, ClassName cln) : base(ran)
		{
			this.ClassName = cln;
		}


		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.ClassName; } }

		/// <summary>
		/// The name of the class.
		/// </summary>
		internal ClassName ClassName { get; }
	}
}
