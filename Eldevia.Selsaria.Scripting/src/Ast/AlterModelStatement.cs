using System;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that alters a model.
    /// </summary>
    internal class AlterModelStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AlterModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="mon">The name of the model to alter.</param>
		/// <param name="exName">An optional model name expression.</param>
		/// <param name="exVersion">An optional model version expression.</param>
		/// <param name="exDescription">An optional model description expression.</param>
		internal AlterModelStatement(StreamRange ran, ModelName mon, Expression exName, Expression exVersion, Expression exDescription) : base(ran)
		{
			// Name, Version and Description are null when not given; only the ones that are set
			// are yielded.
			this.ModelName = mon;
			this.Name = exName;
			this.Version = exVersion;
			this.Description = exDescription;
		}

		public override string ToString()
		{
			// Description is left out of the text.
			return base.ToString() + ": " + this.ModelName + " as name " + this.Name + " version " + this.Version;
		}


		/// <summary>
		/// The name of the model to alter.
		/// </summary>
		internal ModelName ModelName { get; }

		/// <summary>
		/// The model name expression, if specified.
		/// </summary>
		internal Expression Name { get; }

		/// <summary>
		/// The model version expression, if specified.
		/// </summary>
		internal Expression Version { get; }

		/// <summary>
		/// The model description expression, if specified.
		/// </summary>
		internal Expression Description { get; }


		/// <summary>
		/// Yields the root expressions of the statement.
		/// </summary>
		/// <returns>The root expressions of the statement.</returns>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
		{
			// Yield the version of the model name, if any.
			if (this.ModelName != null && this.ModelName.Version != null)
				yield return (this.ModelName.Version, DataTypeInfo.Version, this);

			// Yield own expressions.
			if (this.Name != null)
				yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
			// The new version and any version in ModelName are both typed as Version. The
			// ModelName version is yielded first.
			if (this.Version != null)
				yield return (this.Version, DataTypeInfo.Version, this);
			if (this.Description != null)
				yield return (this.Description, DataTypeInfo.TextDictionary, this);
		}
	}
}
