using System;
using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Container for the results of a findRoutes operation between classes
    /// </summary>
    public  class FindRoutesBetweenClassesResults : FindRoutesResults
    {
        /// <summary>
        /// Source and target go through the same scalar, mandatory check against the type model
        /// before any property is set, so a rejected argument leaves no half-built result behind.
        /// </summary>
        internal FindRoutesBetweenClassesResults(TypeModel tmo, Class clSource, Class clTarget, int iMaxHopCount): base(iMaxHopCount)
        {
            // Routes is created first and is never replaced, so callers holding Routes see every
            // route added later.
            Routes = new FoundRouteBetweenClassesCollection();

            // Both ends are validated as mandatory here, even though the TargetClass summary
            // allows for a null target.
            SemanticsChecker.ValidateModelPartProperty(tmo, clSource, false); // scalar, mandatory
            SemanticsChecker.ValidateModelPartProperty(tmo, clTarget, false); // scalar, mandatory

            Model = tmo;
            SourceClass = clSource;
            TargetClass = clTarget;
        }

        /// <summary> The type model considered </summary>
        public TypeModel Model { get; }
        /// <summary> The type or object model considered </summary>
        public override Model ModelAbstract => Model;

        /// <summary> The class from which the routes set out in this object start</summary> 
        public Class SourceClass { get; }
        /// <summary> The model element where the routes set out </summary>
        public override ModelElement SourceModelElement => SourceClass;

        /// <summary> The class at which the routes arrive. Null if no target was specified </summary> 
        public Class TargetClass { get; }
        /// <summary> The model element at which the routes arrive. Null if no target was specified </summary>
        public override ModelElement TargetModelElement => TargetClass;

        /// <summary> The collection of routes that were found </summary>
        public FoundRouteBetweenClassesCollection Routes { get; }
        /// <summary> The collection of routes that were found </summary>
        public override FoundRouteCollection<FoundRoute> RoutesAbstract => new FoundRouteCollection<FoundRoute>(Routes);

        /// <summary>Creates and adds a FoundRouteBetweenClasses </summary>
        internal void AddFoundRouteBetweenClasses(SemiAssociation sasoStart, IEnumerable<FoundRouteBetweenClassesHop> frchs)
        {
            // Each call adds one route; the hop sequence is stored as passed, so its order is the
            // route order.
            Routes.Add(new FoundRouteBetweenClasses(sasoStart, frchs));
        }
    }

    /// <summary>
    /// Container for the results of a findRoutes operation between objects
    /// </summary>
    public class FindRoutesBetweenObjectsResults: FindRoutesResults
    {
        /// <summary>
        /// Mirrors the class-based constructor: both objects are checked against the instance model
        /// before assignment.
        /// </summary>
        internal FindRoutesBetweenObjectsResults(InstanceModel imo, Object obSource, Object obTarget, int iMaxHopCount) : base(iMaxHopCount)
        {
            Routes = new FoundRouteBetweenObjectsCollection();

            SemanticsChecker.ValidateModelPartProperty(imo, obSource, false); // scalar, mandatory
            SemanticsChecker.ValidateModelPartProperty(imo, obTarget, false); // scalar, mandatory

            Model = imo;
            SourceObject = obSource;
            TargetObject = obTarget;
        }

        /// <summary> The instance model considered </summary>
        public InstanceModel Model { get; }
        /// <summary> The type or object model considered </summary>
        public override Model ModelAbstract => Model;

        /// <summary> The object from which the routes set out in this object start </summary>
        public Object SourceObject { get; }
        /// <summary> The model element where the routes set out </summary>
        public override ModelElement SourceModelElement => SourceObject;

        /// <summary> The object at which the routes arrive. Null if no target was specified </summary>
        public Object TargetObject { get; }
        /// <summary> The model element where the routes arrive. Null if no target was specified </summary>
        public override ModelElement TargetModelElement => TargetObject;

        /// <summary> The collection of routes that were found </summary>
        public FoundRouteBetweenObjectsCollection Routes { get; }
        /// <returns> The collection of routes that were found </summary>
        public override FoundRouteCollection<FoundRoute> RoutesAbstract => new FoundRouteCollection<FoundRoute>(Routes);

        /// <summary>Creates and adds a FoundRouteBetweenObjects </summary>
        internal void AddFoundRouteBetweenObjects(Reference rfStart, IEnumerable<FoundRouteBetweenObjectsHop> frohs)
        {
            // Each call adds one route starting at rfStart; the hops are stored as given, without
            // copying.
            Routes.Add(new FoundRouteBetweenObjects(rfStart, frohs));
        }
    }

    /// <summary>The abstract base class for containers of the results of a findRoutes operation </summary>
    public abstract class FindRoutesResults
    {
        /// <summary> The time when the search ended as a DataType.DateTime object.</summary>
        public DateTime SearchTime {get;}

        /// <summary> The maximum number of associations or reference that a route may traverse </summary>
        public int MaxHopCount {get;}

        /// <summary> The type or object model considered </summary>
        public abstract Model ModelAbstract { get; }

        /// <summary> The model element where the routes set out </summary>
        public abstract ModelElement SourceModelElement { get; }

        /// <summary> The model element where the routes arrive. Null if no target was specified </summary>
        public abstract ModelElement TargetModelElement { get; }

        /// <summary> The collection of routes that were found </summary>
        public abstract FoundRouteCollection<FoundRoute> RoutesAbstract { get; }

        /// <summary>Initializes a new instance of the FindRoutesResults class </summary>
        protected FindRoutesResults(int iMaxHopCount)
        {
            // SearchTime is taken when the results object is built, in local time, before any
            // route is added, so it marks the start of filling the container.
            SearchTime = DateTime.Now;

            MaxHopCount = iMaxHopCount;
        }
    }
}
