/*
 * Extension methods that narrow or order a sequence of model objects by the contents of their
 * value sets or reference sets. Each filter or sort is a deferred LINQ query over the input, so
 * nothing runs until the result is enumerated. The string overloads resolve the attribute or
 * semi-association separately for each object through its Type, so objects of different classes
 * can be queried by one name. Sorting keys on the text of the first value, with an empty string
 * for objects that have no value set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    public static class QueryUtils
    {
        /// <summary>
        /// An object is kept if, for at least one of the given attributes, it has a value set and
        /// some value in it satisfies fCriteria; an empty attribute list therefore keeps no
        /// objects.
        /// </summary>
        public static IEnumerable<Object> FilterOnValue(this IEnumerable<Object> obs, IEnumerable<Attribute> atts, Func<Value, bool> fCriteria)
        {
            return obs.Where(
                // Note the differences between the C# implementation of Where<>() and OCL select(): the latter returns a new
                // collection for matching objects; the former re-uses the set of objects supplied as an input.
                (Object o) => atts.Any((Attribute att) =>
                    (o.ValueSets[att] != null && o.ValueSets[att].Values.Any((Value va) => fCriteria(va)))));
        }

        /// <summary>
        /// Wraps the single attribute in a list and reuses the multi-attribute overload.
        /// </summary>
        public static IEnumerable<Object> FilterOnValue(this IEnumerable<Object> obs, Attribute att, Func<Value, bool> fCriteria)
        {
            return obs.FilterOnValue(new List<Attribute>() { att }, fCriteria);
        }

        /// <summary>
        /// Each name is looked up in the object's own type, so one name can map to different
        /// attributes for objects of different classes.
        /// </summary>
        public static IEnumerable<Object> FilterOnValue(this IEnumerable<Object> obs, IEnumerable<string> strsAttributeNames, Func<Value, bool> fCriteria)
        {
            return obs.Where(
                // Note the differences between the C# implementation of Where<>() and OCL select(): the latter returns a new
                // collection for matching objects; the former re-uses the set of objects supplied as an input.
                (Object o) => strsAttributeNames.Select((string strAttributeName) => o.Type.FindAttribute(strAttributeName)).Any((Attribute att) =>
                    (o.ValueSets[att] != null && o.ValueSets[att].Values.Any((Value va) => fCriteria(va)))));
        }

        /// <summary>
        /// Wraps the single name in a list and reuses the multi-name overload.
        /// </summary>
        public static IEnumerable<Object> FilterOnValue(this IEnumerable<Object> obs, string strAttributeName, Func<Value, bool> fCriteria)
        {
            return obs.FilterOnValue(new List<string>() { strAttributeName }, fCriteria);
        }

        /// <summary>
        /// Unlike FilterOnValue, the criteria receive the whole value set, so they can test counts
        /// or combinations of values. Objects without a set for the attribute are dropped before
        /// fCriteria is called.
        /// </summary>
        public static IEnumerable<Object> FilterOnValueSet(this IEnumerable<Object> obs, Attribute att, Func<ValueSet, bool> fCriteria)
        {
            return obs.Where((Object o) => o.ValueSets.FindFor(att) != null && fCriteria(o.ValueSets[att]));
        }

        public static IEnumerable<Object> FilterOnValueSet(this IEnumerable<Object> obs, string strAttributeName, Func<ValueSet, bool> fCriteria)
        {
            // Same as the attribute overload, but the attribute is resolved per object from its
            // type.
            return obs.Where((Object o) => { Attribute att = o.Type.FindAttribute(strAttributeName); return o.ValueSets.FindFor(att) != null && fCriteria(o.ValueSets[att]); } );
        }

        /// <summary>
        /// Objects without a value set get an empty key and so come first; for example keys "b",
        /// none and "a" give the order none, "a", "b". OrderBy is stable, so equal keys keep their
        /// input order.
        /// </summary>
        public static IEnumerable<Object> SortOnValue(this IEnumerable<Object> obs, Attribute att)
        {
            return obs.OrderBy((Object o) => o.ValueSets.FindFor(att) == null ? "" : o.ValueSets[att].Values.FirstOrDefault().AsText);
        }

        public static IEnumerable<Object> SortOnValue(this IEnumerable<Object> obs, string strAttributeName)
        {
            return obs.OrderBy((Object o) => { Attribute att = o.Type.FindAttribute(strAttributeName); return (o.ValueSets.FindFor(att) != null) ? (o.ValueSets[att].Values.FirstOrDefault().AsText) : ""; } );
        }

        /// <summary>
        /// Descending order puts objects without a value set, keyed by an empty string, last.
        /// </summary>
        public static IEnumerable<Object> SortOnValueDescending(this IEnumerable<Object> obs, Attribute att)
        {
            return obs.OrderByDescending((Object o) => o.ValueSets.FindFor(att) == null ? "" : o.ValueSets[att].Values.FirstOrDefault().AsText);
        }

        public static IEnumerable<Object> SortOnValueDescending(this IEnumerable<Object> obs, string strAttributeName)
        {
            return obs.OrderByDescending((Object o) => { Attribute att = o.Type.FindAttribute(strAttributeName); return (o.ValueSets.FindFor(att) != null) ? (o.ValueSets[att].Values.FirstOrDefault().AsText) : ""; } );
        }

        /// <summary>
        /// Keeps an object only if it has a reference set for the semi-association and at least one
        /// reference in it satisfies fCriteria.
        /// </summary>
        public static IEnumerable<Object> FilterOnReference(this IEnumerable<Object> obs, SemiAssociation saso, Func<Reference, bool> fCriteria)
        {
            return obs.Where((Object o) => o.ReferenceSets.FindFor(saso) != null && o.ReferenceSets[saso].References.Any((Reference rf) => fCriteria(rf)));
        }

        /// <summary>
        /// The semi-association is found per object by name or role through the object's type.
        /// </summary>
        public static IEnumerable<Object> FilterOnReference(this IEnumerable<Object> obs, string strSemiAssociationNameOrRole, Func<Reference, bool> fCriteria)
        {
            return obs.Where((Object o) => { SemiAssociation saso = o.Type.FindSemiAssociation(strSemiAssociationNameOrRole); return o.ReferenceSets.FindFor(saso) != null && o.ReferenceSets[saso].References.Any((Reference rf) => fCriteria(rf)); } );
        }

        /// <summary>
        /// The criteria receive the whole reference set, so they can test its size or several
        /// references together.
        /// </summary>
        public static IEnumerable<Object> FilterOnReferenceSet(this IEnumerable<Object> obs, SemiAssociation saso, Func<ReferenceSet, bool> fCriteria)
        {
            return obs.Where((Object o) => o.ReferenceSets.FindFor(saso) != null && fCriteria(o.ReferenceSets[saso]));
        }

        public static IEnumerable<Object> FilterOnReferenceSet(this IEnumerable<Object> obs, string strSemiAssociationNameOrRole, Func<ReferenceSet, bool> fCriteria)
        {
            // Resolves the semi-association per object, then applies the same existence check
            // before calling fCriteria.
            return obs.Where((Object o) => { SemiAssociation saso = o.Type.FindSemiAssociation(strSemiAssociationNameOrRole); return o.ReferenceSets.FindFor(saso) != null && fCriteria(o.ReferenceSets[saso]); } );
        }
    }
}
