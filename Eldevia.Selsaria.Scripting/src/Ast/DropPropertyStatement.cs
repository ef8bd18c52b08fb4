namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop a property.
    /// </summary>
    internal class DropPropertyStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropPropertyStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="propn">The name of the property to drop.</param>
		internal DropPropertyStatement(StreamRange ran, PropertyName propn) : base(ran)
		{
			this.PropertyName = propn;
		}


		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.PropertyName; } }

		/// <summary>
		/// The name of the property.
		/// </summary>
		internal PropertyName PropertyName { get; }
	}
}
