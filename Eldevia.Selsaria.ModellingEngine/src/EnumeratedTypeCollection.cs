namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// A hashtable for storing references to <see cref="EnumeratedType"/> objects (i.e. instances), for quick retrieval by its key (<see cref="TypeModelPart.Key"/>).
    /// </summary>
    public class EnumeratedTypeCollection : TypeModelElementCollectionBase<EnumeratedType>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnumeratedTypeCollection"/> class.
        /// </summary>
        public EnumeratedTypeCollection() : base() { }
    }
}
