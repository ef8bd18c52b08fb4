using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine {
    /// <summary>
    /// Represents a value set; a value set is a descendant of a facet set that contains the values of an attribute of an object. A value set is created
    /// along with the object that owns it, and it remains immutable until that object is deleted, at which point the value set is also deleted.
    /// </summary>
    public class ValueSet
        : FacetSet
    {

        // ****************************************************************************************************
        // **********     FIELDS     **************************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Stores the value of this value set's type property.
        /// </summary>
        protected Attribute m_attType;

        /// <summary>
        /// Stores the values of this value set.
        /// </summary>
        protected ValueCollection m_vas;

        // ****************************************************************************************************
        // **********     STATIC FACTORY METHOD     ***********************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Creates a new value set.
        /// </summary>
        /// <param name="obOwner">The object owning the new value set.</param>
        /// <param name="iId">The identifier of the new value set. It must be dinstict from other identifiers used in the owner model.</param>
        /// <param name="attType">The attribute described by this new value set.</param>
        /// <param name="obPhaseQualifier">The phase qualifier for this new value set. It can be null (i.e. this value set does not correspond to a specific phase), but it must be
        /// non-null if the attribute type has temporal semantics. It must belong to a different model, different from the one pointed to by owner and attribute type.</param>
        /// <param name="obPerspectiveQualifier">The perspective qualifier for this new value set. It can be null (i.e. this value set does not correspond to a specific perspective), but it must be
        /// non-null if the attribute type has subjective semantics. It must belong to a different model, different from the one pointed to by owner and attribute type.</param>
        /// <returns>The new value set.</returns>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.SemanticsException">One of the arguments are null or violate the semantics of the language.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        internal static ValueSet Create(Object obOwner, int iId, Attribute attType, Object obPhaseQualifier, Object obPerspectiveQualifier)
        {
            // Arg check done in the constructor

            ValueSet vaset = new ValueSet(obOwner, iId, attType, obPhaseQualifier, obPerspectiveQualifier);
            // Creating a value set fills it with unknown values up to the attribute's minimum
            // cardinality, so a new set is valid from the start. For a cardinality of 2..5 it
            // holds two values, each with null content; for a minimum of 0 the loop never runs and
            // the set starts empty.
            for (int i = 1; i <= attType.Cardinality.Minimum; i++)
            {
                // Each placeholder value takes a fresh identifier from the owner model, so
                // creating a set consumes one identifier per required value on top of the one
                // passed in for the set itself.
                Value va = Value.Create(vaset, vaset.OwnerModel.GetNewId(), null);
                vaset.Values.Add(va);
            }
            return vaset;
        }

        /// <summary>
        /// Unlike Create, loading adds no placeholder values; the caller is expected to add each
        /// stored value through LoadValue, and the set is left flagged as loading.
        /// </summary>
        internal static ValueSet Load(Object obOwner, int iId, Attribute attType, Object obPhaseQualifier, Object obPerspectiveQualifier)
        {
            ValueSet vaset = new ValueSet(obOwner, iId, attType, obPhaseQualifier, obPerspectiveQualifier);
            vaset.IsLoading = true;
            return vaset;
        }

        // ****************************************************************************************************
        // **********     CONSTRUCTOR     *********************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Private constructor.
        /// </summary>
        /// <param name="obOwner"></param>
        /// <param name="attType"></param>
        private ValueSet(Object obOwner, int iId, Attribute attType, Object obPhaseQualifier, Object obPerspectiveQualifier)
            : base(obOwner, iId, obPhaseQualifier, obPerspectiveQualifier)
        {
            // The collection is assigned before the type check, so if the check throws, no
            // instance with a null collection escapes.
            m_vas = new ValueCollection();
            // The attribute must belong to the type model of the owner's instance model; the check
            // throws before the type field is set.
            SemanticsChecker.ValidateModelTypeProperty(obOwner.OwnerModel, attType, false);
            m_attType = attType;
        }

        // ****************************************************************************************************
        // **********     INSTANCE PROPERTIES     ***************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Gets the kind of model element this object belongs to. This is a constant value of "Value set".
        /// </summary>
        public override string Kind
            => "Value set";

        /// <summary>
        /// Gets the digest of this model element. The digest is a hash that reflects the contents of this model element.
        /// </summary>
        public override long Digest
        {
            get
            {
                // The digest mixes the fields in a fixed order with multiplier 23 and seed 17, so
                // reordering these lines or the values changes every digest. Arithmetic overflow
                // wraps silently by default, which is harmless for a hash.
                long Result = 17;

                Result = (Result * 23) + Key.GetHash();
                Result = (Result * 23) + FullyQualifiedNameML.GetHash();
                Result = (Result * 23) + CommentsML.GetHash();
                Result = (Result * 23) + Owner.Key.GetHash();
                Result = (Result * 23) + Type.Key.GetHash();
                // Absent qualifiers add nothing rather than a placeholder hash, so an unqualified
                // set and one whose qualifier hashes to zero can give equal digests.
                if (PerspectiveQualifier != null)
                    Result = (Result * 23) + PerspectiveQualifier.Key.GetHash();
                if (PhaseQualifier != null)
                    Result = (Result * 23) + PhaseQualifier.Key.GetHash();
                // Values are folded in collection order, so the same contents in a different order
                // give a different digest.
                foreach (Value va in Values)
                    Result = (Result * 23) + va.Digest;

                return Result;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this value set is null; i.e. it contains no values.
        /// </summary>
        public override bool IsNull
            => Values.Count == 0;

        /// <summary>
        /// Gets the fully-qualified name of this model element; this is the concatenation of the owner object full name, a dot, and the attribute name.
        /// The value provided is localized in all cultures known to the owner object model. 
        /// </summary>
        public override MultilingualString FullNameML
            => MultilingualString.Format("{0}{1}{2}", Owner.FullNameML, MultilingualString.FromStringAll(OwnerModel, "."), Type.NameML.CopyTo(OwnerModel));

        /// <summary>
        /// Gets the fully-qualified name of this model element; this is the concatenation of the owner object full name, a dot, and the attribute name, along with the perspective and phase qualifiers
        /// preceded by $ and @, respectively, if applicable. The value provided is the one set for the invariant culture.
        /// </summary>
        public override string FullName
        {
            get
            {
                // The invariant-culture form puts the perspective before the phase, each preceded
                // by a space; for example "Car.Colour $Owner @Phase1".
                string Result = Owner.FullName + "." + Type.Name;
                if (PerspectiveQualifier != null)
                    Result += " $" + PerspectiveQualifier.FullyQualifiedName;
                if (PhaseQualifier != null)
                    Result += " @" + PhaseQualifier.FullyQualifiedName;
                return Result;
            }
        }

        /// <summary>
        /// Gets a short text that represents the value set and its contents. 
        /// </summary>
        public override string AsText
        {
            get
            {
                string Result = FullName + " = ";
                // An empty set prints as "null"; otherwise contents are joined with "," and no
                // spaces, for example "Car.Colour = red,blue".
                if (Values.Count == 0)
                    Result += "null";
                else
                    Result += string.Join(",", Values.Select(va => va.AsText));
                return Result;
            }
        }

        /// <summary>
        /// Gets the attribute described by this value set; it is never null.
        /// </summary>
        public Attribute Type
            => m_attType;

        /// <summary>
        /// Gets the collection of values that this value set comprises.
        /// </summary>
        public ValueCollection Values
            => m_vas;

        /// <summary>
        /// Gets the only value that this value set contains. If the type attribute has maximum cardinality of 1 and the value set has a value, the value is returned.
        /// If the attribute has maximum cardinality of 1 and the value set has no values, null is returned. If the attribute has a maximum cardinality other than 1, a SemanticsException is thrown. 
        /// </summary>
        public Value SingleValue
        {
            // The maximum cardinality is checked before the count, so a multi-valued attribute
            // throws even when the set happens to hold one value or none.
            get
            {
                // This throws a SemanticsException if the maximum cardinality of the attribute is not 1
                if (Type.Cardinality.Maximum != 1)
                    throw new SemanticsException("This value set is not single-valued.");

                // Return the only value, if it exists
                if (m_vas.Count == 1)
                    return m_vas.ElementAt(0);
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets the type of data for all value items in this collection.  
        /// </summary>
        internal override Type TypeAbstract
            => Type;

        // ****************************************************************************************************
        // **********     OTHER INSTANCE METHODS     ***********************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Deletes this value set through its owner object.
        /// </summary>
        public void Delete()
            => Owner.DeleteValueSet(this);

        /// <summary>
        /// Sets this value set to null (i.e. no values). Throws a SemanticsException if such a change would violate the minimum cardinality of the attribute type for a value set without temporal and/or subjective semantics.
        /// </summary>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.SemanticsException">The attribute cardinality constraints would be violated by the change, or the attribute is constant.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public void SetToNull()
        {
            // Avoid if sealed; avoid change if constant
            OwnerModel.AvoidIfSealed();
            // The seal check comes first, so a sealed model reports ModelException even for a
            // constant attribute.
            AvoidChangeIfConstant();

            // Check cardinality
            if (PhaseQualifier == null && PerspectiveQualifier == null)
            {
                // The minimum cardinality is enforced only for unqualified sets; phase or
                // perspective qualified sets may always be emptied.
                if (Type.Cardinality.Minimum > 0)
                    throw new SemanticsException($"Setting this value set to null would violate minimum cardinality {Type.Cardinality.AsText} of attribute {Type.FullyQualifiedName}.");
            }

            // Nullify
            ClearValues();
        }

        /// <summary>
        /// Sets the content of this value set; this must comply with the requirements of the attribute described by this value set,
        /// i.e. the data types of the provided objects must match those expected by the attribute, similarly for the actual number of objects passed in compared to the minimum/maximum cardinalities of the attribute.
        /// Values in excess are deleted, missing values are created, and all values are then updated in place to the provided contents.
        /// </summary>
        /// <param name="osContents">The contents to be included in the values of this value set.</param>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ExceptionBase">A problem with the modelling concepts was encountered.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public void SetContents(params object[] osContents)
        {
            // Avoid if sealed; avoid change if constant
            OwnerModel.AvoidIfSealed();
            // Neither guard changes any state, so a rejected call leaves the set untouched.
            AvoidChangeIfConstant();

            // Check contents
            SemanticsChecker.ValidateObjectProperty(osContents, false);

            // Check whether count is compliant
            if (osContents.Count() < Type.Cardinality.Minimum || osContents.Count() > Type.Cardinality.Maximum)
                throw new SemanticsException($"A collection of {osContents.Count()} data items was provided, but the cardinality of the type attribute is {Type.Cardinality.AsText}.");

            // Check contents
            SemanticsChecker.NormaliseContentTypes(osContents);
            // The type check runs after normalisation, so the contents are tested in their
            // normalised form.
            if (osContents.Any(o => !SemanticsChecker.IsContentOfType(o, Type.Type, Type.IsMultilingual)))
                throw new SemanticsException($"The contents for values of this set must be of type {(Type.IsMultilingual ? "multilingual " : string.Empty) }{Type.Type.FullyQualifiedName}, but the provided data does not match this type.");

            // Remove values in excess; modify in place as needed:
            while (Values.Count > osContents.Count())
                DeleteValue(Values.ElementAt(Values.Count - 1));

            // Ensure enough count
            while (Values.Count < osContents.Count())
                Values.Add(Value.Create(this, OwnerModel.GetNewId(), null));

            // Update the contents in place
            for (int i = 0; i < Values.Count; i++)
                Values.ElementAt(i).UpdateTo(osContents.ElementAt(i));
        }

        /// <summary>
        /// Creates a new phase qualified value set for the same object and attribute as this value set, but with the provided phase qualifier.
        /// </summary>
        /// <param name="obPhaseQualifier">The new phase qualifier. It cannot be null (because only temporal/subjective attributes can be passed to this method), but it must be in a different model, which is called the phase qualifier model.
        /// No other value set for the same object and attribute must exist having the given phase qualifier.</param>
        /// <returns>The new value set.</returns>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.SemanticsException">Any of the semantic details are invalid.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public ValueSet CreateNewPhase(Object obPhaseQualifier)
        {
            // Verify that this instance model allows changes
            OwnerModel.AvoidIfSealed();

            // Checkarguments
            SemanticsChecker.ValidateModelPartProperty(OwnerModel, obPhaseQualifier, false);
            // The checks use a one-element list holding only this attribute, so the qualifiers are
            // judged against this attribute alone. A null perspective is passed because the new
            // set has a phase only.
            Eldevia.Selsaria.ModellingEngine.Object.ValidatePhaseQualifier(new List<Attribute>() { m_attType }, obPhaseQualifier);
            Eldevia.Selsaria.ModellingEngine.Object.ValidatePerspectiveQualifier(new List<Attribute>() { m_attType }, null);
            // The duplicate test compares only type and phase, so any existing set with this phase
            // counts as a clash, whatever its perspective.
            if (m_obOwner.ValueSets.Any(vaset => (ModelPart)vaset.Type == m_attType && (ModelPart)vaset.PhaseQualifier == obPhaseQualifier))
                throw new SemanticsException("This object already has a value set for attribute " + m_attType.FullyQualifiedName + " and the provided phase qualifier.");

            // Create value set
            ValueSet vaset = ValueSet.Create(m_obOwner, OwnerModel.GetNewId(), m_attType, obPhaseQualifier, null);
            // The owner's collection is updated here, not inside Create, so Create by itself does
            // not register the set with its object.
            m_obOwner.ValueSets.Add(vaset);
            return vaset;
        }

        /// <summary>
        /// Creates a new subjectively qualified value set for the same object and attribute as this value set, but with the provided perspective qualifier.
        /// </summary>
        /// <param name="obPerspectiveQualifier">The new perspective qualifier. It cannot be null (because only temporal/subjective attributes can be passed to this method), but it must be in a different model, which is called the perspective qualifier model.
        /// No other value set for the same object and attribute must exist having the given perspective qualifier.</param>
        /// <returns>The new value set.</returns>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.SemanticsException">Any of the semantic details are invalid.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public ValueSet CreateNewPerspective(Object obPerspectiveQualifier)
        {
            // Verify that this instance model allows changes
            OwnerModel.AvoidIfSealed();

            // Checkarguments
            SemanticsChecker.ValidateModelPartProperty(OwnerModel, obPerspectiveQualifier, false);
            // A null phase is passed because the new set has a perspective only.
            Eldevia.Selsaria.ModellingEngine.Object.ValidatePhaseQualifier(new List<Attribute>() { m_attType }, null);
            Eldevia.Selsaria.ModellingEngine.Object.ValidatePerspectiveQualifier(new List<Attribute>() { m_attType }, obPerspectiveQualifier);
            // The duplicate test compares only type and perspective, so any existing set with this
            // perspective counts as a clash, whatever its phase.
            if (m_obOwner.ValueSets.Any(vaset => (ModelPart)vaset.Type == m_attType && (ModelPart)vaset.PerspectiveQualifier == obPerspectiveQualifier))
                throw new SemanticsException("This object already has a value set for attribute " + m_attType.FullyQualifiedName + " and the provided perspective qualifier.");

            // Create value set
            ValueSet vaset = ValueSet.Create(m_obOwner, OwnerModel.GetNewId(), m_attType, null, obPerspectiveQualifier);
            m_obOwner.ValueSets.Add(vaset);
            return vaset;
        }

        /// <summary>
        /// Creates a new subjective and phase-qualified value set for the same object and attribute as this value set, but with the provided phase and perspective qualifiers.
        /// </summary>
        /// <param name="obPhaseQualifier">The new phase qualifier. It cannot be null (because only temporal/subjective attributes can be passed to this method), but it must be in a different model, which is called the phase qualifier model.
        /// </param>
        /// <param name="obPerspectiveQualifier">The new perspective qualifier. It cannot be null (because only temporal/subjective attributes can be passed to this method), but it must be in a different model, which is called the perspective qualifier model.
        /// No other value set for the same object and attribute must exist having the given phase and perspective qualifiers.</param>
        /// <returns>The new value set.</returns>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.SemanticsException">Any of the semantic details are invalid.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public ValueSet CreateNewPhaseAndPerspective(Object obPhaseQualifier, Object obPerspectiveQualifier)
        {
            // Verify that this instance model allows changes
            OwnerModel.AvoidIfSealed();

            // Check arguments
            SemanticsChecker.ValidateTemporalQualifier(Owner, obPhaseQualifier, false);
            // Both qualifiers are checked against the owner object before being checked against
            // the attribute.
            SemanticsChecker.ValidateSubjectivelQualifier(Owner, obPerspectiveQualifier, false);
            Eldevia.Selsaria.ModellingEngine.Object.ValidatePhaseQualifier(new List<Attribute>() { m_attType }, obPhaseQualifier);
            Eldevia.Selsaria.ModellingEngine.Object.ValidatePerspectiveQualifier(new List<Attribute>() { m_attType }, obPerspectiveQualifier);
            // A clash needs all three to match, so sets sharing only the phase or only the
            // perspective are still allowed.
            if (m_obOwner.ValueSets.Any(vaset => (ModelPart)vaset.Type == m_attType && (ModelPart)vaset.PhaseQualifier == obPhaseQualifier && (ModelPart)vaset.PerspectiveQualifier == obPerspectiveQualifier))
                throw new SemanticsException("This object already has a value set for attribute " + m_attType.FullyQualifiedName + " and the provided phase and perspective qualifiers.");

            // Create value set
            ValueSet vaset = ValueSet.Create(m_obOwner, OwnerModel.GetNewId(), m_attType, obPhaseQualifier, obPerspectiveQualifier);
            // As with the other factories, the new set is added to the owner here, after every
            // check has passed.
            m_obOwner.ValueSets.Add(vaset);
            return vaset;
        }

        /// <summary>
        /// Adds a new value to this value set, having the provided content.
        /// </summary>
        /// <param name="oContent">The content of the new value.</param>
        /// <returns>The new value.</returns>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ExceptionBase">Adding a new object would violate semantics.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public Value AddNewValue(object oContent)
        {
            // Verify that this instance model allows changes
            OwnerModel.AvoidIfSealed();

            // Avoid change if constant
            AvoidChangeIfConstant();

            // Protect against cardinality violations
            if (m_vas.Count == Type.Cardinality.Maximum)
                throw new SemanticsException($"Adding a new value would violate maximum cardinality {Type.Cardinality.AsText} of attribute {Type.FullyQualifiedName}.");

            // Create object
            object oProper = SemanticsChecker.NormaliseContentType(oContent);

            // A null content, as passed by AddNewUnknownValue, makes an unknown value. Unlike
            // SetContents, the content is normalised but not checked against the attribute's data
            // type here.
            Value va = Value.Create(this, OwnerModel.GetNewId(), oProper);
            m_vas.Add(va);
            return va;
        }

        /// <summary>
        /// Adds a new unknown value to this value set.
        /// </summary>
        /// <returns>The new value.</returns>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ExceptionBase">Adding the new value would violate semantics.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public Value AddNewUnknownValue()
            => AddNewValue(null);

        /// <summary>
        /// Deletes the provided value.
        /// </summary>
        /// <param name="va">The value to be deleted.</param>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ExceptionBase">Deleting the object would violate semantics.</exception>
        /// <exception cref="Eldevia.Selsaria.ModellingEngine.ModelException">The owner model is sealed.</exception>
        public void DeleteValue(Value va)
        {
            // Verify that this instance model allows changes
            OwnerModel.AvoidIfSealed();

            // Avoid change if constant
            AvoidChangeIfConstant();

            // Check arguments
            SemanticsChecker.ValidateModelPartProperty(OwnerModel, va, false);

            // Check cardinalities (but only if no temporal nor subjective semantics)
            if (PhaseQualifier == null && PerspectiveQualifier == null)
            {
                // The equality test allows deleting down to the minimum but not below it, so with
                // minimum 1 the last value cannot be removed from an unqualified set.
                if (m_vas.Count == Type.Cardinality.Minimum)
                    throw new SemanticsException($"Deleting this value would violate minimum cardinality {Type.Cardinality.AsText} of attribute {Type.FullyQualifiedName}.");
            }

            // Remove value
            m_vas.Remove(va.Key);
        }

        /// <summary>
        /// Determines whether this model element complies with the cardinality of its attribute. 
        /// </summary>
        /// <returns>True if this model element is valid, false otherwise.</returns>
        public override bool IsValid()
        {
            // Check the value count against the attribute cardinality
            if ((PhaseQualifier == null && PerspectiveQualifier == null && m_vas.Count < m_attType.Cardinality.Minimum) || m_vas.Count > m_attType.Cardinality.Maximum)
                return false;

            // The minimum is checked only for unqualified sets, since qualified sets may be
            // emptied below the minimum by SetToNull and DeleteValue.
            return true;
        }

        /// <summary>
        /// Recursively untags this element and all its dependants.
        /// </summary>
        internal override void UnTagAllAndDependents()
        {
            // The set is untagged before its values, and each value handles its own dependants.
            UnTagAll();
            m_vas.ForEach(va => va.UnTagAllAndDependents());
        }



        // ****************************************************************************************************
        // **********     INTERNAL METHODS     ****************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Ensures that the data type corresponds to the provided input data type; throws an exception otherwise.
        /// </summary>
        /// <param name="bdaty">The basic data type to be checked.</param>
        /// <param name="bqIsMultilingual">If non-null, it also checks that the multilingual flag is as argumented.</param>
        internal void EnsureDataType(BaseDataType bdaty, bool? bqIsMultilingual)
        {
            // ** Ensure type

            // Get model's type
            DataType dty = Type.Type;

            // Convert to simple or error
            if (!(dty is SimpleDataType))
                throw new SemanticsException($"Simple data type {bdaty} was expected, but {dty} was found instead.");
            // The is-test above guarantees that this cast is not null.
            SimpleDataType sdty = (dty as SimpleDataType);

            // Check base type or error
            if (sdty.Base != bdaty)
                throw new SemanticsException($"Simple data type {bdaty} was expected, but {sdty.Base} was found instead.");

            // ** Also ensure multilingual flag, if requested

            if (bqIsMultilingual != null)
            {
                // When the flag is not given, multilingual and single-language attributes are both
                // accepted.
                if (Type.IsMultilingual != bqIsMultilingual.Value)
                    throw new SemanticsException($"Multilingual flag was expected to be {bqIsMultilingual.Value}, but {Type.IsMultilingual} was found instead.");
            }
        }

        /// <summary>
        /// Ensures that the data type corresponds to an enumerated type; throws an exception otherwise. 
        /// </summary>
        internal void EnsureDataTypeEnum()
        {
            // Only the kind of the data type is checked; which enumerated type it is does not
            // matter.
            DataType dty = Type.Type;
            if (!(dty is EnumeratedType))
                throw new SemanticsException($"An enumerated type was expected, but {dty} was found instead.");
        }

        /// <summary>
        /// Loading adds the value directly, with no constant, cardinality or type checks, so stored
        /// data that breaks those rules is still read in.
        /// </summary>
        internal Value LoadValue(int iId, object oContent)
        {
            // Create object and add it
            OwnerModel.AvoidIfSealed();
            // The value is created in loading mode and released from it only after it has been
            // added to the collection.
            Value va = Value.Load(this, iId, oContent);
            m_vas.Add(va);

            // Notify that loading is done.
            va.IsLoading = false;

            // Finish
            return va;
        }

        /// <summary>
        /// Clearing ignores cardinality and the constant flag; the public callers do those checks
        /// before calling this.
        /// </summary>
        internal void ClearValues()
        {
            OwnerModel.AvoidIfSealed();
            while (m_vas.Count > 0)
            {
                // Removing always takes the first element, which avoids changing the collection
                // while iterating over it.
                Value va = m_vas.ElementAt(0);
                m_vas.Remove(va.Key);
            }
        }

        private void AvoidChangeIfConstant()
        {
            // This throws whenever the attribute is constant, even for a change that would leave
            // the contents the same.
            if (m_attType.IsConstant)
                throw new SemanticsException("Changes cannot be made to values of constant attribute " + m_attType.FullyQualifiedName + ".");
        }
    }
}
