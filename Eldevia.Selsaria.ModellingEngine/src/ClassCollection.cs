namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// A hashtable for storing references to <see cref="Class"/> objects (i.e. instances), for quick retrieval by its key (<see cref="TypeModelPart.Key"/>).
    /// </summary>
    public class ClassCollection : TypeModelElementCollectionBase<Class>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassCollection"/> class.
        /// </summary>
        public ClassCollection() : base() {}
    }
}
