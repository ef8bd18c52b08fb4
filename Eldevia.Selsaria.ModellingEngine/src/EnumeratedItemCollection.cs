namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// A hashtable for storing references to <see cref="EnumeratedItem"/> objects, for quick retrieval by its key (<see cref="TypeModelPart.Key"/>).
    /// </summary>
    public class EnumeratedItemCollection : TypeModelElementCollectionBase<EnumeratedItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnumeratedItemCollection"/> class.
        /// </summary>
        public EnumeratedItemCollection() : base() { }
    }
}
