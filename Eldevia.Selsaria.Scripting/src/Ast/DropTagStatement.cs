namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop a tag.
    /// </summary>
    internal class DropTagStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropTagStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="tan">The name of the tag to drop.</param>
		internal DropTagStatement(StreamRange ran, TagName tan) : base(ran)
		{
			this.TagName = tan;
		}


		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.TagName; } }

		/// <summary>
		/// The name of the tag.
		/// </summary>
		internal TagName TagName { get; }
	}
}
