/*
 * Base of the scripting type descriptions, with two subclasses shown here: simple types and
 * collections. Create builds a nested type from a simple type, a collection kind and a depth. The
 * queries below classify an instance by testing which subclass it is. The static properties return
 * a fresh instance on each call, so callers must compare them with Equals or == rather than by
 * reference.
 */
using System;

namespace Eldevia.Selsaria.Scripting
{
    public abstract class DataTypeInfo
    {
        protected DataTypeInfo()
        {
        }

        /// <summary>
        /// Each recursive call adds one collection layer, and every layer has the same kind. For
        /// example, Create(Text, Sequence, 2) yields a sequence of sequences of Text, whose
        /// NestingLevel is 2.
        /// </summary>
        internal static DataTypeInfo Create(ScriptingDataType daty, CollectionKind ck, int iNestingLevels)
        {
            if (iNestingLevels == 0)
                return new SimpleDataTypeInfo(daty);
            else
                return new CollectionDataTypeInfo(ck, Create(daty, ck, iNestingLevels - 1));
        }

        public static SimpleDataTypeInfo Unknown { get => new SimpleDataTypeInfo(ScriptingDataType.Unknown); }

        public static SimpleDataTypeInfo Boolean { get => new SimpleDataTypeInfo(ScriptingDataType.Boolean); }

        public static SimpleDataTypeInfo Number { get => new SimpleDataTypeInfo(ScriptingDataType.Number); }

        public static SimpleDataTypeInfo Time { get => new SimpleDataTypeInfo(ScriptingDataType.Time); }

        public static SimpleDataTypeInfo Text { get => new SimpleDataTypeInfo(ScriptingDataType.Text); }

        public static SimpleDataTypeInfo Identifier { get => new SimpleDataTypeInfo(ScriptingDataType.Identifier); }

        public static SimpleDataTypeInfo Enum { get => new SimpleDataTypeInfo(ScriptingDataType.Enum); }

        public static SimpleDataTypeInfo Version { get => new SimpleDataTypeInfo(ScriptingDataType.Version); }

        public static SimpleDataTypeInfo Guid { get => new SimpleDataTypeInfo(ScriptingDataType.Guid); }

        public static CollectionDataTypeInfo TextDictionary { get => new CollectionDataTypeInfo(CollectionKind.Dictionary, Text); }

        public static CollectionDataTypeInfo IdentifierDictionary { get => new CollectionDataTypeInfo(CollectionKind.Dictionary, Identifier); }

        /// <summary>
        /// True only for a simple type that holds Unknown. A collection of Unknown items gives
        /// false.
        /// </summary>
        public bool IsUnknown { get => this is SimpleDataTypeInfo && ((SimpleDataTypeInfo)this).DataType == ScriptingDataType.Unknown; }

        public bool IsSimple { get => this is SimpleDataTypeInfo; }

        public bool IsCollection { get => this is CollectionDataTypeInfo; }

        public bool IsSequence { get => this is CollectionDataTypeInfo && ((CollectionDataTypeInfo)this).Kind == CollectionKind.Sequence; }
        
        public bool IsDictionary { get => this is CollectionDataTypeInfo && ((CollectionDataTypeInfo)this).Kind == CollectionKind.Dictionary; }

        public abstract ScriptingDataType UnderlyingDataType { get; }

        /// <summary>
        /// A simple type has no collection kind, so it reports CollectionKind.Unknown. Any subclass
        /// other than the two shown throws.
        /// </summary>
        public CollectionKind CollectionKind
        {
            get
            {
                if (this is SimpleDataTypeInfo)
                    return CollectionKind.Unknown;
                else if (this is CollectionDataTypeInfo cdatyi)
                    return cdatyi.Kind;
                else
                    throw new ArgumentOutOfRangeException("Unexpected type for this: " + GetType().Name, (Exception)null);
            }
        }

        /// <summary>
        /// Counts collection layers down to the simple item type: zero for a simple type, plus one
        /// for each wrapping collection.
        /// </summary>
        public int NestingLevel
        {
            get
            {
                if (this is SimpleDataTypeInfo)
                    return 0;
                else if (this is CollectionDataTypeInfo cdatyi)
                {
                    if (cdatyi.TypeOfItems is SimpleDataTypeInfo)
                        return 1;
                    else
                        return cdatyi.TypeOfItems.NestingLevel + 1;
                }
                else
                    throw new ArgumentOutOfRangeException("Unexpected type for this: " + GetType().Name, (Exception)null);
            }
        }

        /// <summary>
        /// Strips one collection layer. A simple type has nothing to strip, so a fresh Unknown
        /// comes back instead of an exception.
        /// </summary>
        internal DataTypeInfo UnpackCollection()
        {
            if (this is SimpleDataTypeInfo)
                return Unknown;
            else if (this is CollectionDataTypeInfo cdatyi)
                return cdatyi.TypeOfItems;
            else
                throw new ArgumentOutOfRangeException("Unexpected type for this: " + GetType().Name, (Exception)null);
        }
    }
}
