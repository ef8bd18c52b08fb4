using System;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine {
    /// <summary>
    /// This class represents statistics about a type model.
    /// </summary>
    public class TypeModelStats : ModelStats {

        /// <summary>
        /// The count of types that are Enumerated Types.
        /// </summary>
        private int m_iEnumeratedTypeCount;

        /// <summary>
        /// The Average Depth (in the generalisations hierarchy) of Enumerated Types.
        /// </summary>
        private double m_dEnumeratedTypeAvgDepth;

        /// <summary>
        /// The Maximum Depth (in the generalisations hierarchy) of Enumerated Types.
        /// </summary>
        private int m_iEnumeratedTypeMaxDepth;

        /// <summary>
        /// The total number of Enumerated items.
        /// </summary>
        private int m_iEnumeratedItemCount;

        /// <summary>
        /// Count of all classes.
        /// </summary>
        private int m_iClassCount;

        /// <summary>
        /// The Average Depth of the classes in the generalisation hierarchy.
        /// </summary>
        private double m_dClassAvgDepth;

        /// <summary>
        /// The Maximum Depth of the classes in the generalisation hierarchy.
        /// </summary>
        private int m_iClassMaxDepth;

        /// <summary>
        /// Count of all classes that are abstract.
        /// </summary>
        private int m_iAbstractClassCount;

        /// <summary>
        /// Count of all generalisations.
        /// </summary>
        private int m_iGeneralisationCount;

        /// <summary>
        /// Count of generalised-specialised pairs.
        /// </summary>
        private int m_iGeneralisationPairCount;

        /// <summary>
        /// Count of all features, nor including redefinitions.
        /// </summary>
        private int m_iFeatureCount;

        /// <summary>
        /// Count of all attributes, nor including redefinitions.
        /// </summary>
        private int m_iAttributeCount;

        /// <summary>
        /// Count of all semi-associations, nor including redefinitions.
        /// </summary>
        private int m_iSemiAssociationCount;

        /// <summary>
        /// Count of all associations.
        /// </summary>
        private int m_iAssociationCount;


        /// <summary>
        /// Initialises the model statistics.
        /// </summary>
        internal TypeModelStats(TypeModel tmo) {
            // Only the model is stored here; every count and depth stays at zero until Collect
            // runs.
            Model = tmo;
        }

        /// <summary>
        /// The count of types that are Enumerated Types.
        /// </summary>
        public int EnumeratedTypeCount {
            get {
                return m_iEnumeratedTypeCount;
            }
        }

        /// <summary>
        /// The count of items owned by Enumerated Types.
        /// </summary>
        public int EnumeratedItemCount {
            get {
                return m_iEnumeratedItemCount;
            }
        }

        /// <summary>
        /// Count of all classes.
        /// </summary>
        public int ClassCount {
            get {
                return m_iClassCount;
            }
        }

        /// <summary>
        /// Count of all classes that are abstract.
        /// </summary>
        public int AbstractClassCount {
            get {
                return m_iAbstractClassCount;
            }
        }

        /// <summary>
        /// Count of all concrete classes, i.e. not abstract.
        /// </summary>
        public int ConcreteClassCount {
            get {
                // Derived from two collected counts, so it is only meaningful after Collect; for
                // 10 classes with 3 abstract it gives 7.
                return m_iClassCount - m_iAbstractClassCount;
            }
        }

        /// <summary>
        /// Count of all generalisation relationships.
        /// </summary>
        public int GeneralizationCount {
            get {
                return m_iGeneralisationCount;
            }
        }

        /// <summary>
        /// Count of all pairs of generalised-specialised classes.
        /// </summary>
        public int GeneralizationPairCount {
            get {
                return m_iGeneralisationPairCount;
            }
        }

        /// <summary>
        /// Count of all unique features (including unique attributes, unique 
        /// semi-associations and all associations), and excluding features that
        /// are merely redefinitions.
        /// </summary>
        public int FeatureCount {
            get {
                return m_iFeatureCount;
            }
        }

        /// <summary>
        /// Count of all unique attributes, and excluding attributes that
        /// are merely redefinitions.
        /// </summary>
        public int AttributeCount {
            get {
                return m_iAttributeCount;
            }
        }

        /// <summary>
        /// Count of all unique semi-associations, and excluding semi-associations
        /// that are merely redefinitions.
        /// </summary>
        public int SemiAssociationCount {
            get {
                return m_iSemiAssociationCount;
            }
        }

        /// <summary>
        /// Count of all associations.
        /// </summary>
        public int AssociationCount {
            get {
                return m_iAssociationCount;
            }
        }

        /// <summary>
        /// The Maximum Depth (in the generalisations hierarchy) of Enumerated Types.
        /// </summary>
        public int EnumeratedTypeMaxDepth {
            get {
                return m_iEnumeratedTypeMaxDepth;
            }
        }

        /// <summary>
        /// The Average Depth (in the generalisations hierarchy) of Enumerated Types.
        /// </summary>
        public double EnumeratedTypeAvgDepth {
            get {
                return m_dEnumeratedTypeAvgDepth;
            }
        }

        /// <summary>
        /// The Maximum Depth of the classes in the generalisation hierarchy.
        /// </summary>
        public int ClassMaxDepth {
            get {
                return m_iClassMaxDepth;
            }
        }

        /// <summary>
        /// The Average Depth of the classes in the generalisation hierarchy.
        /// </summary>
        public double ClassAvgDepth {
            get {
                return m_dClassAvgDepth;
            }
        }

        /// <summary>
        /// Complexity as the count of items, on average, of enumerated types.
        /// </summary>
        public double EnumeratedTypeSize {
            get {
                // Floating-point division: with no enumerated types this gives NaN (0/0), not an
                // exception.
                return (double)EnumeratedItemCount / (double)EnumeratedTypeCount;
            }
        }

        /// <summary>
        /// Ratio of abstract classes to all classes.
        /// </summary>
        public double AbstractRatio {
            get {
                // With no classes this and the other per-class ratios give NaN or infinity rather
                // than throwing.
                return (double)AbstractClassCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// Ratio of concrete classes to all classes.
        /// </summary>
        public double ConcreteRatio {
            get {
                return (double)ConcreteClassCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// Complexity as the count of features, including unique attributes, 
        /// un-redefined semi-associations and all associations, on average, of classes.
        /// </summary>
        public double ClassSize {
            get {
                // For 8 unredefined features across 4 classes this gives 2.0.
                return (double)FeatureCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// Complexity as the count of specialised classes, on average, per generalisation.
        /// </summary>
        public double GeneralizationSize {
            get {
                // Each generalisation is one class's non-null Specialization, so with 2 of them
                // covering 5 specialised classes this gives 2.5.
                return (double)GeneralizationPairCount / (double)GeneralizationCount;
            }
        }

        /// <summary>
        /// Ratio of generalisations to all classes.
        /// </summary>
        public double GeneralizedRatio {
            get {
                return (double)GeneralizationCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// Ratio of specialisations to all classes.
        /// </summary>
        public double SpecializedRatio {
            get {
                return (double)GeneralizationPairCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// The average count of attributes related to data types, per class.
        /// </summary>
        public double TypeDataLoad {
            get {
                return (double)AttributeCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// The average count of associations per class.
        /// </summary>
        public double TypeConnectedness {
            get {
                return (double)AssociationCount / (double)ClassCount;
            }
        }

        /// <summary>
        /// A measure of density indicated by the weighted average of arcs, i.e. 
        /// associations, generalisations and reverse generalisations, per pair of
        /// classes in the type model.
        /// </summary>
        public double TypeDensity {
            get {
                // The arc total is recomputed live from the model, while the divisor uses the
                // class count stored by Collect, so results can disagree if the model changed
                // since then.
                return (double)(AssociationCount + 
                                Model.Classes.Select(cl => cl.Specialization).
                                       Where(gen => gen != null).
                                       Select(gen => gen.SpecializedClasses.Count).
                                       Sum()) / (double)GetMaxArcCount();
            }
        }

        /// <summary>
        /// The object model that these statistics represent.
        /// </summary>
        public override Model ModelAbstract {
            get {
                return Model;
            }
        }

        /// <summary>
        /// The type model that these statistics represent.
        /// </summary>
        public TypeModel Model {
            get; private set;
        }

        /// <summary>
        /// Collect statistics about the model.
        /// </summary>
        public override void Collect() {
            // The base statistics are gathered first; everything below overwrites this class's own
            // fields, so each call fully replaces the earlier snapshot.
            base.Collect();

            m_iEnumeratedTypeCount = Model.EnumeratedTypes.Count;

            // Average and Max throw on an empty sequence, so empty collections are reported as
            // depth 0.
            m_dEnumeratedTypeAvgDepth = 
                Model.EnumeratedTypes.Count > 0 ? 
                    Model.EnumeratedTypes.Average(ety => ety.Depth) : 0d;

            m_iEnumeratedTypeMaxDepth =
                Model.EnumeratedTypes.Count > 0 ? 
                    Model.EnumeratedTypes.Max(ety => ety.Depth) : 0;

            m_iEnumeratedItemCount =
                Model.EnumeratedTypes.SelectMany(ety => ety.OwnedItems).Count();

            m_iClassCount = Model.Classes.Count;

            m_dClassAvgDepth =
                Model.Classes.Count > 0 ? Model.Classes.Average(cl => cl.Depth) : 0d;

            m_iClassMaxDepth = 
                Model.Classes.Count > 0 ? Model.Classes.Max(cl => cl.Depth) : 0;

            m_iAbstractClassCount = Model.Classes.Where(cl => cl.IsAbstract).Count();

            // A class counts as a generalisation only when its Specialization is set, whatever the
            // number of classes it specialises.
            m_iGeneralisationCount = Model.Classes.Select(cl => cl.Specialization).
                                                   Where(gen => gen != null).Count();

            m_iGeneralisationPairCount = Model.Classes.Select(cl => cl.Specialization).
                                                       Where(gen => gen != null).
                                                       Select(gen => gen.SpecializedClasses.Count).
                                                       Sum();

            // Redefinitions are excluded so an inherited feature restated in a subclass is counted
            // once.
            m_iFeatureCount = Model.Classes.SelectMany(cl => cl.OwnedFeatures).
                                   Where(feat => !feat.IsRedefinition).Count();

            m_iAttributeCount = Model.Classes.SelectMany(cl => cl.OwnedAttributes).
                                   Where(att => !att.IsRedefinition).Count();

            m_iSemiAssociationCount = Model.Classes.SelectMany(cl => cl.OwnedSemiAssociations).
                                   Where(saso => !saso.IsRedefinition).Count();

            // Associations are counted at model level and are not filtered for redefinitions,
            // unlike the class-owned features above.
            m_iAssociationCount = Model.Associations.Count;
        }

        /// <summary>
        /// Get the maximum number of pairs of classes, which is the maximum number of arcs.
        /// </summary>
        /// <returns></returns>
        private int GetMaxArcCount() {
            // this is an application of triangular numbers
            return m_iClassCount * (m_iClassCount - 1) / 2;
        }
    }
}
