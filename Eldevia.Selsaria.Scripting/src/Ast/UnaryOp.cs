namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Enumerates the unary operators
    /// </summary>
    internal enum UnaryOp
    {
        /// <summary>
        /// Unknown operator
        /// </summary>
        Unknown                                     =  0,
        /// <summary>
        /// a ! operator
        /// </summary>
        Not                                         =  1,
        /// <summary>
        /// a - operator
        /// </summary>
        Minus                                       =  2,
    }
}
