using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that alters a language.
	/// </summary>
	internal class AlterLanguageStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AlterLanguageStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="langn">The name of the language to alter.</param>
		/// <param name="exDescription">An optional language description expression.</param>
		/// <param name="bqIsDefault">An optional IsDefault flag for the language.</param>
		internal AlterLanguageStatement(StreamRange ran, LanguageName langn, Expression exDescription, bool? bqIsDefault) : base(ran)
		{
			// Description is null when not given. IsDefault is null when the flag is not given, as
			// opposed to explicitly false.
			this.Name = langn;
			this.Description = exDescription;
			this.IsDefault = bqIsDefault;
		}

		public override string ToString()
		{
			// A null IsDefault prints like false, so nothing is added for it.
			return base.ToString() + ": " + this.Name + " as description " + this.Description + 
				((this.IsDefault ?? false) ? " default" : "");
		}


		/// <summary>
		/// The name of the language to alter.
		/// </summary>
		internal LanguageName Name { get; }

		/// <summary>
		/// The language description.
		/// </summary>
		internal Expression Description { get; }

		/// <summary>
		/// The optional IsDefault flag for the language..
		/// </summary>
		internal bool? IsDefault { get; }


		/// <summary>
		/// Yields the root expressions of the statement.
		/// </summary>
		/// <returns>The root expressions of the statement.</returns>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
		{
			// Yield own expressions.
			if (this.Description != null)
				yield return (this.Description, DataTypeInfo.TextDictionary, this);
		}
	}
}
