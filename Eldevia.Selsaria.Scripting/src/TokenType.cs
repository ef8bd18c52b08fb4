namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Enumerates the token types.
    /// </summary>
    internal enum TokenType
    {
        /// <summary>
        /// Unknown token
        /// </summary>
        Unknown                             = 0,
        /// <summary>
        /// Symbol token
        /// </summary>
        Symbol                              = 1,
        /// <summary>
        /// Number token
        /// </summary>
        Number                              = 2,
        /// <summary>
        /// Delimiter token
        /// </summary>
        Delimiter                           = 3,
        /// <summary>
        /// Punctuator token
        /// </summary>
        Punctuator                          = 4,
        /// <summary>
        /// Mark token
        /// </summary>
        Mark                                = 5,
        /// <summary>
        /// Quotation token
        /// </summary>
        Quotation                           = 6,
        /// <summary>
        /// Quoted token
        /// </summary>
        Quoted                              = 7,
    }
}
