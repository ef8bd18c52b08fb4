using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// The abstract base class for routes found by a findRoute operation
    /// </summary>
    public abstract class FoundRoute
    {
        /// <summary>Initializes a new instance of the FoundRoute class </summary>
        protected FoundRoute()
        {}

        /// <summary> The starting model element. Can be a class or a semi-association for a rote search based on classes or it can be a reference or an object for a rote search based on objects</summary>
        public abstract ModelElement StartModelElement { get; }

        /// <summary> The collection od the hops that make up this route </summary>
        public abstract IEnumerable<FoundRouteHop> HopsAbstract { get; }

        /// <returns> The starting model element and the number of hops </summary>
        public override string ToString() => $"{StartModelElement} with {HopsAbstract.Count()} hops";
    }

    /// <summary>
    /// A route found in a class based search operation (either thorugh findDirectClassRoutes or through findObjectRoute) 
    /// </summary>
    public class FoundRouteBetweenClasses : FoundRoute
    {
        /// <summary>
        /// A null hop sequence becomes an empty list, so Hops is never null and ToString reports "0
        /// hops".
        /// </summary>
        internal FoundRouteBetweenClasses(SemiAssociation sasoStart, IEnumerable<FoundRouteBetweenClassesHop> frchs)
        {
            StartSemiAssociation = sasoStart;
            // The given enumerable is kept by reference; a lazy query passed here is enumerated
            // again on every read of Hops or HopsAbstract.
            Hops = frchs ?? new List<FoundRouteBetweenClassesHop>();
        }

        /// <summary>  The semi-association from which the route starts </summary>
        public  SemiAssociation StartSemiAssociation { get; }
        /// <returns> The semi-association from which the route starts </summary>
        public override ModelElement StartModelElement  => StartSemiAssociation;

        /// <summary> The ordered collection of FoundRouteBetweenClassesHop objects that make up this route </summary>
        public IEnumerable<FoundRouteBetweenClassesHop> Hops { get; }
        /// <returns>The ordered collection of FoundRouteBetweenClassesHop objects that make up this route </summary>
        public override IEnumerable<FoundRouteHop> HopsAbstract => Hops;
    }

    /// <summary>
    /// A container for routes of type FoundRouteBetweenClasses found by a findRoute operation
    /// </summary>
    public class FoundRouteBetweenClassesCollection: FoundRouteCollection<FoundRouteBetweenClasses>
    {
        internal FoundRouteBetweenClassesCollection() {}
        /// <summary>
        /// Copies the given routes into a new class-route collection.
        /// </summary>
        internal FoundRouteBetweenClassesCollection(IEnumerable<FoundRouteBetweenClasses> frcs) : base(frcs) { }
    }

    /// <summary>
    /// A hop found in a class based search operation (either thorugh findDirectClassRoutes or through findObjectRoute) 
    /// </summary>
    public class FoundRouteBetweenClassesHop : FoundRouteHop
    {
        /// <summary>
        /// A hop pairs the class reached with the semi-association that leaves it; AsText needs
        /// both to be non-null.
        /// </summary>
        internal FoundRouteBetweenClassesHop(Class clIntermediate, SemiAssociation sasoContinuing)
        {
            IntermediateClass = clIntermediate;
            ContinuingSemiAssociation = sasoContinuing;
        }

        /// <returns> The hop in a "ClassName1.SemiAssociationName1" format </summary>
        public override string AsText => IntermediateClass.Name + "." + ContinuingSemiAssociation.Name;

        /// <summary>  The intermediate class </summary>
        public Class IntermediateClass { get; }
        /// <returns>  The intermediate class </summary>
        public override ModelElement IntermediateModelElement => IntermediateClass;

        /// <summary>  The continuing semi-association </summary>
        public SemiAssociation ContinuingSemiAssociation { get; }
        /// <returns>  The continuing semiassociation </summary>
        public override ModelElement ContinuingModelElement => ContinuingSemiAssociation;
    }

    /// <summary>
    /// A route found in an object based search operation through findObjectRoute
    /// </summary>
    public class FoundRouteBetweenObjects : FoundRoute
    {
        internal FoundRouteBetweenObjects(Reference rfStart, IEnumerable<FoundRouteBetweenObjectsHop> frohs)
        {
            StartReference = rfStart;
            // A null hop sequence becomes an empty list, so Hops is never null; otherwise the
            // caller's enumerable is kept as is.
            Hops = frohs ?? new List<FoundRouteBetweenObjectsHop>();
        }

        /// <summary>  The reference from which the route starts </summary>
        public Reference StartReference { get; }
        /// <returns> The reference from which the route starts </summary>
        public override ModelElement StartModelElement => StartReference;

        /// <summary> The ordered collection of FoundRouteBetweenObjectssHop objects that make up this route </summary>
        public IEnumerable<FoundRouteBetweenObjectsHop> Hops { get; }
        /// <returns>  The ordered collection of FoundRouteBetweenObjectsHop objects that make up this route </summary>
        public override IEnumerable<FoundRouteHop> HopsAbstract => Hops;
    }

    /// <summary> A container for routes of type FoundRouteBetweenObjects found through findObjectRoutes </summary>
    public class FoundRouteBetweenObjectsCollection: FoundRouteCollection<FoundRouteBetweenObjects>
    {
        internal FoundRouteBetweenObjectsCollection() {}
        /// <summary>
        /// Copies the given routes into a new object-route collection.
        /// </summary>
        internal FoundRouteBetweenObjectsCollection(IEnumerable<FoundRouteBetweenObjects> fros) : base(fros) { }
    }
    
    /// <summary>
    /// A hop found in a object based search operation (either thorugh findObjectRoutes) 
    /// </summary>
    public class FoundRouteBetweenObjectsHop : FoundRouteHop
    {
        /// <summary>
        /// A hop pairs the object reached with the reference that leaves it; AsText reads the
        /// reference's type name, so neither may be null.
        /// </summary>
        internal FoundRouteBetweenObjectsHop(Object obIntermediate, Reference rfContinuing)
        {
            IntermediateObject = obIntermediate;
            ContinuingReference = rfContinuing;
        }

        /// <returns> The hop as in a "ObjectIdentifier1.ReferenceName" format </returns>
        public override string AsText => IntermediateObject.Identifier + "." + ContinuingReference.TypeAbstract.Name;

        /// <summary>  The intermediate object </summary>
        public Object IntermediateObject { get; }
        /// <returns>  The intermediate object </summary>
        public override ModelElement IntermediateModelElement => IntermediateObject;

        /// <summary>  The continuing reference </summary>
        public Reference ContinuingReference { get; }
        /// <returns>  The continuing reference </summary>
        public override ModelElement ContinuingModelElement => ContinuingReference;
    }

    /// <summary>Container for routes found by a findRoutes operation </summary>
    public class FoundRouteCollection<T>: ListCollectionBase<T> where T : FoundRoute
    {
        internal FoundRouteCollection() { }
        /// <summary>
        /// Every route in frs is added at construction; this is how RoutesAbstract gets its typed
        /// copy.
        /// </summary>
        internal FoundRouteCollection(IEnumerable<T> frs) { Add(frs); }
    }

    /// <summary>
    /// The abstract base class for hops found in a a findRoutes operation
    /// </summary>
    public abstract class FoundRouteHop
    {
        /// <summary>Initializes a new instance of the FoundRouteHop class </summary>
        protected FoundRouteHop()
        {}

        /// <summary> The hop represented as text</summary>
        public abstract string AsText { get; }

        /// <summary>  The intermediate model element in the hop </summary>
        public abstract ModelElement IntermediateModelElement { get; }

        /// <summary>  The continuing model element in the hop </summary>
        public abstract ModelElement ContinuingModelElement { get; }

        /// <returns> The intermediate and continuing model elements, separated by " - " </summary>
        public override string ToString() => $"{IntermediateModelElement} - {ContinuingModelElement.FullName}";
    }
}
