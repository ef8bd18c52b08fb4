/*
 * Holds a create statement for an attribute on an owner class. The common feature values go to
 * CreateFeatureStatement, and this class adds the type, given as either an enum type or a base
 * data type. TypeName resolves which applies.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class CreateAttributeStatement : CreateFeatureStatement
    {
        internal CreateAttributeStatement(StreamRange ran, ClassName clnOwner, Expression exName,
            Cardinality card, bool? bqIsSorted, BaseDataType? bdatyq, EnumTypeName etyn, AspectList asli
            ) :
            base(ran, clnOwner, exName, card, bqIsSorted, asli)
        {
            this.BaseDataType = bdatyq;
            this.EnumTypeName = etyn;
        }

        /// <summary>
        /// Reads TypeName without a guard, so the text can only be built when one of the two types
        /// is set; otherwise TypeName's exception propagates out of ToString.
        /// </summary>
        public override string ToString() { return $"{base.ToString()} {TypeName}"; }

        internal BaseDataType? BaseDataType { get; }
        internal EnumTypeName EnumTypeName { get; }

        internal string TypeName 
        {
            get
            {
                // The enum type wins when both are set, and the base data type's own ToString is
                // used otherwise. With neither set, an InvalidOperationException is thrown.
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
