namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop a language.
    /// </summary>
    internal class DropLanguageStatement : DropStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropLanguageStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="langn">The name of the language to drop.</param>
		internal DropLanguageStatement(StreamRange ran, LanguageName langn) : base(ran)
		{
			this.LanguageName = langn;
		}


		/// <summary>
		/// This exposes the typed name to DropStatement.ToString through the common EntityName
		/// property.
		/// </summary>
		internal override EntityName EntityName { get { return this.LanguageName; } }

		/// <summary>
		/// The name of the language.
		/// </summary>
		internal LanguageName LanguageName { get; }
	}
}
