namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop an enum item.
    /// </summary>
    internal class DropEnumItemStatement : DropStatement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DropEnumItemStatement"/> class.
        /// </summary>
        /// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
        /// <param name="eitn">The name of the enum item to drop.</param>
        internal DropEnumItemStatement(StreamRange ran, EnumItemName eitn) : base(ran)
        {
            this.EnumItemName = eitn;
        }


        /// <summary>
        /// This exposes the typed name to DropStatement.ToString through the common EntityName
        /// property.
        /// </summary>
        internal override EntityName EntityName { get { return this.EnumItemName; } }

        /// <summary>
        /// The name of the enum item.
        /// </summary>
        internal EnumItemName EnumItemName { get; }
    }
}
