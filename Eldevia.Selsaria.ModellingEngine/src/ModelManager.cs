/*
 * Creates, copies, seals, re-versions, merges, compares and measures type models and instance
 * models, holding no state of its own. New models get a fresh GUID, a default language and empty
 * multilingual strings. Extended type models and instance models are built on a validated, sealed
 * clone of the model they depend on. Cloning copies languages and tags, then each kind of element
 * in dependency order, matching elements across models by name or Id. Merge copies only the
 * elements missing from a destination type model, and records failures as info messages in its
 * result instead of throwing.
 */
using Eldevia.Basics.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Declares no fields; every method works only on the models passed in, except for drawing new
	/// GUIDs.
	/// </summary>
	public static class ModelManager
	{
		/// <summary>
		/// Builds a standalone type model with a null base model and a new GUID. The steps run as
		/// language, empty multilingual strings, simple data types, then the name, so calling it
		/// twice with the same name still yields two models with different Guid values.
		/// </summary>
		public static TypeModel CreateTypeModel (string strName, VersionInfo ver)
		{
			TypeModel tmo = new TypeModel(null, GetNewGuid(), ver);
			tmo.CreateDefaultLanguage();
			tmo.CreateEmptyMultilingualStrings();
			tmo.CreateSimpleDataTypes();

			tmo.Name = strName;
			return tmo;
		}

		/// <summary>
		/// Same as the overload above, except that the default language takes the given name and
		/// description instead of the parameterless defaults.
		/// </summary>
		public static TypeModel CreateTypeModel (string strName, VersionInfo ver, string strLanguageName, string strLanguageDescription)
		{
			TypeModel tmo = new TypeModel(null, GetNewGuid(), ver);
			tmo.CreateDefaultLanguage(strLanguageName, strLanguageDescription);
			tmo.CreateEmptyMultilingualStrings();
			tmo.CreateSimpleDataTypes();

			tmo.Name = strName;
			return tmo;
		}

		/// <summary>
		/// Wraps the plain name with MultilingualString.FromStringAll against tmoBase; the overload
		/// below then copies that string into the new model with CopyTo.
		/// </summary>
		public static TypeModel CreateExtendedTypeModel (TypeModel tmoBase, string strName, VersionInfo ver)
		{
			return CreateExtendedTypeModel(tmoBase, MultilingualString.FromStringAll(tmoBase, strName), ver);
		}

		public static TypeModel CreateExtendedTypeModel (TypeModel tmoBase, MultilingualString mlstrName, VersionInfo ver)
		{
			// The base is cloned with its GUID kept and then sealed, so the new model's base is
			// this sealed clone and not the tmoBase object the caller passed. Seal throws
			// SealingException if the clone fails validation, so an invalid base model stops the
			// extension here.
			TypeModel tmoSealedClone = CloneModel(tmoBase, true);
			Seal(tmoSealedClone);

			TypeModel tmo = new TypeModel(tmoSealedClone, GetNewGuid(), ver);
			// bIsExtending is true, so every copied element's base model is resolved through
			// GetBaseTypeModelFromGuid and is never remapped to the new model. All copied content
			// therefore stays marked as coming from the base.
			CloneTypeModelContents(tmoSealedClone, tmo, true);

			// The multilingual strings are created after the contents are cloned, and only the
			// name is copied in afterwards. No description is taken over from the base.
			tmo.CreateEmptyMultilingualStrings();
			tmo.NameML = mlstrName.CopyTo(tmo);

			return tmo;
		}

		public static InstanceModel CreateInstanceModel (TypeModel tmo, string strName, VersionInfo ver)
		{
			// Like an extended type model, the instance model refers to a sealed clone with the
			// same GUID as tmo, and not to tmo itself. Seal raises SealingException when that
			// clone is invalid.
			TypeModel tmoSealedClone = CloneModel(tmo, true);
			Seal(tmoSealedClone);
						
			InstanceModel imo = new InstanceModel(tmoSealedClone, GetNewGuid(), ver);
			imo.CreateDefaultLanguage();
			imo.CreateEmptyMultilingualStrings();

			imo.Name = strName;
			return imo;
		}

		public static InstanceModel CreateInstanceModel (TypeModel tmo, string strName, VersionInfo ver, string strLanguageName, string strLanguageDescription)
		{
			TypeModel tmoSealedClone = CloneModel(tmo, true);
			Seal(tmoSealedClone);
			
			InstanceModel imo = new InstanceModel(tmoSealedClone, GetNewGuid(), ver);
			imo.CreateDefaultLanguage(strLanguageName, strLanguageDescription);
			imo.CreateEmptyMultilingualStrings();

			imo.Name = strName;
			return imo;
		}

		/// <summary>
		/// With bKeepGuid true the copy keeps the source identity, which is how the extension,
		/// instantiation and unsealing paths use it. With false it gets a new GUID. Either way the
		/// clone points to the same BaseTypeModel object as the source.
		/// </summary>
		public static TypeModel CloneModel (TypeModel tmoSource, bool bKeepGuid)
		{
			string strGuid = bKeepGuid ? tmoSource.Guid : GetNewGuid();
			TypeModel tmoClone = new TypeModel(tmoSource.BaseTypeModel, strGuid, tmoSource.Version);
			// bIsExtending is false, so elements whose base-model GUID equals the source's GUID
			// are reassigned to the clone, and inherited ones keep their original base model.
			CloneTypeModelContents(tmoSource, tmoClone, false);
			// This runs after the contents are cloned because CloneCommonModelParts sets LastId to
			// the highest language or tag Id. For example, languages 1 and 2 and tag 3 would leave
			// LastId at 3 even if the source had handed out Ids up to 57. Restoring 57 keeps new
			// elements from reusing Ids the cloned elements already hold.
			tmoClone.LastId = tmoSource.LastId;

			// NameML and DescriptionML are copied only after the target has its empty multilingual
			// strings and all its cloned languages.
			tmoClone.CreateEmptyMultilingualStrings();
			tmoClone.NameML = tmoSource.NameML.CopyTo(tmoClone);
			tmoClone.DescriptionML = tmoSource.DescriptionML.CopyTo(tmoClone);

			return tmoClone;
		}

		public static InstanceModel CloneModel (InstanceModel imoSource, bool bKeepGuid)
		{
			string strGuid = bKeepGuid ? imoSource.Guid : GetNewGuid();
			// The clone refers to the same TypeModel object as the source. It does not copy the
			// type model, so the object lookups by type name in CloneInstanceModelContents resolve
			// against that shared type model.
			InstanceModel imoClone = new InstanceModel(imoSource.TypeModel, strGuid, imoSource.Version);
			CloneInstanceModelContents(imoSource, imoClone);
			// The source LastId overrides the language and tag maximum set during cloning, for the
			// same reason as in the type-model overload.
			imoClone.LastId = imoSource.LastId;

			imoClone.CreateEmptyMultilingualStrings();
			imoClone.NameML = imoSource.NameML.CopyTo(imoClone);
			imoClone.DescriptionML = imoSource.DescriptionML.CopyTo(imoClone);

			return imoClone;
		}

		/// <exception cref="SealingException"></exception>
		public static void Seal (Model mo)
		{
			// The already-sealed check comes before validation, so a sealed model reports that it
			// is sealed even if it would now fail validation.
			if (mo.IsSealed)
			{
				throw new SealingException("The model is already sealed.");
			}

			if (mo.Validate().Success == false)
			{
				throw new SealingException("The model cannot be sealed because it is not valid. Please validate the model and resolve the reported issues.");
			}

			// The manifest is built from the validated model and attached to it. No other field of
			// the model is changed here.
			SealManifest smn = new SealManifest(mo);
			mo.SealManifest = smn;
		}

		/// <exception cref="SealingException"></exception>
		public static Model UnsealAndCopy (Model mo, VersionInfo verNew)
		{
			// Dispatches on the runtime type. A Model that is neither a TypeModel nor an
			// InstanceModel raises ArgumentOutOfRangeException rather than SealingException.
			if (mo is TypeModel tmo)
			{
				return UnsealAndCopy(tmo, verNew);
			}
			else if (mo is InstanceModel imo)
			{
				return UnsealAndCopy(imo, verNew);
			}

			throw new  ArgumentOutOfRangeException(nameof(mo));
		}

		/// <exception cref="SealingException"></exception>
		public static TypeModel UnsealAndCopy (TypeModel tmo, VersionInfo verNew)
		{
			// Only sealed models can be unsealed; the sealed model itself stays untouched and a
			// copy is returned.
			if (tmo.IsSealed == false)
			{
				throw new SealingException("The model is not sealed.");
			}

			try
			{
				// Any exception from the version check, whatever its type, is rewrapped as
				// SealingException with the same message and the original as inner exception, so
				// callers need to catch only one exception type.
				SemanticsChecker.ValidateNewModelVersion(tmo, verNew);
			}
			catch (Exception exc)
			{
				throw new SealingException(exc.Message, exc);
			}

			// The copy keeps the sealed model's GUID, so it stays the same model identity under
			// the new version. CloneModel assigns no SealManifest, and verNew is set only after
			// cloning because CloneModel copies the source version.
			TypeModel tmoNew = CloneModel(tmo, true);
			tmoNew.Version = verNew;
			return tmoNew;
		}

		/// <exception cref="SealingException"></exception>
		public static InstanceModel UnsealAndCopy (InstanceModel imo, VersionInfo verNew)
		{
			// Same precondition and flow as the TypeModel overload, applied to an instance model
			// whose TypeModel reference is carried over by CloneModel.
			if (imo.IsSealed == false)
			{
				throw new SealingException("The model is not sealed.");
			}

			try
			{
				SemanticsChecker.ValidateNewModelVersion(imo, verNew);
			}
			catch (Exception exc)
			{
				throw new SealingException(exc.Message, exc);
			}

			InstanceModel imoNew = CloneModel(imo, true);
			imoNew.Version = verNew;
			return imoNew;
		}

		public static MergeResults Merge (TypeModel tmoSource, TypeModel tmoDestination, Package pkgSelectedSource = null)
		{
			// The selected package is validated against the source before anything in the
			// destination changes.
			SemanticsChecker.ValidateModelPartProperty(tmoSource, pkgSelectedSource, true);
			MergeResults mrs = new MergeResults(tmoSource);
			// Without a selected package this holds every source package. With one, it holds that
			// package plus its descendants. The later filters for enumerated types, classes and
			// associations test against this same list.
			List <Package> pkgsSource = new List<Package>();

			if (pkgSelectedSource == null)
			{
				pkgsSource.AddRange(tmoSource.Packages);
			}
			else
			{
				pkgsSource.Add(pkgSelectedSource);
				pkgsSource.AddRange(pkgSelectedSource.GetDescendants());
			}

			// Packages whose key already exists in the destination are dropped. Each loop below
			// looks up the owner in the destination, so ordering by DependencySortKey has to put
			// an owner before the packages it owns.
			pkgsSource = pkgsSource.Where(pkg => tmoDestination.Packages.Contains(pkg.Key) == false).OrderBy(pkg => pkg.DependencySortKey).ToList();

			foreach (Package pkgSource in pkgsSource)
			{
				// Every lookup in this method passes true as the indexer's second argument and
				// checks the result for null, falling back to a name search. A null owner key
				// leaves pkgOwner null, so the package is added at top level.
				Package pkgOwner = tmoDestination.Packages[pkgSource.Owner?.Key, true];

				if ((pkgSource.Owner != null) && (pkgOwner == null))
				{
					pkgOwner = tmoDestination.FindPackage(pkgSource.Owner.Name);
				}

				// A package that cannot be added is reported and skipped. The merge goes on, and
				// later elements that referred to it fall back to a name lookup or are reported
				// themselves.
				try
				{
					Package pkgDestination = tmoDestination.AddNewPackage(pkgOwner, pkgSource.NameML.CopyTo(tmoDestination));
					pkgDestination.DescriptionML = pkgSource.DescriptionML.CopyTo(tmoDestination);
					pkgDestination.CommentsML = pkgSource.CommentsML.CopyTo(tmoDestination);
				}
				catch (Exception excAddPackage)
				{
					mrs.AddInfoMessage(pkgSource, "Package " + pkgSource.FullyQualifiedName + " could not be added to destination model: " + excAddPackage.Message);
				}
			}

			IEnumerable <EnumeratedType> etys = tmoSource.EnumeratedTypes;

			if (pkgSelectedSource != null)
			{
				// With a selected package, enumerated types outside the selected packages, and
				// those with no package, are left out.
				etys = etys.Where(ety => ety.Package != null && pkgsSource.Contains(ety.Package));
			}

			etys = etys.Where(ety => tmoDestination.EnumeratedTypes.Contains(ety.Key) == false).OrderBy(ety => ety.DependencySortKey);

			foreach (EnumeratedType etySource in etys)
			{
				// The generalized type is matched first by key and then by name. If neither finds
				// it, etyGer stays null and the type is added with no generalization.
				EnumeratedType etyGer = tmoDestination.EnumeratedTypes[etySource.GeneralizedEnumeratedType?.Key, true];

				if ((etySource.GeneralizedEnumeratedType != null) && (etyGer == null))
				{
					etyGer = tmoDestination.FindEnumeratedType(etySource.GeneralizedEnumeratedType.Name);
				}

				Package pkg = tmoDestination.Packages[etySource.Package?.Key, true];

				if ((etySource.Package != null) && (pkg == null))
				{
					pkg = tmoDestination.FindPackage(etySource.Package.Name);
				}

				EnumeratedType etyDestination;

				try
				{
					etyDestination = tmoDestination.AddNewEnumeratedType(etyGer, etySource.NameML.CopyTo(tmoDestination), pkg);
					etyDestination.DefinitionML = etySource.DefinitionML.CopyTo(tmoDestination);
					etyDestination.CommentsML = etySource.CommentsML.CopyTo(tmoDestination);
				}
				catch (Exception excAddEty)
				{
					mrs.AddInfoMessage(etySource, "Enumerated type " + etySource.FullyQualifiedName + " could not be added to destination model: " + excAddEty.Message);
					// The owned items are skipped as well, because they would have no destination
					// type to go into.
					continue;
				}

				// Consider that enumerated items might depend on one another because one might be a super item of the other: Sort them by dependency!
				foreach (EnumeratedItem eitSource in etySource.OwnedItems.OrderBy(eit => eit.DependencySortKey))
				{
					// The super item is searched in the destination type's AllItems, which can
					// include items reached through its generalization, and then by absolute name.
					// A miss leaves the item at top level.
					EnumeratedItem eitSourceSup = etyDestination.AllItems[eitSource.SuperItem?.Key, true];

					if ((eitSource.SuperItem != null) && (eitSourceSup == null))
					{
						eitSourceSup = etyDestination.FindEnumeratedItemByAbsoluteName(eitSource.SuperItem.AbsoluteName);
					}

					try
					{
						EnumeratedItem eitDestination = etyDestination.AddNewEnumeratedItem(eitSourceSup, eitSource.NameML.CopyTo(tmoDestination));
						eitDestination.DefinitionML = eitSource.DefinitionML.CopyTo(tmoDestination);
						eitDestination.CommentsML = eitSource.CommentsML.CopyTo(tmoDestination);
					}
					catch (Exception excAddEit)
					{
						mrs.AddInfoMessage(eitSource, "Enumerated item " + eitSource.FullyQualifiedName + " could not be added to destination model: " + excAddEit.Message);
					}
				}
			}

			IEnumerable <Class> clss = tmoSource.Classes;

			if (pkgSelectedSource != null)
			{
				clss = clss.Where(cl => cl.Package != null && pkgsSource.Contains(cl.Package));
			}

			clss = clss.Where(cl => tmoDestination.Classes.Contains(cl.Key) == false).OrderBy(cl => cl.DependencySortKey);
			// Only classes that were actually created go into this list. The generalization and
			// member passes below use it, so those passes run only after every class exists and
			// any class can be referenced.
			List <Class> clssAdded = new List<Class>();

			foreach (Class clSource in clss)
			{
				Package pkg = tmoDestination.Packages[clSource.Package?.Key, true];

				if ((clSource.Package != null) && (pkg == null))
				{
					pkg = tmoDestination.FindPackage(clSource.Package.Name);
				}

				Class clDestination;

				try
				{
					clDestination = tmoDestination.AddNewClass(clSource.NameML.CopyTo(tmoDestination), clSource.IsAbstract, pkg);
					clDestination.DefinitionML = clSource.DefinitionML.CopyTo(tmoDestination);
					clDestination.CommentsML = clSource.CommentsML.CopyTo(tmoDestination);
					clDestination.IsSubjectiveAspect = clSource.IsSubjectiveAspect;
					clDestination.IsTemporalAspect = clSource.IsTemporalAspect;
				}
				catch (Exception excAddCl)
				{
					mrs.AddInfoMessage(clSource, "Class " + clSource.FullyQualifiedName + " could not be added to destination model: " + excAddCl.Message);
					continue;
				}

				clssAdded.Add(clDestination);
			}

			foreach (Class clDestination in clssAdded)
			{
				// The source class is found again by the destination class's name, which was
				// copied from the source NameML.
				Class clSource = tmoSource.FindClass(clDestination.Name);

				foreach (Generalization genDst in clSource.Generalizations)
				{
					Class clDstGed = tmoDestination.Classes[genDst.GeneralizedClass.Key, true];

					if (clDstGed == null)
					{
						clDstGed = tmoDestination.FindClass(genDst.GeneralizedClass.Name);
					}

					if (clDstGed == null)
					{
						mrs.AddInfoMessage(genDst.GeneralizedClass, $"Generalized class {genDst.GeneralizedClass.FullyQualifiedName} of {clDestination.FullyQualifiedName} can't be found in destination model.");
					}
					else
					{
						try
						{
							Generalization genDstNew;

							// Only the first specializing class creates a Generalization, and that
							// is the only time discriminant and comments are copied. Later classes
							// that generalize the same class join the existing specialization,
							// keeping its discriminant.
							if (clDstGed.Specialization == null)
							{
								genDstNew = clDstGed.Specialize(genDst.DiscriminantML.CopyTo(tmoDestination), clDestination);
								genDstNew.CommentsML = genDst.CommentsML.CopyTo(tmoDestination);
							}
							else
							{
								genDstNew = clDstGed.Specialization;
								genDstNew.AddSpecializedClass(clDestination);
							}

							// The generalization that was dominant in the source is made dominant
							// in the destination too, whether it was just created or extended.
							if (genDst == clSource.DominantGeneralization)
							{
								clDestination.ChangeDominantGeneralization(genDstNew);
							}
						}
						catch (Exception excAddGen)
						{
							mrs.AddInfoMessage(genDst, "Generalization " + genDst.FullyQualifiedName + " could not be added to or expanded in destination model: " + excAddGen.Message);
						}
					}
				}
			}

			IEnumerable <Association> assos = tmoSource.Associations;

			if (pkgSelectedSource != null)
			{
				// With a selected package, both end classes must have their package in the list.
				// Otherwise the association is skipped, even if one end qualifies.
				assos = assos.Where(aso => aso.Primary.Owner.Package != null && aso.Secondary.Owner != null && pkgsSource.Contains(aso.Primary.Owner.Package) && pkgsSource.Contains(aso.Secondary.Owner.Package));
			}

			assos = assos.Where(aso => tmoDestination.Associations.Contains(aso.Key) == false).OrderBy(aso => aso.DependencySortKey);

			foreach (Association aso in assos)
			{
				// Both end classes are resolved by key, then by name. A missing end stops only
				// this association, with a message naming which end was not found.
				Class clPrim = tmoDestination.Classes[aso.Primary.Owner.Key, true];

				if (clPrim == null)
				{
					clPrim = tmoDestination.FindClass(aso.Primary.Owner.Name);
				}

				if (clPrim == null)
				{
					mrs.AddInfoMessage(aso.Primary.Owner, $"Primary class {aso.Primary.Owner.FullyQualifiedName} of association {aso.FullyQualifiedName} can't be found in destination model.");
					continue;
				}

				Class clSecn = tmoDestination.Classes[aso.Secondary.Owner.Key, true];

				if (clSecn == null)
				{
					clSecn = tmoDestination.FindClass(aso.Secondary.Owner.Name);
				}

				if (clSecn == null)
				{
					mrs.AddInfoMessage(aso.Secondary.Owner, $"Secondary class {aso.Secondary.Owner.FullyQualifiedName} of association {aso.FullyQualifiedName} can't be found in destination model.");
					continue;
				}
				
				try
				{
					Association asoNew;

					// A symmetric unary association is created from the primary end alone, which
					// is why the secondary end's settings are copied only in the non-symmetric
					// case.
					if (aso.IsSymmetricUnary == false)
					{
						asoNew = tmoDestination.AddNewAssociation(clPrim, aso.Primary.NameML.CopyTo(tmoDestination), aso.Primary.Cardinality, clSecn,
							aso.Secondary.NameML.CopyTo(tmoDestination), aso.Secondary.Cardinality);
					}
					else
					{
						asoNew = tmoDestination.AddNewSymmetricUnaryAssociation(clPrim, aso.Primary.NameML.CopyTo(tmoDestination), aso.Primary.Cardinality);
					}

					asoNew.Primary.RoleML = aso.Primary.RoleML.CopyTo(tmoDestination);
					asoNew.Primary.DefinitionML = aso.Primary.DefinitionML.CopyTo(tmoDestination);
					asoNew.Primary.CommentsML = aso.Primary.CommentsML.CopyTo(tmoDestination);
					asoNew.Primary.IsSorted = aso.Primary.IsSorted;
					asoNew.Primary.IsSubjective = aso.Primary.IsSubjective;
					asoNew.Primary.IsConstant = aso.Primary.IsConstant;
					asoNew.Primary.IsTemporal = aso.Primary.IsTemporal;
					asoNew.Primary.IsStrong = aso.Primary.IsStrong;
					asoNew.Primary.IsWhole = aso.Primary.IsWhole;

					if (asoNew.IsSymmetricUnary == false)
					{
						asoNew.Secondary.RoleML = aso.Secondary.RoleML.CopyTo(tmoDestination);
						asoNew.Secondary.DefinitionML = aso.Secondary.DefinitionML.CopyTo(tmoDestination);
						asoNew.Secondary.CommentsML = aso.Secondary.CommentsML.CopyTo(tmoDestination);
						asoNew.Secondary.IsSorted = aso.Secondary.IsSorted;
						asoNew.Secondary.IsSubjective = aso.Secondary.IsSubjective;
						asoNew.Secondary.IsConstant = aso.Secondary.IsConstant;
						asoNew.Secondary.IsTemporal = aso.Secondary.IsTemporal;
						asoNew.Secondary.IsStrong = aso.Secondary.IsStrong;
						asoNew.Secondary.IsWhole = aso.Secondary.IsWhole;
					}
				}
				catch (Exception excAddAso)
				{
					mrs.AddInfoMessage(aso, "Association " + aso.FullyQualifiedName + " could not be added to destination model: " + excAddAso.Message);
				}
			}

			// Members are merged last, so every class, generalization and association they refer
			// to or inherit from has already been added.
			foreach (Class clDestination in clssAdded)
			{
				Class clSource = tmoSource.FindClass(clDestination.Name);

				// Properties are ordered by DependencySortKey. The original of a redefinition is
				// searched in AllProperties, which also covers inherited properties.
				foreach (Property proSource in clSource.OwnedProperties.OrderBy(prop => prop.DependencySortKey))
				{
					Property proRed = clDestination.AllProperties[proSource.RedefinedOriginal?.Key, true];

					if ((proSource.RedefinedOriginal != null) && (proRed == null))
					{
						proRed = clDestination.FindProperty(proSource.RedefinedOriginal.Name);
					}

					// A redefinition whose original the destination class does not have cannot be
					// recreated, so it is reported and skipped. A plain property goes on with
					// proRed null.
					if ((proRed == null) && (proSource.IsRedefinition))
					{
						mrs.AddInfoMessage(proSource, $"Property {proSource.RedefinedOriginal.FullyQualifiedName} is not inherited by class {clDestination.FullyQualifiedName} in destination model, so it can't be redefined.");
						continue;
					}

					try
					{
						Property pro;

						if (proSource.IsRedefinition)
						{
							pro = clDestination.RedefineProperty(proRed, proSource.NameML.CopyTo(tmoDestination), proSource.Cardinality);
						}
						else
						{
							pro = clDestination.AddNewProperty(proSource.NameML.CopyTo(tmoDestination), proSource.Cardinality);
						}

						pro.DefinitionML = proSource.DefinitionML.CopyTo(tmoDestination);
						pro.CommentsML = proSource.CommentsML.CopyTo(tmoDestination);
						pro.IsSorted = proSource.IsSorted;
						pro.IsSubjective = proSource.IsSubjective;
						pro.IsConstant = proSource.IsConstant;
						pro.IsTemporal = proSource.IsTemporal;
					}
					catch (Exception excAddPro)
					{
						mrs.AddInfoMessage(proSource, "Property " + proSource.FullyQualifiedName + " could not be added to or redefined in destination model: " + excAddPro.Message);
					}
				}

				foreach (Attribute attSource in clSource.OwnedAttributes.OrderBy(att => att.DependencySortKey))
				{
					Attribute attRed = clDestination.AllAttributes[attSource.RedefinedOriginal?.Key, true];

					if ((attSource.RedefinedOriginal != null) && (attRed == null))
					{
						attRed = clDestination.FindAttribute(attSource.RedefinedOriginal.Name);
					}
					
					if ((attRed == null) && (attSource.IsRedefinition))
					{
						mrs.AddInfoMessage(attSource, $"Attribute {attSource.RedefinedOriginal.FullyQualifiedName} is not inherited by class {clDestination.FullyQualifiedName} in destination model, so it can't be redefined.");
						continue;
					}

					// The attribute's data type has to exist in the destination under the same key
					// or name. Otherwise the attribute is reported and skipped rather than given
					// another type.
					DataType dty = tmoDestination.DataTypes[attSource.Type.Key, true];

					if (dty == null)
					{
						dty = tmoDestination.FindDataType(attSource.Type.Name);
					}

					if (dty == null)
					{
						mrs.AddInfoMessage(attSource.Type, $"Data type {attSource.Type.FullyQualifiedName} for attribute {attSource.FullyQualifiedName} can't be find in destination model.");
						continue;
					}

					try
					{
						Attribute att;

						if (attSource.IsRedefinition)
						{
							att = clDestination.RedefineAttribute(attRed, attSource.NameML.CopyTo(tmoDestination), attSource.Cardinality, dty);
						}
						else
						{
							att = clDestination.AddNewAttribute(attSource.NameML.CopyTo(tmoDestination), attSource.Cardinality, dty);
						}

						att.DefinitionML = attSource.DefinitionML.CopyTo(tmoDestination);
						att.CommentsML = attSource.CommentsML.CopyTo(tmoDestination);
						att.IsSorted = attSource.IsSorted;
						att.IsSubjective = attSource.IsSubjective;
						att.IsConstant = attSource.IsConstant;
						att.IsTemporal = attSource.IsTemporal;
						att.IsMultilingual = attSource.IsMultilingual;
					}
					catch (Exception excAddAtt)
					{
						mrs.AddInfoMessage(attSource, "Attribute " + attSource.FullyQualifiedName + " could not be added to or redefined in destination model: " + excAddAtt.Message);
					}				
				}

				foreach (SemiAssociation sasoSource in clSource.OwnedSemiAssociations.Where(saso => saso.IsRedefinition).OrderBy(saso => saso.DependencySortKey))
				{
					SemiAssociation sasoRed = clDestination.AllSemiAssociations[sasoSource.RedefinedOriginal?.Key, true];

					if ((sasoSource.RedefinedOriginal != null) && (sasoRed == null))
					{
						sasoRed = clDestination.FindSemiAssociation(sasoSource.RedefinedOriginal.Name);
					}

					if ((sasoRed == null) && (sasoSource.IsRedefinition))
					{
						mrs.AddInfoMessage(sasoSource, $"Semi-association {sasoSource.RedefinedOriginal.FullyQualifiedName} is not inherited by class {clDestination.FullyQualifiedName} in destination model, so it can't be redefined.");
						continue;
					}

					// The opposite class is resolved like the other class references. Without it
					// the redefinition cannot be built, so it is reported and skipped.
					Class clOpp = tmoDestination.Classes[sasoSource.OppositeClass.Key, true];

					if (clOpp == null)
					{
						clOpp = tmoDestination.FindClass(sasoSource.OppositeClass.Name);
					}

					if (clOpp == null)
					{
						mrs.AddInfoMessage(sasoSource.OppositeClass, $"Opposite class {sasoSource.OppositeClass.FullyQualifiedName} of {sasoSource.FullyQualifiedName} can't be found in destination model.");
						continue;
					}

					try
					{
						SemiAssociation sasoDestination = clDestination.RedefineSemiAssociation(sasoRed, sasoSource.NameML.CopyTo(tmoDestination), sasoSource.Cardinality, clOpp);
						sasoDestination.RoleML = sasoSource.RoleML.CopyTo(tmoDestination);
						sasoDestination.DefinitionML = sasoSource.DefinitionML.CopyTo(tmoDestination);
						sasoDestination.CommentsML = sasoSource.CommentsML.CopyTo(tmoDestination);
						sasoDestination.IsSorted = sasoSource.IsSorted;
						sasoDestination.IsSubjective = sasoSource.IsSubjective;
						sasoDestination.IsConstant = sasoSource.IsConstant;
						sasoDestination.IsTemporal = sasoSource.IsTemporal;
						sasoDestination.IsStrong = sasoSource.IsStrong;
						sasoDestination.IsWhole = sasoSource.IsWhole;	
					}
					catch (Exception excAddSAso)
					{
						mrs.AddInfoMessage(sasoSource, "Semi-association " + sasoSource.FullyQualifiedName + " could not be redefined in destination model: " + excAddSAso.Message);
					}				
				}
			}

			// Each skipped or failed element appears as an info message in the result. The
			// destination keeps everything that was added before and after a failure.
			return mrs;
		}

		public static LexicalCompareResults CompareLexical (TypeModel tmo1, TypeModel tmo2)
		{
			// The comparison itself is done by ModelComparer; these four methods only forward to
			// it.
			return ModelComparer.CompareLexical(tmo1, tmo2);
		}

		public static LexicalCompareResults CompareLexical (InstanceModel imo1, InstanceModel imo2)
		{
			return ModelComparer.CompareLexical(imo1, imo2);
		}

		public static SemanticCompareResults CompareSemantic (TypeModel tmo1, TypeModel tmo2)
		{
			return ModelComparer.CompareSemantic(tmo1, tmo2);
		}

		public static SemanticCompareResults CompareSemantic (InstanceModel imo1, InstanceModel imo2)
		{
			return ModelComparer.CompareSemantic(imo1, imo2);
		}

		public static TypeModelStats GetModelStats (TypeModel tmo)
		{
			// Each call builds a new stats object from the model as it is at that moment.
			return new TypeModelStats(tmo);
		}

		public static InstanceModelStats GetModelStats (InstanceModel imo)
		{
			return new InstanceModelStats(imo);
		}

		#region Internal helpers

		/// <summary>
		/// Unlike CreateTypeModel, this creates no language, no multilingual strings and no simple
		/// data types, and it uses the caller's GUID and LastId. The caller has to load those parts
		/// itself.
		/// </summary>
		internal static TypeModel LoadTypeModel (TypeModel tmoBase, string strGuid, int iLastId, VersionInfo ver)
		{
			return new TypeModel(tmoBase, strGuid, ver) { LastId = iLastId };
		}

		internal static InstanceModel LoadInstanceModel (TypeModel tmo, string strGuid, int iLastId, VersionInfo ver)
		{
			return new InstanceModel(tmo, strGuid, ver) { LastId = iLastId };
		}

		#endregion

		#region Clone helpers

		private static string GetNewGuid ()
		{
			// The "D" format writes 32 hexadecimal digits in five hyphen-separated groups. The
			// model GUIDs compared in GetBaseModelGuidForContext are all strings in this format.
			return Guid.NewGuid().ToString("D");
		}

		/// <summary>
		/// Returns the TypeModel whose Guid the caller then reads. When extending, every element is
		/// attributed to the model found by its GUID. When cloning, an element owned by the source
		/// itself is attributed to the target. For example, cloning model X into X' with a new GUID
		/// maps an element of X to X' and keeps an element inherited from base B at B.
		/// </summary>
		private static TypeModel GetBaseModelGuidForContext (string strBaseModelGuid, TypeModel tmoTarget, TypeModel tmoContext, bool bIsExtending)
		{
			if (bIsExtending)
			{
				return tmoTarget.GetBaseTypeModelFromGuid(strBaseModelGuid);
			}
			else
			{
				if (strBaseModelGuid == tmoContext.Guid)
				{
					return tmoTarget;
				}
				else
				{
					return tmoTarget.GetBaseTypeModelFromGuid(strBaseModelGuid);
				}
			}
		}

		private static void CloneTypeModelContents (TypeModel tmoBase, TypeModel tmoTarget, bool bIsExtending)
		{
			// Languages and tags are copied first, because all multilingual strings copied below
			// go into the target's languages and the tagging at the end needs the tags.
			CloneCommonModelParts(tmoBase, tmoTarget);

			// Make simple data types exist beforehand in the target:
			tmoTarget.CreateSimpleDataTypes();
					
			// Packages:
			foreach (Package pkgBase in tmoBase.Packages)
			{
				Package pkgOwner = null;

				if (pkgBase.Owner != null)
				{
					// The owner is looked up by name among packages already loaded. This works
					// only if tmoBase.Packages lists an owner before the packages it owns, and if
					// package names are unique.
					pkgOwner = tmoTarget.FindPackage(pkgBase.Owner.Name);
				}

				Package pkgTarget = tmoTarget.LoadPackage(GetBaseModelGuidForContext(pkgBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid,
					pkgBase.Id, pkgOwner, pkgBase.NameML.CopyTo(tmoTarget), pkgBase.DescriptionML.CopyTo(tmoTarget));

				pkgTarget.IsLoading = true;
				pkgTarget.CommentsML = pkgBase.CommentsML.CopyTo(tmoTarget);
				pkgTarget.IsLoading = false;
			}

			// Enumerated types and items:
			foreach (EnumeratedType etyBase in tmoBase.EnumeratedTypes)
			{
				EnumeratedType etyGen = null;

				if (etyBase.GeneralizedEnumeratedType != null)
				{
					etyGen = tmoTarget.FindEnumeratedType(etyBase.GeneralizedEnumeratedType.Name);
				}

				EnumeratedType etyTarget = tmoTarget.LoadEnumeratedType(GetBaseModelGuidForContext(etyBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, etyBase.Id,
					etyGen, etyBase.NameML.CopyTo(tmoTarget), etyBase.DefinitionML.CopyTo(tmoTarget));
				
				etyTarget.IsLoading = true;
				etyTarget.CommentsML = etyBase.CommentsML.CopyTo(tmoTarget);

				if (etyBase.Package != null)
				{
					// FindPackage assumes the package was cloned in the loop above; the type is
					// assigned to it after it has been loaded.
					tmoTarget.FindPackage(etyBase.Package.Name).Assign(etyTarget);
				}

				foreach (EnumeratedItem eitBase in etyBase.OwnedItems)
				{
					EnumeratedItem eitSup = null;

					if (eitBase.SuperItem != null)
					{
						eitSup = etyTarget.FindEnumeratedItemByName(eitBase.SuperItem.Name);
					}

					EnumeratedItem eit = etyTarget.LoadEnumeratedItem(GetBaseModelGuidForContext(eitBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, eitBase.Id,
						eitSup, eitBase.NameML.CopyTo(tmoTarget), eitBase.DefinitionML.CopyTo(tmoTarget));
					eit.CommentsML = eitBase.CommentsML.CopyTo(tmoTarget);
				}

				etyTarget.IsLoading = false;
			}

			// Classes:
			foreach (Class clBase in tmoBase.Classes)
			{
				// Classes are loaded without generalizations or members. Those are added in later
				// passes, once every class can be found by name.
				Class clTarget = tmoTarget.LoadClass(GetBaseModelGuidForContext(clBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, clBase.Id,
					clBase.NameML.CopyTo(tmoTarget), clBase.IsAbstract, clBase.DefinitionML.CopyTo(tmoTarget));
				clTarget.IsLoading = true;
				clTarget.CommentsML = clBase.CommentsML.CopyTo(tmoTarget);

				if (clBase.Package != null)
				{
					tmoTarget.FindPackage(clBase.Package.Name).Assign(clTarget);
				}

				clTarget.IsLoading = false;
			}

			// Aspects:
			if (tmoBase.TemporalAspect != null)
			{			
				// Aspect classes are matched by name. This needs every class loaded first, which
				// the loop above ensures.
				tmoTarget.TemporalAspect = tmoTarget.FindClass(tmoBase.TemporalAspect.Name);
			}

			if (tmoBase.SubjectiveAspect != null)
			{			
				tmoTarget.SubjectiveAspect = tmoTarget.FindClass(tmoBase.SubjectiveAspect.Name);
			}

			// Specializations:
			foreach (Class clBase in tmoBase.Classes)
			{
				if (clBase.Specialization != null)
				{
					// Each specialization is loaded on the target class with the base's Id and
					// discriminant. Every specialized class is then added by name, with its own
					// IsLoading raised during the addition.
					Generalization genTarget = tmoTarget.FindClass(clBase.Name).LoadSpecialization(GetBaseModelGuidForContext(clBase.Specialization.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid,
						clBase.Specialization.Id, clBase.Specialization.DiscriminantML.CopyTo(tmoTarget));
					genTarget.IsLoading = true;
					genTarget.CommentsML = clBase.Specialization.CommentsML.CopyTo(tmoTarget);

					foreach (Class clSpc in clBase.Specialization.SpecializedClasses)
					{
						Class clSpcT = tmoTarget.FindClass(clSpc.Name);
						clSpcT.IsLoading = true;
						genTarget.AddSpecializedClass(clSpcT);
						clSpcT.IsLoading = false;
					}

					genTarget.IsLoading = false;
				}
			}

			foreach (Class clBase in tmoBase.Classes)
			{
				if (clBase.DominantGeneralization != null)
				{
					Class clTrg = tmoTarget.FindClass(clBase.Name);
					clTrg.IsLoading = true;
					// The dominant generalization is matched by discriminant, so this pass has to
					// come after all specializations exist.
					clTrg.DominantGeneralization = clTrg.FindGeneralization(clBase.DominantGeneralization.Discriminant);
					clTrg.IsLoading = false;
				}
			}

			// Properties, attributes and semi-associations (i.e., inner class members):
			List <Class> clsCloned = new List<Class>();

			// Repeated sweeps clone a class's members only once all classes it generalizes from
			// are done, so inherited originals of redefinitions can be found. For example, with C
			// under B under A, one sweep in the order C, B, A clones only A, and each further
			// sweep clones one more. The loop stops when all target classes are done.
			while (clsCloned.Count < tmoTarget.Classes.Count)
			{
				foreach (Class clBase in tmoBase.Classes)
				{
					Class clTarget = tmoTarget.FindClass(clBase.Name);

					if (clsCloned.Contains(clTarget) == false)
					{
						if (clTarget.Generalizations.All(gen => clsCloned.Contains(gen.GeneralizedClass)))
						{
							clTarget.IsLoading = true;

							foreach (Property proBase in clBase.OwnedProperties)
							{
								Property proRed = null;

								if (proBase.RedefinedOriginal != null)
								{
									proRed = clTarget.FindProperty(proBase.RedefinedOriginal.Name);
								}

								Property proTarget = clTarget.LoadProperty(GetBaseModelGuidForContext(proBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, proBase.Id, proRed,
									proBase.NameML.CopyTo(tmoTarget), proBase.Cardinality, proBase.IsSorted, proBase.DefinitionML.CopyTo(tmoTarget));
								proTarget.IsLoading = true;
								proTarget.IsConstant = proBase.IsConstant;
								proTarget.IsTemporal = proBase.IsTemporal;
								proTarget.IsSubjective = proBase.IsSubjective;
								proTarget.CommentsML = proBase.CommentsML.CopyTo(tmoTarget);
								proTarget.IsLoading = false;
							}

							foreach (Attribute attBase in clBase.OwnedAttributes)
							{
								Attribute attRed = null;

								if (attBase.RedefinedOriginal != null)
								{
									attRed = clTarget.FindAttribute(attBase.RedefinedOriginal.Name);
								}

								Attribute attTarget = clTarget.LoadAttribute(GetBaseModelGuidForContext(attBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, attBase.Id, attRed,
									attBase.NameML.CopyTo(tmoTarget), attBase.Cardinality, attBase.IsSorted, tmoTarget.FindDataType(attBase.Type.Name), attBase.DefinitionML.CopyTo(tmoTarget));
								attTarget.IsLoading = true;
								attTarget.IsConstant = attBase.IsConstant;
								attTarget.IsTemporal = attBase.IsTemporal;
								attTarget.IsSubjective = attBase.IsSubjective;
								attTarget.IsMultilingual = attBase.IsMultilingual;
								attTarget.CommentsML = attBase.CommentsML.CopyTo(tmoTarget);
								attTarget.IsLoading = false;
							}

							foreach (SemiAssociation sasoBase in clBase.OwnedSemiAssociations)
							{
								SemiAssociation sasoRed = null;

								if (sasoBase.RedefinedOriginal != null)
								{
									sasoRed = clTarget.FindSemiAssociation(sasoBase.RedefinedOriginal.Name);
								}

								SemiAssociation sasoTarget = clTarget.LoadSemiAssociation(GetBaseModelGuidForContext(sasoBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, sasoBase.Id, sasoRed,
									sasoBase.NameML.CopyTo(tmoTarget), sasoBase.Cardinality, sasoBase.IsSorted, sasoBase.RoleML.CopyTo(tmoTarget),
									tmoTarget.FindClass(sasoBase.OppositeClass.Name), sasoBase.IsStrong, sasoBase.IsWhole,
									sasoBase.DefinitionML.CopyTo(tmoTarget));
								sasoTarget.IsLoading = true;
								sasoTarget.IsConstant = sasoBase.IsConstant;
								sasoTarget.IsTemporal = sasoBase.IsTemporal;
								sasoTarget.IsSubjective = sasoBase.IsSubjective;
								sasoTarget.CommentsML = sasoBase.CommentsML.CopyTo(tmoTarget);
								sasoTarget.IsLoading = false;
							}

							clTarget.IsLoading = false;

							clsCloned.Add(clTarget);
						}
					}
				}
			}

			// Associations:
			foreach (Association assoBase in tmoBase.Associations)
			{
				// The semi-associations forming each association were created in the member pass
				// above, so they are found through their owner class by name and joined under the
				// base's Id.
				SemiAssociation sasoPrim = tmoTarget.FindClass(assoBase.Primary.Owner.Name).FindSemiAssociation(assoBase.Primary.Name);
				SemiAssociation sasoSecn = tmoTarget.FindClass(assoBase.Secondary.Owner.Name).FindSemiAssociation(assoBase.Secondary.Name);
				Association assoTarget = tmoTarget.LoadAssociation(GetBaseModelGuidForContext(assoBase.BaseModel.Guid, tmoTarget, tmoBase, bIsExtending).Guid, assoBase.Id, sasoPrim, sasoSecn);
				assoTarget.IsLoading = true;
				assoTarget.CommentsML = assoBase.CommentsML.CopyTo(tmoTarget);
				assoTarget.IsLoading = false;
			}			

			// Tagging runs last, after every element that can carry a tag exists in the target.
			CloneTaggedElements(tmoBase, tmoTarget);
		}

		private static void CloneInstanceModelContents (InstanceModel imoBase, InstanceModel imoTarget)
		{
			CloneCommonModelParts(imoBase, imoTarget);

			// Objects (first: Load all):
			foreach (Object objSource in imoBase.Objects)
			{	
				// The type is resolved by name in the target's type model. Ids and Identifiers are
				// kept, so later passes can find objects by Identifier.
				Class clType = imoTarget.TypeModel.FindClass(objSource.Type.Name);
				Object objTarget = imoTarget.LoadObject(objSource.Id, clType, objSource.Identifier);
				objTarget.IsLoading = true;
				objTarget.CommentsML = objSource.CommentsML.CopyTo(imoTarget);
				objTarget.Certainty = objSource.Certainty;
				objTarget.IsLoading = false;
			}

			// Again, second: Load value and reference sets, and their contents:
			foreach (Object objSource in imoBase.Objects)
			{
				Object objTarget = imoTarget.FindObject(objSource.Identifier);
				objTarget.IsLoading = true;

				foreach (ValueSet vsSource in objSource.ValueSets)
				{
					Attribute attType = objTarget.Type.FindAttribute(vsSource.Type.Name);
					Object objPhaseQ = (vsSource.PhaseQualifier == null) ? null : imoTarget.FindObject(vsSource.PhaseQualifier.Identifier);
					Object objPsprQ = (vsSource.PerspectiveQualifier == null) ? null : imoTarget.FindObject(vsSource.PerspectiveQualifier.Identifier);

					ValueSet vsTarget = objTarget.LoadValueSet(vsSource.Id, attType, objPhaseQ, objPsprQ);
					vsTarget.IsLoading = true;
					vsTarget.CommentsML = vsSource.CommentsML.CopyTo(imoTarget);

					foreach (Value valSource in vsSource.Values)
					{
						Value valTarget = vsTarget.LoadValue(valSource.Id, valSource.Content);
						valTarget.IsLoading = true;
						valTarget.CommentsML = valSource.CommentsML.CopyTo(imoTarget);
						valTarget.Certainty = valSource.Certainty;
						valTarget.IsLoading = false;
					}

					vsTarget.IsLoading = false;
				}

				foreach (ReferenceSet rsSource in objSource.ReferenceSets)
				{
					SemiAssociation sasoType = objTarget.Type.FindSemiAssociation(rsSource.Type.Name);
					Object objPhaseQ = (rsSource.PhaseQualifier == null) ? null : imoTarget.FindObject(rsSource.PhaseQualifier.Identifier);
					Object objPsprQ = (rsSource.PerspectiveQualifier == null) ? null : imoTarget.FindObject(rsSource.PerspectiveQualifier.Identifier);

					ReferenceSet rsTarget = objTarget.LoadReferenceSet(rsSource.Id, sasoType, objPhaseQ, objPsprQ);
					rsTarget.IsLoading = true;
					rsTarget.CommentsML = rsSource.CommentsML.CopyTo(imoTarget);

					foreach (Reference refSource in rsSource.References)
					{
						// A reference whose OppositeId has no value is loaded with a null opposite
						// instead of being resolved.
						Object objOpp = refSource.OppositeId.HasValue ? imoTarget.FindObject(refSource.Opposite.Identifier) : null;
						Reference refTarget = rsTarget.LoadReference(refSource.Id, objOpp);
						refTarget.IsLoading = true;
						refTarget.CommentsML = refSource.CommentsML.CopyTo(imoTarget);
						refTarget.Certainty = refSource.Certainty;
						refTarget.IsLoading = false;
					}

					rsTarget.IsLoading = false;
				}

				objTarget.IsLoading = false;
			}

			// Aspect specifiers:
			foreach (Object objSource in imoBase.Objects)
			{
				Object objTarget = imoTarget.FindObject(objSource.Identifier);
				objTarget.IsLoading = true;
				objTarget.TemporalExistentialQualifier = (objSource.TemporalExistentialQualifier == null) ? null : imoTarget.FindObject(objSource.TemporalExistentialQualifier.Identifier);
				objTarget.SubjectiveExistentialQualifier = (objSource.SubjectiveExistentialQualifier == null) ? null : imoTarget.FindObject(objSource.SubjectiveExistentialQualifier.Identifier);
				objTarget.IsLoading = false;
			}

			// Links:
			foreach (Link lkSource in imoBase.Links)
			{
				Association assoType = imoTarget.TypeModel.FindAssociation(lkSource.Type.Name);

				// The reference is located through its set's owner object and matched by Id, which
				// the earlier passes kept. First throws InvalidOperationException if no reference
				// with that Id is there.
				Reference refPrim = (lkSource.Primary == null) ? null : imoTarget.FindObject(lkSource.Primary.Owner.Owner.Identifier).References.First(rf => rf.Id == lkSource.Primary.Id);
				Reference refSecn = (lkSource.Secondary == null) ? null : imoTarget.FindObject(lkSource.Secondary.Owner.Owner.Identifier).References.First(rf => rf.Id == lkSource.Secondary.Id);
				Link lkTarget = imoTarget.LoadLink(lkSource.Id, assoType, refPrim, refSecn);
				lkTarget.IsLoading = true;
				lkTarget.CommentsML = lkSource.CommentsML.CopyTo(imoTarget);
				lkTarget.IsLoading = false;
			}

			CloneTaggedElements(imoBase, imoTarget);
		}		

		private static void CloneCommonModelParts (Model moBase, Model moTarget)
		{
			// Find maximum of all IDs in source, because they are a unified set within a model:
			int iMaxId = 0;

			// Languages:
			foreach (Language lngBase in moBase.Languages)
			{
				// Languages are loaded with a null description. Descriptions are copied in the
				// second loop, once every language exists in the target.
				Language lngTarget = moTarget.LoadLanguage(lngBase.Id, lngBase.Name, null);
				lngTarget.IsLoading = true;

				// Whichever source language is flagged IsDefault becomes the target default. If
				// several were flagged, the last one in the loop would win.
				if (lngBase.IsDefault)
				{
					moTarget.DefaultLanguage = lngTarget;
				}

				lngTarget.IsLoading = false;

				ConsiderIdForMax(ref iMaxId, lngBase.Id);
			}

			foreach (Language lngBase in moBase.Languages)
			{
				Language lngTarget = moTarget.FindLanguage(lngBase.Name);
				lngTarget.DescriptionML = lngBase.DescriptionML.CopyTo(moTarget);
			}

			// Tags:
			foreach (Tag tgBase in moBase.Tags)
			{
				Tag tgTarget = moTarget.LoadTag(tgBase.Id, tgBase.NameML.CopyTo(moTarget));

				ConsiderIdForMax(ref iMaxId, tgBase.Id);
			}

			// Conclude:
			moTarget.LastId = iMaxId;
		}

		private static void CloneTaggedElements (Model moBase, Model moTarget)
		{
			// The target's elements are copied into a list once, so the Id search below does not
			// enumerate ModelElements again for every tagged element.
			List<ModelElement> lstMesTarget = moTarget.ModelElements.ToList();

			foreach (Tag tgTarget in moTarget.Tags)
			{
				// Tags are paired by name, and elements by Id, which the cloning passes keep equal
				// to the source. First throws InvalidOperationException if an element with that Id
				// is not in the target.
				Tag tgSource = moBase.FindTag(tgTarget.Name);

				foreach (ModelElement meSource in tgSource.TaggedElements)
				{
					ModelElement meTarget = lstMesTarget.First(meFind => meFind.Id == meSource.Id);
					meTarget.IsLoading = true;
					meTarget.Tag(tgTarget);
					meTarget.IsLoading = false;
				}
			}
		}

		private static void ConsiderIdForMax (ref int iMaxId, int iCurrentId)
		{
			// The comparison keeps the maximum at 0 when every Id is 0 or negative.
			if (iCurrentId > iMaxId)
			{
				iMaxId = iCurrentId;
			}
		}

		#endregion
	}
}
