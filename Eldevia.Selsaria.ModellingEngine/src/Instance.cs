namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary> 
    /// Base class for the object classes implementing the instances
    /// It cannot be instantiated anytyhing else
    /// </summary>
    public abstract class Instance : InstanceModelElement
    {
        internal Instance(InstanceModel imoOwner, int iId) : base(imoOwner, iId)
        { }

        /// <summary>
        /// The new modifier hides the inherited TypeAbstract, so what is returned depends on the
        /// static type used to access it.
        /// </summary>
        internal new abstract Type TypeAbstract { get;}

        /// <returns>The class name, the key, the full name and the fully qualified name of the type </summary>
        public override string ToString()
        {
            // TypeAbstract must be non-null or ToString throws.
            return GetType().Name + " " + Key + " " + FullName + ": " + TypeAbstract.FullyQualifiedName;
        }
    }
}
