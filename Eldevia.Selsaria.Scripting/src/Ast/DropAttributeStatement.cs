namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop an attribute.
    /// </summary>
    internal class DropAttributeStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropAttributeStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="attn">The name of the attribute name to drop.</param>
		internal DropAttributeStatement(StreamRange ran, AttributeName attn) : base(ran)
		{
			this.AttributeName = attn;
		}

		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.AttributeName; } }

		/// <summary>
		/// The name of the attribute.
		/// </summary>
		internal AttributeName AttributeName { get; }
	}
}
