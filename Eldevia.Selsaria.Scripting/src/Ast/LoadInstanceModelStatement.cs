using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that loads an instance model from file.
	/// </summary>
	internal class LoadInstanceModelStatement : LoadModelStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LoadInstanceModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exFilename">The name of the file to load the model from.</param>
		internal LoadInstanceModelStatement(StreamRange ran, Expression exFilename) : base(ran, exFilename)
		{
		}
	}
}
