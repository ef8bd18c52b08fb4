/*
 * Abstract base for instances that belong to an owner object and may carry a phase qualifier and a
 * perspective qualifier. The constructor validates the owner and both qualifiers, with null
 * allowed for either qualifier. It then stores them and adds one usage to each non-null qualifier
 * in the owner model's matching registry. Subclasses supply IsNull and IsValid.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine
{
  public abstract class FacetSet:Instance
  {
    //Constructors
    internal FacetSet(Object obOwner, int iId, Object obPhaseQualifier, Object obPerspectiveQualifier):base(obOwner.OwnerModel, iId)
    {
      SemanticsChecker.ValidateModelPartProperty(obOwner.OwnerModel, obOwner, false);
      SemanticsChecker.ValidateTemporalQualifier(obOwner, obPhaseQualifier, true);
      SemanticsChecker.ValidateSubjectivelQualifier(obOwner, obPerspectiveQualifier, true);
      m_obOwner=obOwner;
      m_obPhaseQualifier=obPhaseQualifier;
      // Only non-null qualifiers are counted, so each facet set built with a phase qualifier adds
      // one usage to it in the temporal registry.
      if (object.ReferenceEquals(obPhaseQualifier, null)==false)
        obOwner.OwnerModel.TemporalQualifierRegistry.AddObjectUsageCount(obPhaseQualifier);
      m_obPerspectiveQualifier=obPerspectiveQualifier;
      if (object.ReferenceEquals(obPerspectiveQualifier, null)==false)
        obOwner.OwnerModel.SubjectiveQualifierRegistry.AddObjectUsageCount(obPerspectiveQualifier);
    }

    //Public properties
    public Object Owner
    {
      get
      {
        return m_obOwner;
      }
    }
    public Object PhaseQualifier
    {
      get
      {
        return m_obPhaseQualifier;
      }
    }
    public Object PerspectiveQualifier
    {
      get
      {
        return m_obPerspectiveQualifier;
      }
    }

    //Abstract public properties
    public abstract bool IsNull {get;}

    //Public methods
    public override string ToString()
    {
      // The text reads as the runtime type name, a space, Key, a space, AsText and the qualifier
      // list, then ": " and the fully qualified name of TypeAbstract.
      return GetType().Name + " " + Key + " " + AsText + NotationEngine.CreateQualifierList(this) + ": " + TypeAbstract.FullyQualifiedName;
    }

    //Abstract public methods
    public abstract bool IsValid();

    //Protected properties
    protected Object m_obOwner;
    /// <summary>
    /// Within this class the owner and both qualifiers are assigned only in the constructor, but as
    /// protected fields subclasses may still write them.
    /// </summary>
    protected Object m_obPhaseQualifier;
    protected Object m_obPerspectiveQualifier;
  }
}
