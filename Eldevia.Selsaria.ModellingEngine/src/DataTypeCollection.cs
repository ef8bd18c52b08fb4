namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// A hashtable for storing references to <see cref="DataType"/> objects (<see cref="EnumeratedType"/> or <see cref="StructuredType"/>), for quick retrieval by its key (<see cref="TypeModelPart.Key"/>).
    /// </summary>
    public class DataTypeCollection : TypeModelElementCollectionBase<DataType>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTypeCollection"/> class.
        /// </summary>
        public DataTypeCollection() : base() { }
    }
}
