using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine;

/// <summary>
/// Represents a class type in a Selsaria model.
/// </summary>
public class Class: Type
{
    #region Fields

    protected bool m_bIsAbstract;
    protected Package m_pkg;
    protected Generalization m_genSpecialization;
    protected GeneralizationCollection m_gensGeneralizations;
    protected Generalization m_genDominant;
    protected FeatureCollection m_feats;
    protected FeatureCollection m_featsAll;
    protected PropertyCollection m_props;
    protected PropertyCollection m_propsAll;
    protected AttributeCollection m_atts;
    protected AttributeCollection m_attsAll;
    protected SemiAssociationCollection m_sasos;
    protected SemiAssociationCollection m_sasosAll;

    #endregion

    #region Creation and Initialization

    /// <summary>
    /// Creates a new instance of the Class class with the specified settings.
    /// </summary>
    /// <param name="tmoOwner">Type model that will be the owner of the class, and the generalization.</param>
    /// <param name="iId">Identifier of the class within its model.</param>
    /// <param name="mlstrName">Name of the class.</param>
    /// <param name="bIsAbstract">Abstract condition of the class.</param>
    internal static Class Create(TypeModel tmoOwner, int iId, MultilingualString mlstrName, bool bIsAbstract)
    {
        return new Class(tmoOwner, tmoOwner, iId, mlstrName, bIsAbstract);
    }

    /// <summary>
    /// Loads a new instance of the Class class with the specified settings.
    /// </summary>
    /// <param name="tmoOwner">Type model that will be the owner of the class, and the generalization.</param>
    /// <param name="tmoBase">Type model that is the base of the class.</param>
    /// <param name="iId">Identifier of the class within its model.</param>
    /// <param name="mlstrName">Name of the class.</param>
    /// <param name="bIsAbstract">Abstract condition of the class.</param>
    internal static Class Load(TypeModel tmoOwner, TypeModel tmoBase, int iId, MultilingualString mlstrName, bool bIsAbstract)
    {
        return new Class(tmoOwner, tmoBase, iId, mlstrName, bIsAbstract) { IsLoading = true };
    }

    #endregion

    #region Constructors

    private Class(TypeModel tmoOwner, TypeModel tmoBase, int iId, MultilingualString mlstrName, bool bIsAbstract)
        : base(tmoOwner, tmoBase, iId, mlstrName)
    {
        m_gensGeneralizations = [];

        m_feats = [];
        m_props = [];
        m_atts = [];
        m_sasos = [];

        ValidateAbstractValue(bIsAbstract);
        m_bIsAbstract = bIsAbstract;
        m_pkg = null;
        m_genSpecialization = null;
        m_genDominant = null;
    }

    #endregion

    #region Public Class Interface

    #region Non-Browseable

    /// <inheritdoc />
    public override string Kind => "Class";

    /// <inheritdoc />
    public override long Digest
    {
        // The digest is order-sensitive. It uses the 17/23 multiply-add pattern, where a change in
        // any component or in the order of collections changes the result. Wraparound on overflow
        // is intended, which is why the block is unchecked.
        get
        {
            long lDigest = 17;
            unchecked
            {
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(Key);
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(FullyQualifiedNameML);
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(DefinitionML);
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(CommentsML);
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(IsAbstract);
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(IsSubjectiveAspect);
                lDigest = (lDigest * 23L) + CryptoUtils.GetHash(IsTemporalAspect);

                // Includes the specialization, generalizations, and dominant generalization, in that
                // order. Each generalization's digest will also pull in, recursively, its
                // specialized classes:
                if(Specialization != null)
                {
                    // Uses the specialization's full digest rather than its key, so changes in
                    // specialized classes also change this class's digest.
                    lDigest = (lDigest * 23L) + Specialization.Digest;
                }
                foreach(var gen in Generalizations)
                {
                    // Only the generalization keys are mixed in, not their digests. Pulling in the
                    // generalized classes' digests would recurse back into this class through
                    // their specializations.
                    lDigest = (lDigest * 23L) + CryptoUtils.GetHash(gen.Key);
                }
                if(DominantGeneralization != null)
                {
                    lDigest = (lDigest * 23L) + CryptoUtils.GetHash(DominantGeneralization.Key);
                }

                // Owned Features
                foreach(var prop in OwnedProperties)
                {
                    lDigest = (lDigest * 23L) + prop.Digest;
                }
                foreach(var att in OwnedAttributes)
                {
                    lDigest = (lDigest * 23L) + att.Digest;
                }
                foreach(var saso in OwnedSemiAssociations)
                {
                    lDigest = (lDigest * 23L) + saso.Digest;
                }
            }
            return lDigest;
        }
    }

    /// <inheritdoc />
    public override string DependencySortKey
    {
        // The key is built recursively up the hierarchy, so a class always sorts after each of its
        // generalized classes. For example, parent "P" with child hash "C" gives "P:C", which
        // sorts after "P".
        get
        {
            // The key is the dependency sort key of the generalized class with the largest dependency sort key value,
            // or its own key hash if it has no generalized class.
            if(!this.Generalizations.Any())
            {
                return GetKeyHash();
            }
            // Takes the string maximum over the parents, so with several parents the key is
            // chained under the one that sorts last.
            return $"{this.Generalizations.Max(gen => gen.GeneralizedClass.DependencySortKey)}:{GetKeyHash()}";
        }
    }

    #endregion

    #region Type Attributes

    /// <inheritdoc />
    public override string Name
    {
        set
        {
            this.OwnerModel.AvoidIfSealed();

            // Compared before validation, so setting the unchanged name does no namespace check,
            // even on a sealed model after the seal check.
            if(value == Name)
            {
                // Do nothing, and avoid unnecessary work and notifications. This is important because
                // this may happen when deserializing.
                return;
            }

            // The new name is checked against the class's package namespace before it is stored,
            // and a conflict throws before base.Name changes.
            NamespaceChecker.ValidatePackageableType(this.OwnerModel, this, this.Package,
                new LocalizedString(this.OwnerModel.DefaultLanguage, value));

            base.Name = value;
        }
        get => base.Name;
    }

    /// <inheritdoc />
    public override MultilingualString NameML
    {
        set
        {
            /* SEAL */ this.OwnerModel.AvoidIfSealed();

            if(value == NameML)
            {
                // Do nothing, and avoid unnecessary work and notifications. This is important because
                // this may happen when deserializing.
                return;
            }

            NamespaceChecker.ValidatePackageableType(this.OwnerModel, this, this.Package, value);

            base.NameML = value;
        }
        get => base.NameML;
    }

    /// <summary>
    /// Gets or sets the abstract condition of the class.
    /// </summary>
    public bool IsAbstract
    {
        set
        {
            this.OwnerModel.AvoidIfSealed();

            // An unchanged value returns before validation, so re-setting the current abstract
            // state never throws.
            if(value == m_bIsAbstract)
            {
                // Do nothing, and avoid unnecessary work and notifications. This is important because
                // this may happen when deserializing.
                return;
            }

            // Making a class abstract fails if any generalized class is concrete; making it
            // concrete fails if any specialized class is abstract.
            ValidateAbstractValue(value);

            m_bIsAbstract = value;
        }
        get => m_bIsAbstract;
    }

    /// <summary>
    /// Gets or sets whether this class is the temporal aspect class of the model. To unset, set this condition
    /// to false, to set the class as the temporal aspect class, set this condition to true, for another class
    /// to be the temporal aspect, set that class' IsTemporalAspectClass to true instead.
    /// </summary>
    public bool IsTemporalAspect
    {
        set
        {
            this.OwnerModel.AvoidIfSealed();

            if(value == this.IsTemporalAspect)
            {
                // Do nothing, and avoid unnecessary work and notifications. This is important because
                // this may happen when deserializing.
                return;
            }

            if(value)
            {
                // Note that if another class is already the temporal aspect, that class will be
                // unset as well using this code:
                this.OwnerModel.TemporalAspect = this;
            }
            else
            {
                // It is not necessary to have a temporal aspect class, provided that the model
                // does not have any temporal features:
                this.OwnerModel.TemporalAspect = null;
            }
        }
        // Derived from the model and never stored on the class, so it cannot get out of sync.
        get => (this.OwnerModel.TemporalAspect == this);
    }

    /// <summary>
    /// Gets or sets whether this class is the subjective aspect class of the model. To unset, set this condition
    /// to false, to set the class as the subjective aspect class, set this condition to true, for another class
    /// to be the subjective aspect, set that class' IsSubjectiveAspectClass to true instead.
    /// </summary>
    public bool IsSubjectiveAspect
    {
        set
        {
            this.OwnerModel.AvoidIfSealed();

            if(value == this.IsSubjectiveAspect)
            {
                // Do nothing, and avoid unnecessary work and notifications. This is important because
                // this may happen when deserializing.
                return;
            }

            if(value)
            {
                // Note that if another class is already the subjective aspect, that class will be
                // unset as well using this code:
                this.OwnerModel.SubjectiveAspect = this;
            }
            else
            {
                // It is not necessary to have a subjective aspect class, provided that the model
                // does not have any subjective features:
                this.OwnerModel.SubjectiveAspect = null;
            }
        }
        get => (this.OwnerModel.SubjectiveAspect == this);
    }

