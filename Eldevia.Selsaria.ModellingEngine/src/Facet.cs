using System.Xml.Schema;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// An assertion by a facet instance quantifying the quality of certainty with respect to an observation, measurement, estimation etc.
    /// </summary>
    public abstract class Facet : InstanceModelElement
    {
        /// <summary>
        /// Null means no certainty information, not a default certainty.
        /// </summary>
        protected DegreeOfCertainty? m_doctnq;        

        /// <summary>
        /// Indicates whether the value of this facet instance is unknown.
        /// </summary>
        public abstract bool IsUnknown { get; }
        
        /// <summary>
        /// The owning facet set instance.
        /// </summary>
        public abstract FacetSet OwnerAbstract { get; }

        /// <summary>
        /// The fact type abstract semantics of this instance.
        /// </summary>
        internal abstract Feature TypeAbstract { get; }

        /// <summary>
        /// Internal object based constructor for use by descendants in the <see cref="InstanceModel.Facets">model facets</see>
        /// </summary>
        /// <param name="imoOwner">The owning instance model.</param>
        /// <param name="iId">The unique ID within the scope of the owning model.</param>
        protected Facet(InstanceModel imoOwner, int iId) : base(imoOwner, iId)
        {
            m_doctnq = null;
        }

        public override string ToString()
        {
            string strResult;

            // Construct string.
            strResult = GetType().Name + " " + this.Key + " " + TypeAbstract.FullyQualifiedName + " = " + AsText;
            // Certainty is appended only when set, e.g. "... = 5(High)".
            if (Certainty != null)
            {
                strResult = strResult + "(" + Certainty + ")";
            }

            return strResult;
        }

        /// <summary>
        /// Information concerning the measurement precision of the (set of) value(s) of this fact.
        /// </summary>
        /// 
        /// <value><list type="bullet"><item><see langword="null" />, if not applicable (e.g. no value information provided or available, or irrelevant).</item><item>Some <see cref="DegreeOfCertainty"/> value.</item></list></value>
        public DegreeOfCertainty? Certainty
        {
            get { return m_doctnq; }
            // The sealed check comes first, so even assigning an unchanged value throws on a
            // sealed model.
            set
            {
                OwnerModel.AvoidIfSealed();

                // Null is accepted; other values must be defined members of DegreeOfCertainty.
                SemanticsChecker.ValidateEnumProperty(value, typeof(DegreeOfCertainty), true);
                if (value != m_doctnq)
                {
                    m_doctnq = value;
                }
            }
        }

        internal override void UnTagAllAndDependents()
        {
            UnTagAll();
        }
    }
}
