namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that creates an instance model.
	/// </summary>
	internal class CreateInstanceModelStatement : CreateModelStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateInstanceModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exName">The name of the instance model.</param>
		/// <param name="exVersion">The version of the instance model.</param>
		/// <param name="monBase">The name of the type model of the instance model.</param>
		/// <param name="tuLanguageSpec">An optional language specification tuple (language expression, isdefault expression).</param>
		internal CreateInstanceModelStatement(StreamRange ran, Expression exName, Expression exVersion, 
			ModelName monBase, (Expression lang, Expression isdef) tuLanguageSpec) 
			: base(ran, exName, exVersion, monBase, tuLanguageSpec)
		{
		}

	}
}
