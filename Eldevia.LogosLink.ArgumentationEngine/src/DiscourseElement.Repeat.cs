using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an element in the discourse time line.
    /// </summary>
    public abstract class DiscourseElement : ArgumentationModelElement
    { 
        #region Private constructors

        /// <summary>
        /// Private protected, so only types in this assembly can derive.
        /// </summary>
        private protected DiscourseElement(ArgumentationModel amOwner, int iId) : base(amOwner, iId)
        { }

        #endregion Private constructors

        #region Public properties

        /// <summary>
        /// Gets or sets the start time of a locution. Returns null if this item is not a locution, or if the
        /// start time has not been set.
        /// </summary>
        public abstract TimeSpan? StartTime 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the end time of a locution. Returns null if this item is not a locution, or if the
        /// end time has not been set.
        /// </summary>
        public abstract TimeSpan? EndTime 
        { 
            get; 
            set;
        }

        /// <summary>
        /// Gets the duration time of a locution. Returns null if this item is not a locution, if the
        /// start time has not been set, or if the end time has not been set.
        /// </summary>
        public TimeSpan? Duration => EndTime - StartTime;
        public abstract ArgumentationModelElementCollection<IllocutionaryForce> OutgoingAbstractIllocutionaryForces 
            { get; }
        #endregion Public properties
    }
}
