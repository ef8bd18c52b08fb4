using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Filters {

    /// <summary>
    /// A subclass of SimpleFilterCriterion that checks whether the files of a document are assigned or exist.
    /// </summary>
    public class FileFilterCriterion : SimpleFilterCriterion {

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal FileFilterCriterion (CompoundFilterCriterion cfcOwner, FileCriterionProperty ffcprop, FileCriterionOp ffcop) : base (cfcOwner) {
            // No TestValue is needed, because every file operator only looks at whether the file
            // is assigned or exists.
            Property = ffcprop;
            Operator = ffcop;
        }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        public override string ToString () {
            return Property.ToString() + " " + Operator.ToString();
        }

        /// <summary>
        /// Gets a value indicating which property of the document will be tested.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public FileCriterionProperty Property {
            get { return m_ffcprop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Property", value, bAllowZero: false);
                m_ffcprop = value;
            }
        } FileCriterionProperty m_ffcprop;

        /// <summary>
        /// Gets the comparison operator to be used in testing.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an attempt is made to set this property to a blank value.</exception>
        public FileCriterionOp Operator {
            get { return m_ffcop; }
            set {
                PropertyValidator.ValidatePropertyEnum ("Operator", value, bAllowZero: false);
                m_ffcop = value;
            }
        } FileCriterionOp m_ffcop;

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion uses its TestValue property to determine if a document passes or fails the criterion.
        /// </summary>
        public override bool IsUsingTestValue {
            get { return false; }
        }

        /// <summary>
        /// Gets a boolean value indicating whether this filter criterion refers to a collective property, that is, a collection-valued property of a document.
        /// </summary>
        public override bool IsCollectiveProperty {
            get { return false; }
        }

        /// <summary>
        /// Returns a copy of this FilterCriterion object, optionally with a different CompoundFilterCriterion object serving as its owner.
        /// </summary>
        public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null) {
            return new FileFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Property, Operator) { IsNegated = this.IsNegated, CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode };
        }
        
        /// <summary>
        /// Returns bool value indicating whether the specified Document passes this criterion.
        /// </summary>
        private protected override bool CheckDocument (Document doc) {
            // Each file property maps to one file slot of the document; a new
            // FileCriterionProperty value needs a case here or checking throws.
            switch (Property) {
                case FileCriterionProperty.TextFile: return CheckImpl (doc.TextFile);
                case FileCriterionProperty.SourceFile: return CheckImpl (doc.SourceFile);
                case FileCriterionProperty.ContextFile: return CheckImpl (doc.ContextFile);
                case FileCriterionProperty.OntologyFile: return CheckImpl (doc.OntologyFile);
                case FileCriterionProperty.ArgumentationModelFile: return CheckImpl (doc.ArgumentationModelFile);
                case FileCriterionProperty.AgencyModelFile: return CheckImpl (doc.AgencyModelFile);
                default: throw new System.InvalidOperationException($"Unknown file property '{Property}'.");
            }
        }

        /// <summary>
        /// A null docfi means no file is assigned to that slot.
        /// </summary>
        private bool CheckImpl (DocumentFile docfi) {
            switch (Operator) {
                case FileCriterionOp.IsAssigned: return docfi != null;
                case FileCriterionOp.IsNotAssigned: return docfi == null;
                // Exists reads the file system on every check, so the result can change between
                // checks with the same filter.
                case FileCriterionOp.Exists: return docfi != null && docfi.FileInfo.Exists;
                // NotExists needs a file to be assigned, so an unassigned file fails both Exists
                // and NotExists.
                case FileCriterionOp.NotExists: return docfi != null && !docfi.FileInfo.Exists;
                default: throw new System.InvalidOperationException($"Unknown file existence operator '{Operator}'.");
            }
        }
    }
}
