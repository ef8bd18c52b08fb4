using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that loads a type model from file.
	/// </summary>
	internal class LoadTypeModelStatement : LoadModelStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LoadTypeModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exFilename">The name of the file to load the model from.</param>
		internal LoadTypeModelStatement(StreamRange ran, Expression exFilename) : base(ran, exFilename)
		{
		}
	}
}
