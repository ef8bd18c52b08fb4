/*
 * Immutable result records for centrality analytics. One holds four component centralities plus an
 * overall value for an entity, and the other holds only an overall value for a context.
 * Constructors are internal, so only code in this assembly creates them.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.Centrality {
    public record EntityCentralityRecord {
        public double SuperAndSubTypeCentrality { get; }
        public double TypeAndInstanceCentrality { get; }
        public double ConnectionCentrality { get; }
        public double ReferenceCentrality { get; }
        public double OverallCentrality { get; }

        /// <summary>
        /// Arguments are stored as given, with no range check and no derivation of the overall
        /// value from the components.
        /// </summary>
        internal EntityCentralityRecord (double dSuperAndSubTypeCentrality, double dTypeAndInstanceCentrality, double dConnectionCentrality, double dReferenceCentrality, double dOverallCentrality) {
            SuperAndSubTypeCentrality = dSuperAndSubTypeCentrality;
            TypeAndInstanceCentrality = dTypeAndInstanceCentrality;
            ConnectionCentrality = dConnectionCentrality;
            ReferenceCentrality = dReferenceCentrality;
            OverallCentrality = dOverallCentrality;
            }
        }

    public record ContextCentralityRecord {
        public double OverallCentrality { get; }

        internal ContextCentralityRecord (double dOverallCentrality) {this.OverallCentrality = dOverallCentrality;}
        }
    }
