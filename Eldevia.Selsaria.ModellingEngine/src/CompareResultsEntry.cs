namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Comparison result entry.
    /// </summary>
    /// 
    /// <remarks><note type="important">The property settings of this type cannot be persisted in the exemplary XML semantic model because the information it represents is metamodel specific, and the metamodel of this API version does not provide the specific constructs to store the representation of instances of this type.</note></remarks>
    public abstract class CompareResultsEntry
    {
        /// <summary>
        /// The model part (if any) of <see cref="CompareResults.Model1"/> described by this entry.
        /// </summary>
        protected ModelPart m_mp1;
        /// <summary>
        /// The model part (if any) of <see cref="CompareResults.Model2"/> described by this entry.
        /// </summary>
        protected ModelPart m_mp2;

        /// <summary>
        /// Either part may be null when an element exists in only one of the two models.
        /// </summary>
        internal CompareResultsEntry(ModelPart mp1, ModelPart mp2)
        {
            m_mp1 = mp1;
            m_mp2 = mp2;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // A missing part prints as "n/a", so entries for elements present in only one model
            // still render.
            return Text + "(" + (RelatedModelPart1 != null ? RelatedModelPart1.ToString() : "n/a") +
                ", " + (RelatedModelPart2 != null ? RelatedModelPart2.ToString() : "n/a") + ")";
        }

        /// <summary>
        /// Text characterizing this modelling event in more detail.
        /// </summary>
        public virtual string Text { get; }
        /// <summary>
        /// The model part of <see cref="CompareResults.Model1"/> described by this entry.
        /// </summary>
        public ModelPart RelatedModelPart1
        {
            get { return m_mp1; }
        }
        /// <summary>
        /// The model part of <see cref="CompareResults.Model2"/> described by this entry.
        /// </summary>
        public ModelPart RelatedModelPart2
        {
            get { return m_mp2; }
        }
    }
}
