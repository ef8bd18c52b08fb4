/*
 * Holds an alter statement aimed at one attribute: its new name, cardinality, sorting, aspects,
 * definition, comments and the without-tags and with-tags lists, plus an optional new type given
 * either as an enum type or as a base data type. The shared values pass up through
 * AlterFeatureStatement, which sets the owner to null. This class adds the attribute reference and
 * the two type sources, and TypeName picks between them.
 */
using Eldevia.Selsaria.ModellingEngine;
using System.Collections.Generic;
using System;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AlterAttributeStatement : AlterFeatureStatement
    {
        internal AlterAttributeStatement(StreamRange ran, AttributeName attn, Expression exName,
                Cardinality card, bool? bqIsSorted, BaseDataType? bdatyq, EnumTypeName etyn, AspectList asli,
                Expression exDefinition, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) :
            base(ran, exName, card, bqIsSorted, asli, exDefinition, exComments, tansWithout, tansWith)
        {
            this.AttributeName = attn;
            this.BaseDataType = bdatyq;
            this.EnumTypeName = etyn;
        }

        /// <summary>
        /// The guard keeps ToString away from TypeName's exception when the statement changes no
        /// type, so an untyped alter prints only the base text.
        /// </summary>
        public override string ToString() { return EnumTypeName != null || BaseDataType.HasValue ? $"{base.ToString()} {TypeName}" : base.ToString(); }

        /// <summary>
        /// The attribute reference is what identifies the altered feature, since Owner is null for
        /// every alter.
        /// </summary>
        internal override FeatureName FeatureName => AttributeName;

        internal AttributeName AttributeName { get; }
        internal EnumTypeName EnumTypeName { get; }
        internal BaseDataType? BaseDataType { get; }

        /// <summary>
        /// An enum type takes precedence over a base data type; with neither set, reading this
        /// throws.
        /// </summary>
        internal string TypeName 
        {
            get
            {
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
