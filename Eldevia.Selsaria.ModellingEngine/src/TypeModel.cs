using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine {
	/// <summary>
	/// A type model.
	/// </summary>
	/// <remarks>
	/// Type modeling allows for model extension. This means that, in addition to basic type models, that can exist and be
	/// completely specified on their own, it is possible to extend other models and reuse their types. Reused types may
	/// however not be modified, in order that this feature remains practical. The user should design an approach for
	/// achieving the common goal of each type-model family, if extension is going to be used.
	/// </remarks>
	public class TypeModel : Model {
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tmoBase">
		/// The type model on which to extend, which can be <c>null</c> indicating a basic one.
		/// </param>
		/// <param name="strGuid">
		/// The unique ID of this model.
		/// </param>
		internal TypeModel(TypeModel tmoBase, string strGuid, VersionInfo ver) : base(strGuid, ver) {
			// Every collection is created empty; simple data types are only filled by
			// CreateSimpleDataTypes, so a new model has none until that runs.
			m_pkgs = new PackageCollection();
			m_datys = new DataTypeCollection();
			m_sdatys = new SimpleDataTypeCollection();
			m_etys = new EnumeratedTypeCollection();
			m_cls = new ClassCollection();
			m_asos = new AssociationCollection();
			// A null base means a basic model; the base is fixed here and cannot be changed
			// afterwards, since the property has no setter.
			BaseTypeModel = tmoBase;
			// Both aspect fields start unassigned, so Validate treats any feature marked temporal
			// or subjective as lacking an aspect class until one is set.
			m_clTemporalAspect = null;
			m_clSubjectiveAspect = null;
		}
		/// <inheritdoc/>
		public override string Kind { get { return "Type"; } }
		/// <summary>
		/// Get a flag that indicates whether this model extends another one.
		/// </summary>
		/// <value>
		/// True if this model is an extension of another type model.
		/// </value>
		public bool IsExtended { get { return (BaseTypeModel != null); } }
		/// <inheritdoc/>
		public override long Digest {
			get {
				// The digest folds in each part as l = l * 23 + part, so it depends on the order
				// of the collections. With a base digest of 1 and two packages with digests 5 and
				// 7, the result is (1 * 23 + 5) * 23 + 7 = 651. Swapping the two packages gives a
				// different value.
				long l = base.Digest;
				// An extension depends on its base only through the hash of the base's seal
				// manifest, so changing the base changes this digest even when this model's own
				// parts stay the same.
				if (IsExtended) {
					l = (l * 23) + CryptoUtils.GetHash(BaseTypeModel.SealManifest);
				}
				foreach (Package pkg in Packages) {
					// The multiply-add runs in a long and is not checked, so with many elements it
					// wraps around instead of throwing.
					l = (l * 23) + pkg.Digest;
				}
				// Enumerated types are counted here through DataTypes. EnumeratedTypes is not
				// folded in again, so each one counts only once.
				foreach (DataType daty in DataTypes) {
					l = (l * 23) + daty.Digest;
				}
				// A class's features are not hashed here; any change to them reaches the total
				// only through cl.Digest.
				foreach (Class cl in Classes) {
					l = (l * 23) + cl.Digest;
				}
				foreach (Association aso in Associations) {
					l = (l * 23) + aso.Digest;
				}
				return l;
			}
		}
		/// <summary>
		/// Get the type model being extended.
		/// </summary>
		/// <value>
		/// The type model being extended, or <c>null</c> if <see cref="IsExtended"/> is <c>false</c>.
		/// </value>
		public TypeModel BaseTypeModel { get; }
		/// <inheritdoc/>
		public override IEnumerable<ModelElement> ModelElements {
			get {
				// Elements are yielded owners first: a package, an enumerated type before its
				// items, and a class before its specialization and features. Associations come
				// last, after both of their semi-associations have been yielded through their
				// owning classes.
				foreach (Package pkg in Packages) {
					yield return pkg;
				}
				foreach (SimpleDataType sdaty in SimpleDataTypes) {
					yield return sdaty;
				}
				foreach (EnumeratedType ety in EnumeratedTypes) {
					yield return ety;
					// Enumerated items are not kept in any model-level collection, so this is the
					// only place here where they are listed.
					foreach (EnumeratedItem eit in ety.OwnedItems) {
						yield return eit;
					}
				}
				foreach (Class cl in Classes) {
					yield return cl;
					// A class has at most one Specialization object, and it is null when nothing
					// specializes the class.
					if (cl.Specialization != null) {
						yield return cl.Specialization;
					}
					foreach (Property prop in cl.OwnedProperties) {
						yield return prop;
					}
					foreach (Attribute att in cl.OwnedAttributes) {
						yield return att;
					}
					foreach (SemiAssociation saso in cl.OwnedSemiAssociations) {
						yield return saso;
					}
				}
				foreach (Association aso in Associations) {
					yield return aso;
				}
			}
		}
		/// <summary>
		/// Get the package collection.
		/// </summary>
		/// <value>
		/// Collection with the model's packages.
		/// </value>
		public PackageCollection Packages { get { return m_pkgs; } }
		/// <summary>
		/// Get the non-simple data type collection.
		/// </summary>
		/// <value>
		/// Collection with the model's non-simple data types; normaly enumerable types.
		/// </value>
		public DataTypeCollection DataTypes { get { return m_datys; } }
		/// <summary>
		/// Get the simple data type collection.
		/// </summary>
		/// <value>
		/// Collection with the selsaria model's simple data types.
		/// </value>
		public SimpleDataTypeCollection SimpleDataTypes { get { return m_sdatys; } }
		/// <summary>
		/// Get the enumerated type collection.
		/// </summary>
		/// <value>
		/// Collection with the model's enumerated types.
		/// </value>
		public EnumeratedTypeCollection EnumeratedTypes { get { return m_etys; } }
		/// <summary>
		/// Get the class collection.
		/// </summary>
		/// <value>
		/// Collection with the model's types.
		/// </value>
		public ClassCollection Classes { get { return m_cls; } }
		/// <summary>
		/// Get the association collection.
		/// </summary>
		/// <value>
		/// Collection with the model's associations.
		/// </value>
		public AssociationCollection Associations { get { return m_asos; } }
		/// <summary>
		/// Get/set the class that is the temporal aspect class.
		/// </summary>
		/// <value>
		/// The temporal-aspect class of this model, or <c>null</c> if nothing is assigned. The class has to be an owner of the model.
		/// </value>
		public Class TemporalAspect {
			get { return m_clTemporalAspect; }
			set {
				// The order matters: a sealed model is rejected first, then the class must belong
				// to this model, and only then is the aspect rule checked against the base model's
				// temporal aspect.
				AvoidIfSealed();
				// The trailing true allows null here, which is how the aspect is cleared, for
				// example by DeleteClass.
				SemanticsChecker.ValidateModelPartProperty(this, value, true);
				// The base model's own aspect, or null for a basic model, is passed so the new
				// value can be checked against what the base already fixed.
				SemanticsChecker.ValidateAspectClassProperty(this, BaseTypeModel?.TemporalAspect, value);
				m_clTemporalAspect = value;
			}
		}
		/// <summary>
		/// Get/set the class that is the subjective aspect class.
		/// </summary>
		/// <value>
		/// The subjective-aspect class of this model, or <c>null</c> if nothing is assigned. The class has to be an owner of the model.
		/// </value>
		public Class SubjectiveAspect {
			get { return m_clSubjectiveAspect; }
			set {
				// This follows the same order of checks as TemporalAspect, but against the base
				// model's subjective aspect.
				AvoidIfSealed();
				SemanticsChecker.ValidateModelPartProperty(this, value, true);
				SemanticsChecker.ValidateAspectClassProperty(this, BaseTypeModel?.SubjectiveAspect, value);
				m_clSubjectiveAspect = value;
			}
		}
		/// <summary>
		/// Collection with the packages.
		/// </summary>
		protected PackageCollection m_pkgs;
		/// <summary>
		/// Collection with the non-simple data types.
		/// </summary>
		protected DataTypeCollection m_datys;
		/// <summary>
		/// Collection with the simple data types.
		/// </summary>
		protected SimpleDataTypeCollection m_sdatys;
		/// <summary>
		/// Collection with the enumerated types.
		/// </summary>
		protected EnumeratedTypeCollection m_etys;
		/// <summary>
		/// Collection with classes.
		/// </summary>
		protected ClassCollection m_cls;
		/// <summary>
		/// Collection with the model's associations.
		/// </summary>
		protected AssociationCollection m_asos;
		/// <summary>
		/// The class that is the temporal aspect class in this model indicator class.
		/// </summary>
		protected Class m_clTemporalAspect;
		/// <summary>
		/// The class that is the subjective aspect class in this model indicator class.
		/// </summary>
		protected Class m_clSubjectiveAspect;
		/// <inheritdoc/>
		public override ValidationResults Validate() {
			ValidationResults vr = new ValidationResults(this);
			// With no temporal aspect class set, any class that has a temporal-marked feature is
			// reported. Only owned features are checked, so an inherited marked feature is
			// reported once, on the class that declares it.
			if (TemporalAspect == null) {
				foreach (Class cl in Classes) {
					ValidateAspectMark(cl, cl.OwnedProperties, feat => feat.IsTemporal, "temporal", vr);
					ValidateAspectMark(cl, cl.OwnedAttributes, feat => feat.IsTemporal, "temporal", vr);
					ValidateAspectMark(cl, cl.OwnedSemiAssociations, feat => feat.IsTemporal, "temporal", vr);
				}
			} else {
				// With an aspect class set, only that class is checked, including its inherited
				// features through the All* collections, for marked features that cannot be empty.
				ValidateAspectNonNullableMarkedFeatures(TemporalAspect, TemporalAspect.AllProperties, "temporal", vr);
				ValidateAspectNonNullableMarkedFeatures(TemporalAspect, TemporalAspect.AllAttributes, "temporal", vr);
				ValidateAspectNonNullableMarkedFeatures(TemporalAspect, TemporalAspect.AllSemiAssociations, "temporal", vr);
			}
			if (SubjectiveAspect == null) {
				foreach (Class cl in Classes) {
					ValidateAspectMark(cl, cl.OwnedProperties, feat => feat.IsSubjective, "subjective", vr);
					ValidateAspectMark(cl, cl.OwnedAttributes, feat => feat.IsSubjective, "subjective", vr);
					ValidateAspectMark(cl, cl.OwnedSemiAssociations, feat => feat.IsSubjective, "subjective", vr);
				}
			} else {
				ValidateAspectNonNullableMarkedFeatures(SubjectiveAspect, SubjectiveAspect.AllProperties, "subjective", vr);
				ValidateAspectNonNullableMarkedFeatures(SubjectiveAspect, SubjectiveAspect.AllAttributes, "subjective", vr);
				ValidateAspectNonNullableMarkedFeatures(SubjectiveAspect, SubjectiveAspect.AllSemiAssociations, "subjective", vr);
			}
			// These checks only add info messages; none of them throws or blocks saving.
			return vr;
		}
		private bool ValidateAspectNonNullableMarkedFeatures(Class clAspect, IEnumerable<Feature> feats, string strAspectName, ValidationResults vr) {
			// A feature counts if it is marked as either aspect, not only the aspect being
			// checked. A minimum cardinality of 1 or more triggers the message, even though its
			// text says "greater than one".
			if (feats.Any(feat => (feat.IsTemporal || feat.IsSubjective) && (feat.Cardinality.Minimum > 0))) {
				vr.AddInfoMessage(clAspect, "The {0} aspect class {1} has temporal or subjective features with minimum cardinality greater than one, which produces an infinite regress on instantiation.",
						strAspectName, clAspect.FullyQualifiedName);
				return false;
			}
			return true;
		}
		private bool ValidateAspectMark(Class clOwner, IEnumerable<Feature> feats, Func<Feature, bool> fIsAspect, string strAspectName, ValidationResults vr) {
			// This reports at most one message per class and feature kind, no matter how many of
			// its features are marked.
			if (feats.Any(feat => fIsAspect.Invoke(feat))) {
				vr.AddInfoMessage(clOwner, "Class {0} contains features marked as {1}, but no class has been specified as {1} aspect in the model.",
						clOwner.FullyQualifiedName, strAspectName);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Find possible routes between two classes within the selsaria model.
		/// </summary>
		/// <param name="clSource">
		/// The starting class.
		/// </param>
		/// <param name="clTarget">
		/// The terminating class.
		/// </param>
		/// <param name="iMaxHopCount">
		/// The maximum number of semi-associations a route can have. Penalties are added for crossing subclass boundaries.
		/// </param>
		/// <returns>
		/// Results information about the routes found.
		/// </returns>
		public FindRoutesBetweenClassesResults FindRoutes(Class clSource, Class clTarget, int iMaxHopCount) {
			// The results object carries the source, target and hop limit. RouteFinder fills it in
			// place, and the same object is returned.
			FindRoutesBetweenClassesResults fr = new FindRoutesBetweenClassesResults(this, clSource, clTarget, iMaxHopCount);
			RouteFinder rfder = new RouteFinder();
			rfder.FindRoutes(fr);
			return fr;
		}
		/// <summary>
		/// Find a specific data type within this type model, given its simple or fully qualified name.
		/// </summary>
		/// <param name="strName">
		/// The name of the data type to find. May be a simple name or a fully qualified one, depending on whether it has embedded dots or not.
		/// </param>
		/// <returns>
		/// The data type with the given name, or <c>null</c> if this model does not contain one with the given name.
		/// </returns>
		public DataType FindDataType(string strName) {
			// Any dot makes the name a fully qualified one. Matching ignores case, and the first
			// match in collection order wins.
			if (strName.Contains(".")) {
				return DataTypes.FirstOrDefault(daty => daty.FullyQualifiedName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			}
			// A simple name must be a valid identifier; checking here stops bad input before the
			// lookup instead of just returning null.
			SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);
			// DataTypes holds both simple and enumerated types, so a simple name can match either
			// kind.
			return DataTypes.FirstOrDefault(daty => daty.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
		}
		/// <summary>
		/// Add a new package to the modelling project.
		/// </summary>
		/// <param name="pkgOwner">
		/// The package that will own this new one. Can be <c>null</c>, meaning the new one will be a root package.
		/// </param>
		/// <param name="strName">
		/// The program-level name of this package. Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <returns>
		/// The newly-created <see cref="Package"/> object, so that its properties can be further set.
		/// </returns>
		public Package AddNewPackage(Package pkgOwner, string strName) {
			return AddNewPackage(pkgOwner, NewMultilingualString(strName));
		}
		/// <summary>
		/// Add a new package to the modelling project.
		/// </summary>
		/// <param name="pkgOwner">
		/// The package that will own this new one. Can be <c>null</c>, meaning the new one will be a root package.
		/// </param>
		/// <param name="mlstrName">
		/// The program-level name of this package. Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <returns>
		/// The newly-created <see cref="Package"/> object, so that its properties can be further set.
		/// </returns>
		public Package AddNewPackage(Package pkgOwner, MultilingualString mlstrName) {
			// The name is checked within its owner's namespace before the package is created, so a
			// name that fails the check uses up no new id.
			AvoidIfSealed();
			NamespaceChecker.ValidatePackage(this, null, pkgOwner, mlstrName);
			Package pkg = Package.Create(this, GetNewId(), pkgOwner, mlstrName);
			// A package is always listed in the model's flat collection, including sub-packages.
			// Nesting is recorded only through the owner's SubPackages.
			m_pkgs.Add(pkg);
			if (pkgOwner != null) {
				pkgOwner.SubPackages.Add(pkg);
			}
			return pkg;
		}
		/// <summary>
		/// Delete an existing package from the selsaria model.
		/// </summary>
		/// <param name="pkg">
		/// The package to delete.
		/// </param>
		public void DeletePackage(Package pkg) {
			AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(this, pkg, false);
			// Tags are removed before the cascade, while the package and its contents are still
			// linked.
			pkg.UnTagAllAndDependents();
			// this are cascade deletes, and will most likely end with another call to the same method BUT in a really safe manner
			while (pkg.SubPackages.Count > 0) {
				DeletePackage(pkg.SubPackages.ElementAt(0));
			}
			// Enumerated types and classes are only unassigned from the package, not deleted, so
			// they stay in the model without a package.
			while (pkg.EnumeratedTypes.Count > 0) {
				pkg.UnAssign(pkg.EnumeratedTypes.ElementAt(0));
			}
			while (pkg.Classes.Count > 0) {
				pkg.UnAssign(pkg.Classes.ElementAt(0));
			}
			// at this point the package should be standing on its own, so we can proceed with the real work
			if (pkg.Owner != null) {
				// The package is removed from its owner's SubPackages before the model's
				// collection, and only once it holds nothing.
				pkg.Owner.SubPackages.Remove(pkg.Key);
			}
			m_pkgs.Remove(pkg.Key);
		}
		/// <summary>
		/// Find a specific package within this type model, given its simple or fully qualified name.
		/// </summary>
		/// <param name="strName">
		/// The name of the package to find. May be either a fully qualified name or a "simple" program-level name. First, the simple name is attempted,
		/// and if nothing is found and there are embedded dots, the name may be a fully qualified one, and is searched for.
		/// </param>
		/// <returns>
		/// The package with the given name, or <c>null</c> if this model does not contain one with the given name.
		/// </returns>
		public Package FindPackage(string strName) {
			// For names with dots, only the fully qualified name is tried, with no fallback to
			// FullName or Name.
			if (strName.Contains(".")) {
				return Packages.FirstOrDefault(pkg => pkg.FullyQualifiedName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			}
			SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);
			// FullName is tried before Name, so a match on FullName wins over a package whose
			// plain Name is the same.
			Package pkg = Packages.FirstOrDefault(pkg => pkg.FullName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			if (pkg != null) {
				return pkg;
			}
			// Packages already holds every package, so this scan by Name already covers nested
			// ones. The FindSubPackage walk below runs only when that scan found nothing.
			pkg = Packages.FirstOrDefault(pkg => pkg.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			if (pkg == null) {
				foreach (Package pkgChild in Packages) {
					pkg = pkgChild.FindSubPackage(strName);
					if (pkg != null) {
						break;
					}
				}
			}
			return pkg;
		}
		/// <summary>
		/// Add a new enumerated type to this type model.
		/// </summary>
		/// <param name="etyGeneralized">
		/// The generalized enumerated type. Can be <c>null</c>, meaning the new one will be a root enumerated type.
		/// </param>
		/// <param name="strName">
		/// The program-level name of this enumerated type. Must conform to the usual identifier rules
		/// (see <see cref="Model.IsValidIdentifier(string)"/>), have at least 1 character and at most 256 chars.
		/// </param>
		/// <param name="pkg">
		/// The package to add the new type to, or <c>null</c> if this is not to be assigned to a package.
		/// </param>
		/// <returns>
		/// The newly-created <see cref="EnumeratedType"/> object, so that its properties can be further set.
		/// </returns>
		public EnumeratedType AddNewEnumeratedType(EnumeratedType etyGeneralized, string strName, Package pkg) {
			return AddNewEnumeratedType(etyGeneralized, NewMultilingualString(strName), pkg);
		}
		/// <summary>
		/// Add a new enumerated type to this type model.
		/// </summary>
		/// <param name="etyGeneralized">
		/// The generalized enumerated type. Can be <c>null</c>, meaning the new one will be a root enumerated type.
		/// </param>
		/// <param name="mlstrName">
		/// The program-level name of this enumerated type. Must conform to the usual identifier rules
		/// (see <see cref="Model.IsValidIdentifier(string)"/>)..
		/// </param>
		/// <param name="pkg">
		/// The package to add the new type to, or <c>null</c> if this is not to be assigned to a package.
		/// </param>
		/// <returns>
		/// The newly-created <see cref="EnumeratedType"/> object, so that its properties can be further set.
		/// </returns>
		public EnumeratedType AddNewEnumeratedType(EnumeratedType etyGeneralized, MultilingualString mlstrName, Package pkg) {
			AvoidIfSealed();
			// Packageable types share one namespace per package, or the root namespace when pkg is
			// null.
			NamespaceChecker.ValidatePackageableType(this, null, pkg, mlstrName);
			EnumeratedType ety = EnumeratedType.Create(this, GetNewId(), etyGeneralized, mlstrName);
			// The type's Package is set before it is added to the package's collection, so both
			// sides agree.
			ety.Package = pkg;
			pkg?.EnumeratedTypes.Add(ety);
			m_etys.Add(ety);
			// Each enumerated type is stored in both EnumeratedTypes and DataTypes, and
			// DeleteEnumeratedType must remove it from both.
			m_datys.Add(ety);
			if (etyGeneralized != null) {
				// The link to the generalized type is kept in both directions:
				// EnumeratedType.Create is given the general type, and the general type lists this
				// one here.
				etyGeneralized.SpecializedEnumeratedTypes.Add(ety);
			}
			return ety;
		}
		/// <summary>
		/// Add a new enumerated type to this type model, without it being part of a package.
		/// </summary>
		/// <param name="etyGeneralized">
		/// The generalized enumerated type. Can be <c>null</c>, meaning the new one will be a root enumerated type.
		/// </param>
		/// <param name="strName">
		/// The program-level name of this enumerated type. Must conform to the usual identifier rules
		/// (see <see cref="Model.IsValidIdentifier(string)"/>), have at least 1 character and at most 256 chars.
		/// </param>
		/// <returns>
		/// The newly-created <see cref="EnumeratedType"/> object, so that its properties can be further set.
		/// </returns>
		public EnumeratedType AddNewEnumeratedType(EnumeratedType etyGeneralized, string strName) {
			return AddNewEnumeratedType(etyGeneralized, strName, null);
		}
		/// <summary>
		/// Add a new enumerated type to this type model, without it being part of a package.
		/// </summary>
		/// <param name="etyGeneralized">
		/// The generalized enumerated type. Can be <c>null</c>, meaning the new one will be a root enumerated type.
		/// </param>
		/// <param name="mlstrName">
		/// The program-level name of this enumerated type. Must conform to the usual identifier rules
		/// (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <returns>
		/// The newly-created <see cref="EnumeratedType"/> object, so that its properties can be further set.
		/// </returns>
		public EnumeratedType AddNewEnumeratedType(EnumeratedType etyGeneralized, MultilingualString mlstrName) {
			return AddNewEnumeratedType(etyGeneralized, mlstrName, null);
		}
		/// <summary>
		/// Delete the selected enumerated type, removing all basic-type model elements that depend of it.
		/// </summary>
		/// <param name="ety">
		/// The enumerated type to delete from this model.
		/// </param>
		public void DeleteEnumeratedType(EnumeratedType ety) {
			AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(this, ety, false);
			// Deletion is refused rather than cascaded while any specialization or attribute still
			// refers to this type, so the model is left unchanged when it throws.
			if (ety.SpecializedEnumeratedTypes.Count > 0) {
				throw new SemanticsException("This enumerated type cannot be deleted because there are other enumerated types that specialize from it.");
			}
			if (ety.AttributesOfThis.Count > 0) {
				throw new SemanticsException("This enumerated type cannot be deleted because there are attributes that refer to it.");
			}
			// Tags are removed only after both refusals are past, so a refused delete leaves the
			// tags in place.
			ety.UnTagAllAndDependents();
			if (ety.GeneralizedEnumeratedType != null) {
				ety.GeneralizedEnumeratedType.SpecializedEnumeratedTypes.Remove(ety.Key);
			}
			if (ety.Package != null) {
				ety.Package.EnumeratedTypes.Remove(ety.Key);
			}
			// Removal is by key, matching how the type was added to both collections.
			m_datys.Remove(ety.Key);
			m_etys.Remove(ety.Key);
		}
		/// <summary>
		/// Find a specific enumerated type within this type model, given its simple or fully qualified name.
		/// </summary>
		/// <param name="strName">
		/// The name of the enumerated type to find. May be a simple name or a fully qualified one, depending on whether it has embedded dots or not.
		/// </param>
		/// <returns>
		/// The enumerated type with the given name, or <c>null</c> if this model does not contain one with the given name.
		/// </returns>
		public EnumeratedType FindEnumeratedType(string strName) {
			if (strName.Contains(".")) {
				return EnumeratedTypes.FirstOrDefault(ety => ety.FullyQualifiedName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			}
			SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);
			return EnumeratedTypes.FirstOrDefault(ety => ety.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
		}
		/// <summary>
		/// Add a new class to this type model.
		/// </summary>
		/// <param name="strName">
		/// The program-level name of this class. Must conform to the usual identifier rules
		/// (see <see cref="Model.IsValidIdentifier(string)"/>), have at least 1 character and at most 256 chars.
		/// </param>
		/// <param name="bIsAbstract">
		/// Flag indicating whether this is going to be an abstract class or not.
		/// </param>
		/// <param name="pkg">
		/// The package that is going to own this class, or <c>null</c> if this is going to be a root class.
		/// </param>
		/// <returns>
		/// The newly created class.
		/// </returns>
		public Class AddNewClass(string strName, bool bIsAbstract, Package pkg) {
			return AddNewClass(NewMultilingualString(strName), bIsAbstract, pkg);
		}
		/// <summary>
		/// Add a new class to this type model.
		/// </summary>
		/// <param name="mlstrName">
		/// The program-level name of this class. Must conform to the usual identifier rules.
		/// (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="bIsAbstract">
		/// Flag indicating whether this is going to be an abstract class or not.
		/// </param>
		/// <param name="pkg">
		/// The package that is going to own this class, or <c>null</c> if this is going to be a root class.
		/// </param>
		/// <returns>
		/// The newly created class.
		/// </returns>
		public Class AddNewClass(MultilingualString mlstrName, bool bIsAbstract, Package pkg) {
			AvoidIfSealed();
			NamespaceChecker.ValidatePackageableType(this, null, pkg, mlstrName);
			Class cl = Class.Create(this, GetNewId(), mlstrName, bIsAbstract);
			cl.Package = pkg;
			pkg?.Classes.Add(cl);
			m_cls.Add(cl);
			return cl;
		}
		/// <summary>
		/// Add a new class to this type model, without it being part of a package.
		/// </summary>
		/// <param name="strName">
		/// The program-level name of this class. Must conform to the usual identifier rules
		/// (see <see cref="Model.IsValidIdentifier(string)"/>), have at least 1 character and at most 256 chars.
		/// </param>
		/// <param name="bIsAbstract">
		/// Flag indicating whether this is going to be an abstract class or not.
		/// </param>
		/// <returns>
		/// The newly created class.
		/// </returns>
		public Class AddNewClass(string strName, bool bIsAbstract) {
			return AddNewClass(NewMultilingualString(strName), bIsAbstract);
		}
		/// <summary>
		/// Add a new class to this type model, without it being part of a package.
		/// </summary>
		/// <param name="mlstrName">
		/// The program-level name of this class. Must conform to the usual identifier rules.
		/// (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="bIsAbstract">
		/// Flag indicating whether this is going to be an abstract class or not.
		/// </param>
		/// <returns>
		/// The newly created class.
		/// </returns>
		public Class AddNewClass(MultilingualString mlstrName, bool bIsAbstract) {
			return AddNewClass(mlstrName, bIsAbstract, null);
		}
		/// <summary>
		/// Delete the selected clas, removing all basic-type model elements that depend of it.
		/// </summary>
		/// <param name="cl">
		/// The class to delete from this model.
		/// </param>
		public void DeleteClass(Class cl) {
			AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(this, cl, false);
			// Here Specialization being non-null is taken to mean other classes specialize this
			// one. Such a class cannot be deleted until they are removed.
			if (cl.Specialization != null) {
				throw new SemanticsException("This class cannot be deleted because there are other classes that specialize from it.");
			}
			// Any owned semi-association blocks deletion, so associations must be deleted first,
			// through DeleteAssociation.
			if (cl.OwnedSemiAssociations.Count > 0) {
				throw new SemanticsException("This class cannot be deleted because it is associated to others.");
			}
			cl.UnTagAllAndDependents();
			// An aspect reference is cleared before the class goes. It is set through the
			// property, so the usual checks still run, with null allowed.
			if (cl.IsTemporalAspect) {
				cl.OwnerModel.TemporalAspect = null;
			}
			if (cl.IsSubjectiveAspect) {
				cl.OwnerModel.SubjectiveAspect = null;
			}
			// This loop runs backwards because RemoveSpecializedClassOrDelete can remove entries
			// from Generalizations while it runs.
			for (int ixGen = cl.Generalizations.Count - 1; ixGen >= 0; ixGen--) {
				cl.Generalizations.ElementAt(ixGen).RemoveSpecializedClassOrDelete(cl);
			}
			if (cl.Package != null) {
				cl.Package.Classes.Remove(cl.Key);
			}
			m_cls.Remove(cl.Key);
		}
		/// <summary>
		/// Find a specific class within this type model, given its simple or fully qualified name.
		/// </summary>
		/// <param name="strName">
		/// The name of the class to find. May be a simple name or a fully qualified one, depending on whether it has embedded dots or not.
		/// </param>
		/// <returns>
		/// The class with the given name, or <c>null</c> if this model does not contain one with the given name.
		/// </returns>
		public Class FindClass(string strName) {
			if (strName.Contains(".")) {
				// Any dot makes the name fully qualified. Matching ignores case, and the first
				// match wins.
				return Classes.FirstOrDefault(cl => cl.FullyQualifiedName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			}
			SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);
			return Classes.FirstOrDefault(cl => cl.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
		}
		/// <summary>
		/// Add a new association to this model, between two classes.
		/// </summary>
		/// <param name="clPrimary">
		/// The primary class of this association, whose secondary class semi-association will get <paramref name="cardSecondary"/> as its cardinality.
		/// </param>
		/// <param name="strNamePrimary">
		/// The program-level name of the primary semi-association of this association.
		/// Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="cardPrimary">
		/// The cardinality of the primary class' own semi-association.
		/// </param>
		/// <param name="clSecondary">
		/// The secondary class of this association, whose primary semi-association will get <paramref name="cardPrimary"/> as its cardinality.
		/// </param>
		/// <param name="strNameSecondary">
		/// The program-level name of the secondary semi-association of this association.
		/// Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="cardSecondary">
		/// The cardinality of the secondary class' own semi-association.
		/// </param>
		/// <returns>
		/// The newly created association.
		/// </returns>
		public Association AddNewAssociation(Class clPrimary, string strNamePrimary, Cardinality cardPrimary, Class clSecondary, string strNameSecondary,
				Cardinality cardSecondary) {
			return AddNewAssociation(clPrimary, NewMultilingualString(strNamePrimary), cardPrimary, clSecondary, NewMultilingualString(strNameSecondary),
					cardSecondary);
		}
		/// <summary>
		/// Add a new association to this model, between two classes.
		/// </summary>
		/// <param name="clPrimary">
		/// The primary class of this association, whose secondary class semi-association will get <paramref name="cardSecondary"/> as its cardinality.
		/// </param>
		/// <param name="mlstrNamePrimary">
		/// The program-level name of the primary semi-association of this association.
		/// Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="cardPrimary">
		/// The cardinality of the primary class' own semi-association.
		/// </param>
		/// <param name="clSecondary">
		/// The secondary class of this association, whose primary semi-association will get <paramref name="cardPrimary"/> as its cardinality.
		/// </param>
		/// <param name="mlstrNameSecondary">
		/// The program-level name of the secondary semi-association of this association.
		/// Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="cardSecondary">
		/// The cardinality of the secondary class' own semi-association.
		/// </param>
		/// <returns>
		/// The newly created association.
		/// </returns>
		public Association AddNewAssociation(Class clPrimary, MultilingualString mlstrNamePrimary, Cardinality cardPrimary, Class clSecondary,
				MultilingualString mlstrNameSecondary, Cardinality cardSecondary) {
			AvoidIfSealed();
			// Both names are checked in their owning classes before anything is created, so a
			// clash leaves no half-built association.
			NamespaceChecker.ValidateFeature(clPrimary, null, mlstrNamePrimary);
			NamespaceChecker.ValidateFeature(clSecondary, null, mlstrNameSecondary);
			// Each semi-association is owned by one class and points at the other class. Three new
			// ids are used: primary, secondary, then the association.
			SemiAssociation saPrimary = SemiAssociation.Create(clPrimary, GetNewId(), null, mlstrNamePrimary, cardPrimary, clSecondary);
			SemiAssociation saSecondary = SemiAssociation.Create(clSecondary, GetNewId(), null, mlstrNameSecondary, cardSecondary, clPrimary);
			Association aso = Association.Create(this, GetNewId(), saPrimary, saSecondary);
			clPrimary.OwnedSemiAssociations.Add(saPrimary);
			// Linking back to the association happens only after the association exists, because
			// Create needs both semi-associations first.
			saPrimary.AsPrimaryIn = aso;
			clSecondary.OwnedSemiAssociations.Add(saSecondary);
			saSecondary.AsSecondaryIn = aso;
			m_asos.Add(aso);
			return aso;
		}
		/// <summary>
		/// Add a new unary symmetric association to this model, to participate a class.
		/// </summary>
		/// <param name="clParticipant">
		/// The participant class, whose secondary semi-association will get <paramref name="card"/> as its cardinality.
		/// </param>
		/// <param name="strName">
		/// The program-level name of the primary (= secondary, since it is unary) semi-association of this association.
		/// Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="card">
		/// The cardinality of the class' own semi-association.
		/// </param>
		/// <returns>
		/// The newly created association.
		/// </returns>
		public Association AddNewSymmetricUnaryAssociation(Class clParticipant, string strName, Cardinality card) {
			return AddNewSymmetricUnaryAssociation(clParticipant, NewMultilingualString(strName), card);
		}
		/// <summary>
		/// Add a new unary symmetric association to this model, to participate a class.
		/// </summary>
		/// <param name="clParticipant">
		/// The participant class, whose secondary semi-association will get <paramref name="card"/> as its cardinality.
		/// </param>
		/// <param name="mlstrName">
		/// The program-level name of the primary (= secondary, since it is unary) semi-association of this association.
		/// Must conform to the usual identifier rules (see <see cref="Model.IsValidIdentifier(string)"/>).
		/// </param>
		/// <param name="card">
		/// The cardinality of the class' own semi-association.
		/// </param>
		/// <returns>
		/// The newly created association.
		/// </returns>
		public Association AddNewSymmetricUnaryAssociation(Class clParticipant, MultilingualString mlstrName, Cardinality card) {
			AvoidIfSealed();
			NamespaceChecker.ValidateFeature(clParticipant, null, mlstrName);
			// The single semi-association is owned by the class and also points at that same
			// class.
			SemiAssociation sa = SemiAssociation.Create(clParticipant, GetNewId(), null, mlstrName, card, clParticipant);
			// The same semi-association serves as both primary and secondary. DeleteAssociation
			// checks this so it does not remove it twice.
			Association aso = Association.Create(this, GetNewId(), sa, sa);
			clParticipant.OwnedSemiAssociations.Add(sa);
			sa.AsPrimaryIn = aso;
			sa.AsSecondaryIn = aso;
			m_asos.Add(aso);
			return aso;
		}
		/// <summary>
		/// Delete the selected association from the model.
		/// </summary>
		/// <param name="aso">
		/// The association to delete.
		/// </param>
		public void DeleteAssociation(Association aso) {
			AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(this, aso, false);
			// Deletion is refused while either end has redefinitions in descendant classes, so no
			// redefinition is left pointing at a removed end.
			if (aso.Primary.Redefinitions.Count > 0 || aso.Secondary.Redefinitions.Count > 0) {
				throw new SemanticsException("A semi-association of this association is redefined in descendant classes. Delete the redefinitions first.");
			}
			aso.UnTagAllAndDependents();
			// For a unary association both ends are the same object, so only one removal is made.
			if (aso.Secondary != aso.Primary) {
				aso.Secondary.Owner.OwnedSemiAssociations.Remove(aso.Secondary.Key);
			}
			aso.Primary.Owner.OwnedSemiAssociations.Remove(aso.Primary.Key);
			// If an end was itself a redefinition, it is taken off its original's list so the
			// original stays deletable.
			if (aso.Primary.RedefinedOriginal != null) {
				aso.Primary.RedefinedOriginal.Redefinitions.Remove(aso.Primary.Key);
			}
			if (aso.Secondary.RedefinedOriginal != null) {
				aso.Secondary.RedefinedOriginal.Redefinitions.Remove(aso.Secondary.Key);
			}
			m_asos.Remove(aso.Key);
		}
		/// <summary>
		/// Find a specific association within this type model, given its simple or fully qualified name.
		/// </summary>
		/// <param name="strName">
		/// The name of the association to find. May be a simple name or a fully qualified one, depending on
		/// whether it has embedded dots or not.
		/// </param>
		/// <returns>
		/// The association with the given name, or <c>null</c> if this model does not contain one with the given name.
		/// </returns>
		public Association FindAssociation(string strName) {
			if (strName.Contains(".")) {
				return Associations.FirstOrDefault(aso => aso.FullyQualifiedName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			}
			SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);
			// For a simple name, association names are tried first, then the names of the
			// semi-associations, which give back the association they belong to.
			Association aso = Associations.FirstOrDefault(aso => aso.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			if (aso == null) {
				// Semi-associations are found through their owning classes; ?. yields null when no
				// name matches.
				aso = Classes.SelectMany(cl => cl.OwnedSemiAssociations)
					.FirstOrDefault(saso => saso.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase))?.Association;
			}
			return aso;
		}
		/// <summary>
		/// Get the base type model, through all base type model layers, given its unique GUID.
		/// </summary>
		/// <param name="strGuid">
		/// The GUID identifying the base type-model.
		/// </param>
		/// <returns>
		/// The type model layer that corresponds to the sought GUID.
		/// </returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the sought GUID is not available in this selsaria model or through its base ones.
		/// </exception>
		internal TypeModel GetBaseTypeModelFromGuid(string strGuid) {
			// The chain is walked from this model through each base until the GUID matches.
			// Reaching the end of the chain throws instead of returning null.
			if (strGuid == m_strGuid) {
				return this;
			}
			TypeModel tmoBase = BaseTypeModel;
			while (true) {
				if (tmoBase == null) {
					throw new System.InvalidOperationException($"The guid {strGuid} cannot be found in the base type model chain.");
				}
				if (tmoBase.Guid == strGuid) {
					return tmoBase;
				}
				tmoBase = tmoBase.BaseTypeModel;
			}
		}
		internal void CreateSimpleDataTypes() {
			// The simple types get fixed negative ids from -1 to -5, so they never collide with
			// ids handed out by GetNewId for ordinary elements.
			m_sdatys.Clear();
			m_sdatys.Add(SimpleDataType.Create(this, -1, BaseDataType.Boolean, "Boolean", "Values may only be true or false."));
			m_sdatys.Add(SimpleDataType.Create(this, -2, BaseDataType.Number, "Number", "Values are real numbers; integer or not; positive, zero or negative."));
			m_sdatys.Add(SimpleDataType.Create(this, -3, BaseDataType.Time, "Time",
					"Values are time points of variable precision, and not limited to the usual scheme of days, months, years, hours, minutes and seconds."));
			m_sdatys.Add(
					SimpleDataType.Create(this, -4, BaseDataType.Text, "Text", "Values are character strings of arbitrary length, including zero length (i.e. empty strings)."));
			m_sdatys.Add(SimpleDataType.Create(this, -5, BaseDataType.Data, "Data", "Values are raw, uninterpreted data (i.e. byte lists) of arbitrary length, including zero length."));
			// DataTypes is cleared as well and refilled with only the simple types, so any
			// enumerated types it held are dropped from it. This should be called before
			// enumerated types are added or loaded.
			m_datys.Clear();
			m_datys.Add(m_sdatys);
		}
		/// <summary>
		/// Load a previously saved package into the type-model persistency subsystem.
		/// </summary>
		/// <param name="strBaseModelGuid">
		/// The Guid of the type-model that introduced this package in its own model. If it is the same as this model's one, then
		/// the package is an original one, and, if it isn't, then it was inherited from elsewhere.
		/// </param>
		/// <param name="iId">
		/// The unique ID within the base model that introduced this package.
		/// </param>
		/// <param name="pkgOwner">
		/// This package' owner package, or <c>null</c> if it is owned directly by the model.
		/// </param>
		/// <param name="mlstrName">
		/// The package's name.
		/// </param>
		/// <param name="mlstrDescription">
		/// The loaded description.
		/// </param>
		/// <returns>
		/// The newly created and loaded package.
		/// </returns>
		internal Package LoadPackage(string strBaseModelGuid, int iId, Package pkgOwner, MultilingualString mlstrName, MultilingualString mlstrDescription) {
			AvoidIfSealed();
			NamespaceChecker.ValidatePackage(this, null, pkgOwner, mlstrName);
			// The ids of loaded elements belong to the model named by the GUID, which may be a
			// base model. A GUID not found in the chain throws before anything is added.
			Package pkg = Package.Load(this, GetBaseTypeModelFromGuid(strBaseModelGuid), iId, pkgOwner, mlstrName);
			pkg.DescriptionML = mlstrDescription;
			m_pkgs.Add(pkg);
			if (pkgOwner != null) {
				pkgOwner.SubPackages.Add(pkg);
			}
			// IsLoading is cleared only after the element is fully linked into the model.
			pkg.IsLoading = false;
			return pkg;
		}
		/// <summary>
		/// Load a previously saved enumerated type into the type-model persistency subsystem.
		/// </summary>
		/// <param name="strBaseModelGuid">
		/// The Guid of the type-model that introduced this enumerated type in its own model. If it is the same as this model's one, then
		/// the enumerated type is an original one, and, if it isn't, then it was inherited from elsewhere.
		/// </param>
		/// <param name="iId">
		/// The unique ID within the base model that introduced this enumerated type.
		/// </param>
		/// <param name="etyGeneralized">
		/// This enumerated type' generalized type, or <c>null</c> if it is a root type.
		/// </param>
		/// <param name="mlstrName">
		/// The name of the enumerated type.
		/// </param>
		/// <param name="mlstrDefinition">
		/// The loaded definition.
		/// </param>
		/// <returns>
		/// The newly created and loaded enumerated type.
		/// </returns>
		internal EnumeratedType LoadEnumeratedType(string strBaseModelGuid, int iId, EnumeratedType etyGeneralized, MultilingualString mlstrName,
				MultilingualString mlstrDefinition) {
			AvoidIfSealed();
			// A loaded type is always checked in the root namespace, since no package is passed;
			// any package assignment is left to later code.
			NamespaceChecker.ValidatePackageableType(this, null, null, mlstrName);
			EnumeratedType ety = EnumeratedType.Load(this, GetBaseTypeModelFromGuid(strBaseModelGuid), iId, etyGeneralized, mlstrName);
			ety.DefinitionML = mlstrDefinition;
			m_etys.Add(ety);
			m_datys.Add(ety);
			if (etyGeneralized != null) {
				etyGeneralized.SpecializedEnumeratedTypes.Add(ety);
			}
			ety.IsLoading = false;
			return ety;
		}
		/// <summary>
		/// Load a previously saved class into the type-model persistency subsystem.
		/// </summary>
		/// <param name="strBaseModelGuid">
		/// The Guid of the type-model that introduced this class in its own model. If it is the same as this model's one, then
		/// the class is an original one, and, if it isn't, then it was inherited from elsewhere.
		/// </param>
		/// <param name="iId">
		/// The unique ID within the base model that introduced this class.
		/// </param>
		/// <param name="mlstrName">
		/// The unique name of the class.
		/// </param>
		/// <param name="bIsAbstract">
		/// Flag indicating whether this class is abstract or not.
		/// </param>
		/// <param name="mlstrDefinition">
		/// The loaded definition.
		/// </param>
		/// <returns>
		/// The newly created and loaded class.
		/// </returns>
		internal Class LoadClass(string strBaseModelGuid, int iId, MultilingualString mlstrName, bool bIsAbstract, MultilingualString mlstrDefinition) {
			AvoidIfSealed();
			NamespaceChecker.ValidatePackageableType(this, null, null, mlstrName);
			Class cl = Class.Load(this, GetBaseTypeModelFromGuid(strBaseModelGuid), iId, mlstrName, bIsAbstract);
			cl.DefinitionML = mlstrDefinition;
			m_cls.Add(cl);
			cl.IsLoading = false;
			return cl;
		}
		/// <summary>
		/// Load a previously saved association into the type-model persistency subsystem.
		/// </summary>
		/// <param name="strBaseModelGuid">
		/// The Guid of the type-model that introduced this collection in its own model. If it is the same as this model's one, then
		/// the class is an original one, and, if it isn't, then it was inherited from elsewhere.
		/// </param>
		/// <param name="iId">
		/// The unique ID within the base model that introduced this collection.
		/// </param>
		/// <param name="sasoPrimary">
		/// The primary semi-association of this association. The primary semi-association's secondary class and
		/// cardinality will be used to set the secondary's secondary class and cardinality. The primary
		/// semi-association's owner class is the association' primary class.
		/// </param>
		/// <param name="sasoSecondary">
		/// The secondary semi-association of this association. The secondary semi-association's secondary class and
		/// cardinality will be used to set the primary's secondary class and cardinality. The secondary
		/// semi-association's owner class is the association' secondary class.
		/// </param>
		/// <returns>
		/// The newly created and loaded association.
		/// </returns>
		internal Association LoadAssociation(string strBaseModelGuid, int iId, SemiAssociation sasoPrimary, SemiAssociation sasoSecondary) {
			AvoidIfSealed();
			// Loading does not check names, since the association has none of its own. Its
			// semi-associations must already exist with their owners.
			Association aso = Association.Load(this, GetBaseTypeModelFromGuid(strBaseModelGuid), iId, sasoPrimary, sasoSecondary);
			sasoPrimary.AsPrimaryIn = aso;
			sasoSecondary.AsSecondaryIn = aso;
			m_asos.Add(aso);
			aso.IsLoading = false;
			return aso;
		}
		/// <inheritdoc/>
		protected override IEnumerable<(MultilingualString multilingualString, bool isName)> GetMultilingualStrings() {
			// Each string is paired with a flag that is true for names and the discriminant and
			// false for free text. Each element appears once, through its owner.
			foreach ((MultilingualString mlstrText, bool bIsId) in base.GetMultilingualStrings()) {
				yield return (mlstrText, bIsId);
			}
			foreach (Package pkg in Packages) {
				yield return (pkg.NameML, true);
				yield return (pkg.DescriptionML, false);
				yield return (pkg.CommentsML, false);
			}
			foreach (SimpleDataType sdaty in SimpleDataTypes) {
				yield return (sdaty.NameML, true);
				yield return (sdaty.DefinitionML, false);
				yield return (sdaty.CommentsML, false);
			}
			foreach (EnumeratedType ety in EnumeratedTypes) {
				yield return (ety.NameML, true);
				yield return (ety.DefinitionML, false);
				yield return (ety.CommentsML, false);
				foreach (EnumeratedItem eit in ety.OwnedItems) {
					yield return (eit.NameML, true);
					yield return (eit.DefinitionML, false);
					yield return (eit.CommentsML, false);
				}
			}
			foreach (Class cl in Classes) {
				yield return (cl.NameML, true);
				yield return (cl.DefinitionML, false);
				yield return (cl.CommentsML, false);
				if (cl.Specialization != null) {
					yield return (cl.Specialization.DiscriminantML, true);
					yield return (cl.Specialization.CommentsML, false);
				}
				foreach (Property prop in cl.OwnedProperties) {
					yield return (prop.NameML, true);
					yield return (prop.DefinitionML, false);
					yield return (prop.CommentsML, false);
				}
				foreach (Attribute att in cl.OwnedAttributes) {
					yield return (att.NameML, true);
					yield return (att.DefinitionML, false);
					yield return (att.CommentsML, false);
				}
				foreach (SemiAssociation saso in cl.OwnedSemiAssociations) {
					yield return (saso.NameML, true);
					yield return (saso.DefinitionML, false);
					yield return (saso.RoleML, false);
					yield return (saso.CommentsML, false);
				}
			}
			foreach (Association aso in Associations) {
				// Associations add only their comments here; their names come through their
				// semi-associations.
				yield return (aso.CommentsML, false);
			}
		}
		/// <inheritdoc/>
		protected override void FullTextSearchImpl(FullTextSearchResults ftsr, string strText, SearchTarget schtg,
				Func<string, string, bool> bFuncMatch) {
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(Packages.Where(pkg => bFuncMatch(pkg.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Description)) {
				ftsr.AddFullTextSearchResultsMatches(Packages.Where(pkg => bFuncMatch(pkg.Description, strText)), SearchTarget.Description);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(Packages.Where(pkg => bFuncMatch(pkg.Comments, strText)), SearchTarget.Comments);
			}
			// SimpleDataType are skipped
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(EnumeratedTypes.Where(ety => bFuncMatch(ety.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Definition)) {
				ftsr.AddFullTextSearchResultsMatches(EnumeratedTypes.Where(ety => bFuncMatch(ety.Definition, strText)), SearchTarget.Definition);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(EnumeratedTypes.Where(ety => bFuncMatch(ety.Comments, strText)), SearchTarget.Comments);
			}
			// Flat lists are built once so that the name, definition and comment passes do not
			// flatten the same collections again.
			List<EnumeratedItem> itms = EnumeratedTypes.SelectMany(ety => ety.OwnedItems).ToList();
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(itms.Where(eit => bFuncMatch(eit.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Definition)) {
				ftsr.AddFullTextSearchResultsMatches(itms.Where(eit => bFuncMatch(eit.Definition, strText)), SearchTarget.Definition);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(itms.Where(eit => bFuncMatch(eit.Comments, strText)), SearchTarget.Comments);
			}
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(Classes.Where(cl => bFuncMatch(cl.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Discriminant)) {
				// Classes with no specialization are filtered out before the discriminant is read.
				ftsr.AddFullTextSearchResultsMatches(Classes.Where(cl => ((cl.Specialization != null) && bFuncMatch(cl.Specialization.Discriminant, strText))),
						SearchTarget.Discriminant);
			}
			if (schtg.HasFlag(SearchTarget.Definition)) {
				ftsr.AddFullTextSearchResultsMatches(Classes.Where(cl => bFuncMatch(cl.Definition, strText)), SearchTarget.Definition);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(Classes.Where(cl => bFuncMatch(cl.Comments, strText)), SearchTarget.Comments);
			}
			List<Property> props = Classes.SelectMany(cl => cl.OwnedProperties).ToList();
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(props.Where(prop => bFuncMatch(prop.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Definition)) {
				ftsr.AddFullTextSearchResultsMatches(props.Where(prop => bFuncMatch(prop.Definition, strText)), SearchTarget.Definition);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(props.Where(prop => bFuncMatch(prop.Comments, strText)), SearchTarget.Comments);
			}
			List<Attribute> atts = Classes.SelectMany(cl => cl.OwnedAttributes).ToList();
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(atts.Where(att => bFuncMatch(att.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Definition)) {
				ftsr.AddFullTextSearchResultsMatches(atts.Where(att => bFuncMatch(att.Definition, strText)), SearchTarget.Definition);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(atts.Where(att => bFuncMatch(att.Comments, strText)), SearchTarget.Comments);
			}
			List<SemiAssociation> sassos = Classes.SelectMany(cl => cl.OwnedSemiAssociations).ToList();
			if (schtg.HasFlag(SearchTarget.Name)) {
				ftsr.AddFullTextSearchResultsMatches(sassos.Where(saso => bFuncMatch(saso.Name, strText)), SearchTarget.Name);
			}
			if (schtg.HasFlag(SearchTarget.Role)) {
				ftsr.AddFullTextSearchResultsMatches(sassos.Where(saso => bFuncMatch(saso.Role, strText)), SearchTarget.Role);
			}
			if (schtg.HasFlag(SearchTarget.Definition)) {
				ftsr.AddFullTextSearchResultsMatches(sassos.Where(saso => bFuncMatch(saso.Definition, strText)), SearchTarget.Definition);
			}
			if (schtg.HasFlag(SearchTarget.Comments)) {
				ftsr.AddFullTextSearchResultsMatches(sassos.Where(saso => bFuncMatch(saso.Comments, strText)), SearchTarget.Comments);
			}
		}
	}
}
