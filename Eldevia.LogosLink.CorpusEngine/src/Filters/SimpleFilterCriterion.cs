using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Filters
{
    /// <summary>
    /// Base for single-field criteria. A criterion on a collective property can check any or all of
    /// the values held by a document's authors or topics.
    /// </summary>
    public abstract class SimpleFilterCriterion: FilterCriterion
    {
        private CriterionCollectivePropertyApplicationMode m_ccpamo;


        /// <summary>
        /// Needs an owning compound criterion; the filter comes from that owner.
        /// </summary>
        private protected SimpleFilterCriterion(CompoundFilterCriterion cfcOwner):
            base(cfcOwner.OwnerFilter,cfcOwner)
        {
            // Setting this through the property rather than the field makes subclasses build their
            // collective test here, before their own constructor bodies run.
            this.CollectivePropertyApplicationMode=CriterionCollectivePropertyApplicationMode.Any;
        }

        public abstract override bool IsUsingTestValue { get; }
        public abstract override bool IsCollectiveProperty { get; }

        /// <summary>
        /// Defines how a criterion for a collective property should assess a Value collective: either any
        /// or all of the values contained in the collective must pass the test.
        /// </summary>
        public CriterionCollectivePropertyApplicationMode CollectivePropertyApplicationMode
        {
            get
                => this.m_ccpamo;
            set
            {
                PropertyValidator.ValidatePropertyEnum<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode",value,false);
                this.m_ccpamo=value;
                // Keeps a subclass's cached combiner matching the new mode.
                UpdateFuncCollectiveTest();
            }
        }


        /// <summary>
        /// Runs from the base constructor, so overrides must not rely on subclass fields that are
        /// set later.
        /// </summary>
        private protected virtual void UpdateFuncCollectiveTest() { }
    }
}
