/*
 * Describes a type that is not a collection by wrapping one ScriptingDataType value. Two instances
 * are equal when they hold the same value, which lets the fresh objects from DataTypeInfo's static
 * properties compare equal.
 */
using System;

namespace Eldevia.Selsaria.Scripting
{
    public class SimpleDataTypeInfo : DataTypeInfo, IEquatable<SimpleDataTypeInfo>
    {
        public override ScriptingDataType UnderlyingDataType { get => DataType; }

        public ScriptingDataType DataType { get; }

        internal SimpleDataTypeInfo(ScriptingDataType daty)
        {
            DataType = daty;
        }

        public override string ToString()
        {
            return DataType.ToString();
        }

        public override int GetHashCode()
        {
            // Matches Equals, which compares only DataType, so equal instances share a hash code.
            return DataType.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SimpleDataTypeInfo))
                return false;
            SimpleDataTypeInfo sdatyi = obj as SimpleDataTypeInfo;
            return Equals(sdatyi);
        }

        public bool Equals(SimpleDataTypeInfo sdatyi)
        {
            if (sdatyi is null)
                return false;
            // Casting to object makes this a reference check, because the overloaded == would call
            // Equals again and loop.
            if ((object)this == sdatyi)
                return true;
            return DataType == sdatyi.DataType;
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal before Equals is reached, so a
        /// null side is never dereferenced.
        /// </summary>
        public static bool operator ==(SimpleDataTypeInfo sdatyi1, SimpleDataTypeInfo sdatyi2)
        {
            if (sdatyi1 is null && sdatyi2 is null)
                return true;
            if (sdatyi1 is null || sdatyi2 is null)
                return false;
            return sdatyi1.Equals(sdatyi2);
        }

        public static bool operator !=(SimpleDataTypeInfo sdatyi1, SimpleDataTypeInfo sdatyi2)
        {
            return !(sdatyi1 == sdatyi2);
        }
    }
}
