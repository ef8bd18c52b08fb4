namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Identifies special values that are defined by the Selsaria Language.
    /// </summary>
    public enum SpecialValue
    {
        /// <summary>
        /// Indicates the absence of a value
        /// </summary>
        Null                                    =  1,
        /// <summary>
        /// Indicates that the intended value is not known
        /// </summary>
        Unknown                                 =  2,
    }
}
