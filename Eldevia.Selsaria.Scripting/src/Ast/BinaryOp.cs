namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Enumerates the binary operators
    /// </summary>
    internal enum BinaryOp
    {
        /// <summary>
        /// Unknown operator
        /// </summary>
        Unknown                                     = 0,
        /// <summary>
        /// an &amp;&amp; operator
        /// </summary>
        LogicalAnd                                  = 1,
        /// <summary>
        /// an || operator
        /// </summary>
        LogicalOr                                   = 2,
        /// <summary>
        /// a + operator
        /// </summary>
        Plus                                        = 3,
        /// <summary>
        /// a - operator
        /// </summary>
        Minus                                       = 4,
        /// <summary>
        /// a * operator
        /// </summary>
        Times                                       = 5,
        /// <summary>
        /// a / operator
        /// </summary>
        DividedBy                                   = 6,
        /// <summary>
        /// a == operator
        /// </summary>
        EqualTo                                     = 7,
        /// <summary>
        /// a != operator
        /// </summary>
        NotEqualTo                                  = 8,
        /// <summary>
        /// a &lt; operator
        /// </summary>
        LessThan                                    = 9,
        /// <summary>
        /// a &lt;= operator
        /// </summary>
        LessThanOrEqualTo                           = 10,
        /// <summary>
        /// a &gt; operator
        /// </summary>
        GreaterThan                                 = 11,
        /// <summary>
        /// a &gt;= operator
        /// </summary>
        GreaterThanOrEqualTo                        = 12,
    }
}
