/*
 * Abstract base for a custom property: it records the owner type, name, description, value type
 * and a text length limit, and leaves the kind and the default content to subclasses.
 */
namespace Eldevia.CustomProperties.Engine
{
    public abstract class CustomProperty
    {
        internal CustomProperty(Type tyOwner, string strName, Type tyValue)
        {
            OwnerType = tyOwner;
            Name = strName;
            Description = string.Empty;
            ValueType = tyValue;
            // The text length limit starts at short.MaxValue, which is 32767.
            MaximumTextLength = short.MaxValue;
        }

        public override string ToString()
            => OwnerType.Name + "." + Name;

        #region high-level description

        public string Name { get; }
        public string Description { get; set; }
        public ValueTypeCode TypeCode => CustomPropertyManager.GetValueTypeCode(ValueTypeOrUnderlying);
        public int MaximumTextLength { get; set; }
        public abstract CustomPropertyKind Kind { get; }

        #endregion

        #region low-level description

        public Type OwnerType { get; }
        public Type ValueType { get; }
        /// <summary>
        /// Unwraps Nullable&lt;T&gt;, so int? and int give the same TypeCode.
        /// </summary>
        public Type ValueTypeOrUnderlying => Nullable.GetUnderlyingType(ValueType) ?? ValueType;
        public abstract object DefaultContent { get; }

        #endregion
    }
}
