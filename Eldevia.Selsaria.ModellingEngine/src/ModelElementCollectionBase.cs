/*
 * Adds tag-based filtering to collections of model elements; each overload chains lazy filters and
 * fills a new collection, leaving this one unchanged.
 */
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine;

public class ModelElementCollectionBase<T>
    : ModelPartCollectionBase<T>
    where T : ModelElement
{
    public ModelElementCollectionBase<T> GetTaggedWith(params Tag[] tas)
    {
        IEnumerable<T> mes = this;
        // One Where per tag, so an element must carry every given tag; an empty list keeps all
        // elements.
        tas.ForEach(ta => mes = mes.Where(me => me.IsTaggedWith(ta)));

        return new ModelElementCollectionBase<T>() { mes };
    }

    public ModelElementCollectionBase<T> GetTaggedWith(TextMatchMode txmm, params string[] strsTagNames)
    {

        if (Count == 0)
        {
            return new ModelElementCollectionBase<T>();
        }
        Model mod = this.ElementAt(0).OwnerModelAbstract;

        Func<string, string, bool> bFuncMatch = SearchUtils.GetTextMatchFunction(txmm, true);

        IEnumerable<T> mes = this;
        // For names a and b, an element is kept only if one of its tags matches a and one matches
        // b.
        strsTagNames.ForEach(strTagName => mes = mes.Where(me => me.GetTags().Any(ta => bFuncMatch(ta.Name, strTagName))));

        return new ModelElementCollectionBase<T>() { mes };
    }
}
