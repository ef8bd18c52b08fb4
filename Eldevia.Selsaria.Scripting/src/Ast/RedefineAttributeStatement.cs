/*
 * Holds a redefine statement for an attribute. It adds the type, given as an enum type or a base
 * data type, to the shared redefine values. TypeName resolves which type applies.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
     
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class RedefineAttributeStatement : RedefineFeatureStatement
    {
        internal RedefineAttributeStatement(StreamRange ran, ClassName clnOwner, string strOriginalName,
                DictionaryExpression dexName, Cardinality card, bool? bqIsSorted, BaseDataType? bdatyq,
                EnumTypeName etyn, AspectList asli) :
            base(ran, clnOwner, strOriginalName, dexName, card, bqIsSorted, asli)
        {
            this.BaseDataType = bdatyq;
            this.EnumTypeName = etyn;
        }

        /// <summary>
        /// The text calls TypeName without a guard, so building it requires one of the two types to
        /// be set.
        /// </summary>
        public override string ToString() { return $"{base.ToString()} {TypeName}"; }

        internal EnumTypeName EnumTypeName { get; }
        internal BaseDataType? BaseDataType { get; }

        internal string TypeName 
        {
            get
            {
                // The enum type takes precedence, and the base data type's ToString is the
                // fallback. With neither set, an InvalidOperationException is thrown.
                if(EnumTypeName != null)
                {
                    return this.EnumTypeName.FullName;
                }
                else if(BaseDataType.HasValue)
                {
                    return BaseDataType.ToString();
                }   
                else
                {
                    throw new InvalidOperationException("Invalid state: neither enum type or base data type have been provided.");
                }
            }
        }
    }
}
