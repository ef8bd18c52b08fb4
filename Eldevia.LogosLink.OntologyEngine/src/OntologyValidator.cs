using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.Basics.DataProcessing.PropertyValidator;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Performs validation on an early-bound ontology. 
    /// </summary>
    public class OntologyValidator : DatasetValidator<Ontology, OntologyElement>
    {
        /// <summary>
        /// Creates an ontology validator. 
        /// </summary>
        /// <param name="on">The database to be validated. </param>
        public OntologyValidator(Ontology on)
            : base(on)
        {
            return;
        }

        #region Validation

        /// <inheritdoc/>
        /// <exception cref="AggregateException">One or more properties contain invalid data. </exception>
        protected override void DoValidate()
        {
            // The body is empty, so validation of an ontology adds no checks beyond whatever the
            // base validator runs and never throws from here.
            return;
        }

        #endregion
    }
}
