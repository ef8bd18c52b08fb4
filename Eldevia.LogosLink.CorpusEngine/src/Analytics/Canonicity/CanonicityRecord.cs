/*
 * Immutable holder for a single canonicity value, constructible only within this assembly.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.Canonicity {
    public record CanonicityRecord {
        public double Canonicity {get;}

        internal CanonicityRecord (double dCanonicity) {this.Canonicity= dCanonicity;}
        }
    }
