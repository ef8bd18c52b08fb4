using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// The basis for structured and enumerated types.
    /// </summary>
    public abstract class DataType : Type
    {
        /// <summary>
        /// Created empty by the constructor and never replaced, so the getter never returns null.
        /// </summary>
        protected AttributeCollection m_attsOfThis;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="tmoOwner">The owning type model.</param>
        /// <param name="tmoBase">The type model providing the semantics for this instance.</param>
        /// <param name="iId">The unique ID within the scope of the owning model.</param>
        /// <param name="mlstrName">The name of this element object.</param>
        internal DataType(TypeModel tmoOwner, TypeModel tmoBase, int iId, MultilingualString mlstrName) : base(tmoOwner, tmoBase, iId, mlstrName)
        {
            this.m_attsOfThis = new AttributeCollection();
        }

        /// <summary>
        /// The attributes which this kind of type itself owns.
        /// </summary>
        /// 
        /// <returns>The collection of attributes that are owned by this classifier.</returns>
        public AttributeCollection AttributesOfThis
        {
            get { return m_attsOfThis; }
        }
    }
}
