/*
 * Issues increasing integer ids starting at 1, by adding one to LastId on each call.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// IdGenerator
    /// </summary>
    internal class IdGenerator
    {
        internal IdGenerator()
        {
            LastId = 0;
        }

        internal int GetNewId()
        {
            var i = LastId + 1;

            LastId = i;

            return i;
        }
        /// <summary>
        /// Settable; GetNewId returns one more than its current value.
        /// </summary>
        internal int LastId { get; set; }
    }
}
