namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop a generalization.
    /// </summary>
    internal class DropGeneralizationStatement : DropStatement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DropGeneralizationStatement"/> class.
        /// </summary>
        /// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
        /// <param name="clnGeneralized">The name of the generalized class of the generalization to drop.</param>
        internal DropGeneralizationStatement(StreamRange ran, ClassName clnGeneralized) : base(ran)
        {
            // A generalization is identified only by its generalized class, so that class name is
            // the entity name.
            this.Generalized = clnGeneralized;
        }


        internal override EntityName EntityName { get { return this.Generalized; } }

        /// <summary>
        /// The name of the generalized class of the generalization.
        /// </summary>
        internal ClassName Generalized { get; }
    }
}