    /// <summary>
    /// Gets the textual representation of this class.
    /// </summary>
    public override string AsText
    {
        #pragma warning disable format
        get => NotationEngine.CreateMarkerPrefixList(
                   (IsTemporalAspect,                                                               "T"),
                   (IsSubjectiveAspect,                                                             "S"))
                         .AppendSpace(FullyQualifiedName)
                         .AppendSpace(NotationEngine.CreateMarkerPostfixList((IsAbstract,           "A"))
                                                    .Trim());
        #pragma warning restore format
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the fully qualified name of the class with its language settings. If the class is not contained
    /// in a package, its fully qualified name is just its name. Otherwise, the fully qualified names of all
    /// its container packages will prefix it. Levels of packages of different languages are separated by
    /// a dot.
    /// </summary>
    public override MultilingualString FullyQualifiedNameML
    {
        get
        {
            if(this.Package == null)
            {
                return FullNameML;
            }
            return MultilingualString.Format("{0}{1}{2}", this.Package.FullNameML,
                MultilingualString.FromStringAll(this.OwnerModel, "."), FullNameML);
        }
    }

    /// <summary>
    /// Gets the fully qualified name of the class in its working language. If the class is not contained
    /// in a package, its fully qualified name is just its name. Otherwise, the fully qualified names of all
    /// its container packages will prefix it. Levels of packages are separated by a dot.
    /// </summary>
    public override string FullyQualifiedName => this.Package == null ? FullName : $"{this.Package.FullName}.{FullName}";

    /// <summary>
    /// Gets the depth of the class within a generalization hierarchy. Classes at the top of the hierarchy
    /// have a depth of 0, and classes whose generalized class is at depth d have a depth of d + 1.
    /// </summary>
    public int Depth
    {
        get
        {
            // Follows only the dominant generalization, so in multiple inheritance the depth
            // counts the dominant chain, not the longest path.
            if(m_genDominant == null)
            {
                return 0;
            }
            return 1 + m_genDominant.GeneralizedClass.Depth;
        }
    }

    /// <summary>
    /// Gets the package that contains this class, if any.
    /// </summary>
    public Package Package
    {
        get => m_pkg;
        
        /* SEAL */
        internal set
        {
            SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, value, true);

            m_pkg = value;
        }
    }

    /// <summary>
    /// Gets the generalization in which this class is a generalized class, if any.
    /// </summary>
    public Generalization Specialization => m_genSpecialization;

    /// <summary>
    /// Gets the collection of generalization in which this class is a specialized class, if any.
    /// </summary>
    public GeneralizationCollection Generalizations => m_gensGeneralizations;

