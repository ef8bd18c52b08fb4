/*
 * Depth-first search for routes from a source to a target, either over classes through
 * semi-associations or over objects through references. Each search keeps the current path on a
 * stack of (step, node) pairs seeded with (null, source), pushes before recursing and pops after,
 * and saves a copy of the path whenever a step reaches the target. FindRoutes then turns each
 * saved path into a first step plus a list of hops and passes them to the result object, shortest
 * routes first. State lives in fields, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Collections.Specialized.BitVector32;

namespace Eldevia.Selsaria.ModellingEngine
{
    internal class RouteFinder
    {
        /// <summary>
        /// Completed class routes, each stored with the source pair on top so that enumeration runs
        /// from source to target.
        /// </summary>
        private List<Stack<(SemiAssociation,Class)>> m_stasPathsType = new List<Stack<(SemiAssociation,Class)>>();

        /// <summary>
        /// The class path currently being explored; its count, seed included, bounds the search
        /// depth.
        /// </summary>
        private Stack<(SemiAssociation,Class)> m_staPathType = new Stack<(SemiAssociation,Class)>();

        private List<Stack<(Reference,Object)>> m_stasPathsInstance = new List<Stack<(Reference,Object)>>();

        private Stack<(Reference,Object)> m_staPathInstance = new Stack<(Reference,Object)>();

        internal void FindRoutes(FindRoutesBetweenClassesResults frcr)
        {
            // Clearing first keeps routes from an earlier call out of this result.
            m_stasPathsType.Clear();
            m_staPathType.Clear();
            m_staPathType.Push((null, frcr.SourceClass));

            FindRoutesImpl(frcr.SourceClass, frcr.TargetClass, frcr.MaxHopCount);

            // Finish up found paths.

            foreach (Stack<(SemiAssociation, Class)> stack in m_stasPathsType.OrderBy(a => a.Count))
            {
                // For a route source, A, B, target, enumeration after this pop gives (s1,A),
                // (s2,B), (sT,target): s1 is the first step and the hops become (A,s2) and (B,sT).
                // A direct route leaves no hops.
                stack.Pop(); // Remove null value from first hop (which has the source class).
                SemiAssociation SeAs = stack.ElementAt(0).Item1;
                Class clSource = stack.ElementAt(0).Item2;
                var l = stack.ToList();
                l.RemoveAt(0);
                List<FoundRouteBetweenClassesHop> l2 = new List<FoundRouteBetweenClassesHop>();
                foreach ((SemiAssociation, Class) a in l)
                {
                    var b = new FoundRouteBetweenClassesHop(clSource, a.Item1);
                    l2.Add(b);
                    clSource = a.Item2;
                }
                frcr.AddFoundRouteBetweenClasses(SeAs, l2);
            }
        }

        /// <summary>
        /// Same assembly as the class version, using references and objects in place of
        /// semi-associations and classes.
        /// </summary>
        internal void FindRoutes(FindRoutesBetweenObjectsResults fror)
        {
            m_stasPathsInstance.Clear();
            m_staPathInstance.Clear();
            m_staPathInstance.Push((null, fror.SourceObject));

            FindRoutesImpl(fror.SourceObject, fror.TargetObject, fror.MaxHopCount);

            // Finish up found paths.

            foreach (Stack<(Reference, Object)> stack in m_stasPathsInstance.OrderBy(a => a.Count))
            {
                // After this pop the first element is the first reference taken from the source
                // object, and each later pair becomes a hop from the object reached before it.
                stack.Pop(); // Remove null value from first hop (which has the source class).
                Reference Ref = stack.ElementAt(0).Item1;
                Object Ob = stack.ElementAt(0).Item2;
                var l = stack.ToList();
                l.RemoveAt(0);
                List<FoundRouteBetweenObjectsHop> l2 = new List<FoundRouteBetweenObjectsHop>();
                foreach ((Reference, Object) a in l)
                {
                    var b = new FoundRouteBetweenObjectsHop(Ob, a.Item1);
                    l2.Add(b);
                    Ob = a.Item2;
                }
                fror.AddFoundRouteBetweenObjects(Ref, l2);
            }
        }

        /// <summary>
        /// A step counts as reaching the target when the opposite class is the target or one of its
        /// ancestors; the search then stops along that step. Otherwise it goes deeper only when the
        /// pair, or the same association walked back in the inverse direction, is not already on
        /// the path. With the seed counted, a route has at most iMaxHopCount steps: with 2, the
        /// search steps once from the source and then accepts only direct matches.
        /// </summary>
        private void FindRoutesImpl(Class clSource, Class clTarget, int iMaxHopCount)
        {
            foreach (SemiAssociation saso in clSource.AllSemiAssociations)
            {
                Class c = saso.OppositeClass;
                if (c == clTarget || c.IsAncestorOf(clTarget))
                {
                    Stack<(SemiAssociation,Class)> stack = new Stack<(SemiAssociation,Class)>();
                    stack.Push((saso, c));
                    // Enumerating a Stack runs from top to bottom, so pushing each pair onto the
                    // new stack reverses the path and leaves the source pair on top.
                    foreach ((SemiAssociation,Class) a in m_staPathType) // Add semi-associations already in the path.
                    {
                        stack.Push(a);
                    }
                    m_stasPathsType.Add(stack);
                }
                else if (!m_staPathType.Contains((saso, c)) && !m_staPathType.Contains((saso.Inverse, saso.Owner)) && m_staPathType.Count < iMaxHopCount)
                {
                    m_staPathType.Push((saso, c));
                    FindRoutesImpl(c, clTarget, iMaxHopCount);
                    m_staPathType.Pop();
                }
            }
        }

        /// <summary>
        /// Matches only the exact target object, with no ancestor rule. The inverse check stops the
        /// search from walking straight back over the link just used. The depth limit works as in
        /// the class search.
        /// </summary>
        private void FindRoutesImpl(Object obSource, Object obTarget, int iMaxHopCount)
        {
            foreach (Reference rf in obSource.References)
            {
                Object o = rf.Opposite;
                if (o == obTarget)
                {
                    Stack<(Reference,Object)> stack = new Stack<(Reference,Object)>();
                    stack.Push((rf, o));
                    foreach ((Reference, Object) a in m_staPathInstance) // Add references already in the path.
                    {
                        stack.Push(a);
                    }
                    m_stasPathsInstance.Add(stack);
                }
                else if (!m_staPathInstance.Contains((rf, o)) && !m_staPathInstance.Contains((rf.Inverse, rf.OwnerAbstract.Owner)) && m_staPathInstance.Count < iMaxHopCount)
                {
                    m_staPathInstance.Push((rf, o));
                    FindRoutesImpl(o, obTarget, iMaxHopCount);
                    m_staPathInstance.Pop();
                }
            }
        }
    }
}
