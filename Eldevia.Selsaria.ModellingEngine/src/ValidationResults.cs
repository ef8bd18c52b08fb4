using System;

namespace Eldevia.Selsaria.ModellingEngine {
    /// <summary>
    /// This class represents the results of a model validation operation.
    /// </summary>
    public class ValidationResults : InfoMessagesResults {

        /// <summary>
        /// Initialises a new instance of the ValidationResults class.
        /// </summary>
        internal ValidationResults(Model mo) : base(mo) {
            // no other processing is required.
        }

        /// <summary>
        /// Indicates whether the model is considered valid.
        /// </summary>
        [Obsolete("Please use the Success property instead.")]
        public bool IsValid {
            // Kept only as a forwarder so older callers see the same result as Success.
            get {
                return Success;
            }
        }
    }
}
