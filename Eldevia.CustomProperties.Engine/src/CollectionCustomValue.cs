/*
 * Holds the contents of one collection property for an owner, always as a ContentCollection of the
 * property's item type. Contents start as the property's empty default and are replaced as a whole
 * by SetContents, which copies any enumerable into a new typed collection through reflection.
 * Callers that ask for the exact item type get the stored collection itself, and other types get a
 * converted copy. The display and string forms join the formatted items, and equality compares the
 * contents as sets.
 */
using System.Collections;

namespace Eldevia.CustomProperties.Engine
{
    public class CollectionCustomValue : CustomValue
    {
        internal CollectionCustomValue(ICustomPropertyManaged cpmOwner, CollectionCustomProperty ccpType) : base(cpmOwner)
        {
            TypeProperty = ccpType;
            Contents = (IEnumerable)ccpType.DefaultContent;
        }

        public override string ToString()
            => base.ToString() + Contents.ToString();

        #region inherited from CustomValue

        public override string ContentForDisplay
            => string.Join("; ", Contents.Cast<object>().Select(ob => FormatForDisplay(ob, true)));

        public override string ContentForString
            => string.Join(";", Contents.Cast<object>().Select(ob => FormatForString(ob)));

        #endregion

        #region specific to collections

        public ContentCollection<TItem> GetContentsAs<TItem>()
        {
            CustomPropertyManager.EnsurePropertyTypeIsSupported(typeof(TItem), false);
            var tyItem = typeof(TItem);
            // Asking for the exact item type returns the stored instance, so changes made through
            // it change this value; any other type gets the copy built below, which is detached
            // from it.
            if (tyItem == TypeProperty.ValueType)
                return (ContentCollection<TItem>)Contents;
            if (!TypeCheckOutgoing(tyItem))
                throw new InvalidOperationException($"Can't convert items of type {CustomPropertyManager.GetTypeNameForDisplay(TypeProperty.ValueType)} into {CustomPropertyManager.GetTypeNameForDisplay(tyItem)}.");
            return new ContentCollection<TItem>(Contents.Cast<TItem>());
        }

        public IEnumerable Contents { get; private set; } // never null; it's a ContentCollection<T>

        public override CustomProperty AbstractTypeProperty => TypeProperty;
        public CollectionCustomProperty TypeProperty { get; }

        internal void SetContents(IEnumerable ieContents)
        {
            // A new container replaces the old one instead of being cleared, so collections handed
            // out earlier keep the old items. AddOne is invoked because Add takes a params array;
            // each item must be of the item type, or the reflective call fails.
            var ty = typeof(ContentCollection<>).MakeGenericType(TypeProperty.ValueType);
            var iaContainer = Activator.CreateInstance(ty, true)!;
            var miAdd = ty.GetMethod("AddOne", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!;
            foreach (var obContent in ieContents)
                miAdd.Invoke(iaContainer, [obContent]);
            Contents = (IEnumerable)iaContainer;
        }

        public override void SetContentFromObject(object obContent)
            => SetContents(obContent as IEnumerable);

        public override bool ContentEquals(object obContent)
        {
            var ieThis = Contents.Cast<object>();
            var ieThat = obContent is IEnumerable ieContent ? ieContent.Cast<object>() : null;
            if (ieThat == null)
                return false;
            // Set comparison ignores order and repeats: contents 1, 1, 2 equal 2, 1.
            var hsThis = new HashSet<object>(ieThis);
            return hsThis.SetEquals(ieThat);
        }
        #endregion
    }
}
