/*
 * Abstract type owned by a class that holds a cardinality and sorted, constant, temporal and
 * subjective flags. Each setter first calls AvoidIfSealed on the owner model and returns early
 * when the value is unchanged. It then checks the new value against the feature this one redefines
 * and against every feature in RedefinitionsAbstract, so a redefinition stays compatible in both
 * directions. Constant and temporal exclude each other: setting one to true clears the other
 * through its own setter and that setter's checks. Subclasses supply the redefinition links.
 */
using System.Collections;
using System.Collections.Generic;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
  public abstract class Feature:Type
  {
    //Constructors
    internal Feature(Class clOwner, TypeModel tmoBase, int iId, MultilingualString mlstrName, Cardinality card):base(clOwner.OwnerModel, tmoBase, iId, mlstrName)
    {
      SemanticsChecker.ValidateModelPartProperty(clOwner.OwnerModel, clOwner, false);
      m_clOwner=clOwner;
      m_card=card;
      // m_bIsConstant is not assigned here and keeps the default false, so all four flags start
      // false.
      m_bIsSorted=false;
      m_bIsTemporal=false;
      m_bIsSubjective=false;
    }

    //Public properties
    public override string DependencySortKey
    {
      get
      {
        // A redefinition's key begins with its original's key, so for C redefining B redefining A
        // the key is A's hash, ":", B's hash, ":", then C's hash.
        if (RedefinedOriginalAbstract==null)
          return GetKeyHash();
        return RedefinedOriginalAbstract.DependencySortKey+":"+GetKeyHash();
      }
    }
    public bool IsRedefinition
    {
      get
      {
        return !(RedefinedOriginalAbstract==null);
      }
    }
    public override string Name
    {
      get
      {
        return base.Name;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        SemanticsChecker.ValidateIdentifierProperty(value, 1, 256);
        // An unchanged name returns before the namespace checks, so setting the current name again
        // cannot clash with the feature itself.
        if (value==base.Name)
          return;
        // A redefinition is checked against its original under the new name, and a plain
        // feature is checked under the new name.
        if (IsRedefinition==true)
          NamespaceChecker.ValidatePropertyOrAttributeRedefinition(Owner, new LocalizedString(OwnerModel.DefaultLanguage, value), RedefinedOriginalAbstract);
        else
          NamespaceChecker.ValidateFeature(Owner, this, new LocalizedString(OwnerModel.DefaultLanguage, value));
        base.Name=value;
      }
    }
    public override MultilingualString NameML
    {
      get
      {
        return base.NameML;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        SemanticsChecker.ValidateMultiIdentifierProperty(OwnerModel, value, 1, 256);
       if (value==base.NameML)
          return;
        // Same checks as Name, but the whole multilingual name is passed instead of one
        // default-language string.
        if (IsRedefinition==true)
          NamespaceChecker.ValidatePropertyOrAttributeRedefinition(Owner, value, RedefinedOriginalAbstract);
        else
          NamespaceChecker.ValidateFeature(Owner, this, value);
        base.NameML=value;
      }
    }
    public Cardinality Cardinality
    {
      get
      {
        return m_card;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        if (value==m_card)
          return;
        // The original's value always goes first and the redefining value second, which is why
        // value becomes the first argument in the loop below.
        if (RedefinedOriginalAbstract!=null)
          SemanticsChecker.ValidateCardinalityRedefinition(RedefinedOriginalAbstract.Cardinality, value);
        foreach (Feature fea in RedefinitionsAbstract)
          SemanticsChecker.ValidateCardinalityRedefinition(value, fea.Cardinality);
        m_card=value;
      }
    }
    public bool IsSorted
    {
      get
      {
        return m_bIsSorted;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        if (value==m_bIsSorted)
          return;
        if (RedefinedOriginalAbstract!=null)
          SemanticsChecker.ValidateIsSortedRedefinition(RedefinedOriginalAbstract.IsSorted, value);
        foreach (Feature fea in RedefinitionsAbstract)
          SemanticsChecker.ValidateIsSortedRedefinition(value, fea.IsSorted);
        m_bIsSorted=value;
      }
    }
    public bool IsConstant
    {
      get
      {
        return m_bIsConstant;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        if (value==m_bIsConstant)
          return;
        if (RedefinedOriginalAbstract!=null)
          SemanticsChecker.ValidateIsConstantRedefinition(RedefinedOriginalAbstract.IsConstant, value);
        foreach (Feature fea in RedefinitionsAbstract)
          SemanticsChecker.ValidateIsConstantRedefinition(value, fea.IsConstant);
        // The nested IsTemporal setter runs its own redefinition checks and may throw before
        // m_bIsConstant is stored, leaving both flags unchanged. If IsTemporal was true, it
        // becomes false and then the constant flag is set.
        if (value==true)
          IsTemporal=false;
        m_bIsConstant=value;
      }
    }
    public bool IsTemporal
    {
      get
      {
        return m_bIsTemporal;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        if (value==m_bIsTemporal)
          return;
        if (RedefinedOriginalAbstract!=null)
          SemanticsChecker.ValidateIsTemporalRedefinition(RedefinedOriginalAbstract.IsTemporal, value);
        foreach (Feature fea in RedefinitionsAbstract)
          SemanticsChecker.ValidateIsTemporalRedefinition(value, fea.IsTemporal);
        // The nested call passes false, which skips the branch that would clear IsTemporal again,
        // so the two setters never recurse endlessly.
        if (value==true)
          IsConstant=false;
        m_bIsTemporal=value;
      }
    }
    public bool IsSubjective
    {
      get
      {
        return m_bIsSubjective;
      }
      set
      {
        OwnerModel.AvoidIfSealed();
        if (value==m_bIsSubjective)
          return;
        if (RedefinedOriginalAbstract!=null)
          SemanticsChecker.ValidateIsSubjectiveRedefinition(RedefinedOriginalAbstract.IsSubjective, value);
        foreach (Feature fea in RedefinitionsAbstract)
          SemanticsChecker.ValidateIsSubjectiveRedefinition(value, fea.IsSubjective);
        m_bIsSubjective=value;
      }
    }
    public override string FullName
    {
      get
      {
        // With an owner whose FullName is "Person" and a feature named "Age", the result is
        // "Person.Age".
        return Owner.FullName+"."+Name;
      }
    }
    public override string FullyQualifiedName
    {
      get
      {
        return Owner.FullyQualifiedName+"."+Name;
      }
    }
    public Class Owner
    {
      get
      {
        return m_clOwner;
      }
    }
    public Feature RedefinedOriginalRootAbstract
    {
      get
      {
        // Recursion follows the redefinition chain to a feature with no original: for C redefining
        // B redefining A it returns A, and a plain feature returns itself.
        if (RedefinedOriginalAbstract==null)
          return this;
        return RedefinedOriginalAbstract.RedefinedOriginalRootAbstract;
      }
    }

    //Abstract public properties
    public abstract Feature RedefinedOriginalAbstract {get;}
    public abstract IEnumerable<Feature> RedefinitionsAbstract {get;}

    //Internal methods
    internal override void UnTagAllAndDependents()
    {
      // Only this feature's own tags are cleared, and no dependents are visited here.
      UnTagAll();
    }

    //Protected properties
    protected Cardinality m_card;
    protected bool m_bIsSorted;
    /// <summary>
    /// Through the setters, m_bIsConstant and m_bIsTemporal are never both true.
    /// </summary>
    protected bool m_bIsConstant;
    protected bool m_bIsTemporal;
    protected bool m_bIsSubjective;
    protected Class m_clOwner;
  }
}