    /// <summary>
    /// Gets the dominant generalization, the generalization whose generalized clas is defined as the
    /// main ancestor, if any.
    /// </summary>
    public Generalization DominantGeneralization
    {
        get => m_genDominant;
        
        internal set
        {
            SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, value, true);

            m_genDominant = value;
        }
    }

    /// <summary>
    /// Gets the generalization root: the class that repeatedly follow the dominant generalization
    /// until it reaches a class with no generalizations.
    /// </summary>
    public Class GeneralizationRoot
    {
        get
        {
            if(this.DominantGeneralization == null)
            {
                return this;
            }
            // Recurses along dominant generalizations only. A cycle would never end, which
            // ValidateCanAddSpecializedClass prevents.
            return this.DominantGeneralization.GeneralizedClass.GeneralizationRoot;
        }
    }

    /// <summary>
    /// Gets the collection of owned features of this class.
    /// </summary>
    public FeatureCollection OwnedFeatures => m_feats;

    /// <summary>
    /// Gets the collection of all features of this class, including owned and inherited features.
    /// </summary>
    public FeatureCollection AllFeatures
    {
        get
        {
            // The caches are filled only while the model is sealed. An unsealed model can still
            // change, so each read recomputes the list and builds a new collection every time.
            if(IsUsingCollectionCaches)
            {
                // Optimization: cache only when sealed:
                if(m_featsAll == null)
                {
                    // Get the effective set of features of this class
                    // and cache it:
                    m_featsAll = [..GetAssignedFeatures(
                                    feats => feats.OwnedFeatures,
                                    clas => clas.AllFeatures).Cast<Feature>()];
                }
                // Use the cached version:
                return m_featsAll;
            }
            else
            {
                // Recalculate the effective set of features
                // of this class from scratch:
                return [..GetAssignedFeatures(
                    feats => feats.OwnedFeatures,
                    clas => clas.AllFeatures).Cast<Feature>()];
            }
        }
    }

    /// <summary>
    /// Gets the collection of owned properties of this class.
    /// </summary>
    public PropertyCollection OwnedProperties => m_props;

    /// <summary>
    /// Gets the collection of all properties of this class, including owned and inherited properties.
    /// </summary>
    public PropertyCollection AllProperties
    {
        get
        {
            if(IsUsingCollectionCaches)
            {
                // Optimization: cache only when sealed:
                if(m_propsAll == null)
                {
                    // Get the effective set of features of this class
                    // and cache it:
                    m_propsAll = [..GetAssignedFeatures(
                                    feats => feats.OwnedProperties,
                                    clas => clas.AllProperties).Cast<Property>()];
                }
                // Use the cached version:
                return m_propsAll;
            }
            else
            {
                // Recalculate the effective set of features
                // of this class from scratch:
                return [..GetAssignedFeatures(
                    feats => feats.OwnedProperties,
                    clas => clas.AllProperties).Cast<Property>()];
            }
        }
    }

    /// <summary>
    /// Gets the collection of owned attributes of this class.
    /// </summary>
    public AttributeCollection OwnedAttributes => m_atts;

    /// <summary>
    /// Gets the collection of all attributes of this class, including owned and inherited attributes.
    /// </summary>
    public AttributeCollection AllAttributes
    {
        get
        {
            if(IsUsingCollectionCaches)
            {
                // Optimization: cache only when sealed:
                if(m_attsAll == null)
                {
                    // Get the effective set of features of this class
                    // and cache it:
                    m_attsAll = [..GetAssignedFeatures(
                                    feats => feats.OwnedAttributes,
                                    clas => clas.AllAttributes).Cast<Attribute>()];
                }
                // Use the cached version:
                return m_attsAll;
            }
            else
            {
                // Recalculate the effective set of features
                // of this class from scratch:
                return [..GetAssignedFeatures(
                    feats => feats.OwnedAttributes,
                    clas => clas.AllAttributes).Cast<Attribute>()];
            }
        }
    }

    /// <summary>
    /// Gets the collection of owned semi-associations of this class.
    /// </summary>
    public SemiAssociationCollection OwnedSemiAssociations => m_sasos;

    /// <summary>
    /// Gets the collection of all semi-associations of this class, including owned and inherited semi-associations.
    /// </summary>
    public SemiAssociationCollection AllSemiAssociations
    {
        get
        {
            if(IsUsingCollectionCaches)
            {
                // Optimization: cache only when sealed:
                if(m_sasosAll == null)
                {
                    // Get the effective set of features of this class
                    // and cache it:
                    m_sasosAll = [..GetAssignedFeatures(
                                    feats => feats.OwnedSemiAssociations,
                                    clas => clas.AllSemiAssociations).Cast<SemiAssociation>()];
                }
                // Use the cached version:
                return m_sasosAll;
            }
            else
            {
                // Recalculate the effective set of features
                // of this class from scratch:
                return [..GetAssignedFeatures(
                    feats => feats.OwnedSemiAssociations,
                    clas => clas.AllSemiAssociations).Cast<SemiAssociation>()];
            }
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Deletes this class permanently. This class or some of its specializations are not removed. They will be moved
    /// to the root of the type model if not contained in another package.
    /// </summary>
    public void Delete()
    {
        this.OwnerModel.DeleteClass(this);
    }

    /// <summary>
    /// Gets a boolean value that indicates whether this class is a direct or indirect specialized class of the
    /// specified class.
    /// </summary>
    /// <param name="clPotentialAncestor">Class whose descendance relationship is tested.</param>
    /// <returns>True if this class is a direct or inherited specialized class of the specified class;
    /// otherwise, false.</returns>
    public bool IsDescendantOf(Class clPotentialAncestor)
    {
        // A depth-first search over every generalization, not just the dominant ones. The
        // recursion ends because adding a specialized class rejects cycles.
        return Generalizations.Select(gen => gen.GeneralizedClass)
                              .Any(clGeneralized => clGeneralized == clPotentialAncestor
                                                    || clGeneralized.IsDescendantOf(clPotentialAncestor));
    }

    /// <summary>
    /// Gets a boolean value that indicates whether this class is a direct or indirect generalized class of the
    /// specified class.
    /// </summary>
    /// <param name="clPotentialDescendant">Class whose ancestry relationship is tested.</param>
    /// <returns>True if this class is a direct or indirect generalized class of the specified class; otherwise, false.</returns>
    public bool IsAncestorOf(Class clPotentialDescendant)
    {
        // Searches downward through the single specialization of each class.
        return Specialization != null
               && Specialization.SpecializedClasses.Any(clSpecialized => clSpecialized == clPotentialDescendant
                                                                         || clSpecialized.IsAncestorOf(clPotentialDescendant)
               );
    }

    /// <summary>
    /// Gets the collection of all classes that are descendant from this class, directly or indirectly.
    /// </summary>
    /// <returns>Collection of all classes that are specialized from this class, directly or indirectly.</returns>
    public ClassCollection GetDescendants()
    {
        var clsDescendants = new ClassCollection();
        if(Specialization != null)
        {
            foreach(var clSpecialized in Specialization.SpecializedClasses)
            {
                // The Contains check and the Except stop a class reached through several paths (a
                // diamond) from being added twice.
                if(!clsDescendants.Contains(clSpecialized))
                {
                    clsDescendants.Add(clSpecialized);
                    clsDescendants.Add(clSpecialized.GetDescendants().Except(clsDescendants));
                }
            }
        }
        return clsDescendants;
    }

    /// <summary>
    /// Gets the collection of all classes that are ancestors of this class, directly or indirectly.
    /// </summary>
    /// <returns>Collection of all classes that are ancestors of this class, directly or indirectly.</returns>
    public ClassCollection GetAncestors()
    {
        var clsAncestors = new ClassCollection();
        foreach(var gen in Generalizations)
        {
            clsAncestors.Add(gen.GeneralizedClass);
            // There is no duplicate check here, so a shared ancestor reached through several
            // parents is added once per path, unless ClassCollection.Add rejects repeats.
            clsAncestors.Add(gen.GeneralizedClass.GetAncestors());
        }
        return clsAncestors;
    }

    /// <summary>
    /// Sets the current class as a generalized class by adding a specialization satisfying the specified conditions.
    /// Land the specialized classes as at least one specialized class. The dominant generalization of each of the
    /// specified classes will be left unchanged if it has other different generalizations, or assigned to the new
    /// specialization if this is the first specialization of the class.
    /// </summary>
    /// <param name="strDiscriminant">String that holds the discriminant condition for the
    /// created specialization, in its working language.</param>
    /// <param name="aclSpecialized">Array of classes that will be added as specialized classes for this
    /// specialization. At least one specialized class is required.</param>
    /// <returns>The newly created generalization that associates the current class with its specialized
    /// classes.</returns>
    public Generalization Specialize(string strDiscriminant, params Class[] aclSpecialized)
    {
        return Specialize(this.OwnerModel.NewMultilingualString(strDiscriminant), aclSpecialized);
    }

    /// <summary>
    /// Sets the current class as a generalized class by adding a specialization satisfying the specified conditions.
    /// Land the specialized classes as at least one specialized class. The dominant generalization of each of the
    /// specified classes will be left unchanged if it has other different generalizations, or assigned to the new
    /// specialization if this is the first specialization of the class.
    /// </summary>
    /// <param name="mlstrDiscriminant">Multilingual string that holds the discriminant condition for the
    /// created specialization.</param>
    /// <param name="aclSpecialized">Array of classes that will be added as specialized classes for this
    /// specialization. At least one specialized class is required.</param>
    /// <returns>The newly created generalization that associates the current class with its specialized
    /// classes.</returns>
    public Generalization Specialize(MultilingualString mlstrDiscriminant, params Class[] aclSpecialized)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // A class has at most one specialization. New subclasses must join that existing
        // generalization.
        if(m_genSpecialization != null)
        {
            throw new SemanticsException("This class already has a specialization. Add the specialized classes "
                                         + "to the existing specialization instead of trying to specialize the class again.");
        }
        // Everything is validated before any change is made, so a bad class in the array leaves
        // the model untouched.
        if(aclSpecialized.Length == 0)
        {
            throw new SemanticsException("Please specify at least one specialized class.");
        }
        foreach(Class cl in aclSpecialized)
        {
            SemanticsChecker.ValidateModelPartProperty(m_tmoOwner, cl, false);
            ValidateCanAddSpecializedClass(cl);
        }

        // Create the generalization:
        Generalization gen = Generalization.Create(this, m_tmoOwner.GetNewId(), mlstrDiscriminant);
        // Assigned before the specialized classes are added, so the generalization is already
        // reachable from this class while they are linked.
        m_genSpecialization = gen;

        // Add all specialized classes:
        foreach(Class cl in aclSpecialized)
        {
            // Add the generalized class as a specialized class:
            gen.SpecializedClasses.Add(cl);

            // Add the generalization as a generalization of each generalized class:
            cl.Generalizations.Add(gen);

            // If the class had no other parent generalizations, for which it was a specialized class,
            // then set the dominant generalization for the corresponding class:
            if(cl.Generalizations.Count == 1)
            {
                // Set this generalization as the dominant generalization for each generalized class:
                cl.DominantGeneralization = gen;
            }
        }

        return gen;
    }

    /// <summary>
    /// Deletes the specialization of this class, and all specialization of its descendants as well.
    /// </summary>
    public void DeleteSpecialization()
    {
        this.OwnerModel.AvoidIfSealed();

        if(m_genSpecialization == null)
        {
            throw new SemanticsException("This class does not have a specialization.");
        }

        // Check that no property, attribute or semi-association being deleted is being redefined by
        // any owned or inherited features of this class--redefinitions should be deleted first.
        if(GetFullPropertyTree().Any(prop => AllProperties.Contains(prop.RedefinedOriginal)))
        {
            throw new SemanticsException("One of the descendant classes redefines at least one property from this class. "
                                         + "Please delete the redefined properties before deleting the specialization.");
        }
        if(GetFullAttributeTree().Any(att => AllAttributes.Contains(att.RedefinedOriginal)))
        {
            throw new SemanticsException("One of the descendant classes redefines at least one attribute from this class. "
                                         + "Please delete the redefined attributes before deleting the specialization.");
        }
        if(GetFullSemiAssociationTree().Any(saso => AllSemiAssociations.Contains(saso.RedefinedOriginal)))
        {
            throw new SemanticsException("One of the descendant classes redefines at least one semi-association from this class. "
                                         + "Please delete the redefined semi-associations before deleting the specialization.");
        }

        // Check that no specialized class will lose its dominant generalization with this operation.
        if(m_genSpecialization.SpecializedClasses.Any(cl => cl.DominantGeneralization == m_genSpecialization
                                                            && cl.Generalizations.Count >= 3))
        {
            throw new SemanticsException("This specialization cannot be deleted because there is at least one specialized "
                                         + "class for which it is the dominant generalization, and the class has more than "
                                         + "one non-dominant generalizations. Please re-assign the dominant generalization "
                                         + "of these classes first.");
        }

        // Untag this specialization.
        m_genSpecialization.UnTagAllAndDependents();

        // Remove the specialized classes one by one (without any further notifications).
        while(m_genSpecialization.SpecializedClasses.Count > 0)
        {
            m_genSpecialization.RemoveSpecializedClassDirect(m_genSpecialization.SpecializedClasses.ElementAt(0));
        }

        // Remove this specialization from its generalized class.
        m_genSpecialization = null;
    }

    /// <summary>
    /// Specifies a dominant generalization. If this class has only one generalization, the generalization
    /// specified here must be that generalization. Otherwise, the generalization can be any of the class'
    /// generalizations.
    /// </summary>
    /// <param name="genDominant">The generalization that is the dominant generalization for this class.</param>
    public void ChangeDominantGeneralization(Generalization genDominant)
    {
        this.OwnerModel.AvoidIfSealed();

        SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, genDominant, false);
        // Only an existing generalization of this class can become dominant, which keeps Depth and
        // GeneralizationRoot consistent.
        if(!m_gensGeneralizations.Contains(genDominant))
        {
            throw new SemanticsException("The dominant generalization must be one of the class' generalizations.");
        }
        m_genDominant = genDominant;
    }

    /// <summary>
    /// Finds a generalization of the current class by a given discriminant string, if available.
    /// </summary>
    /// <param name="strDiscriminant">String that describes the condition of the generalization being searched
    /// in the working language of the model.</param>
    /// <returns>The generalization that has the same discriminant condition as the passed
    /// argument. If no generalization was found, returns null.</returns>
    public Generalization FindGeneralization(string strDiscriminant)
    {
        SemanticsChecker.ValidateIdentifierProperty(strDiscriminant, 1, 256);

        // Discriminants match case-insensitively, independent of culture.
        return Generalizations.FirstOrDefault(gen => gen.Discriminant.Equals(strDiscriminant, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Finds a feature of the current class by a given name, if available.
    /// </summary>
    /// <param name="strName">String that represents the name of the feature being searched in the
    /// working language of the model.</param>
    /// <returns>The feature that has the same name as the passed argument. If no feature was
    /// found, it returns null.</returns>
    public Feature FindFeature(string strName)
    {
        SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);

        // Searches all features, inherited ones included. The first match in the order set by
        // GetAssignedFeatures is returned.
        return AllFeatures.FirstOrDefault(feat => feat.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Finds the feature that is local to this class to the passed inherited feature. A feature is local to this
    /// class if it is owned by this class, and it is either the same as the passed feature, or it is a
    /// redefinition of the root abstract feature of the passed feature. If no such feature is found,
    /// returns null.</summary>
    /// <param name="featAncestor">The feature among the inherited features that the caller wishes to assign locally.</param>
    /// <typeparam name="T">Target class to automatically cast the returned object to.</typeparam>
    /// <returns>The owned feature that fully redefines the passed feature. If the passed feature is owned,
    /// it will return the passed feature. If no such feature is found, null is returned.</returns>
    public T GetLocalFeatureFor<T>(T featAncestor) where T: Feature
    {
        // Despite its name, this list holds all features, inherited ones included, so an inherited
        // feature passed in is returned unchanged.
        List<T> owned = AllFeatures.OfType<T>().ToList();
        if(owned.Contains(featAncestor))
        {
            return featAncestor;
        }
        // Finds a redefinition in this class's effective features that shares the ancestor's root
        // abstract, meaning it replaced the ancestor in this line.
        T featInnerSameRoot = owned.FirstOrDefault(feat => feat.IsRedefinition
                                                           && featAncestor.RedefinedOriginalRootAbstract ==
                                                             feat.RedefinedOriginalRootAbstract);
        if(featInnerSameRoot != null)
        {
            if(featInnerSameRoot.RedefinedOriginalAbstract == featAncestor)
            {
                return featInnerSameRoot;
            }
            if(featInnerSameRoot.RedefinedOriginalRootAbstract == featAncestor.RedefinedOriginalRootAbstract)
            {
                return featInnerSameRoot;
            }
        }
        // Returns null when this class neither has the feature nor has redefined it.
        return default;
    }
        
    #endregion

    #region Properties

    /// <summary>
    /// Adds a new owned property to the current class, based on the specified arguments.
    /// </summary>
    /// <param name="strName">String that holds the name of the property, in the model's working language.</param>
    /// <param name="card">The cardinality of the property's association to the target class.</param>
    /// <returns>The newly created property.</returns>
    public Property AddNewProperty(string strName, Cardinality card)
    {
        return AddNewProperty(this.OwnerModel.NewMultilingualString(strName), card);
    }

    /// <summary>
    /// Adds a new owned property to the current class, based on the specified arguments.
    /// </summary>
    /// <param name="mlstrName">Multilingual string that holds the name of the property.</param>
    /// <param name="card">The cardinality of the property's association to the target class.</param>
    /// <returns>The newly created property.</returns>
    public Property AddNewProperty(MultilingualString mlstrName, Cardinality card)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Validate the feature:
        NamespaceChecker.ValidateFeature(this, null, mlstrName);

        // Create the property:
        var prop = Property.Create(this, this.OwnerModel.GetNewId(), null, mlstrName, card);

        // Add the property to the collections:
        m_feats.Add(prop);
        m_props.Add(prop);

        return prop;
    }

    /// <summary>
    /// Redefines an inherited property, by adding an overriding property with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="propRedefinedOriginal">The original property that is being redefined.</param>
    /// <param name="strName">String that holds the name of the newly redefined property, in the working
    /// language of the model.</param>
    /// <param name="card">The cardinality of the new property.</param>
    /// <returns>The redefined property, which has been added as an owned property to the current class.</returns>
    public Property RedefineProperty(Property propRedefinedOriginal, string strName, Cardinality card)
    {
        return RedefineProperty(propRedefinedOriginal, this.OwnerModel.NewMultilingualString(strName), card);
    }

    /// <summary>
    /// Redefines an inherited property, by adding an overriding property with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="propRedefinedOriginal">The original property that is being redefined.</param>
    /// <param name="mlstrName">Multilingual string that holds the name of the newly redefined property.</param>
    /// <param name="card">The cardinality of the new property.</param>
    /// <returns>The redefined property, which has been added as an owned property to the current class.</returns>
    public Property RedefineProperty(Property propRedefinedOriginal, MultilingualString mlstrName, Cardinality card)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Verify that the original property is being inherited.
        if(!(AllProperties.Contains(propRedefinedOriginal) && !OwnedProperties.Contains(propRedefinedOriginal)))
        {
            throw new SemanticsException("The original property must be inherited by this class in order to be redefined.");
        }

        // Validate the feature:
        NamespaceChecker.ValidatePropertyOrAttributeRedefinition(this, mlstrName, propRedefinedOriginal);

        // Check redefinition case where cardinality should follow redefinition rules:
        SemanticsChecker.ValidateCardinalityRedefinition(propRedefinedOriginal.Cardinality, card);

        // Create the property:
        var prop = Property.Create(this, this.OwnerModel.GetNewId(), propRedefinedOriginal, mlstrName, card);

        // Inherit the other relevant properties from the original, copying and possibly overriding:
        prop.IsSorted = propRedefinedOriginal.IsSorted;
        prop.IsConstant = propRedefinedOriginal.IsConstant;
        prop.IsTemporal = propRedefinedOriginal.IsTemporal;
        prop.IsSubjective = propRedefinedOriginal.IsSubjective;
        prop.DefinitionML = propRedefinedOriginal.DefinitionML;

        // Add the property to the collections:
        m_feats.Add(prop);
        m_props.Add(prop);

        // Add this redefinition to the collection of redefinitions:
        propRedefinedOriginal.Redefinitions.Add(prop);

        return prop;
    }

    /// <summary>
    /// Finds a property of the current class by a given name, if available.
    /// </summary>
    /// <param name="strName">String that represents the name of the property being searched in the
    /// working language of the model.</param>
    /// <returns>The property that has the same name as the passed argument. If no property was
    /// found, it returns null.</returns>
    public Property FindProperty(string strName)
    {
        SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);

        return AllProperties.FirstOrDefault(prop => prop.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Deletes a property owned by the current class.
    /// </summary>
    /// <param name="prop">The property being deleted.</param>
    public void DeleteProperty(Property prop)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, prop, false);
        SemanticsChecker.ValidateModelElementInScope(OwnedProperties, prop);

        // A property that is still redefined cannot be deleted, because its redefinitions would
        // lose their original.
        if(prop.Redefinitions.Count > 0)
        {
            throw new SemanticsException("This property is redefined by some other properties in descendant classes. Delete "
                                         + "the redefinitions before attempting to delete the property.");
        }

        // Untag the property.
        prop.UnTagAllAndDependents();

        // If the property is a redefinition, remove it from its redefinitions:
        prop.RedefinedOriginal?.Redefinitions.Remove(prop.Key);

        // Remove from the collection of owned properties:
        m_props.Remove(prop.Key);

        // Remove from the collection of owned features:
        m_feats.Remove(prop.Key);
    }

    #endregion

    #region Attributes

    /// <summary>
    /// Adds a new owned attribute to the current class, based on the specified arguments.
    /// </summary>
    /// <param name="strName">String that holds the name of the attribute, in the model's working language.</param>
    /// <param name="card">The cardinality of the attribute's association to the target class.</param>
    /// <param name="datyType">Data type for the attribute.</param>
    /// <returns>The newly created attribute.</returns>
    public Attribute AddNewAttribute(string strName, Cardinality card, DataType datyType)
    {
        return AddNewAttribute(this.OwnerModel.NewMultilingualString(strName), card, datyType);
    }

    /// <summary>
    /// Adds a new owned attribute to the current class, based on the specified arguments.
    /// </summary>
    /// <param name="mlstrName">Multilingual string that holds the name of the attribute.</param>
    /// <param name="card">The cardinality of the attribute's association to the target class.</param>
    /// <param name="datyType">Data type for the attribute.</param>
    /// <returns>The newly created attribute.</returns>
    public Attribute AddNewAttribute(MultilingualString mlstrName, Cardinality card, DataType datyType)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Validate the feature:
        NamespaceChecker.ValidateFeature(this, null, mlstrName);

        // Create the attribute:
        var att = Attribute.Create(this, this.OwnerModel.GetNewId(), null, mlstrName, card, datyType);

        // Add the attribute to the collections:
        m_feats.Add(att);
        m_atts.Add(att);
        // The data type keeps a reverse list of its attributes, and DeleteAttribute must undo this
        // entry.
        datyType.AttributesOfThis.Add(att);

        return att;
    }

    /// <summary>
    /// Adds a new owned attribute to the current class, based on the specified arguments.
    /// </summary>
    /// <param name="strName">String that holds the name of the attribute, in the model's working language.</param>
    /// <param name="card">The cardinality of the attribute's association to the target class.</param>
    /// <param name="bdaty">Basic data type for the attribute.</param>
    /// <returns>The newly created attribute.</returns>
    public Attribute AddNewAttribute(string strName, Cardinality card, BaseDataType bdaty)
    {
        return AddNewAttribute(this.OwnerModel.NewMultilingualString(strName), card, bdaty);
    }

    /// <summary>
    /// Adds a new owned attribute to the current class, based on the specified arguments.
    /// </summary>
    /// <param name="mlstrName">Multilingual string that holds the name of the attribute.</param>
    /// <param name="card">The cardinality of the attribute's association to the target class.</param>
    /// <param name="bdaty">Basic data type for the attribute.</param>
    /// <returns>The newly created attribute.</returns>
    public Attribute AddNewAttribute(MultilingualString mlstrName, Cardinality card, BaseDataType bdaty)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Get the simple data type corresponding to the passed basic data type:
        SimpleDataType simptyBasic = this.OwnerModel.SimpleDataTypes[bdaty];

        // Add a new attribute:
        return AddNewAttribute(mlstrName, card, simptyBasic);
    }

    /// <summary>
    /// Redefines an inherited attribute, by adding an overriding attribute with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="attRedefinedOriginal">The original attribute that is being redefined.</param>
    /// <param name="strName">String that holds the name of the newly redefined attribute, in the working language
    /// of the model.</param>
    /// <param name="card">The cardinality of the new attribute.</param>
    /// <param name="datyType">Data type for the new attribute.</param>
    /// <returns>The redefined attribute, which has been added as an owned attribute to the current class.</returns>
    public Attribute RedefineAttribute(Attribute attRedefinedOriginal, string strName, Cardinality card, DataType datyType)
    {
        return RedefineAttribute(attRedefinedOriginal, this.OwnerModel.NewMultilingualString(strName), card, datyType);
    }

    /// <summary>
    /// Redefines an inherited attribute, by adding an overriding attribute with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="attRedefinedOriginal">The original attribute that is being redefined.</param>
    /// <param name="mlstrName">Multilingual string that holds the name of the newly redefined attribute.</param>
    /// <param name="card">The cardinality of the new attribute.</param>
    /// <param name="datyType">Data type for the new attribute.</param>
    /// <returns>The redefined attribute, which has been added as an owned attribute to the current class.</returns>
    public Attribute RedefineAttribute(Attribute attRedefinedOriginal, MultilingualString mlstrName, Cardinality card, DataType datyType)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Verify that the original attribute is being inherited.
        if(!(AllAttributes.Contains(attRedefinedOriginal) && !OwnedAttributes.Contains(attRedefinedOriginal)))
        {
            throw new SemanticsException("The original attribute must be inherited by this class in order to be redefined.");
        }

        // Validate the feature:
        NamespaceChecker.ValidatePropertyOrAttributeRedefinition(this, mlstrName, attRedefinedOriginal);

        // Check redefinition case where cardinality should respect redefinition rules:
        SemanticsChecker.ValidateCardinalityRedefinition(attRedefinedOriginal.Cardinality, card);
        // The new data type must be a valid redefinition of the original's type.
        SemanticsChecker.ValidateDataTypeRedefinition(attRedefinedOriginal.Type, datyType);

        // Create the attribute:
        var att = Attribute.Create(this, this.OwnerModel.GetNewId(), attRedefinedOriginal, mlstrName, card, datyType);

        // Inherit the other relevant properties from the original, copying and possibly overriding:
        att.IsSorted = attRedefinedOriginal.IsSorted;
        att.IsConstant = attRedefinedOriginal.IsConstant;
        att.IsTemporal = attRedefinedOriginal.IsTemporal;
        att.IsSubjective = attRedefinedOriginal.IsSubjective;
        // The multilingual flag is copied only when the new type is the Text simple type, since
        // only text attributes carry it.
        if(datyType == this.OwnerModel.SimpleDataTypes[BaseDataType.Text])
        {
            att.IsMultilingual = attRedefinedOriginal.IsMultilingual;
        }
        att.DefinitionML = attRedefinedOriginal.DefinitionML;

        // Add the attribute to the collections:
        m_feats.Add(att);
        m_atts.Add(att);

        // Add this redefinition to the collection of redefinitions:
        attRedefinedOriginal.Redefinitions.Add(att);
        datyType.AttributesOfThis.Add(att);

        return att;
    }

    /// <summary>
    /// Redefines an inherited attribute, by adding an overriding attribute with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="attRedefinedOriginal">The original attribute that is being redefined.</param>
    /// <param name="strName">String that holds the name of the newly redefined attribute, in the working language
    /// of the model.</param>
    /// <param name="card">The cardinality of the new attribute.</param>
    /// <param name="bdaty">Basic data type for the new attribute.</param>
    /// <returns>The redefined attribute, which has been added as an owned attribute to the current class.</returns>
    public Attribute RedefineAttribute(Attribute attRedefinedOriginal, string strName, Cardinality card, BaseDataType bdaty)
    {
        return RedefineAttribute(attRedefinedOriginal, this.OwnerModel.NewMultilingualString(strName), card, bdaty);
    }

    /// <summary>
    /// Redefines an inherited attribute, by adding an overriding attribute with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="attRedefinedOriginal">The original attribute that is being redefined.</param>
    /// <param name="mlstrName">Multilingual string that holds the name of the newly redefined attribute.</param>
    /// <param name="card">The cardinality of the new attribute.</param>
    /// <param name="bdaty">Basic data type for the new attribute.</param>
    /// <returns>The redefined attribute, which has been added as an owned attribute to the current class.</returns>
    public Attribute RedefineAttribute(Attribute attRedefinedOriginal, MultilingualString mlstrName, Cardinality card, BaseDataType bdaty)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Get the simple data type corresponding to the passed basic data type:
        SimpleDataType simptyBasic = this.OwnerModel.SimpleDataTypes[bdaty];

        // Add a new attribute:
        return RedefineAttribute(attRedefinedOriginal, mlstrName, card, simptyBasic);
    }

    /// <summary>
    /// Finds an attribute of the current class by a given name, if available.
    /// </summary>
    /// <param name="strName">String that represents the name of the attribute being searched in the
    /// working language of the model.</param>
    /// <returns>The attribute that has the same name as the passed argument. If no attribute was
    /// found, it returns null.</returns>
    public Attribute FindAttribute(string strName)
    {
        SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);

        return AllAttributes.FirstOrDefault(att => att.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// Deletes the specified attribute, if it is owned by this class.
    /// </summary>
    /// <param name="att">Attribute to be deleted.</param>
    public void DeleteAttribute(Attribute att)
    {
        this.OwnerModel.AvoidIfSealed();

        SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, att, false);
        SemanticsChecker.ValidateModelElementInScope(OwnedAttributes, att);

        if(att.Redefinitions.Count > 0)
        {
            throw new SemanticsException("This attribute is redefined by some other attributes in descendant classes. Delete "
                                         + "the redefinitions before attempting to delete the attribute.");
        }

        // Untag the attribute.
        att.UnTagAllAndDependents();

        // Remove the attribute from the collection of this attribute's data type:
        att.Type.AttributesOfThis.Remove(att.Key);

        // If the attribute is a redefinition, remove it from its redefinitions:
        att.RedefinedOriginal?.Redefinitions.Remove(att.Key);

        // Remove from the collection of owned attributes:
        m_atts.Remove(att.Key);
        
        // Remove from the collection of owned features:
        m_feats.Remove(att.Key);
    }

    #endregion

    #region Semi-Associations

    /// <summary>
    /// Redefines an inherited semi-association, by adding an overriding semi-association with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="sasoRedefinedOriginal">The original semi-association that is being redefined.</param>
    /// <param name="strName">String that holds the name of the newly redefined semi-association, in the working language
    /// of the model.</param>
    /// <param name="card">The cardinality of the new semi-association.</param>
    /// <param name="clOpposite">Opposite target class of the semi-association.</param>
    /// <returns>The redefined semi-association, which has been added as an owned semi-association to the current class.</returns>
    public SemiAssociation RedefineSemiAssociation(SemiAssociation sasoRedefinedOriginal, string strName, Cardinality card, Class clOpposite)
    {
        return RedefineSemiAssociation(sasoRedefinedOriginal, this.OwnerModel.NewMultilingualString(strName), card, clOpposite);
    }

    /// <summary>
    /// Redefines an inherited semi-association, by adding an overriding semi-association with a different name, and optionally
    /// a different target class, or cardinality.
    /// </summary>
    /// <param name="sasoRedefinedOriginal">The original semi-association that is being redefined.</param>
    /// <param name="mlstrName">Multilingual string that holds the name of the newly redefined semi-association.</param>
    /// <param name="card">The cardinality of the new semi-association.</param>
    /// <param name="clOpposite">Opposite target class of the semi-association.</param>
    /// <returns>The redefined semi-association, which has been added as an owned semi-association to the current class.</returns>
    public SemiAssociation RedefineSemiAssociation(SemiAssociation sasoRedefinedOriginal, MultilingualString mlstrName,
        Cardinality card, Class clOpposite)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Verify that the original semi-association is being inherited.
        if(!(AllSemiAssociations.Contains(sasoRedefinedOriginal) && !OwnedSemiAssociations.Contains(sasoRedefinedOriginal)))
        {
            throw new SemanticsException("The original semi-association must be inherited by this class in order to be redefined.");
        }

        // Validate the feature:
        NamespaceChecker.ValidateSemiAssociationRedefinition(this, mlstrName, sasoRedefinedOriginal.RoleML,
            sasoRedefinedOriginal);

        // Check redefinition case where cardinality should follow redefinition rules:
        SemanticsChecker.ValidateCardinalityRedefinition(sasoRedefinedOriginal.Cardinality, card);

        // Check that the target class redefines that of the original semi-association:
        SemanticsChecker.ValidateOppositeClassRedefinition(sasoRedefinedOriginal.OppositeClass, clOpposite);

        // Create the semi-association:
        var saso = SemiAssociation.Create(this, OwnerModel.GetNewId(), sasoRedefinedOriginal, mlstrName, card, clOpposite);

        // Inherit the other relevant properties from the original, copying and possibly overriding:
        saso.IsSorted = sasoRedefinedOriginal.IsSorted;
        saso.RoleML = sasoRedefinedOriginal.RoleML;
        saso.IsStrong = sasoRedefinedOriginal.IsStrong;
        // IsLoading is raised around IsWhole so that its setter does not reset IsStrong, which was
        // just copied, and it is lowered right after. The order IsStrong, raise, IsWhole, lower
        // matters.
        saso.IsLoading = true;  // To avoid setting IsStrong to false from the owner of the attribute.
        saso.IsWhole = sasoRedefinedOriginal.IsWhole;
        saso.IsLoading = false;
        saso.IsConstant = sasoRedefinedOriginal.IsConstant;
        saso.IsTemporal = sasoRedefinedOriginal.IsTemporal;
        saso.IsSubjective = sasoRedefinedOriginal.IsSubjective;
        saso.DefinitionML = sasoRedefinedOriginal.DefinitionML;

        // Add the semi-association to the collections:
        m_feats.Add(saso);
        m_sasos.Add(saso);

        // Add this redefinition to the collection of redefinitions:
        sasoRedefinedOriginal.Redefinitions.Add(saso);

        return saso;
    }

    /// <summary>
    /// Finds a semi-association of the current class by a given name or role, if available.
    /// </summary>
    /// <param name="strNameOrRole">String that represents the name or role of the semi-association being searched
    /// in the working language of the model.</param>
    /// <returns>The semi-association that has the same name or role as the passed argument. If no semi-association was
    /// found, it returns null.</returns>
    public SemiAssociation FindSemiAssociation(string strNameOrRole)
    {
        SemanticsChecker.ValidateIdentifierProperty(strNameOrRole, 1, 256);

        // A match on the name takes precedence over a match on the role. Both compare
        // case-insensitively.
        var saso = AllSemiAssociations.FirstOrDefault(saso => saso.Name.Equals(strNameOrRole, StringComparison.InvariantCultureIgnoreCase));
        if(saso == null)
        {
            saso = AllSemiAssociations.FirstOrDefault(saso => saso.Role.Equals(strNameOrRole, StringComparison.InvariantCultureIgnoreCase));
        }
        return saso;
    }

    /// <summary>
    /// Deletes the specified redefined semi-association, if it is owned by this class. If the
    /// semi-association is not a redefinition, it cannot be deleted here; the association of
    /// which it is a part must be deleted instead.
    /// </summary>
    /// <param name="saso">Semi-association to be deleted.</param>
    public void DeleteSemiAssociationRedefinition(SemiAssociation saso)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // Only redefinitions can be removed here. An original semi-association belongs to an
        // association and goes away with it.
        if(saso.RedefinedOriginal == null)
        {
            throw new SemanticsException("This semi-association is not a redefinition owned by this class, so it "
                                         + "cannot be deleted directly. Instead, delete the association of "
                                         + "which it is a part.");
        }

        SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, saso, false);
        SemanticsChecker.ValidateModelElementInScope(OwnedSemiAssociations, saso);

        if(saso.Redefinitions.Count > 0)
        {
            throw new SemanticsException("This semi-association is redefined by some other semi-associations in descendant classes. Delete "
                                         + "the redefinitions before attempting to delete the semi-association.");
        }

        // Untag the semi-association.
        saso.UnTagAllAndDependents();

        // Remove from the collection of redefinitions:
        saso.RedefinedOriginal.Redefinitions.Remove(saso.Key);

        // Remove from the collection of owned semi-associations:
        m_sasos.Remove(saso.Key);
        
        // Remove from the collection of owned features:
        m_feats.Remove(saso.Key);
    }
        
    #endregion

    #endregion

    #region Internal Class Interface

    /// <inheritdoc />
    internal override void UnTagAllAndDependents()
    {
        this.UnTagAll();

        // Untag all owned features:
        // This will include properties, attributes and semi-associations.
        m_feats.ForEach(feat => feat.UnTagAllAndDependents());

        // The specialization is untagged too, so the generalization and its dependents are
        // untagged along with the class.
        m_genSpecialization?.UnTagAllAndDependents();
    }

    /// <summary>
    /// Provides validated bridging to be able to call this method from the protected implementation
    /// of the current model, which ensures proper validation.
    /// </summary>
    /// <param name="clSpecialized"></param>
    internal void ValidateCanAddSpecializedClass(Class clSpecialized)
    {
        // The checks are ordered from cheapest to dearest. The last two walk the hierarchy
        // recursively.
        if(clSpecialized == this)
        {
            throw new SemanticsException("A class cannot specialize from itself.");
        }

        // Cannot specialize from an abstract class if at the same time, the new class is concrete.
        if(clSpecialized.IsAbstract && !this.IsAbstract)
        {
            throw new SemanticsException($"The class {clSpecialized.FullyQualifiedName} is abstract and the generalized class {this.FullyQualifiedName} is concrete, so that the former cannot be added as a specialized class of the latter.");
        }

        // If the specialized class (or parent recursively) is already specializing from the current class,
        // a loop will be created so it is not allowed.
        if(clSpecialized.IsDescendantOf(this))
        {
            throw new SemanticsException($"The class {clSpecialized.FullyQualifiedName} is already a descendant of the generalized class {this.FullyQualifiedName}.");
        }

        // Also, no class can specialize from its descendant, as this would create a loop:
        if(clSpecialized.IsAncestorOf(this))
        {
            throw new SemanticsException($"The class {clSpecialized.FullyQualifiedName} is an ancestor of the generalized class {this.FullyQualifiedName}, and therefore it cannot be added as a specialized class.");
        }
    }

    /// <summary>
    /// Provides validated bridging to be able to call this method from the protected implementation
    /// of the current model, which ensures proper validation, while avoiding notifications
    /// until the entire model has been loaded.
    /// </summary>
    /// <param name="strBaseModelGuid">GUID of the model that contains the property being redefined.</param>
    /// <param name="iId">Identifier of the generalization being loaded, within its type model.</param>
    /// <param name="mlstrDiscriminant">Discriminant string for the generalization being loaded.</param>
    /// <returns>A newly created generalization that associates the current class with an existing class.</returns>
    internal Generalization LoadSpecialization(string strBaseModelGuid, int iId, MultilingualString mlstrDiscriminant)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // During deserialization, an empty generalization is used to break the circular
        // dependency that exist between generalizations and their specialized classes.
        Generalization gen = Generalization.Load(this, this.OwnerModel.GetBaseTypeModelFromGuid(strBaseModelGuid), iId,
            mlstrDiscriminant);

        // For cache purposes:
        m_genSpecialization = gen;

        gen.IsLoading = false;
        return gen;
    }

    /// <summary>
    /// Provides validated bridging to be able to call this method from the protected implementation
    /// of the current model, which ensures proper validation, while avoiding notifications
    /// until the entire model has been loaded.
    /// </summary>
    /// <param name="strBaseModelGuid">GUID of the model that contains the property being redefined.</param>
    /// <param name="iId">Identifier of the property being loaded within its model.</param>
    /// <param name="propRedefinedOriginal">Original property that is being redefined by the property being loaded.</param>
    /// <param name="mlstrName">Name of the property being loaded.</param>
    /// <param name="card">Cardinality of the association for the property being loaded.</param>
    /// <param name="bIsSorted">Sorted condition for the property being loaded.</param>
    /// <param name="mlstrDefinition">Definition for the property being loaded.</param>
    /// <returns>The newly loaded link property.</returns>
    internal Property LoadProperty(string strBaseModelGuid, int iId, Property propRedefinedOriginal,
        MultilingualString mlstrName, Cardinality card, bool bIsSorted, MultilingualString mlstrDefinition)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        // In loaded data the original is optional. When it is null this is a plain new property
        // and the redefinition checks are skipped.
        if(propRedefinedOriginal != null)
        {
            // Verify that the original property is being inherited.
            if(!(AllProperties.Contains(propRedefinedOriginal)
                 && !OwnedProperties.Contains(propRedefinedOriginal))
            )
            {
                throw new SemanticsException("The original property must be inherited by this class in order to be redefined.");
            }
        }

        // Validate the feature:
        if(propRedefinedOriginal == null)
        {
            NamespaceChecker.ValidateFeature(this, null, mlstrName);
        }
        else
        {
            NamespaceChecker.ValidatePropertyOrAttributeRedefinition(this, mlstrName, propRedefinedOriginal);

            // Check redefinition case where cardinality should follow redefinition rules:
            SemanticsChecker.ValidateCardinalityRedefinition(propRedefinedOriginal.Cardinality, card);
            // When loading, the stored sorted flag is checked against the original, whereas
            // RedefineProperty just copies it.
            SemanticsChecker.ValidateIsSortedRedefinition(propRedefinedOriginal.IsSorted, bIsSorted);
        }

        // Create the property:
        Property prop = Property.Load(this, this.OwnerModel.GetBaseTypeModelFromGuid(strBaseModelGuid), iId,
            propRedefinedOriginal, mlstrName, card);
        prop.IsSorted = bIsSorted;
        // When loading, the stored definition is used, not the original's.
        prop.DefinitionML = mlstrDefinition;

        // Inherit the other relevant properties from the original, copying and possibly overriding:
        if(propRedefinedOriginal != null)
        {
            prop.IsConstant = propRedefinedOriginal.IsConstant;
            prop.IsTemporal = propRedefinedOriginal.IsTemporal;
            prop.IsSubjective = propRedefinedOriginal.IsSubjective;
        }

        // Add the property to the collections:
        m_feats.Add(prop);
        m_props.Add(prop);

        // Add this redefinition to the collection of redefinitions:
        if(propRedefinedOriginal != null)
        {
            propRedefinedOriginal.Redefinitions.Add(prop);
        }

        // IsLoading is cleared only after the property is fully linked, so setters that run during
        // construction skip their usual side effects.
        prop.IsLoading = false;
        return prop;
    }

    /// <summary>
    /// Retrieves all the properties that are owned and inherited by all ancestors and descendants of this
    /// class, in a recursive manner.
    /// </summary>
    /// <returns>All properties that are owned and inherited by all ancestors and descendants of this
    /// class, in a recursive manner.</returns>
    internal IEnumerable<Property> GetFullPropertyTree()
    {
        var propsTree = new List<Property>();
        // This class's effective features first, then the owned features of every descendant, so
        // the list covers both directions of the hierarchy.
        propsTree.AddRange(AllProperties);

        // Contains on a list makes this quadratic in the number of features. Duplicates reached
        // through several paths are dropped.
        propsTree.AddRange(GetOwnedAndDescendantFeatures(cl => cl.OwnedProperties).Where(prop => !propsTree.Contains(prop)));
        return propsTree;
    }

    /// <summary>
    /// Provides validated bridging to be able to call this method from the protected implementation
    /// of the current model, which ensures proper validation, while avoiding notifications
    /// until the entire model has been loaded.
    /// </summary>
    /// <param name="strBaseModelGuid">GUID of the base model that contains the attribute redefined by
    /// by the attribute being loaded.</param>
    /// <param name="iId">Identifier of the attribute being loaded within its model.</param>
    /// <param name="attRedefinedOriginal">Original attribute that is being redefined by the attribute being
    /// loaded.</param>
    /// <param name="mlstrName">Name of the attribute being loaded.</param>
    /// <param name="card">Cardinality of the association for the attribute being loaded.</param>
    /// <param name="bIsSorted">Sorted condition for the attribute being loaded.</param>
    /// <param name="datyType">Data type for the attribute being loaded.</param>
    /// <param name="mlstrDefinition">Definition for the attribute being loaded.</param>
    /// <returns>The newly loaded attribute.</returns>
    internal Attribute LoadAttribute(string strBaseModelGuid, int iId, Attribute attRedefinedOriginal, MultilingualString mlstrName,
        Cardinality card, bool bIsSorted, DataType datyType, MultilingualString mlstrDefinition)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        if(attRedefinedOriginal != null)
        {
            // Verify that the original attribute is being inherited.
            if(!(AllAttributes.Contains(attRedefinedOriginal)
                 && !OwnedAttributes.Contains(attRedefinedOriginal))
            )
            {
                throw new SemanticsException("The original attribute must be inherited by this class in order to be redefined.");
            }
        }

        // Validate the feature:
        if(attRedefinedOriginal == null)
        {
            NamespaceChecker.ValidateFeature(this, null, mlstrName);
        }
        else
        {
            NamespaceChecker.ValidatePropertyOrAttributeRedefinition(this, mlstrName, attRedefinedOriginal);

            // Check redefinition case where cardinality should follow redefinition rules:
            SemanticsChecker.ValidateCardinalityRedefinition(attRedefinedOriginal.Cardinality, card);
            SemanticsChecker.ValidateIsSortedRedefinition(attRedefinedOriginal.IsSorted, bIsSorted);
            SemanticsChecker.ValidateDataTypeRedefinition(attRedefinedOriginal.Type, datyType);
        }

        // Create the attribute:
        Attribute att = Attribute.Load(this, this.OwnerModel.GetBaseTypeModelFromGuid(strBaseModelGuid), iId,
            attRedefinedOriginal, mlstrName, card, datyType);
        att.IsSorted = bIsSorted;
        att.DefinitionML = mlstrDefinition;

        // Inherit the other relevant properties from the original, copying and possibly overriding:
        if(attRedefinedOriginal != null)
        {
            att.IsConstant = attRedefinedOriginal.IsConstant;
            att.IsTemporal = attRedefinedOriginal.IsTemporal;
            att.IsSubjective = attRedefinedOriginal.IsSubjective;
            if(datyType == this.OwnerModel.SimpleDataTypes[BaseDataType.Text])
            {
                att.IsMultilingual = attRedefinedOriginal.IsMultilingual;
            }
        }

        // Add the attribute to the collections:
        m_feats.Add(att);
        m_atts.Add(att);

        // Add this redefinition to the collection of redefinitions:
        attRedefinedOriginal?.Redefinitions.Add(att);
        datyType.AttributesOfThis.Add(att);

        att.IsLoading = false;
        return att;
    }

    /// <summary>
    /// Retrieves all the attributes that are owned and inherited by all ancestors and descendants of this
    /// class, in a recursive manner.
    /// </summary>
    /// <returns>All attributes that are owned and inherited by all ancestors and descendants of this
    /// class, in a recursive manner.</returns>
    internal IEnumerable<Attribute> GetFullAttributeTree()
    {
        var attsTree = new List<Attribute>();
        attsTree.AddRange(AllAttributes);

        attsTree.AddRange(GetOwnedAndDescendantFeatures(cl => cl.OwnedAttributes).Where(att => !attsTree.Contains(att)));
        return attsTree;
    }

    /// <summary>
    /// Provides validated bridging to be able to call this method from the protected implementation
    /// of the current model, which ensures proper validation, while avoiding notifications
    /// until the entire model has been loaded.
    /// </summary>
    /// <param name="strBaseModelGuid">GUID of the model that contains the semi-association being redefined.</param>
    /// <param name="iId">Identifier of the semi-association, within its types model, if it is not being redefined.
    /// Identifier of the semi-association's opposite semi-association, if it is being redefined.</param>
    /// <param name="sasoRedefinedOriginal">Original semi-association that is being redefined by the
    /// semi-association being loaded.</param>
    /// <param name="mlstrName">Name of the semi-association being loaded.</param>
    /// <param name="card">Cardinality of the association for the semi-association being loaded.</param>
    /// <param name="bIsSorted">Sorted condition for the semi-association being loaded.</param>
    /// <param name="mlstrRole">Role for the semi-association being loaded.</param>
    /// <param name="clOpposite">Opposite class of the semi-association being loaded.</param>
    /// <param name="bIsStrong">Strong ownership condition for the semi-association being loaded.</param>
    /// <param name="bIsWhole">Whole condition for the semi-association being loaded.</param>
    /// <param name="mlstrDefinition">Definition for the semi-association being loaded.</param>
    /// <returns>The newly loaded link semi-association.</returns>
    internal SemiAssociation LoadSemiAssociation(string strBaseModelGuid, int iId, SemiAssociation sasoRedefinedOriginal, MultilingualString mlstrName,
        Cardinality card, bool bIsSorted, MultilingualString mlstrRole, Class clOpposite, bool bIsStrong, bool bIsWhole, MultilingualString mlstrDefinition)
    {
        /* SEAL */ this.OwnerModel.AvoidIfSealed();

        if(sasoRedefinedOriginal != null)
        {
            // Verify that the original semi-association is being inherited.
            if(!(AllSemiAssociations.Contains(sasoRedefinedOriginal)
                && !OwnedSemiAssociations.Contains(sasoRedefinedOriginal)))
            {
                throw new SemanticsException("The original semi-association must be inherited by "
                    + "this class in order to be redefined.");
            }
        }

        // Validate the feature:
        if(sasoRedefinedOriginal == null)
        {
            NamespaceChecker.ValidateFeature(this, null, mlstrName);
            // A new semi-association's role shares the class namespace with feature names, so each
            // non-empty localized role is checked like a name.
            if(!mlstrRole.IsEmpty)
            {
                foreach(LocalizedString lstrRole in mlstrRole.Where(lstr => !lstr.IsEmpty))
                {
                    NamespaceChecker.ValidateFeature(this, null, lstrRole);
                }
            }
        }
        else
        {
            // mlstrName is the name of the semi-association being redefined, not the opposite.
            NamespaceChecker.ValidateSemiAssociationRedefinition(this, mlstrName, mlstrRole, sasoRedefinedOriginal);

            // Check redefinition case where cardinality should follow redefinition rules:
            SemanticsChecker.ValidateCardinalityRedefinition(sasoRedefinedOriginal.Cardinality, card);

            // Check redefinition case where the isSorted condition should follow redefinition rules:
            SemanticsChecker.ValidateIsSortedRedefinition(sasoRedefinedOriginal.IsSorted, bIsSorted);

            SemanticsChecker.ValidateIsStrongRedefinition(sasoRedefinedOriginal.IsStrong, bIsStrong);
            SemanticsChecker.ValidateIsWholeRedefinition(sasoRedefinedOriginal.IsWhole, bIsWhole);

            // Check that the target class redefines that of the original semi-association:
            SemanticsChecker.ValidateOppositeClassRedefinition(sasoRedefinedOriginal.OppositeClass, clOpposite);
        }

        // Create the semi-association:
        var saso = SemiAssociation.Load(this, this.OwnerModel.GetBaseTypeModelFromGuid(strBaseModelGuid), iId, sasoRedefinedOriginal, mlstrName, card,
            clOpposite);

        // Loading bridge:
        saso.IsSorted = bIsSorted;
        saso.RoleML = mlstrRole;
        saso.IsStrong = bIsStrong;
        saso.IsWhole = bIsWhole;
        saso.DefinitionML = mlstrDefinition;

        // Inherit the other relevant properties from the original, copying and possibly overriding:
        if(sasoRedefinedOriginal != null)
        {
            saso.IsConstant = sasoRedefinedOriginal.IsConstant;
            saso.IsTemporal = sasoRedefinedOriginal.IsTemporal;
            saso.IsSubjective = sasoRedefinedOriginal.IsSubjective;
        }

        // Add the semi-association to the collections:
        m_feats.Add(saso);
        m_sasos.Add(saso);

        // Add this redefinition to the collection of redefinitions:
        sasoRedefinedOriginal?.Redefinitions.Add(saso);

        saso.IsLoading = false;
        return saso;
    }

    /// <summary>
    /// Retrieves a semi-association of this class, which either has the same original root semi-abstract as
    /// the passed semi-association (which means that one of those two is an inherited redefinition from
    /// the other) or is the same as the passed semi-association. If no semi-association of this class
    /// fits this description, the passed semi-association is returned.
    /// </summary>
    /// <param name="sasoGiven">Semi-association given that this semi-association will tally.</param>
    /// <returns>Semi-association in this class that is related to the passed semi-association either
    /// by sharing the same original root semi-abstract, being a redefinition of the passed semi-association,
    /// or the same semi-association itself.</returns>
    internal SemiAssociation GetSemiAssociationFor(SemiAssociation sasoGiven)
    {
        Feature sasoRoot = sasoGiven.RedefinedOriginalRootAbstract;
        // Matches on a shared root abstract. When nothing matches, the given semi-association is
        // returned, so the result is never null.
        return AllSemiAssociations.FirstOrDefault(saso => saso.RedefinedOriginalRootAbstract == sasoRoot)
               ?? sasoGiven;
    }

    /// <summary>
    /// Retrieves all the semi-associations that are owned and inherited by all ancestors and descendants of this
    /// class, in a recursive manner.
    /// </summary>
    /// <returns>All semi-associations that are owned and inherited by all ancestors and descendants of this
    /// class, in a recursive manner.</returns>
    internal IEnumerable<SemiAssociation> GetFullSemiAssociationTree()
    {
        var sasosTree = new List<SemiAssociation>();
        sasosTree.AddRange(AllSemiAssociations);

        sasosTree.AddRange(GetOwnedAndDescendantFeatures(cl => cl.OwnedSemiAssociations).Where(saso => !sasosTree.Contains(saso)));
        return sasosTree;
    }

    #endregion

    #region Private and Protected Instance Methods

    /// <summary>
    /// Gets whether caches can be used, which is true when the owner model is sealed.
    /// </summary>
    private bool IsUsingCollectionCaches => m_tmoOwner.IsSealed;

    /// <summary>
    /// Validates an abstract value on this class and throws an exception if the value is
    /// not compatible with the state of this class.
    /// </summary>
    /// <param name="bIsAbstract">Value to test.</param>
    private void ValidateAbstractValue(bool bIsAbstract)
    {
        // A class can NOT be abstract if it has at least one concrete generalized class.
        if(bIsAbstract
           && m_gensGeneralizations.Select(gen => gen.GeneralizedClass).Any(gen => !gen.IsAbstract))
        {
            throw new SemanticsException("This class has at least one concrete generalized class, so it cannot be abstract.");
        }

        // A class can NOT be concrete if it has at least one abstract specialized class.
        if(!bIsAbstract && m_genSpecialization != null
           && m_genSpecialization.SpecializedClasses.Any(cl => cl.IsAbstract))
        {
            throw new SemanticsException("This class has at least one abstract specialized class, so it cannot be concrete.");
        }
    }

    /// <summary>
    /// Gets a collection with all the features belonging to the current class, owned and inherited,
    /// following its generalization hierarchy recursively.
    /// The calculation is done as follows:
    /// 1. The owned features of the current class, and their original root abstracts, are considered
    /// as already inherited.
    /// 2. All features of the dominant generalized class are added, except those already inherited and
    /// those whose original root abstract is already inherited.
    /// 3. The same is done for each of the remaining generalizations, in order, so that a feature is
    /// never inherited twice.
    /// 4. The owned features of the current class are appended.
    /// </summary>
    /// <param name="funcOwnedFeatures">Function to extract owned features of a specific type from a given class.</param>
    /// <param name="funcAllFeatures">Function to extract all features of a specific type from a given class.</param>
    /// <returns>A collection with all features owned and inherited by the current class, with redefinitions.</returns>
    private IEnumerable<Feature> GetAssignedFeatures(Func<Class, IEnumerable<Feature>> funcOwnedFeatures, Func<Class, IEnumerable<Feature>> funcAllFeatures)
    {
        // Builds the effective feature list for one feature kind. Inherited features come first
        // (dominant generalization, then the others in order) and owned features come last. A
        // feature, or any feature sharing its root abstract, is taken at most once, so a
        // redefinition hides its original. For example, if this class owns B2 redefining A1, A1 is
        // skipped when the parent's features are gathered.
        var lFinalResults = new List<Feature>();
        // Seeded with the owned features so that an owned feature reached again through a parent
        // is not listed twice.
        var featsAlreadyInherited = funcOwnedFeatures.Invoke(this).ToList();

        // Additionally include the owned features' original
        // root abstract (owned features might be redefinitions
        // of features inherited from inherited generalizations):
        featsAlreadyInherited.AddRange(funcOwnedFeatures.Invoke(this).Select(feat => feat.RedefinedOriginalRootAbstract).Distinct().Except(featsAlreadyInherited));

        // First, process the dominant generalization route first:
        List<Feature> lAllFeaturesFromSpecificInheritedClasses = [];
        // DominantGeneralization is dereferenced below without a null check, so any class with
        // generalizations must already have a dominant one. Specialize assigns it on the first
        // generalization.
        if(Generalizations.Count > 0)
        {
            // The dominant parent goes first so that, when two parents give features with the same
            // root, the dominant parent's version wins.
            lAllFeaturesFromSpecificInheritedClasses = funcAllFeatures.Invoke(DominantGeneralization.GeneralizedClass)
                .Except(featsAlreadyInherited).ToList();

            // Exclude all features from the current class hierarchy:
            lAllFeaturesFromSpecificInheritedClasses = lAllFeaturesFromSpecificInheritedClasses
                .Where(feat => !featsAlreadyInherited.Contains(feat.RedefinedOriginalRootAbstract)).ToList();

            lFinalResults.AddRange(lAllFeaturesFromSpecificInheritedClasses);
            // The accepted features and their roots are recorded before the next parent is
            // visited. Without this, a feature reached through two parents (a diamond) would
            // appear twice.
            featsAlreadyInherited.AddRange(lAllFeaturesFromSpecificInheritedClasses);
            featsAlreadyInherited.AddRange(lAllFeaturesFromSpecificInheritedClasses.Select(feat => feat.RedefinedOriginalRootAbstract).Distinct().Except(featsAlreadyInherited));

            // Iterate through the rest of the generalizations, recursively, and include all their
            // non-dominant properties as well:
            foreach(var genNonDominant in Generalizations.Where(gen => gen != DominantGeneralization))
            {
                // The remaining parents are visited in collection order, so that order decides
                // which redefinition wins between non-dominant parents.
                lAllFeaturesFromSpecificInheritedClasses = funcAllFeatures.Invoke(genNonDominant.GeneralizedClass)
                    .Except(featsAlreadyInherited).ToList();

                // Exclude all features from the current class hierarchy:
                lAllFeaturesFromSpecificInheritedClasses = lAllFeaturesFromSpecificInheritedClasses
                    .Where(feat => !featsAlreadyInherited.Contains(feat.RedefinedOriginalRootAbstract)).ToList();

                lFinalResults.AddRange(lAllFeaturesFromSpecificInheritedClasses);
                featsAlreadyInherited.AddRange(lAllFeaturesFromSpecificInheritedClasses);
                featsAlreadyInherited.AddRange(lAllFeaturesFromSpecificInheritedClasses.Select(feat => feat.RedefinedOriginalRootAbstract).Distinct().Except(featsAlreadyInherited));
            }
        }

        // Owned features are appended last, after the inherited ones, and never filtered, since
        // they were seeded as already inherited.
        lFinalResults.AddRange(funcOwnedFeatures.Invoke(this));  // Features owned by the specific class.
        return lFinalResults;
    }

    /// <summary>
    /// Iterates through all the specialized classes of this class recursively, returning all
    /// owned features of each type for all the specialized classes, excluding inherited features.
    /// </summary>
    /// <param name="fGetOwnedFeatures">Function that retrieves owned features of a given type
    /// for a given class.</param>
    /// <typeparam name="T">Specific type of feature to retrieve.</typeparam>
    /// <returns>A collection with all owned features of the specific type.</returns>
    private IEnumerable<T> GetOwnedAndDescendantFeatures<T>(Func<Class, IEnumerable<T>> fGetOwnedFeatures) where T : Feature
    {
        // Walks down through the single specialization of each class. Features found through more
        // than one path may repeat, and callers remove the duplicates.
        var feats = new List<T>(fGetOwnedFeatures.Invoke(this));
        if(Specialization != null)
        {
            foreach(var cl in Specialization.SpecializedClasses)
            {
                feats.AddRange(cl.GetOwnedAndDescendantFeatures(fGetOwnedFeatures));
            }
        }
        return feats;
    }

    #endregion
}
