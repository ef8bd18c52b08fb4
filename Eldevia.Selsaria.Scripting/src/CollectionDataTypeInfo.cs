/*
 * Describes a collection type as a kind paired with the type of its items, which may itself be a
 * collection, so nested collections form a chain that ends in a simple type. Equality and hashing
 * compare both parts by value and recurse down the chain through the item types.
 */
using System;

namespace Eldevia.Selsaria.Scripting
{
    public class CollectionDataTypeInfo : DataTypeInfo, IEquatable<CollectionDataTypeInfo>
    {
        /// <summary>
        /// Follows the item chain to its simple end, so a sequence of sequences of Number reports
        /// Number.
        /// </summary>
        public override ScriptingDataType UnderlyingDataType { get => TypeOfItems.UnderlyingDataType; }

        public CollectionKind Kind { get;}

        public DataTypeInfo TypeOfItems { get;}

        internal CollectionDataTypeInfo(CollectionKind ck, DataTypeInfo datyOf)
        {
            Kind = ck;
            TypeOfItems = datyOf;
        }

        public override string ToString()
        {
            return string.Format("{0} of {1}", Kind, TypeOfItems);
        }

        public override int GetHashCode()
        {
            int hc = 17;
            hc = hc * 23 + Kind.GetHashCode();
            hc = hc * 23 + TypeOfItems.GetHashCode();
            return hc;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CollectionDataTypeInfo))
                return false;
            CollectionDataTypeInfo cdatyi = obj as CollectionDataTypeInfo;
            return Equals(cdatyi);
        }

        public bool Equals(CollectionDataTypeInfo cdatyi)
        {
            if (cdatyi is null)
                return false;
            // The cast forces a reference comparison, because the overloaded == would call back
            // into this method and never return.
            if ((object)this == cdatyi)
                return true;
            // The static object.Equals handles a null item type and dispatches to the item's own
            // override, which recurses into nested levels.
            return Kind == cdatyi.Kind && Equals(TypeOfItems, cdatyi.TypeOfItems);
        }

        public static bool operator ==(CollectionDataTypeInfo cdatyi1, CollectionDataTypeInfo cdatyi2)
        {
            if (cdatyi1 is null && cdatyi2 is null)
                return true;
            if (cdatyi1 is null || cdatyi2 is null)
                return false;
            return cdatyi1.Equals(cdatyi2);
        }

        public static bool operator !=(CollectionDataTypeInfo cdatyi1, CollectionDataTypeInfo cdatyi2)
        {
            return !(cdatyi1 == cdatyi2);
        }
    }
}
