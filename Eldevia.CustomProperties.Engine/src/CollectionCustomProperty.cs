/*
 * Describes a collection-valued custom property: it fixes the item type, refuses nullable item
 * types, and keeps a minimum and a maximum item count that check each other. Its default content
 * is a new empty ContentCollection of the item type, built by reflection, which
 * CollectionCustomValue takes as its starting contents.
 */
namespace Eldevia.CustomProperties.Engine
{
    public class CollectionCustomProperty : CustomProperty
    {
        internal CollectionCustomProperty(Type tyOwner, string strName, string strItemName, Type tyValue) : base(tyOwner, strName, tyValue)
        {
            if (Nullable.GetUnderlyingType(tyValue) != null)
                throw new ArgumentException("Collection properties cannot be of nullable types.");
            ItemName = strItemName;
            MinimumCount = 0;
            MaximumCount = short.MaxValue;
        }

        public override string ToString()
            => base.ToString() + ": col " + CustomPropertyManager.GetTypeNameForDisplay(ValueType);

        #region inherited from CustomProperty

        public override CustomPropertyKind Kind => CustomPropertyKind.Collection;

        /// <summary>
        /// Each read creates a fresh empty collection, so values built from this property never
        /// share one list.
        /// </summary>
        public override object DefaultContent => CreateEmptyCollection();

        #endregion

        public string ItemName { get; }

        #region specific to collections

        private int m_iMinimumCount;
        public int MinimumCount
        {
            get => m_iMinimumCount;
            set
            {
                // The two bounds check each other, so the order of setting matters: to move from
                // 0..10 to 20..30, set MaximumCount to 30 first, because setting MinimumCount to
                // 20 first throws.
                if (value > MaximumCount)
                    throw new ArgumentOutOfRangeException(nameof(MinimumCount), "The minimum count can't be greater than the maximum count.");
                m_iMinimumCount = value;
            }
        }

        private int m_iMaximumCount;
        public int MaximumCount
        {
            get => m_iMaximumCount;
            set
            {
                if (value < MinimumCount)
                    throw new ArgumentOutOfRangeException(nameof(MaximumCount), "The maximum count can't be less than the minimum count.");
                m_iMaximumCount = value;
            }
        }

        /// <summary>
        /// The true argument lets Activator use the internal parameterless constructor of
        /// ContentCollection.
        /// </summary>
        internal object CreateEmptyCollection() => Activator.CreateInstance(typeof(ContentCollection<>).MakeGenericType(ValueType), true)!;

        #endregion
    }
}
