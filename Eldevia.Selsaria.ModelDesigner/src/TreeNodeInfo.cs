/*
 * Tags a tree node with its kind, the model element it stands for and an optional function
 * producing its text. The kind is either passed in by the caller or derived from the element's
 * runtime type. The kind-only constructor leaves both the element and the text function null.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    class TreeNodeInfo
    {
        internal TreeNodeInfo(TreeNodeKind tnok, ModelElement me,
            Func<ModelElement, string> funGetText)
        {
            Kind = tnok;
            ModelElement = me;
            GetTextFunction = funGetText;
        }

        /// <summary>
        /// The text function stays null, and the kind comes from the element's runtime type through
        /// InferKind.
        /// </summary>
        internal TreeNodeInfo(ModelElement me)
        {
            Kind = InferKind(me);
            ModelElement = me;
            GetTextFunction = null;
        }

        internal TreeNodeInfo(TreeNodeKind tnok)
            : this(tnok, null, null)
        {
        }

        internal TreeNodeKind Kind { get; }
        internal ModelElement ModelElement { get; }
        internal Func<ModelElement, string> GetTextFunction { get; }

        /// <summary>
        /// Returns the kind of the first case whose type matches, so order matters wherever one
        /// listed type derives from another. A null element matches no type pattern, and it falls
        /// to Actionless like any unlisted type.
        /// </summary>
        private TreeNodeKind InferKind(ModelElement me)
        {
            switch (me)
            {
                case Package mp:
                {
                    return TreeNodeKind.Package;
                }
                case EnumeratedType met:
                {
                    return TreeNodeKind.EnumeratedType;
                }
                case EnumeratedItem mei:
                {
                    return TreeNodeKind.EnumeratedItem;
                }
                case Class mc:
                {
                    return TreeNodeKind.Class;
                }
                case Generalization mgen:
                {
                    return TreeNodeKind.Generalization;
                }
                case Property mp:
                {
                    return TreeNodeKind.Property;
                }
                // The namespace qualifier keeps this distinct from System.Attribute, which the
                // System import brings into scope.
                case ModellingEngine.Attribute mf:
                {
                    return TreeNodeKind.Attribute;
                }
                case SemiAssociation msa:
                {
                    return TreeNodeKind.SemiAssociation;
                }
                case Association mfa:
                {
                    return TreeNodeKind.Association;
                }
                // Qualified for the same reason, to avoid clashing with System.Object.
                case ModellingEngine.Object mo:
                {
                    return TreeNodeKind.Object;
                }
                case ValueSet mvs:
                {
                    return TreeNodeKind.ValueSet;
                }
                case ReferenceSet mrs:
                {
                    return TreeNodeKind.ReferenceSet;
                }
                default:
                {
                    return TreeNodeKind.Actionless;
                }
            }
        }
    }
}
