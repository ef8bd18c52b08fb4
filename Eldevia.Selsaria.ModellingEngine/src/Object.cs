using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine;

/*
<doc:summary>
<p><lang:link href="#IObject">IObject</lang:link> implementation for non-attributive objects.</p>
</doc:summary>
*/
/*---------------------------------------------------------------------*/
public class Object : Instance, IObject
{
        /*-----------------------------------------------------------------*/
        /*
        <doc:method>
        <doc:summary>
        <p>Instantiation method.</p>
        </doc:summary>
        <doc:param name="imoOwner">The owning <lang:link target="InstanceModel">InstanceModel</lang:link>.</doc:param>
        <doc:param name="iId">The unique ID of the object.</doc:param>
        <doc:param name="clType">The <lang:link target="Class">Class</lang:link> of the new object.</doc:param>
        <doc:param name="strIdentifier">The identifier of the new object.</doc:param>
        <doc:return>The new <lang:link target="Object">Object</lang:link> instance.</doc:return>
        </doc:method>
        */
internal static   Object Create(InstanceModel imoOwner, int iId, Class clType, string strIdentifier)
    {
    return new Object(imoOwner, iId, clType, strIdentifier);
    }

/*-----------------------------------------------------------------*/
/*
<doc:method>
<doc:summary>
<p>Instantiation method for when loading from file.</p>
</doc:summary>
<doc:param name="imoOwner">The owning <lang:link target="InstanceModel">InstanceModel</lang:link>.</doc:param>
<doc:param name="iId">The unique ID of the object.</doc:param>
<doc:param name="clType">The <lang:link target="Class">Class</lang:link> of the new object.</doc:param>
<doc:param name="strIdentifier">The identifier of the new object.</doc:param>
<doc:return>The new <lang:link target="Object">Object</lang:link> instance.</doc:return>
</doc:method>
*/
internal static   Object Load(InstanceModel imoOwner, int iId, Class clType, string strIdentifier)
    {
    Object obLoad = new Object(imoOwner, iId, clType, strIdentifier);
    // The loading flag is left set for the caller to clear once dependent data has been read.
    obLoad.IsLoading = true;
    return obLoad;
    }

/*-----------------------------------------------------------------*/

/*
<doc:constructor>
<doc:summary>
<p>Main constructor.</p>
</doc:summary>
<doc:param name="imoOwner">The owning <lang:link target="InstanceModel">InstanceModel</lang:link>.</doc:param>
<doc:param name="iId">The unique ID of the object.</doc:param>
<doc:param name="clType">The <lang:link target="Class">Class</lang:link> of the new object.</doc:param>
<doc:param name="strIdentifier">The identifier of the object.</doc:param>
</doc:constructor>
*/
private   Object(InstanceModel imoOwner, int iId, Class clType, string strIdentifier): base(imoOwner, iId)
    {
    // initialization

    m_vasets = new ValueSetCollection();
    m_rfsets = new ReferenceSetCollection();

    // check input

    SemanticsChecker.ValidateModelTypeProperty(imoOwner, clType, false);
    // Identifiers must be 1 to 256 characters long. The same range is enforced again in the
    // Identifier setter.
    SemanticsChecker.ValidateIdentifierProperty(strIdentifier, 1, 256);

    // Abstract classes cannot be instantiated directly; one of their concrete specializations must
    // be used.
    if (clType.IsAbstract)
        throw new SemanticsException("The class " + clType.FullyQualifiedName +
            " is abstract, so it cannot be instantiated.");

    // Any property of the class that is not yet implemented as an attribute or association blocks
    // instantiation.
    if (clType.AllProperties.Count > 0)
        throw new SemanticsException("The class " + clType.FullyQualifiedName +
            " has properties, so it cannot be instantiated. Implement the properties first " +
            "as attributes or associations.");

    // set properties

    m_clType = clType;
    // A new object starts with no existential qualifiers and no certainty.
    m_obTemporalExistentialQualifier = null;
    m_obSubjectiveExistentialQualifier = null;
    m_strIdentifier = strIdentifier;
    m_doctnq = null;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Overrides)>
<doc:summary>
<p>Returns a text representation of the object, suitable for debugging.</p>
</doc:summary>
</doc:method>
*/
public override string  ToString()
    {
    string  st = GetType().Name + " " + Key + " " + FullName +
        ": " + TypeAbstract.FullyQualifiedName;
    if (Certainty.HasValue)
        st =
            st + " (" + Certainty.Value.ToString() + ")";

    return st;
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="Kind" type="String">
<doc:summary>
<p>Gets the name of the metaclass.</p>
</doc:summary>
</doc:property>
*/
public override string  Kind
    {
    get
        {
        return "Object";
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property(Overrides) name="Digest" type="Int64">
<doc:summary>
<p>Gets the value that is used to determine if two instances of this type of content are identical. It is dependent on all the content.</p>
</doc:summary>
</doc:property>
*/
public override long  Digest
    {
    get
        {
        long  ln = 17;

        /*
        The cast to integer is relevant: XML saving and loading will always return a value
        for the certainty, so it has to be included in the hashcode computation.
        */

        ln = ln * 23 + CryptoUtils.GetHash(Key);
        // Each step multiplies by 23 and adds the next hash, so the order of fields and of sets
        // changes the result. Overflow wraps silently in an unchecked context.
        ln = ln * 23 + CryptoUtils.GetHash(FullyQualifiedNameML);
        ln = ln * 23 + CryptoUtils.GetHash(CommentsML);
        ln = ln * 23 + CryptoUtils.GetHash(Type.Key);
        ln = ln * 23 + CryptoUtils.GetHash(Identifier);
        // A null certainty hashes as the enum's default value, so null and the default value give
        // the same digest.
        ln = ln * 23 + CryptoUtils.GetHash((int) Certainty.GetValueOrDefault());

        // The value and reference sets are hashed in collection order, so the same sets stored in
        // a different order give a different digest.
        foreach (ValueSet vaset in ValueSets)
            ln = ln * 23 + vaset.Digest;

        foreach (ReferenceSet rfset in ReferenceSets)
            ln = ln * 23 + rfset.Digest;

        return ln;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="Identifier" type="string">
<doc:summary>
<p>Gets or sets the identifier for this object, which is unique amongst objects in the model, to the precision that the model is using to define object identity. See also <lang:link href="#FullName">FullName</lang:link>.</p>
</doc:summary>
</doc:property>
*/
public string  Identifier
    {
    get
        {
        return m_strIdentifier;
        }

    set
        {
        OwnerModel.AvoidIfSealed();

        SemanticsChecker.ValidateIdentifierProperty(value, 1, 256);
        // The unchanged case returns before the namespace check, so an object never collides with
        // its own identifier.
        if (value == m_strIdentifier)
            return;

        // Uniqueness across the owner model is checked before the identifier is assigned, so a
        // rejected name leaves the old identifier in place.
        NamespaceChecker.ValidateObject(OwnerModel, this, value);
        m_strIdentifier = value;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="Certainty" type="Integer">
<doc:summary>
<p>Gets or sets the degree of certainty with which the object can be said to exist within the model. See <lang:link target="DegreeOfCertainty">DegreeOfCertainty</lang:link> for more information. Setting it to <code>null</code> deletes the value.</p>
</doc:summary>
</doc:property>
*/
public Nullable<DegreeOfCertainty>  Certainty
    {
    get
        {
        return m_doctnq;
        }

    set
        {
        OwnerModel.AvoidIfSealed();

        SemanticsChecker.ValidateEnumProperty(value, typeof(DegreeOfCertainty), true);
        // When the value is equal, the setter returns early without assigning.
        if (value == m_doctnq)
            return;

        m_doctnq = value;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property(Overrides) name="FullNameML" type="MultilingualString">
<doc:summary>
<p>The same as the <link href="#Identifier">Identifier</link> property, in all languages. It is not possible to set this property because it is derived.</p>
</doc:summary>
</doc:property>
*/
public override MultilingualString  FullNameML
    {
    get
        {
        return MultilingualString.FromStringAll(OwnerModel, Identifier);
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property(Overrides) name="FullName" type="string">
<doc:summary>
<p>A short-form <lang:link href="#FullNameML">FullNameML</lang:link>.</p>
</doc:summary>
</doc:property>
*/
public override string  FullName
    {
    get
        {
        return Identifier;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property(Overrides) name="AsText" type="string">
<doc:summary>
<p>Returns the object as a string of text. See the corresponding property in the <lang:link href="#IConvertible">IConvertible</lang:link> interface for details.</p>
</doc:summary>
</doc:property>
*/
public override string  AsText
    {
    get
        {
        return Identifier + ": " + Type.FullyQualifiedName;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="Type" type="Class">
<doc:summary>
<p>Gets the type of the object as a <lang:link href="#Class">Class</lang:link>.</p>
</doc:summary>
</doc:property>
*/
public Class  Type
    {
    get
        {
        return m_clType;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="TemporalExistentialQualifier" type="Object">
<doc:summary>
<p>Gets or sets the temporal qualifier for when a particular version of an object exists. For example, a warehouse belongs to a time and does not exist in the model if not qualified. When <code>null</code>, the object is not qualified in temporal terms; it is valid for every point in time. It is customary to use <lang:link href="Object">Object</lang:link> instances of class <code>Time</code> as qualifiers, but this is not strictly necessary.</p>
</doc:summary>
</doc:property>
*/
public Object  TemporalExistentialQualifier
    {
    get
        {
        return m_obTemporalExistentialQualifier;
        }

    set
        {
        // Unlike the other setters, this one does not call AvoidIfSealed before changing the
        // model.
        SemanticsChecker.ValidateTemporalQualifier(this, value, true);

        // The old qualifier is counted down before the new one is counted up. Reassigning the same
        // object therefore leaves its count unchanged, and the remove call receives null when
        // there was no previous qualifier.
        OwnerModel.TemporalQualifierRegistry.RemoveObjectUsageCount(m_obTemporalExistentialQualifier);
        if (value != null)
            OwnerModel.TemporalQualifierRegistry.AddObjectUsageCount(value);
        m_obTemporalExistentialQualifier = value;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="SubjectiveExistentialQualifier" type="Object">
<doc:summary>
<p>Gets or sets the subjective qualifier for when a particular version of an object exists. For example, when the object is a reflection of a point of view, it only exists from some perspectives. When <code>null</code>, the object is not qualified in subjective terms; it is viewed as an objective thing and is valid for every point of view. It is customary to use <lang:link href="Object">Object</lang:link> instances of class <code>Person</code> or <code>Organization</code> as qualifiers, but this is not strictly necessary.</p>
</doc:summary>
</doc:property>
*/
public Object  SubjectiveExistentialQualifier
    {
    get
        {
        return m_obSubjectiveExistentialQualifier;
        }

    set
        {
        SemanticsChecker.ValidateSubjectivelQualifier(this, value, true);

        // This follows the same remove-then-add order as the temporal setter, keeping usage counts
        // balanced when the same qualifier is reassigned.
        OwnerModel.SubjectiveQualifierRegistry.RemoveObjectUsageCount(m_obSubjectiveExistentialQualifier);
        if (value != null)
            OwnerModel.SubjectiveQualifierRegistry.AddObjectUsageCount(value);
        m_obSubjectiveExistentialQualifier = value;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="ValueSets" type="ValueSetCollection">
<doc:summary>
<p>Gets the collection of value sets for this object. Each value set is related to one attribute in the object's type. See <lang:link href="#ValueSet">ValueSet</lang:link> for how an object may have more than one value set for each attribute.</p>
</doc:summary>
</doc:property>
*/
public ValueSetCollection  ValueSets
    {
    get
        {
        return m_vasets;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="ReferenceSets" type="ReferenceSetCollection">
<doc:summary>
<p>Gets the collection of reference sets for this object. Each reference set is related to one associationn in the object's type. See <lang:link href="#ReferenceSet">ReferenceSet</lang:link> for how an object may have more than one reference set for each association.</p>
</doc:summary>
</doc:property>
*/
public ReferenceSetCollection  ReferenceSets
    {
    get
        {
        return m_rfsets;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="Values" type="ValueCollection">
<doc:summary>
<p>A list with all the values in all the value sets of the object. This property is a read-only shortcut for accessing the contents of the object without referring to the value sets.</p>
</doc:summary>
</doc:property>
*/
public ValueCollection  Values
    {
    get
        {
        ValueCollection  vacoAll = new ValueCollection();

        // Each call builds a new collection, so changes to the returned collection do not affect
        // the sets.
        vacoAll.Add(ValueSets.SelectMany(vaset => vaset.Values));

        return vacoAll;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:property name="References" type="ReferenceCollection">
<doc:summary>
<p>A list with all the references in all the reference sets of the object. This property is a read-only shortcut for accessing the links around the object without referring to the reference sets.</p>
</doc:summary>
</doc:property>
*/
public ReferenceCollection  References
    {
    get
        {
        ReferenceCollection  rfcoAll = new ReferenceCollection();

        rfcoAll.Add(ReferenceSets.SelectMany(rfset => rfset.References));

        return rfcoAll;
        }
    }

/*-----------------------------------------------------------------*/

internal override Type TypeAbstract
    {
    get
        {
        return Type;
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Determines whether the object is completely valid based on its class definition and the appropriate qualifiers. The method considers objects valid when they have at least one value set for each attribute (possibly including subordinate attributes), and at least the minimum cardinality of links for each association.</p>
</doc:summary>
<doc:return>True if the object is valid; false otherwise.</doc:return>
</doc:method>
*/
public bool  IsValid()
    {
    // check attributes

    foreach (Attribute att in m_clType.AllAttributes)
        {
        ValueSetCollection vasetList = GetValueSetsFor(att);

        // Every attribute needs at least one set. Qualified attributes that have no phase or
        // perspective added yet make the object invalid.
        if (vasetList.Count == 0)
            return false;

        foreach (ValueSet vaset in vasetList)
            if (!vaset.IsValid())
                return false;
        }

    // check associations

    foreach (SemiAssociation saso in m_clType.AllSemiAssociations)
        {
        // The first reference set per association is used for the presence check; every set for
        // the same association, qualified ones included, is validated below.
        ReferenceSet rfset = ReferenceSets.FirstOrDefault(rfsetFind => rfsetFind.Type == saso);

        // A missing set is acceptable only when the minimum cardinality is 0.
        if (saso.Cardinality.Minimum > 0 && rfset == null)
            return false;

        if (ReferenceSets.Any(rfsetFind => rfsetFind.Type == saso && !rfsetFind.IsValid()))
            return false;
        }

    return true;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Deletes the instance from its instance model. Other objects and links that relate to this objecgt will be deleted by applying cascade delete rules, i.e. all owned elements or relationships will be deleted.</p>
</doc:summary>
</doc:method>
*/
public void  Delete()
    {
    OwnerModel.DeleteObject(this);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Determines if the object's type is the same as or a specialization of a given type. See <code>GetSpecializedClasses</code> in <lang:link href="Class">Class</lang:link> for more information.</p>
</doc:summary>
<doc:param name="clPotentialType">The class in question.</doc:param>
<doc:return>True if the object's type is the same as, or a specialization of, the class in question.</doc:return>
</doc:method>
*/
public bool  ConformsTo(Class clPotentialType)
    {
    // check input

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, clPotentialType, false);

    // we're similar to our type, so check out how this type relates to its own

    if (Type == clPotentialType)
        return true;

    // the current class may have specializations

    if (clPotentialType.Specialization != null &&
        clPotentialType.Specialization.SpecializedClasses.Any(cl => ConformsTo(cl)))
        return true;

    return false;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetPerspectiveQualifiers">
<doc:summary>
<p>Retrieves all qualifiers that have been used, within the object, to qualify subjective features. For the rest, use <lang:link href="GetPhaseQualifiers">GetPhaseQualifiers</lang:link>.</p>
</doc:summary>
<doc:return>A read-only collection with all the qualifiers, in no particular order. The collection may be empty but is never <code>null</code>. There are no duplicates in the collection.</doc:return>
</doc:method>
*/
public ObjectCollection  GetPerspectiveQualifiers()
    {
    ObjectCollection  obcoList = new ObjectCollection();

    obcoList.Add
        (
        m_vasets.Select(vaset => vaset.PerspectiveQualifier).Where(obj => obj != null).Union
            (
            m_rfsets.Select(rfset => rfset.PerspectiveQualifier).Where(obj => obj != null)
            )
        );

    return obcoList;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetPhaseQualifiers">
<doc:summary>
<p>Retrieves all qualifiers that have been used, within the object, to qualify temporal features. For the rest, use <lang:link href="GetPerspectiveQualifiers">GetPerspectiveQualifiers</lang:link>.</p>
</doc:summary>
<doc:return>A read-only collection with all the qualifiers, in no particular order. The collection may be empty but is never <code>null</code>. There are no duplicates in the collection.</doc:return>
</doc:method>
*/
public ObjectCollection  GetPhaseQualifiers()
    {
    ObjectCollection  obcoList = new ObjectCollection();

    obcoList.Add
        (
        m_vasets.Select(vaset => vaset.PhaseQualifier).Where(obj => obj != null).Union
            (
            m_rfsets.Select(rfset => rfset.PhaseQualifier).Where(obj => obj != null)
            )
        );

    return obcoList;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetProxy">
<doc:summary>
<p>Retrieves an object proxy for this object using or its declared type in the domain model.</p>
</doc:summary>
<doc:return>The object proxy.</doc:return>
</doc:method>
*/
public ObjectProxy  GetProxy()
    {
    return ObjectProxy.FromObject(this);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetProxy">
<doc:summary>
<p>Retrieves an object proxy for this object using a provided type.</p>
</doc:summary>
<doc:param name="clDeclaredType">The type.</doc:param>
<doc:return>The object proxy.</doc:return>
</doc:method>
*/
public ObjectProxy  GetProxy(Class clDeclaredType)
    {
    return ObjectProxy.FromObject(clDeclaredType, this);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Adds a subjective perspective to the object. This has the effect of adding more values to subjective attributes (but not to temporal ones), and more links to subjective associations (not to temporal ones). All values and links contributed by the new perspective qualifier will have the same qualifier.</p>
<p>To be called only once per qualifier and object, otherwise an exception is thrown.</p>
</doc:summary>
<doc:param name="obPerspectiveQualifier">The qualifier to use to identify the new perspective.</doc:param>
</doc:method>
*/
public void  AddPerspective(Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();
    SemanticsChecker.ValidateSubjectivelQualifier(this, obPerspectiveQualifier, false);

    // Duplicates are detected through the qualifiers already present in value or reference sets. A
    // qualifier whose sets were all deleted may therefore be added again.
    if (GetPerspectiveQualifiers().Contains(obPerspectiveQualifier))
        throw new SemanticsException("The provided qualifier is already in use for this object.");

    // there must be subjective features to work with

    List<Attribute> listAtts = m_clType.AllAttributes.Where(att => att.IsSubjective && !att.IsTemporal).ToList();
    List<SemiAssociation> listAssoss = m_clType.AllSemiAssociations.Where
        (
        saso => saso.IsSubjective && !saso.IsTemporal
        ).ToList();
    if (listAtts.Count == 0 && listAssoss.Count == 0)
        throw new SemanticsException("No subjective features exist in the class.");

    // add the objects to the object and bind them automatically; all of them will have the same subjective qualifier

    AddAllFacetSetsForQualifiers(obPerspectiveQualifier, null);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Adds a temporal phase to the object. This has the effect of adding more values to temporal attributes (but not to subjective ones), and more links to temporal associations (not to subjective ones). All values and links contributed by the new phase qualifier will have the same qualifier.</p>
<p>To be called only once per qualifier and object, otherwise an exception is thrown.</p>
</doc:summary>
<doc:param name="obPhaseQualifier">The qualifier to use to identify the new phase.</doc:param>
</doc:method>
*/
public void  AddPhase(Object obPhaseQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateTemporalQualifier(this, obPhaseQualifier, false);

    if (GetPhaseQualifiers().Contains(obPhaseQualifier))
        throw new SemanticsException("The provided qualifier is already in use for this object.");

    // there must be temporal features to work with

    List<Attribute> listAtts = m_clType.AllAttributes.Where(att => !att.IsSubjective && att.IsTemporal).ToList();
    List<SemiAssociation> listAssoss = m_clType.AllSemiAssociations.Where
        (
        saso => !saso.IsSubjective && saso.IsTemporal
        ).ToList();
    if (listAtts.Count == 0 && listAssoss.Count == 0)
        throw new SemanticsException("No temporal features exist in the class.");

    // add the objects to the object and bind them automatically; all of them will have the same temporal qualifier

    AddAllFacetSetsForQualifiers(null, obPhaseQualifier);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Adds a combined phase and perspective (contemporalness) to the object. This has the effect of adding more values to temporal subjective attributes and more links to temporal subjective associations. All values and links contributed by the new phase qualifier will have the same qualifier.</p>
<p>To be called only once per qualifiers and object, otherwise an exception is thrown.</p>
</doc:summary>
<doc:param name="obPhaseQualifier">The qualifier to use to identify the new phase.</doc:param>
<doc:param name="obPerspectiveQualifier">The qualifier to use to identify the new perspective.</doc:param>
</doc:method>
*/
public void  CombinePhaseAndPerspective(Object obPhaseQualifier, Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();
    SemanticsChecker.ValidateTemporalQualifier(this, obPhaseQualifier, false);
    SemanticsChecker.ValidateSubjectivelQualifier(this, obPerspectiveQualifier, false);

    // Combining requires that both qualifiers were already added separately through AddPhase and
    // AddPerspective.
    if (!GetPhaseQualifiers().Contains(obPhaseQualifier))
        throw new SemanticsException("The provided phase qualifier is not in use for this object.");

    if (!GetPerspectiveQualifiers().Contains(obPerspectiveQualifier))
        throw new SemanticsException("The provided perspective qualifier is not in use for this object.");

    // there must be subjective and temporal features to work with

    List<Attribute> listAtts = m_clType.AllAttributes.Where(att => att.IsSubjective && att.IsTemporal).ToList();
    List<SemiAssociation> listAssoss = m_clType.AllSemiAssociations.Where
        (
        saso => saso.IsSubjective && saso.IsTemporal
        ).ToList();
    if (listAtts.Count == 0 && listAssoss.Count == 0)
        throw new SemanticsException("No subjective and temporal features exist in the class.");

    // add the objects to the object and bind them automatically; all of them will have the same phase and subjective qualifiers

    AddAllFacetSetsForQualifiers(obPerspectiveQualifier, obPhaseQualifier);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Deletes a perspective from the object, i.e. all the objects with the associated qualifier will be deleted.</p>
<p>See also <lang:link href="#AddPerspective">AddPerspective</lang:link>.</p>
</doc:summary>
<doc:param name="obPerspectiveQualifier">The qualifier that identifies the perspective to delete.</doc:param>
</doc:method>
*/
public void  DeletePerspective(Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();
    SemanticsChecker.ValidateSubjectivelQualifier(this, obPerspectiveQualifier, false);

    // delete the objects

    foreach (ValueSet vaset in m_vasets.Where(vaset => vaset.PerspectiveQualifier == obPerspectiveQualifier).ToList())
        DeleteValueSet(vaset);

    // Reference sets go through DeleteReferenceSet, which removes the set together with its
    // links.
    foreach (ReferenceSet rfset in m_rfsets.Where(rfset => rfset.PerspectiveQualifier == obPerspectiveQualifier).ToList())
        DeleteReferenceSet(rfset);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Deletes a phase from the object, i.e. all the objects with the associated qualifier will be deleted.</p>
<p>See also <lang:link href="#AddPhase">AddPhase</lang:link>.</p>
</doc:summary>
<doc:param name="obPhaseQualifier">The qualifier that identifies the phase to delete.</doc:param>
</doc:method>
*/
public void  DeletePhase(Object obPhaseQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();
    SemanticsChecker.ValidateTemporalQualifier(this, obPhaseQualifier, false);

    // delete the objects

    foreach (ValueSet vaset in m_vasets.Where(vaset => vaset.PhaseQualifier == obPhaseQualifier).ToList())
        DeleteValueSet(vaset);

    foreach (ReferenceSet rfset in m_rfsets.Where(rfset => rfset.PhaseQualifier == obPhaseQualifier).ToList())
        DeleteReferenceSet(rfset);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Deletes a combined phase and perspective from the object, i.e. all the objects are all subject-to-time objects with a particular combination of phase and perspective.</p>
<p>See also <lang:link href="#CombinePhaseAndPerspective">CombinePhaseAndPerspective</lang:link>.</p>
</doc:summary>
<doc:param name="obPhaseQualifier">The qualifier that identifies the phase to delete.</doc:param>
<doc:param name="obPerspectiveQualifier">The qualifier that identifies the perspective to delete.</doc:param>
</doc:method>
*/
public void  DeleteCombinedPhaseAndPerspective(Object obPhaseQualifier, Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();
    SemanticsChecker.ValidateTemporalQualifier(this, obPhaseQualifier, false);
    SemanticsChecker.ValidateSubjectivelQualifier(this, obPerspectiveQualifier, false);

    if (!GetPhaseQualifiers().Contains(obPhaseQualifier))
        throw new SemanticsException("The provided phase qualifier is not in use for this object.");

    if (!GetPerspectiveQualifiers().Contains(obPerspectiveQualifier))
        throw new SemanticsException("The provided perspective qualifier is not in use for this object.");

    // Attributes and associations are both checked here, as in CombinePhaseAndPerspective.
    if (m_clType.AllAttributes.Where(att => att.IsSubjective && att.IsTemporal).ToList().Count == 0 &&
            !m_clType.AllSemiAssociations.Any(saso => saso.IsSubjective && saso.IsTemporal))
        throw new SemanticsException("No subjective and temporal features exist in the class.");

    // delete the objects

    foreach (ValueSet vaset in m_vasets.Where(vaset => vaset.PhaseQualifier == obPhaseQualifier &&
            vaset.PerspectiveQualifier == obPerspectiveQualifier).ToList())
        DeleteValueSet(vaset);

    foreach (ReferenceSet rfset in m_rfsets.Where(rfset => rfset.PhaseQualifier == obPhaseQualifier &&
            rfset.PerspectiveQualifier == obPerspectiveQualifier).ToList())
        DeleteReferenceSet(rfset);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Retrieves the value set(s) for one of the attributes of the object.</p>
</doc:summary>
<doc:param name="att">The attribute in question.</doc:param>
<doc:return>The collection of value sets, which may or may not be empty but is never <code>null</code>.</doc:return>
</doc:method>
*/
public ValueSetCollection  GetValueSetsFor(Attribute att)
    {
    // check input, e.g. is the attribute from the right model?

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, att, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllAttributes, att);

    // return the value sets

    ValueSetCollection vacoAll = new ValueSetCollection();

    vacoAll.Add(m_vasets.Where(vaset => vaset.Type == att));

    return vacoAll;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Adds a new temporally qualified target value to one of the object's attributes, as a new value set, using a phase qualifier. It can only happen if the object's class has temporal attributes. There may be at most one value set per attribute-phase combination, therefore an exception is thrown if the method is called twice for the same attribute. Use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> to retrieve or modify existing value sets instead.</p>
</doc:summary>
<doc:param name="att">The attribute that must receive the value.</doc:param>
<doc:param name="obPhaseQualifier">The qualifier to use to identify the phase.</doc:param>
<doc:return>The new <lang:link href="#ValueSet">ValueSet</lang:link> object (which has no values).</doc:return>
</doc:method>
*/
public ValueSet  AddNewValueSetWithPhase(Attribute att, Object obPhaseQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, att, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllAttributes, att);
    SemanticsChecker.ValidateTemporalQualifier(this, obPhaseQualifier, false);

    // This also throws when the attribute is not temporal, because the phase qualifier must then
    // be null.
    ValidatePhaseQualifier(new List<Attribute> { att }, obPhaseQualifier);

    // Only sets with a null perspective are compared, so a set with the same attribute and phase
    // plus a perspective does not block this one.
    if (m_vasets.Any(vasetFind => vasetFind.Type == att && vasetFind.PerspectiveQualifier == null &&
            vasetFind.PhaseQualifier == obPhaseQualifier))
        throw new SemanticsException("The object already has a value set for attribute " + att.FullyQualifiedName +
            " and phase qualifier " + obPhaseQualifier.FullyQualifiedName + ".");

    ValueSet vaset = ValueSet.Create(this, OwnerModel.GetNewId(), att, obPhaseQualifier, null);

    m_vasets.Add(vaset);

    return vaset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Adds a new subjectively qualified target value to one of the object's attributes, as a new value set, using a perspective qualifier. It can only happen if the object's class has subjective attributes. There may be at most one value set per attribute-perspective combination, therefore an exception is thrown if the method is called twice for the same attribute. Use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> to retrieve or modify existing value sets instead.</p>
</doc:summary>
<doc:param name="att">The attribute that must receive the value.</doc:param>
<doc:param name="obPerspectiveQualifier">The qualifier to use to identify the perspective.</doc:param>
<doc:return>The new <lang:link href="#ValueSet">ValueSet</lang:link> object (which has no values).</doc:return>
</doc:method>
*/
public ValueSet  AddNewValueSetWithPerspective(Attribute att, Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, att, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllAttributes, att);
    SemanticsChecker.ValidateSubjectivelQualifier(this, obPerspectiveQualifier, false);

    ValidatePerspectiveQualifier(new List<Attribute> { att }, obPerspectiveQualifier);

    if (m_vasets.Any(vasetFind => vasetFind.Type == att && vasetFind.PerspectiveQualifier == obPerspectiveQualifier
            && vasetFind.PhaseQualifier == null))
        throw new SemanticsException("The object already has a value set for attribute " + att.FullyQualifiedName +
            " and perspective qualifier " + obPerspectiveQualifier.FullyQualifiedName + ".");

    ValueSet vaset = ValueSet.Create(this, OwnerModel.GetNewId(), att, null, obPerspectiveQualifier);

    m_vasets.Add(vaset);

    return vaset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Adds a new subjectively and temporally qualified target value to one of the object's attributes, as a new value set, using both a phase and a perspective qualifier. It can only happen if the object's class has both subjective and temporal attributes. There may be at most one value set per attribute, phase, and perspective combination, therefore an exception is thrown if the method is called twice for the same attribute with the same combination of qualifiers. Use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> to retrieve or modify existing value sets instead.</p>
</doc:summary>
<doc:param name="att">The attribute that must receive the value.</doc:param>
<doc:param name="obPhaseQualifier">The qualifier to use to identify the phase.</doc:param>
<doc:param name="obPerspectiveQualifier">The qualifier to use to identify the perspective.</doc:param>
<doc:return>The new <lang:link href="#ValueSet">ValueSet</lang:link> object (which has no values).</doc:return>
</doc:method>
*/
public ValueSet  AddNewValueSetWithPhaseAndPerspective(Attribute att, Object obPhaseQualifier,
    Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, att, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllAttributes, att);
    SemanticsChecker.ValidateTemporalQualifier(this, obPhaseQualifier, false);
    SemanticsChecker.ValidateSubjectivelQualifier(this, obPerspectiveQualifier, false);

    ValidatePhaseQualifier(new List<Attribute> { att }, obPhaseQualifier);
    ValidatePerspectiveQualifier(new List<Attribute> { att }, obPerspectiveQualifier);

    if (m_vasets.Any(vasetFind => vasetFind.Type == att && vasetFind.PerspectiveQualifier == obPerspectiveQualifier
            && vasetFind.PhaseQualifier == obPhaseQualifier))
        throw new SemanticsException("The object already has a value set for attribute " + att.FullyQualifiedName +
            " and perspective and phase qualifiers " + obPerspectiveQualifier.FullyQualifiedName + " and " +
            obPhaseQualifier.FullyQualifiedName + ".");

    ValueSet vaset = ValueSet.Create(this, OwnerModel.GetNewId(), att, obPhaseQualifier, obPerspectiveQualifier);

    m_vasets.Add(vaset);

    return vaset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Deletes the value set associated with the passed parameter.</p>
</doc:summary>
<doc:param name="vaset">The <lang:link href="#ValueSet">ValueSet</lang:link> object to delete.</doc:param>
</doc:method>
*/
public void  DeleteValueSet(ValueSet vaset)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateModelPartProperty(OwnerModel, vaset, false);
    SemanticsChecker.ValidateModelElementInScope(ValueSets, vaset);

    // there must remain at least one value set for the attribute of the passed value

    if (m_vasets.Count(e => e.Type == vaset.Type && e.PhaseQualifier == null &&
            e.PerspectiveQualifier == null) == 1)
        throw new SemanticsException("This is the unqualified value set for its type, so it cannot be deleted.");

    // unregister the qualifiers; ordinary model already checked

    UnRegisterQualifiers(vaset);

    // cascade delete

    vaset.ClearValues();

    // do the deletion

    m_vasets.Remove(vaset.Key);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetValueSet" type="ValueSet">
<doc:summary>
<p>Retrieves the value set for a particular attribute. This method is intended as a convenient shortcut for the case when there is only one value set for the attribute, i.e. one that is not temporally or subjectively qualified; otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> and iterate through the value sets manually.</p>
</doc:summary>
<doc:param name="att">The attribute in question.</doc:param>
<doc:return>The value set.</doc:return>
</doc:method>
*/
public ValueSet  GetValueSet(Attribute att)
    {
    // shortcut; the syntax checking is done by the called method

    return ValueSets[att];
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetValueSet" type="ValueSet">
<doc:summary>
<p>Retrieves the value set for a particular attribute. This method is intended as a convenient shortcut for the case when there is only one value set for the attribute, i.e. one that is not temporally or subjectively qualified; otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> and iterate through the value sets manually.</p>
</doc:summary>
<doc:param name="strAttributeName">The attribute's name.</doc:param>
<doc:return>The value set.</doc:return>
</doc:method>
*/
public ValueSet  GetValueSet(string strAttributeName)
    {
    // shortcut; the syntax checking is done by the called method

    Attribute att = Type.FindAttribute(strAttributeName);
    if (att != null)
        return GetValueSet(att);

    throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object's class.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetSingleValue">
<doc:summary>
<p>Retrieves the value associated with a particular attribute.</p>
<p>This method is intended as a convenient shortcut for the case when there is only one value associated with the attribute, i.e. in neither temporal-qualified nor subjective-qualified value set, otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> and iterate through the value sets manually.</p>
<p>If the object does not contain any value for the attribute, a new <lang:link href="Unknown">Unknown</lang:link> value is automatically added to one free slot. In this case, <code>null</code> is never returned.</p>
</doc:summary>
<doc:param name="att">The attribute in question.</doc:param>
<doc:return>The value itself.</doc:return>
</doc:method>
*/
public Value  GetSingleValue(Attribute att)
    {
    // create an unknown value if none exists

    if (ValueSets[att].Values.Count == 0)
        {
        // Reading a single value writes to the model: an Unknown value is added when the set is
        // empty, so this getter can fail on a sealed model.
        ValueSets[att].AddNewUnknownValue();
        }

    return ValueSets[att].SingleValue;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetSingleValue">
<doc:summary>
<p>Retrieves the value associated with a particular attribute.</p>
<p>This method is intended as a convenient shortcut for the case when there is only one value associated with the attribute, i.e. in neither temporal-qualified nor subjective-qualified value set, otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> and iterate through the value sets manually.</p>
<p>If the object does not contain any value for the attribute, a new <lang:link href="Unknown">Unknown</lang:link> value is automatically added to one free slot. In this case, <code>null</code> is never returned.</p>
</doc:summary>
<doc:param name="strAttributeName">The attribute's name.</doc:param>
<doc:return>The value itself.</doc:return>
</doc:method>
*/
public Value  GetSingleValue(string strAttributeName)
    {
    // do a quick check

    Attribute att = Type.FindAttribute(strAttributeName);
    if (att != null)
        {
        return GetSingleValue(att);
        }

    throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object's class.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetMultipleValues">
<doc:summary>
<p>Retrieves all the values associated with a particular attribute.</p>
<p>This method is intended as a convenient shortcut for the case when multiple values exist for the attribute, i.e. in temporal-qualified or subjective-qualified value sets; otherwise the result is an enumeration with a single element. In all other cases the caller has to use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> and iterate through the value sets manually.</p>
</doc:summary>
<doc:param name="att">The attribute in question.</doc:param>
<doc:return>The read-only collection of all values in all value sets for the attribute, which may be empty.</doc:return>
</doc:method>
*/
public ValueCollection  GetMultipleValues(Attribute att)
    {
    return new ValueCollection { GetValueSetsFor(att).SelectMany(vaset => vaset.Values) };
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetMultipleValues">
<doc:summary>
<p>Retrieves all the values associated with a particular attribute.</p>
<p>This method is intended as a convenient shortcut for the case when multiple values exist for the attribute, i.e. in temporal-qualified or subjective-qualified value sets; otherwise the result is an enumeration with a single element. In all other cases the caller has to use <lang:link href="#GetValueSetsFor">GetValueSetsFor</lang:link> and iterate through the value sets manually.</p>
</doc:summary>
<doc:param name="strAttributeName">The attribute's name.</doc:param>
<doc:return>The read-only collection of all values in all value sets for the attribute, which may be empty.</doc:return>
</doc:method>
*/
public ValueCollection  GetMultipleValues(string strAttributeName)
    {
    // do a quick check

    Attribute att = Type.FindAttribute(strAttributeName);
    if (att != null)
        {
        return GetMultipleValues(att);
        }

    throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object's class.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetSingleContent">
<doc:summary>
<p>Retrieves the content of a single value associated with a particular attribute.</p>
<p>This method is a shortcut for the common case when there is only one value associated with an attribute. It does the same as <lang:link href="#GetSingleValue">GetSingleValue</lang:link> but it returns the content (discarding any extra value information) instead of a <link href="Value">Value</link> object.</p>
</doc:summary>
<doc:param name="att">The attribute in question.</doc:param>
<doc:return>The content of the value, or <code>null</code> when it is a <lang:link href="Unknown">Unknown</lang:link> value.</doc:return>
</doc:method>
*/
public object  GetSingleContent(Attribute att)
    {
    // The null-conditional operator only guards against a null Value. GetSingleValue normally
    // creates an Unknown value, so the result is null when the content itself is null.
    return GetSingleValue(att)?.Content;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetSingleContent">
<doc:summary>
<p>Retrieves the content of a single value associated with a particular attribute.</p>
<p>This method is a shortcut for the common case when there is only one value associated with an attribute. It does the same as <lang:link href="#GetSingleValue">GetSingleValue</lang:link> but it returns the content (discarding any extra value information) instead of a <link href="Value">Value</link> object.</p>
</doc:summary>
<doc:param name="strAttributeName">The attribute's name.</doc:param>
<doc:return>The content of the value, or <code>null</code> when it is a <lang:link href="Unknown">Unknown</lang:link> value.</doc:return>
</doc:method>
*/
public object  GetSingleContent(string strAttributeName)
    {
    return GetSingleValue(strAttributeName)?.Content;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetMultipleContents">
<doc:summary>
<p>Retrieves the content of all the values associated with a particular attribute.</p>
<p>This method is a shortcut for the common case when there are several values associated with an attribute. It does the same as <lang:link href="#GetMultipleValues">GetMultipleValues</lang:link> but it returns the contents (discarding any extra value information) instead of read-only collection of <link href="Value">Value</link> objects.</p>
</doc:summary>
<doc:param name="att">The attribute in question.</doc:param>
<doc:return>The content of the value, or <code>null</code> when it is a <lang:link href="Unknown">Unknown</lang:link> value.</doc:return>
</doc:method>
*/
public System.Collections.Generic.IEnumerable<object>  GetMultipleContents(Attribute att)
    {
    // The selection is lazy; contents are read when the caller enumerates, not when this method
    // returns.
    return GetMultipleValues(att).Select(va => va.Content);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetMultipleContents">
<doc:summary>
<p>Retrieves the content of all the values associated with a particular attribute.</p>
<p>This method is a shortcut for the common case when there are several values associated with an attribute. It does the same as <lang:link href="#GetMultipleValues">GetMultipleValues</lang:link> but it returns the contents (discarding any extra value information) instead of read-only collection of <link href="Value">Value</link> objects.</p>
</doc:summary>
<doc:param name="strAttributeName">The attribute's name.</doc:param>
<doc:return>The content of the value, or <code>null</code> when it is a <lang:link href="Unknown">Unknown</lang:link> value.</doc:return>
</doc:method>
*/
public System.Collections.Generic.IEnumerable<object>  GetMultipleContents(string strAttributeName)
    {
    // do a quick check

    Attribute att = Type.FindAttribute(strAttributeName);
    if (att != null)
        {
        return GetMultipleContents(att);
        }

    throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object's class.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferenceSetsFor">
<doc:summary>
<p>Retrieves the reference set(s) for one of the object's associations.</p>
</doc:summary>
<doc:param name="saso">The association end in question.</doc:param>
<doc:return>The collection of reference sets, which may or may not be empty but is never <code>null</code>.</doc:return>
</doc:method>
*/
public ReferenceSetCollection  GetReferenceSetsFor(SemiAssociation saso)
    {
    // check input, e.g. is the semi-association from the right model or in scope?

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, saso, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllSemiAssociations, saso);

    // return the reference sets

    ReferenceSetCollection rfcoAll = new ReferenceSetCollection();

    rfcoAll.Add(m_rfsets.Where(rfset => rfset.Type == saso));

    return rfcoAll;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetSingleReference">
<doc:summary>
<p>Retrieves the reference to an object across a particular association. This method is intended as a convenient shortcut for the case when there is only one associated object, i.e. one that is not temporally or subjectively qualified; otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetReferenceSetsFor">GetReferenceSetsFor</lang:link> and iterate through the reference sets manually.</p>
</doc:summary>
<doc:param name="saso">The association end in question.</doc:param>
<doc:return>The reference.</doc:return>
</doc:method>
*/
public Reference  GetSingleReference(SemiAssociation saso)
    {
    // create an unknown object if none exists

    if (ReferenceSets[saso].References.Count == 0)
        {
        // Reading can create a link to or from an unknown object when the set is empty. Which call
        // is used depends on whether this end is primary.
        if (saso.AsPrimaryIn != null)
            OwnerModel.AddNewLinkToUnknown(saso.Association, this);
        else
            OwnerModel.AddNewLinkFromUnknown(saso.Association, this);
        }

    return ReferenceSets[saso].SingleReference;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetSingleReference">
<doc:summary>
<p>Retrieves the reference to an object across a particular association. This method is intended as a convenient shortcut for the case when there is only one associated object, i.e. one that is not temporally or subjectively qualified; otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetReferenceSetsFor">GetReferenceSetsFor</lang:link> and iterate through the reference sets manually.</p>
</doc:summary>
<doc:param name="strSemiAssociationNameOrRole">The name of the semi-association to which the association end belongs, or its role name within that association.</doc:param>
<doc:return>The reference.</doc:return>
</doc:method>
*/
public Reference  GetSingleReference(string strSemiAssociationNameOrRole)
    {
    // quick shortcut

    SemiAssociation saso = Type.FindSemiAssociation(strSemiAssociationNameOrRole);
    if (saso != null)
        return GetSingleReference(saso);

    // nothing found

    throw new SemanticsException("Can't find semi-association '" + strSemiAssociationNameOrRole +
        "' in the object's class.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferencedObject">
<doc:summary>
<p>Retrieves the object across a particular association. This method is intended as a convenient shortcut for the case when there is only one associated object, i.e. one that is not temporally or subjectively qualified; otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetReferenceSetsFor">GetReferenceSetsFor</lang:link> and iterate through the reference sets and the references manually.</p>
</doc:summary>
<doc:param name="saso">The association end in question.</doc:param>
<doc:return>The object.</doc:return>
</doc:method>
*/
public Object  GetReferencedObject(SemiAssociation saso)
    {
    return GetSingleReference(saso)?.Opposite;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferencedObject">
<doc:summary>
<p>Retrieves the object across a particular association. This method is intended as a convenient shortcut for the case when there is only one associated object, i.e. one that is not temporally or subjectively qualified; otherwise an exception is thrown. In all other cases the caller has to use <lang:link href="#GetReferenceSetsFor">GetReferenceSetsFor</lang:link> and iterate through the reference sets and the references manually.</p>
</doc:summary>
<doc:param name="strSemiAssociationNameOrRole">The name of the semi-association to which the association end belongs, or its role name within that association.</doc:param>
<doc:return>The object.</doc:return>
</doc:method>
*/
public Object  GetReferencedObject(string strSemiAssociationNameOrRole)
    {
    return GetSingleReference(strSemiAssociationNameOrRole)?.Opposite;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferencedObjects">
<doc:summary>
<p>Retrieves the objects across a particular association. This method is intended as a convenient shortcut for the case when there is more than one associated objects, i.e. there is at least one that is temporally or subjectively qualified.  Otherwise the result will do contain all of them since it is a collection.</p>
</doc:summary>
<doc:param name="saso">The association end in question.</doc:param>
<doc:return>The associated objects in the form of a collection, and may be empty but no <code>null</code>.</doc:return>
</doc:method>
*/
public ObjectCollection  GetReferencedObjects(SemiAssociation saso)
    {
    // The indexer expects exactly one matching set, as GetValueSet's summary describes for the
    // attribute case.
    System.Collections.Generic.IEnumerable<Object> obcoList = ReferenceSets[saso].References.Select(rf => rf.Opposite);

    return new ObjectCollection { obcoList };
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferencedObjects">
<doc:summary>
<p>Retrieves the objects across a particular association. This method is intended as a convenient shortcut for the case when there is more than one associated objects, i.e. there is at least one that is temporally or subjectively qualified.  Otherwise the result will do contain all of them since it is a collection.</p>
</doc:summary>
<doc:param name="strSemiAssociationNameOrRole">The name of the semi-association to which the association end belongs, or its role name within that association.</doc:param>
<doc:return>The associated objects in the form of a collection, and may be empty but no <code>null</code>.</doc:return>
</doc:method>
*/
public ObjectCollection  GetReferencedObjects(string strSemiAssociationNameOrRole)
    {
    // quick shortcut

    SemiAssociation saso = Type.FindSemiAssociation(strSemiAssociationNameOrRole);
    if (saso != null)
        return GetReferencedObjects(saso);

    // nothing found

    throw new SemanticsException("Can't find semi-association '" + strSemiAssociationNameOrRole +
        "' in the object's class.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferencedObjects">
<doc:summary>
<p>Retrieves the objects across a particular association, when part of an association and of a particular type. This method is intended as a convenient shortcut for the case when there is more than one associated objects, i.e. there is at least one that is temporally or subjectively qualified.  Otherwise the result will do contain all of them since it is a collection.</p>
</doc:summary>
<doc:param name="saso">The association end in question.</doc:param>
<doc:param name="clOpposite">The class which the returned objects must have. Only instances of exactly this class are returned.</doc:param>
<doc:return>The associated objects in the form of a collection, and may be empty but no <code>null</code>.</doc:return>
</doc:method>
*/
public ObjectCollection  GetReferencedObjects(SemiAssociation saso, Class clOpposite)
    {
    // This is an exact type match, so objects of subclasses of clOpposite are excluded.
    System.Collections.Generic.IEnumerable<Object> obcoList = ReferenceSets[saso].References.Select(rf => rf.Opposite)
        .Where(ob => ob.Type == clOpposite);

    return new ObjectCollection { obcoList };
    }

/*-----------------------------------------------------------------*/

/*
<doc:method name="GetReferencedObjects">
<doc:summary>
<p>Retrieves the objects across a particular association, when part of an association and of a particular type. This method is intended as a convenient shortcut for the case when there is more than one associated objects, i.e. there is at least one that is temporally or subjectively qualified.  Otherwise the result will do contain all of them since it is a collection.</p>
</doc:summary>
<doc:param name="strSemiAssociationNameOrRole">The name of the semi-association to which the association end belongs, or its role name within that association.</doc:param>
<doc:param name="strOppositeClassName">The full name of the class which the returned objects must have. Only instances of exactly this class are returned.</doc:param>
<doc:return>The associated objects in the form of a collection, and may be empty but no <code>null</code>.</doc:return>
</doc:method>
*/
public ObjectCollection  GetReferencedObjects(string strSemiAssociationNameOrRole, string strOppositeClassName)
    {
    // quick check

    SemiAssociation saso = Type.FindSemiAssociation(strSemiAssociationNameOrRole);
    if (saso == null)
        throw new SemanticsException("Can't find semi-association '" + strSemiAssociationNameOrRole +
            "' in the object's class.");

    // The class is looked up in the model that owns this object's type.
    Class clOpposite = Type.OwnerModel.FindClass(strOppositeClassName);
    if (clOpposite != null)
        {
        return GetReferencedObjects(saso, clOpposite);
        }

    // nothing found

    throw new SemanticsException("Can't find class '" + strOppositeClassName + "' in the type model.");
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Uses a string expression to retrieve an <code>Object</code> (single) from navigating from the current object.</p>
<p>The expression is a "dot path" expression in which each element is interpreted based on the type of the object to which it is applied. If the current object has a type that has an attribute or an association that matches the current element, that element is applied. Applying an association leads to another object, and applying an attribute leads to a <code>Value</code> object (possibly more than one, if using a collection). Applying elements repeatedly leads to a final result.</p>
<p>Type names are case sensitive. Sub-elements of the expression are separated by a single dot. No spaces are allowed.</p>
<p>The last element is the returning result: it could be an association, or an attribute, or a single value, or a collection of objects, or a collection of values. When a promotion to multiple objects occurs in the middle of an chain (i.e. when a feature with multiple objects is navigated), the rest of the path is automatically applied successively to each target object. At the end, all the successive navigations are merged and a single result is returned (collection, whether ordered or not, or in the worst case empty). Care is taken that no duplicates exist when doing this.</p>
<p>The expression may be multidimensional, meaning that each step can be applied to multiple instance model element of the same nature (in which case an appropriate collection is returned).</p>
<p>An element that ends with a "!" character picks only the first object or value obtained by that step.</p>
</doc:summary>
<doc:param name="strNavExpression">The navigation expression.</doc:param>
<doc:return>The walked-to <lang:link href="Object">Object</lang:link> at the end of the navigation.</doc:return>
</doc:method>
*/
public Object  NavigateToObject(string strNavExpression)
    {
    // get the parts

    List<NavPart> lstParts = ParseNavExpression(strNavExpression);

    // get ourselves as the first (and maybe only) object in our context

    NavContext ncx = new NavContext(NavResultKind.Object, this);

    // navigate the path iteratively

    ncx = NavigateParts(lstParts, ncx);

    // verify that appropriate for a single object

    if (ncx.Kind != NavResultKind.Object && !ncx.IsEmpty)
        {
        // An empty result is accepted by every Navigate method. In that case the typed accessor
        // returns null, because the empty context holds no result.
        throw new SemanticsException(
            "The navigation result is not of type " + NavResultKind.Object.ToString() + ".");
        }

    // done, return single object

    return ncx.ResultAsObject;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Uses a string expression to retrieve an <code>ObjectCollection</code> (multiple) from navigating from the current object.</p>
<p>Like <lang:link href="#NavigateToObject">NavigateToObject</lang:link>, in which more information on expressions is given.</p>
</doc:summary>
<doc:param name="strNavExpression">The navigation expression.</doc:param>
<doc:return>The set of <lang:link href="Object">Object</lang:link> objects at the end of the navigation. May be empty but never <code>null</code>. There are no duplicates in the collection.</doc:return>
</doc:method>
*/
public ObjectCollection  NavigateToObjects(string strNavExpression)
    {
    // get the parts

    List<NavPart> lstParts = ParseNavExpression(strNavExpression);

    // get ourselves as the first (and maybe only) object in our context

    NavContext ncx = new NavContext(NavResultKind.Object, this);

    // navigate the path iteratively

    ncx = NavigateParts(lstParts, ncx);

    // verify that appropriate for a multiple object

    if (ncx.Kind != NavResultKind.ObjectCollection && !ncx.IsEmpty)
        {
        // When the result is empty, the cast to ObjectCollection gives null, so an empty
        // collection is returned instead.
        throw new SemanticsException(
            "The navigation result is not of type " + NavResultKind.ObjectCollection.ToString() + ".");
        }

    // done, return objects

    return ncx.ResultAsObjectCollection ?? new ObjectCollection();
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Uses a string expression to retrieve a <code>Value</code> (single) from navigating from the current object.</p>
<p>Like <lang:link href="#NavigateToObject">NavigateToObject</lang:link>, in which more information on expressions is given.</p>
</doc:summary>
<doc:param name="strNavExpression">The navigation expression.</doc:param>
<doc:return>The walked-to <lang:link href="Value">Value</lang:link> at the end of the navigation or <code>null</code> if no values were found.</doc:return>
</doc:method>
*/
public Value  NavigateToValue(string strNavExpression)
    {
    // get the parts

    List<NavPart> lstParts = ParseNavExpression(strNavExpression);

    // get ourselves as the first (and maybe only) object in our context

    NavContext ncx = new NavContext(NavResultKind.Object, this);

    // navigate the path iteratively

    ncx = NavigateParts(lstParts, ncx);

    // verify that appropriate for a single value

    if (ncx.Kind != NavResultKind.Value && !ncx.IsEmpty)
        {
        // The result is null both for an empty context and for a Value context built from an empty
        // collection.
        throw new SemanticsException(
            "The navigation result is not of type " + NavResultKind.Value.ToString() + ".");
        }

    // done, return value

    return ncx.ResultAsValue;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Uses a string expression to retrieve an <code>ValueCollection</code> (multiple) from navigating from the current object.</p>
<p>Like <lang:link href="#NavigateToObject">NavigateToObject</lang:link>, in which more information on expressions is given.</p>
</doc:summary>
<doc:param name="strNavExpression">The navigation expression.</doc:param>
<doc:return>The set of <lang:link href="Value">Value</lang:link> objects at the end of the navigation. May be empty but never <code>null</code>. There are no duplicates in the collection.</doc:return>
</doc:method>
*/
public ValueCollection  NavigateToValues(string strNavExpression)
    {
    // get the parts

    List<NavPart> lstParts = ParseNavExpression(strNavExpression);

    // get ourselves as the first (and maybe only) object in our context

    NavContext ncx = new NavContext(NavResultKind.Object, this);

    // navigate the path iteratively

    ncx = NavigateParts(lstParts, ncx);

    // verify that appropriate for a multiple value

    if (ncx.Kind != NavResultKind.ValueCollection && !ncx.IsEmpty)
        {
        // As with objects, an empty navigation result yields null from the cast, so an empty
        // ValueCollection is returned instead.
        throw new SemanticsException(
            "The navigation result is not of type " + NavResultKind.ValueCollection.ToString() + ".");
        }

    // done, return values

    return ncx.ResultAsValueCollection ?? new ValueCollection();
    }

/*-----------------------------------------------------------------*/

internal override void  UnTagAllAndDependents()
    {
    UnTagAll();
    // Tags are cleared on the object first and then on every owned set and its dependents.
    m_vasets.ForEach(vaset => vaset.UnTagAllAndDependents());
    m_rfsets.ForEach(rfset => rfset.UnTagAllAndDependents());
    }

/*-----------------------------------------------------------------*/
/*-----------------------------------------------------------------*/
#region private/internal methods

/*
<doc:method(Internal)>
<doc:summary>
<p>Uses class and qualifier information to add the necessary facets (value and reference sets) to an object. A value set and/or reference set is added for every attribute and association whose temporal and subjective semantics match the qualifiers passed: temporal features when only a phase qualifier is passed, subjective features when only a perspective qualifier is passed, and features that are both temporal and subjective when both are passed. If there are no qualifiers at all, only the "ordinary" features (with no subjective or temporal semantics) are used.</p>
</doc:summary>
<doc:param name="obPerspectiveQualifier">The perspective qualifier, or <code>null</code>.</doc:param>
<doc:param name="obPhaseQualifier">The phase qualifier, or <code>null</code>.</doc:param>
</doc:method>
*/
internal void  AddAllFacetSetsForQualifiers(Object obPerspectiveQualifier, Object obPhaseQualifier)
    {
    // parameter checking happens where needed

    OwnerModel.AvoidIfSealed();

    /*
    bIsSubjective is true when a perspective qualifier is passed.
    bIsTemporal is true when a phase qualifier is passed.
    A feature is used when its semantics match both.
    */

    bool  bIsSubjective = (obPerspectiveQualifier != null);
    bool  bIsTemporal = (obPhaseQualifier != null);

    foreach (Attribute att in m_clType.AllAttributes.Where(att =>
            att.IsTemporal == bIsTemporal && att.IsSubjective == bIsSubjective))
        {
        // AddNewValueSet revalidates both qualifiers against the single attribute and throws on a
        // duplicate. Repeating a qualifier therefore fails partway, after earlier sets have
        // already been added.
        AddNewValueSet(att, obPhaseQualifier, obPerspectiveQualifier);
        }

    foreach (SemiAssociation saso in m_clType.AllSemiAssociations.Where(saso =>
            saso.IsTemporal == bIsTemporal && saso.IsSubjective == bIsSubjective))
        {
        AddNewReferenceSet(saso, obPhaseQualifier, obPerspectiveQualifier);
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Adds a new value set to the object based on values obtained from a loading operation.</p>
</doc:summary>
</doc:method>
*/
internal ValueSet  LoadValueSet(int iId, Attribute attType, Object obPhaseQualifier,
    Object obPerspectiveQualifier)
    {
    // checking happens later

    OwnerModel.AvoidIfSealed();

    // structural changes

    ValueSet vaset = ValueSet.Load(this, iId, attType, obPhaseQualifier,
        obPerspectiveQualifier);
    // The set is added without validation or a duplicate check; the later checking promised above
    // is expected to catch problems.
    m_vasets.Add(vaset);

    // The loading flag is cleared as soon as the set is attached, unlike Object.Load, which leaves
    // its flag set.
    vaset.IsLoading = false;
    return vaset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Adds a new value set to the object based on a particular attribute.</p>
</doc:summary>
</doc:method>
*/
internal ValueSet  AddNewValueSet(Attribute att, Object obPhaseQualifier,
    Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, att, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllAttributes, att);

    ValidatePhaseQualifier(new List<Attribute> { att }, obPhaseQualifier);
    ValidatePerspectiveQualifier(new List<Attribute> { att }, obPerspectiveQualifier);

    // The duplicate check compares all three of attribute, phase and perspective, so equal
    // attributes with different qualifiers may coexist.
    if (m_vasets.Any(vasetFind => vasetFind.Type == att && vasetFind.PerspectiveQualifier == obPerspectiveQualifier
            && vasetFind.PhaseQualifier == obPhaseQualifier))
        throw new SemanticsException("The object already has a value set for attribute " +
            att.FullyQualifiedName + " and the provided qualifiers.");

    // structural changes

    ValueSet vaset = ValueSet.Create(this, OwnerModel.GetNewId(), att, obPhaseQualifier,
        obPerspectiveQualifier);
    m_vasets.Add(vaset);

    return vaset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Deletes all value sets that this object contains.</p>
</doc:summary>
</doc:method>
*/
internal void  ClearValueSets()
    {
    OwnerModel.AvoidIfSealed();

    // Items are always removed from the front while the count is positive, so the collection is
    // never enumerated while it is being modified.
    while (m_vasets.Count > 0)
        {
        // ElementAt(0) re-reads the head after each removal. The loop ends only because Remove
        // takes the set out of m_vasets on every pass.
        ValueSet vaset = m_vasets.ElementAt(0);
        UnRegisterQualifiers(vaset);

        vaset.ClearValues();
        m_vasets.Remove(vaset.Key);
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Adds a new reference set to the object based on values obtained from a loading operation.</p>
</doc:summary>
</doc:method>
*/
internal ReferenceSet  LoadReferenceSet(int iId, SemiAssociation sasoType, Object obPhaseQualifier,
    Object obPerspectiveQualifier)
    {
    // checking happens later

    OwnerModel.AvoidIfSealed();

    // structural changes

    ReferenceSet rfset = ReferenceSet.Load(this, iId, sasoType, obPhaseQualifier, obPerspectiveQualifier);
    m_rfsets.Add(rfset);

    rfset.IsLoading = false;
    return rfset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Adds a new reference set to the object based on one of its associations.</p>
</doc:summary>
</doc:method>
*/
internal ReferenceSet  AddNewReferenceSet(SemiAssociation saso, Object obPhaseQualifier,
    Object obPerspectiveQualifier)
    {
    // check input

    OwnerModel.AvoidIfSealed();

    SemanticsChecker.ValidateModelPartProperty(OwnerModel.TypeModel, saso, false);
    SemanticsChecker.ValidateModelElementInScope(Type.AllSemiAssociations, saso);

    ValidatePhaseQualifier(new List<SemiAssociation> { saso }, obPhaseQualifier);
    ValidatePerspectiveQualifier(new List<SemiAssociation> { saso }, obPerspectiveQualifier);

    // structural changes

    Association assoType = saso.Association;

    ReferenceSet rfset = ReferenceSet.Create(this, OwnerModel.GetNewId(), saso, obPhaseQualifier,
        obPerspectiveQualifier);

    // The set must be in ReferenceSets before links are added, because AddNewLink presumably
    // places the new references into it.
    ReferenceSets.Add(rfset);

    // This loop creates exactly Cardinality.Minimum placeholder links. For example, a minimum of 2
    // gives two links, and a minimum of 0 gives none.
    int i = 1;
    while (i <= saso.Cardinality.Minimum)
        {
        // Whether this object is the source or the target end is decided by AsPrimaryIn being
        // non-null. The other end is left null.
        if (saso.AsPrimaryIn != null)
            m_imoOwner.AddNewLink(assoType, this, null, obPhaseQualifier, obPerspectiveQualifier);
        else
            m_imoOwner.AddNewLink(assoType, null, this, obPhaseQualifier, obPerspectiveQualifier);
        i++;
        }

    return rfset;
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Deletes a reference set and its links.</p>
</doc:summary>
</doc:method>
*/
internal void  DeleteReferenceSet(ReferenceSet rfset)
    {
    OwnerModel.AvoidIfSealed();

    // Deleting the last link also deletes the set, through InstanceModel.DeleteLink.
    if (rfset.References.Count > 0)
        {
        while (rfset.References.Count > 0)
            rfset.References.ElementAt(0).Link.Delete();
        return;
        }

    // Qualifier usage counts are released before the set leaves the collection, while its
    // qualifiers are still readable.
    UnRegisterQualifiers(rfset);

    m_rfsets.Remove(rfset.Key);
    }

/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Deletes all links directly related to this object. This method is useful in the context of cascade deletes performed by the <lang:link href="InstanceModel">InstanceModel</lang:link>, when a some object are deleted. In such cases, all links immediately connected to such objects need to be removed as well. Note that the method doesn't cover indirect links.</p>
</doc:summary>
</doc:method>
*/
internal void  DeleteRelatedLinks()
    {
    OwnerModel.AvoidIfSealed();

    while (m_rfsets.Count > 0)
        {
        ReferenceSet rfset = m_rfsets.ElementAt(0);

        // Deleting a link is expected to remove its reference from this set. Otherwise this inner
        // loop would not terminate, since it always takes element 0.
        while (rfset.References.Count > 0)
            rfset.References.ElementAt(0).Link.Delete();

        // The set is removed here without unregistering its qualifiers, unlike DeleteReferenceSet.
        m_rfsets.Remove(rfset.Key);
        }
    }
/*-----------------------------------------------------------------*/

/*
<doc:method(Internal)>
<doc:summary>
<p>Checks that a phase qualifier is provided if, and only if, at least one of the features has temporal semantics; otherwise an exception is thrown.</p>
</doc:summary>
<doc:param name="feats">The features in question.</doc:param>
<doc:param name="obPhaseQualifier">The phase qualifier, or <code>null</code>.</doc:param>
</doc:method>
*/
internal static void  ValidatePhaseQualifier(System.Collections.Generic.IEnumerable<Feature> feats, Object obPhaseQualifier)
    {
    ValidateQualifier(feats, (feat) => feat.IsTemporal, obPhaseQualifier, "temporal", "phase");
    }

/*-----------------------------------------------------------------*/

internal static void  ValidatePerspectiveQualifier(System.Collections.Generic.IEnumerable<Feature> feats, Object obPerspectiveQualifier)
    {
    ValidateQualifier(feats, (feat) => feat.IsSubjective, obPerspectiveQualifier, "subjective", "perspective");
    }
#endregion
/*-----------------------------------------------------------------*/
#region private methods

/*-----------------------------------------------------------------*/

/*
<doc:method>
<doc:summary>
<p>Checks that a qualifier is provided if, and only if, at least one of the features has the semantics selected by the passed function; otherwise an exception is thrown.</p>
</doc:summary>
<doc:param name="feats">The features in question.</doc:param>
<doc:param name="fGetAspectSemantics">Tells whether a feature has the semantics in question.</doc:param>
<doc:param name="obQualifier">The qualifier, or <code>null</code>.</doc:param>
<doc:param name="strAspectAdjective">The name of the semantics, for the error message.</doc:param>
<doc:param name="strQualifierKind">The kind of qualifier, for the error message.</doc:param>
</doc:method>
 */
private static void  ValidateQualifier(System.Collections.Generic.IEnumerable<Feature> feats,
    Func<Feature, bool> fGetAspectSemantics,
    Object obQualifier, string strAspectAdjective, string strQualifierKind)
    {
    // The qualifier must be present if and only if at least one feature has the semantics. For
    // example, one temporal attribute with a null phase qualifier throws, and a phase qualifier
    // given for only non-temporal attributes also throws.
    if (feats.Any(feat => fGetAspectSemantics(feat)))
        {
        if (obQualifier == null)
            throw new SemanticsException(
                "There are relevant features with " + strAspectAdjective + " semantics, but a " +
                    strQualifierKind + " qualifier was not provided.");
        }
    else
        {
        if (obQualifier != null)
            throw new SemanticsException(
                "None of the relevant features has " + strAspectAdjective + " semantics, but a " +
                    strQualifierKind + " qualifier was provided.");
        }
    }

/*-----------------------------------------------------------------*/

private void  UnRegisterQualifiers(FacetSet faset)
    {
    // Only non-null qualifiers are counted down. This mirrors the setters, which only count up
    // non-null values.
    if (faset.PhaseQualifier != null)
        OwnerModel.TemporalQualifierRegistry.RemoveObjectUsageCount(faset.PhaseQualifier);
    if (faset.PerspectiveQualifier != null)
        OwnerModel.SubjectiveQualifierRegistry.RemoveObjectUsageCount(faset.PerspectiveQualifier);
    }

/*-----------------------------------------------------------------*/

private static List<NavPart>  ParseNavExpression(string strNavExpression)
    {
    // The dot is the only separator and no trimming is done. An empty expression or a doubled dot
    // therefore produces a part with an empty name, which then fails lookup.
    string[] strParts = strNavExpression.Split('.');
    List<NavPart> lstParts = new List<NavPart>();

    foreach (string strPart in strParts)
        {
        string strCloneName = strPart;

        // special syntax ending with "!" means pick first object in the object collection returned by the navigation
        bool bPickFirst = false;
        // Only one trailing "!" is stripped. For example, "Orders!" becomes the name "Orders" with
        // pick-first set, while "Orders!!" keeps the name "Orders!".
        if (strCloneName.EndsWith("!"))
            {
            bPickFirst = true;
            strCloneName = strCloneName.Substring(0, strCloneName.Length - 1);
            }

        NavPart npa = new NavPart(strCloneName, bPickFirst);
        lstParts.Add(npa);
        }

    return lstParts;
    }

/*-----------------------------------------------------------------*/

private static NavContext  NavigateParts(IEnumerable<NavPart> nps, NavContext ncx)
    {
    // Each part is applied to the context the previous part produced. Once the context is empty it
    // stays empty, so a missing link anywhere in the chain yields an empty result rather than an
    // exception. A value or value collection cannot be navigated further, so an attribute is only
    // valid as the last part.
    foreach (NavPart np in nps)
        {
        switch (ncx.Kind)
            {
        case NavResultKind.Value:
        case NavResultKind.ValueCollection:
            throw new SemanticsException("Can't navigate to '" + np.Name + "'; current context is a value or value collection.");

        case NavResultKind.Object:
            ncx = NavigateFromObject(ncx, np);
            break;

        case NavResultKind.ObjectCollection:
            ncx = NavigateFromObjectCollection(ncx, np);
            break;

        default:
            // This arm throws, so its placement before the Empty case has no effect on which case
            // is taken.
            throw new InvalidOperationException("Unknown nav result kind: " + ncx.Kind.ToString());

        case NavResultKind.Empty:
            // no-op, returns empty context
            break;
            }
        }

    return ncx;
    }

/*-----------------------------------------------------------------*/

private static NavContext  NavigateFromObject(NavContext ncx, NavPart np)
    {
    // The context kind is Object but the result may still be null, for example after a "!" step or
    // a maximum-one association that returned no element. That is why the lookups below use
    // null-conditional access.
    Object ob = ncx.ResultAsObject;

    // association? always done through semi-associations

    SemiAssociation saso = ob?.Type.FindSemiAssociation(np.Name);
    if (saso != null)
        {
        ObjectCollection oba = ob?.GetReferencedObjects(saso);

        // no objects, return empty
        if (oba.Count == 0)
            return NavContext.Empty;

        // pick first, return single object
        if (np.PickFirst)
            return new NavContext(NavResultKind.Object, oba.FirstOrDefault());

        // return single object
        if (saso.Cardinality.Maximum == 1)
            return new NavContext(NavResultKind.Object, oba.FirstOrDefault());

        // return object collection
        return new NavContext(NavResultKind.ObjectCollection, oba);
        }

    // attribute? same as above
    Attribute att = ob?.Type.FindAttribute(np.Name);
    if (att != null)
        {
        // The attribute path has no empty-collection check. A pick-first or single step on an
        // empty attribute yields a Value context holding null rather than the empty context.
        ValueCollection valCollection = ob?.GetMultipleValues(att);

        // pick first, return single value
        if (np.PickFirst)
            return new NavContext(NavResultKind.Value, valCollection.FirstOrDefault());

        // return single value
        if (att.Cardinality.Maximum == 1)
            return new NavContext(NavResultKind.Value, valCollection.FirstOrDefault());

        // return value collection
        return new NavContext(NavResultKind.ValueCollection, valCollection);
        }

    // nothing found
    throw new SemanticsException("Can't navigate to '" + np.Name + "'; no attribute or semi-association with that name found " +
        "in class " + ob.Type.FullyQualifiedName + ".");
    }

/*-----------------------------------------------------------------*/

private static NavContext  NavigateFromObjectCollection(NavContext ncx, NavPart np)
    {
    // The collection is expected to be non-null here because the Object-collection kind is only
    // produced from non-empty collections. The explicit empty check still guards a zero count.
    ObjectCollection obc = ncx.ResultAsObjectCollection;

    // no objects, return empty
    if (obc.Count == 0)
        return NavContext.Empty;

    // get the first object, to observe its type, it will be the relevant one from here on
    Object  ob = obc.ElementAt(0);

    // association? all objects will be of the same type in the same context, so this works well
    SemiAssociation saso = ob.Type.FindSemiAssociation(np.Name);
    // The feature is resolved on the first object only, and the same SemiAssociation is then
    // applied to every object in the collection. A collection whose members differ in type may
    // therefore fail the scope check inside GetReferencedObjects for the later members.
    if (saso != null)
        {
        // The results are merged across all source objects, and Distinct removes duplicates. For
        // example, two orders that share one customer produce that customer once.
        ObjectCollection oba = new ObjectCollection
        {
        obc.SelectMany(ob => ob.GetReferencedObjects(saso)).Distinct()
        };

        // no objects, return empty
        if (oba.Count == 0)
            return NavContext.Empty;

        // pick first, return single object
        if (np.PickFirst)
            return new NavContext(NavResultKind.Object, oba.FirstOrDefault());

        // return object collection
        return new NavContext(NavResultKind.ObjectCollection, oba);
        }

    // attribute? same as above
    Attribute att = ob.Type.FindAttribute(np.Name);
    if (att != null)
        {
        // Values from every object are merged and de-duplicated. Unlike the single-object path,
        // there is no maximum-one cardinality shortcut here, so the result stays a collection
        // unless "!" is used.
        ValueCollection val = new ValueCollection
        {
        obc.SelectMany(ob => ob.GetMultipleValues(att)).Distinct()
        };

        // pick first, return single value
        if (np.PickFirst)
            return new NavContext(NavResultKind.Value, val.FirstOrDefault());

        // return value collection
        return new NavContext(NavResultKind.ValueCollection, val);
        }

    // nothing found
    throw new SemanticsException("Can't navigate to '" + np.Name + "'; no attribute or semi-association with that name found " +
        "in class " + ob.Type.FullyQualifiedName + ".");
    }

/*-----------------------------------------------------------------*/

internal class  NavPart
    {
    internal   NavPart(string strName, bool bPickFirst)
        {
        Name = strName;
        PickFirst = bPickFirst;
        }

    internal string Name { get; }
    internal bool PickFirst { get; }
    }

/*-----------------------------------------------------------------*/

internal class  NavContext
    {
    internal static NavContext  Empty
        {
        get
            {
            // A new instance is returned on each call, so callers can never share mutable state
            // through Empty.
            return new NavContext(NavResultKind.Empty, null);
            }
        }

    /// <summary>
    /// The Result is stored untyped. The ResultAs accessors use "as", so a kind and result that do
    /// not match give null rather than an exception.
    /// </summary>
    internal   NavContext (NavResultKind nrk, object oResult)
        {
        Kind = nrk;
        Result = oResult;
        }

    internal NavResultKind Kind { get; }

    internal bool IsEmpty
        {
        get
            {
            return Kind == NavResultKind.Empty;
            }
        }

    internal object Result { get; }

    internal Object ResultAsObject
        {
        get
            {
            return Result as Object;
            }
        }

    internal ObjectCollection ResultAsObjectCollection
        {
        get
            {
            return Result as ObjectCollection;
            }
        }

    internal Value ResultAsValue
        {
        get
            {
            return Result as Value;
            }
        }

    internal ValueCollection ResultAsValueCollection
        {
        get
            {
            return Result as ValueCollection;
            }
        }
    }

/*-----------------------------------------------------------------*/

/*
<doc:enum name="NavResultKind">
<doc:summary>Used to store the result of a Navigate-method.</doc:summary>
</doc:enum>
*/
internal enum   NavResultKind
    {
    Empty,
    Object,
    ObjectCollection, 
    Value,
    ValueCollection
    }

#endregion
/*-----------------------------------------------------------------*/

protected string  m_strIdentifier; // never null
protected Nullable<DegreeOfCertainty>  m_doctnq;

private readonly Class  m_clType; // never null
private Object  m_obTemporalExistentialQualifier;
private Object  m_obSubjectiveExistentialQualifier;
private readonly ValueSetCollection  m_vasets; // never null
private readonly ReferenceSetCollection  m_rfsets; // never null
}
