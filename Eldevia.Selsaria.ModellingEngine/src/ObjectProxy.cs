using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents an <see cref="Object"/> as seen through the glass of a given <see cref="Class"/>.
	/// </summary>
	public class ObjectProxy : IObject
	{
		/// <summary>
		/// Null is allowed and means the proxy views no object; IsNull, ActualType and the
		/// collection getters all handle that case.
		/// </summary>
		private Object m_ob;

		/// <summary>
		/// Returns an <see cref="ObjectProxy"/> for an <see cref="Object"/> as viewed from its exact <see cref="Class"/>.
		/// Note that, in general, getting the proxies of objects (as opposed to reading or updating the objects with some other mechanism) should NOT be necessary.
		/// </summary>
		/// <param name="ob">The object.</param>
		/// <returns>The object proxy.</returns>
		public static ObjectProxy FromObject(Object ob)
		{
			// Viewing an object through its own class always passes the type check, so no extra
			// validation is done here.
			return new ObjectProxy(ob.OwnerModel, ob.Type, ob);
		}

		/// <summary>
		/// Returns an <see cref="ObjectProxy"/> for an <see cref="Object"/> as viewed from any given, possibly more abstract, <see cref="Class"/> than the exact <see cref="Class"/> of the object.
		/// Note that, in general, getting the proxies of objects (as opposed to reading or updating the objects with some other mechanism) should NOT be necessary.
		/// </summary>
		/// <param name="clDeclaredType">The class to take as declared type of the proxy. Must be more abstract than the <see cref="Class"/> given by object's <see cref="Object.Type"/> property.</param>
		/// <param name="ob">The object.</param>
		/// <returns>The object proxy.</returns>
		public static ObjectProxy FromObject(Class clDeclaredType, Object ob)
		{
			// The null-conditional only guards the first call; if ob is null and that validation
			// lets it through, the next line dereferences ob and throws.
			SemanticsChecker.ValidateModelPartProperty(ob?.OwnerModel, ob, false);
			// The declared class must belong to the type model of the object's own instance model,
			// not just to any type model.
			SemanticsChecker.ValidateModelPartProperty(ob.OwnerModel.TypeModel, clDeclaredType, false);
			// The constructor then checks that the object's class equals clDeclaredType or
			// descends from it.
			return new ObjectProxy(ob.OwnerModel, clDeclaredType, ob);
		}

		/// <summary>
		/// OwnerModel is set before EnsureObjectIsValid runs, because the check compares the
		/// object's model against it.
		/// </summary>
		internal ObjectProxy(InstanceModel imoOwner, Class clDeclaredType, Object ob)
		{
			OwnerModel = imoOwner;
			// The declared type is required even when the object is null, since equality, hashing
			// and name lookups depend on it.
			DeclaredType = clDeclaredType ?? throw new ArgumentNullException(nameof(clDeclaredType));
			EnsureObjectIsValid(ob);
			m_ob = ob;
		}

		public override string ToString()
		{
			// A proxy with no object still prints its declared type, e.g. "null as SomeClass".
			return $"{(this.Object == null ? "null" : this.Object.ToString())} as {this.DeclaredType}";
		}

		public override int GetHashCode()
		{
			// Uses the 17/23 combining pattern over the same two parts that Equals compares, so
			// equal proxies hash alike.
			int iHash = 17;
			iHash = iHash * 23 + DeclaredType.GetHashCode();
			// A null object adds nothing, so two empty proxies of the same declared type hash the
			// same.
			if (Object != null)
				iHash = iHash * 23 + Object.GetHashCode();
			return iHash;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Any object that is not an ObjectProxy becomes null through the cast and compares
			// unequal.
			return this.Equals(obj as ObjectProxy);
		}

		/// <summary>
		/// Determines whether this proxy equals a given proxy.
		/// Note that a proxied object only equals with itself, that is, the very same instance as opposite to another copy of the same object.
		/// </summary>
		/// <param name="ox">The proxy to compare this one to.</param>
		/// <returns>True if both proxies are equal, false otherwise.</returns>
		public bool Equals(ObjectProxy ox)
		{
			if (ox == null)
				return false;

			// Objects are compared with ==, so a separate copy of the same object does not make
			// two proxies equal.
			return (this.DeclaredType == ox.DeclaredType) &&
				(this.Object == ox.Object);
		}

		public static bool operator ==(ObjectProxy ox1, ObjectProxy ox2)
		{
			// Checking references first handles two nulls and the same instance without calling
			// Equals.
			if (ReferenceEquals(ox1, ox2))
				return true;
			if (ReferenceEquals(ox1, null) || ReferenceEquals(ox2, null))
				return false;
			return ox1.Equals(ox2);
		}

		public static bool operator !=(ObjectProxy ox1, ObjectProxy ox2)
		{
			return !(ox1 == ox2);
		}

		/// <summary>
		/// Determines whether the <see cref="Object"/> of this proxy is null.
		/// </summary>
		public bool IsNull { get { return (this.Object == null); } }

		/// <summary>
		/// Gets the <see cref="InstanceModel"/> this proxy belongs to.
		/// </summary>
		public InstanceModel OwnerModel { get; }

		/// <summary>
		/// Gets the declared <see cref="Class"/> type of this proxy.
		/// </summary>
		public Class DeclaredType { get; }

		/// <summary>
		/// Gets the actual <see cref="Class"/> type of this proxy which is taken as the actual <see cref="Class"/> type of the <see cref="Object"/> that it proxies.
		/// </summary>
		public Class ActualType { get { return this.Object?.Type; } }

		/// <summary>
		/// Gets or sets the <see cref="Object"/> this proxy gives a view of.
		/// When updating the <see cref="Object"/> the <see cref="Class"/> the type of the object belongs to must be a descendant of <see cref="DeclaredType"/> or equal to it.
		/// </summary>
		public Object Object
		{
			get { return m_ob; }
			set
			{
				// Setting the object goes through the same model and type checks as construction;
				// null is still accepted.
				EnsureObjectIsValid(value);
				m_ob = value;
			}
		}

		/// <summary>
		/// Gets the collection of all <see cref="ValueSet"/> instances of this proxy, that is, the value sets both coming from its <see cref="Object"/> and present in the <see cref="Attribute"/> instances defined in the  <see cref="Class"/> this proxy is declared for.
		/// </summary>
		public ValueSetCollection ValueSets
		{
			get
			{
				if (m_ob == null)
					return null;
				ValueSetCollection vasets = new ValueSetCollection();
				// Walks every attribute visible in the declared class, including inherited ones,
				// not those of the actual class.
				foreach (Attribute attDecl in DeclaredType.AllAttributes)
				{
					// The object's class may redefine the attribute, so its value sets are stored
					// under the local redefinition.
					Attribute attRedef = m_ob.Type.GetLocalFeatureFor<Attribute>(attDecl);
					foreach (ValueSet vaset in m_ob.GetValueSetsFor(attRedef))
					{
						// Each value set is rewrapped under the declared attribute so callers can
						// index the result by the attribute they know.
						ValueSet vasetAbs = SemanticsChecker.AbstractValueSet(vaset, attDecl);
						vasets.Add(vasetAbs);
					}
				}
				// A new collection is built on every access; repeated reads of ValueSets each pay
				// the full walk.
				return vasets;
			}
		}

		/// <summary>
		/// Gets the collection of all <see cref="ReferenceSet"/> instances of this proxy, that is with all reference sets both coming from its <see cref="Object"/> and present in the <see cref="SemiAssociation"/> instances defined in the  <see cref="Class"/> this proxy is declared for.
		/// </summary>
		public ReferenceSetCollection ReferenceSets
		{
			get
			{
				if (m_ob == null)
					return null;
				ReferenceSetCollection rfsets = new ReferenceSetCollection();
				// Same walk as ValueSets, done for the semi-associations of the declared class.
				foreach (SemiAssociation sasoDecl in DeclaredType.AllSemiAssociations)
				{
					// References are stored under the redefinition found in the object's actual
					// class.
					SemiAssociation sasoRedef = m_ob.Type.GetLocalFeatureFor<SemiAssociation>(sasoDecl);
					foreach (ReferenceSet rfset in m_ob.GetReferenceSetsFor(sasoRedef))
					{
						// Each reference set is rewrapped under the declared semi-association so
						// lookups by the abstract one work.
						ReferenceSet rfsetAbs = SemanticsChecker.AbstractReferenceSet(rfset, sasoDecl);
						rfsets.Add(rfsetAbs);
					}
				}
				return rfsets;
			}
		}

		/// <summary>
		/// Gets a sequence of all values in this proxy.
		/// </summary>
		public ValueCollection Values
		{
			get
			{
				// Flattens the values of every value set; if the proxy has no object, ValueSets is
				// null and the result is empty.
				return new ValueCollection()
				{
					from vaset in (ValueSets ?? new ValueSetCollection()) from va in vaset.Values select (Value)va
				};
			}
		}

		/// <summary>
		/// Gets a sequence of all references in this proxy.
		/// </summary>
		public ReferenceCollection References
		{
			get
			{
				return new ReferenceCollection()
				{
					from rfset in (ReferenceSets ?? new ReferenceSetCollection()) from rf in rfset.References select (Reference)rf
				};
			}
		}

		/// <summary>
		/// Gets the single <see cref="Value"/> of a given <see cref="Attribute"/> in this proxy.
		/// When the <see cref="Value"/> is notified unknown, notifies an <see cref="SemanticsException"/>.
		/// If, at the moment of the call, there is no enumerated <see cref="Value"/> instance, a new one with value of notification unknown is added.
		/// </summary>
		/// <param name="att">The attribute.</param>
		/// <returns>The (first) value instance, which may be notified null.</returns>
		public Value GetSingleValue(Attribute att)
		{
			// Each ValueSets access rebuilds the collection, so the added unknown value must reach
			// the object's own value set for the later lookup to find it.
			if (ValueSets[att].Values.Count == 0)
				ValueSets[att].AddNewUnknownValue();
			// SingleValue is read from a newly built collection, after any unknown value was added
			// above.
			return ValueSets[att].SingleValue;
		}

		public Value GetSingleValue(String strAttributeName)
		{
			// Names are resolved against the declared class, so attributes defined only in a
			// subclass cannot be found here.
			Attribute att = DeclaredType.FindAttribute(strAttributeName);
			if (att != null)
			{
				return GetSingleValue(att);
			}
			throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object proxy's declared class.");
		}

		/// <summary>
		/// Gets the collection of <see cref="Value"/> instances of a given <see cref="Attribute"/> in this proxy.
		/// </summary>
		/// <param name="att">The attribute.</param>
		/// <returns>The collection of values.</returns>
		public ValueCollection GetMultipleValues(Attribute att)
		{
			// Returns the values as held by the abstracted value sets, qualified ones included;
			// nothing is added when they are empty.
			return new ValueCollection { ValueSets.Where(vaset => vaset.Type == att).SelectMany(vaset => vaset.Values) };
		}

		/// <summary>
		/// Gets the collection of <see cref="Value"/> instances of a given <see cref="Attribute"/> in this proxy.
		/// </summary>
		/// <param name="strAttributeName">The name of the attribute to search for in the declared <see cref="Class"/>.</param>
		/// <returns>The collection of values.</returns>
		public ValueCollection GetMultipleValues(String strAttributeName)
		{
			Attribute att = DeclaredType.FindAttribute(strAttributeName);
			if (att != null)
			{
				return GetMultipleValues(att);
			}
			throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object proxy's declared class.");
		}

		/// <summary>
		/// Gets the single content of a given <see cref="Attribute"/> in this proxy.
		/// If, at the moment of the call, there is no enumerated value instance, a new one with value of notification unknown is added.
		/// </summary>
		/// <param name="att">The attribute.</param>
		/// <returns>The content.</returns>
		public object GetSingleContent(Attribute att)
		{
			// The value may be null, in which case the content is null instead of throwing.
			return GetSingleValue(att)?.Content;
		}

		/// <summary>
		/// Gets the single content of a given attribute in this proxy searched in the declared <see cref="Class"/>.
		/// If, at the moment of the call, there is no enumerated value instance, a new one with value of notification unknown is added.
		/// </summary>
		/// <param name="strAttributeName">The name of the attribute to search for in the declared <see cref="Class"/>.</param>
		/// <returns>The content of the attribute.</returns>
		public object GetSingleContent(String strAttributeName)
		{
			return GetSingleValue(strAttributeName)?.Content;
		}

		/// <summary>
		/// Gets the enumeration of contents of a given <see cref="Attribute"/>.
		/// </summary>
		/// <param name="att">The attribute.</param>
		/// <returns>The enumeration of values.</returns>
		public IEnumerable<object> GetMultipleContents(Attribute att)
		{
			// Lazy query: ValueSets is built when the query is enumerated, not when the method is
			// called.
			return from va in GetMultipleValues(att) select va.Content;
		}

		/// <summary>
		/// Gets the enumeration of contents of a given attribute searched in the declared <see cref="Class"/>.
		/// </summary>
		/// <param name="strAttributeName">The name of the attribute to search for in the declared <see cref="Class"/>.</param>
		/// <returns>The enumeration of values according to <see cref="ValueSet.Values"/>.</returns>
		public IEnumerable<object> GetMultipleContents(String strAttributeName)
		{
			Attribute att = DeclaredType.FindAttribute(strAttributeName);
			if (att != null)
			{
				return GetMultipleContents(att);
			}
			throw new SemanticsException("Can't find attribute '" + strAttributeName + "' in the object proxy's declared class.");
		}

		/// <summary>
		/// Gets the single <see cref="Reference"/> of a given <see cref="SemiAssociation"/> in this proxy.
		/// When the <see cref="Reference"/> is notified unknown, notifies an <see cref="SemanticsException"/>.
		/// If, at the moment of the call, there is no enumerated <see cref="Reference"/> instance, a link is added to the notified unknown object.
		/// </summary>
		/// <param name="saso">The semi-association, possibly an aggregation or a composition.</param>
		/// <returns>The object.</returns>
		public Reference GetSingleReference(SemiAssociation saso)
		{
			// An empty reference set is filled with a link to the unknown object before the single
			// reference is read.
			if (ReferenceSets[saso].References.Count == 0)
			{
				// A set AsPrimaryIn marks this end as the primary side, so the link goes from this
				// object to unknown; otherwise it goes the other way.
				if (saso.AsPrimaryIn != null)
					OwnerModel.AddNewLinkToUnknown(saso.Association, this.Object);
				else // other end of association
					OwnerModel.AddNewLinkFromUnknown(saso.Association, this.Object);
			}
			// Rebuilds ReferenceSets so the link just added to the model is included.
			return ReferenceSets[saso].SingleReference;
		}

		/// <summary>
		/// Gets the single <see cref="Reference"/> of a given <see cref="SemiAssociation"/> in this proxy.
		/// When the <see cref="Reference"/> is notified unknown, notifies an <see cref="SemanticsException"/>.
		/// </summary>
		/// <param name="strSemiAssociationNameOrRole">The name of the semi-association, possibly an aggregation or a composition, to search for in the declared <see cref="Class"/>.</param>
		/// <returns>The object.</returns>
		public Reference GetSingleReference(String strSemiAssociationNameOrRole)
		{
			SemiAssociation sasoAbs = DeclaredType.FindSemiAssociation(strSemiAssociationNameOrRole);
			if (sasoAbs != null)
			{
				return GetSingleReference(sasoAbs);
			}
			throw new SemanticsException("Can't find semi-association '" + strSemiAssociationNameOrRole + "' in the object proxy's declared class.");
		}

		/// <summary>
		/// Gets the object referenced by the single <see cref="Reference"/> of a given <see cref="SemiAssociation"/> in this proxy.
		/// When the <see cref="Reference"/> is notified unknown, notifies an <see cref="SemanticsException"/>.
		/// </summary>
		/// <param name="saso">The semi-association, possibly an aggregation or a composition.</param>
		/// <returns>The object.</returns>
		public Object GetReferencedObject(SemiAssociation saso)
		{
			// Opposite is the object at the other end of the link.
			return GetSingleReference(saso)?.Opposite;
		}

		/// <summary>
		/// Gets the object referenced by the single <see cref="Reference"/> of a given <see cref="SemiAssociation"/> in this proxy, means the object pointed to by the other semi-association in the association.
		/// When the <see cref="Reference"/> is unknown, notifies an <see cref="SemanticsException"/>.
		/// </summary>
		/// <param name="strSemiAssociationNameOrRole">The name of the semi-association, possibly an aggregation or a composition, to search for in the declared <see cref="Class"/>.</param>
		/// <returns>The object.</returns>
		public Object GetReferencedObject(String strSemiAssociationNameOrRole)
		{
			return GetSingleReference(strSemiAssociationNameOrRole)?.Opposite;
		}

		/// <summary>
		/// Gets the enumerated collection of the object instances referenced by the <see cref="Reference"/> instances of a given <see cref="SemiAssociation"/> in this proxy.
		/// </summary>
		/// <param name="saso">The semi-association.</param>
		/// <returns>The enumerated collection of objects.</returns>
		public ObjectCollection GetReferencedObjects(SemiAssociation saso)
		{
			// No filter is applied; every referenced object is returned, whatever its class.
			IEnumerable<Object> oo = from rf in ReferenceSets[saso].References select rf.Opposite;
			return new ObjectCollection { oo };
		}

		public ObjectCollection GetReferencedObjects(String strSemiAssociationNameOrRole)
		{
			SemiAssociation sasoAbs = DeclaredType.FindSemiAssociation(strSemiAssociationNameOrRole);
			if (sasoAbs != null)
			{
				return GetReferencedObjects(sasoAbs);
			}
			throw new SemanticsException("Can't find semi-association '" + strSemiAssociationNameOrRole + "' in the object's class.");
		}

		/// <summary>
		/// Gets the enumerated collection of the object instances referenced by all the <see cref="Reference"/> instances of the a given <see cref="SemiAssociation"/> in this proxy filtering them by a given <see cref="Class"/> the referenced object type must be equal to.
		/// </summary>
		/// <param name="saso">The semi-association.</param>
		/// <param name="clOpposite">The exact class of the referenced objects.</param>
		/// <returns>The enumerated collection of objects.</returns>
		public ObjectCollection GetReferencedObjects(SemiAssociation saso, Class clOpposite)
		{
			// Only exact class matches are kept; objects whose class descends from clOpposite are
			// left out.
			IEnumerable<Object> oo = from rf in ReferenceSets[saso].References select rf.Opposite into ob where ob.Type == clOpposite select ob;
			return new ObjectCollection { oo };
		}

		public ObjectCollection GetReferencedObjects(String strSemiAssociationNameOrRole, String strOppositeClassName)
		{
			// An unknown semi-association fails before the class lookup, so its message takes
			// priority.
			SemiAssociation sasoAbs = DeclaredType.FindSemiAssociation(strSemiAssociationNameOrRole) ??
				throw new SemanticsException("Can't find semi-association '" + strSemiAssociationNameOrRole + "' in the object's class.");
			// The class is looked up in the whole type model, not only in the declared class's
			// package.
			Class clOpposite = DeclaredType.OwnerModel.FindClass(strOppositeClassName);
			if (clOpposite != null)
			{
				return GetReferencedObjects(sasoAbs, clOpposite);
			}
			throw new SemanticsException("Can't find class '" + strOppositeClassName + "' in the type model.");
		}

		private void EnsureObjectIsValid(Object ob)
		{
			// Null always passes: a proxy may be emptied or built without an object.
			if (ob == null)
				return;
			// Cross-model objects are refused before the type is checked, so the error names the
			// model mismatch.
			if (ob.OwnerModel != OwnerModel)
				throw new SemanticsException($"Object {ob.AsText} must belong to the instance model associated to this proxy '{this.OwnerModel.AsText}'.");
			// An exact match returns early and skips the ancestor walk.
			if (ob.Type == DeclaredType)
				return;
			if (DeclaredType.IsAncestorOf(ob.Type))
				return;
			throw new SemanticsException($"Object {ob.AsText} cannot be abstracted to type {this.DeclaredType.FullyQualifiedName}.");
		}
	}
}
