/*
 * Wraps one model element of a chosen subtype, set at construction and exposed read-only with its
 * static type kept.
 */
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    class ModelElementWrapper<T> where T : ModelElement
    {
        internal ModelElementWrapper(T me)
        {
            ModelElement = me;
        }

        internal T ModelElement { get; }
    }
}
