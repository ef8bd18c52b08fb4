using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that creates a language.
    /// </summary>
    internal class CreateLanguageStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateLanguageStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exName">The name of the language.</param>
		/// <param name="exDescription">The description of the language.</param>
		/// <param name="bIsDefault">Flag indicating if the language is the default language.</param>
		internal CreateLanguageStatement(StreamRange ran, Expression exName, Expression exDescription, bool bIsDefault) : base(ran)
		{
			// Name and Description are always yielded, so both must be set, unlike in the alter
			// statements.
			this.Name = exName;
			this.Description = exDescription;
			this.IsDefault = bIsDefault;
		}

		public override string ToString()
		{
			return base.ToString() + ": " + this.Name + " - " + this.Description;
		}


		/// <summary>
		/// The name of the language.
		/// </summary>
		internal Expression Name { get; }

		/// <summary>
		/// The description of the language.
		/// </summary>
		internal Expression Description { get; }

		/// <summary>
		/// Flag indicating if the language is the default language.
		/// </summary>
		internal bool IsDefault { get; }


		/// <summary>
		/// Yields the root expressions of the statement.
		/// </summary>
		/// <returns>The root expressions of the statement.</returns>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
		{
			// Yield own expressions.
			yield return (this.Name, DataTypeInfo.Identifier, this);
			// Name is a plain Identifier while Description is a TextDictionary, so only the
			// description can be given per language.
			yield return (this.Description, DataTypeInfo.TextDictionary, this);
		}
	}
}
