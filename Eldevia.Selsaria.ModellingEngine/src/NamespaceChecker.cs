/*
 * Guards a model against duplicate names before an element is added or renamed. Each Validate
 * method gathers the element's siblings in the relevant scope and drops the element passed as the
 * existing one, so it cannot clash with itself. It then throws DuplicateElementException if any
 * remaining sibling's name equals the candidate, ignoring case under the invariant culture. The
 * LocalizedString overloads check the candidate's single language, while the MultilingualString
 * overloads return at once on null and otherwise repeat the check for each language of the model.
 * The redefinition methods skip names equal to those of the redefined feature and pass the rest to
 * ValidateFeature. Nothing is changed; each call either returns or throws.
 */
using System;
using System.Linq;


namespace Eldevia.Selsaria.ModellingEngine
{
	internal static class NamespaceChecker
	{
		/// <summary>
		/// Language names are plain strings compared against all other languages of the model; a
		/// null langExisting means nothing is excluded, while passing a language lets it keep its
		/// own name, so renaming "English" to "english" does not throw.
		/// </summary>
		public static void ValidateLanguage(Model mo, Language langExisting, string strLanguageName)
		{
			IEnumerable<Language> langs = mo.Languages;
			if (langExisting != null)
				langs = langs.Where(lang => lang != langExisting);

			if (langs.Any(lang => lang.Name.Equals(strLanguageName, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException("The model already contains a language named " + strLanguageName + ".");
		}

		/// <summary>
		/// Only tag names in the candidate's own language are compared, so a tag sharing the text
		/// in some other language does not count as a clash.
		/// </summary>
		public static void ValidateTag(Model mo, Tag taExisting, LocalizedString lstrTagName)
		{
			IEnumerable<Tag> tags = mo.Tags;
			if (taExisting != null)
				tags = tags.Where(ta => ta != taExisting);

			if (tags.Any(ta => ta.NameML[lstrTagName.Language].Value.Equals(lstrTagName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The model already contains a tag named {lstrTagName}.");
		}

		public static void ValidateTag(Model mo, Tag taExisting, MultilingualString mlstrTagName)
		{
			if (mlstrTagName == null)
				return;

			IEnumerable<Tag> tags = mo.Tags;
			if (taExisting != null)
				tags = tags.Where(ta => ta != taExisting);
			// ToList runs the deferred exclusion filter once, so each language pass below reads
			// the same list instead of filtering mo.Tags again.
			tags = tags.ToList();
			// Names are compared language by language: a candidate {en "Red", de "Rot"} clashes
			// with a tag whose English name is "red", but not with a tag whose German name happens
			// to be "Red".
			foreach (var lang in mo.Languages)
				if (tags.Any(ta => ta.NameML[lang].Value.Equals(mlstrTagName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The model already contains a tag named {mlstrTagName[lang]}.");
		}

		public static void ValidatePackage(TypeModel tmo, Package pkgExisting, Package pkgOwner, LocalizedString lstrPackageName)
		{
			// Package names only need to be unique among siblings: the subpackages of pkgOwner, or
			// the top-level packages (Owner == null) when pkgOwner is null, so the same name may
			// recur under different owners.
			var pkgs = (pkgOwner != null ? pkgOwner.SubPackages : tmo.Packages.Where(pkg => pkg.Owner == null));
			if (pkgExisting != null)
				pkgs = pkgs.Where(pkg => pkg != pkgExisting);

			if (pkgs.Any(pkg => pkg.NameML[lstrPackageName.Language].Value.Equals(lstrPackageName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"{(pkgOwner == null ? "The model" : $"The package {pkgOwner.FullName}")} already contains a package named {lstrPackageName}.");
		}

		public static void ValidatePackage(TypeModel tmo, Package pkgExisting, Package pkgOwner, MultilingualString mlstrPackageName)
		{
			if (mlstrPackageName == null)
				return;

			var pkgs = (pkgOwner != null ? pkgOwner.SubPackages : tmo.Packages.Where(pkg => pkg.Owner == null));
			if (pkgExisting != null)
				pkgs = pkgs.Where(pkg => pkg != pkgExisting);
			pkgs = pkgs.ToList();
			foreach (var lang in tmo.Languages)
				if (pkgs.Any(pkg => pkg.NameML[lang].Value.Equals(mlstrPackageName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"{(pkgOwner == null ? "The model" : $"The package {pkgOwner.FullName}")} already contains a package named {mlstrPackageName[lang]}.");
		}

		public static void ValidatePackageableType(TypeModel tmo, Type tyExisting, Package pkg, LocalizedString lstrTypeName)
		{
			// Enumerated types and classes share one namespace per package, or the model's top
			// level when pkg is null.
			var etys = (pkg != null ? pkg.EnumeratedTypes : tmo.EnumeratedTypes.Where(ety => ety.Package == null));
			var clas = (pkg != null ? pkg.Classes : tmo.Classes.Where(cl => cl.Package == null));
			if (tyExisting != null)
			{
				// tyExisting is cast with as, which gives null when it is of the other kind, so
				// the edited type is effectively removed only from the list of its own kind.
				etys = etys.Where(ety => ety != (tyExisting as EnumeratedType));
				clas = clas.Where(cl => cl != (tyExisting as Class));
			}

			// Simple data types are searched across the whole model regardless of pkg and are
			// never excluded, so no class or enumerated type in any package may take a base type's
			// name.
			if (tmo.SimpleDataTypes.Any(sdaty => sdaty.NameML[lstrTypeName.Language].Value.Equals(lstrTypeName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The model already contains a base type named {lstrTypeName}.");
			if (etys.Any(ety => ety.NameML[lstrTypeName.Language].Value.Equals(lstrTypeName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"{(pkg == null ? "The model" : $"The package {pkg.FullName}")} already contains an enumerated type named {lstrTypeName}.");
			if (clas.Any(cl => cl.NameML[lstrTypeName.Language].Value.Equals(lstrTypeName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"{(pkg == null ? "The model" : $"The package {pkg.FullName}")} already contains a class named {lstrTypeName}.");
		}

		public static void ValidatePackageableType(TypeModel tmo, Type tyExisting, Package pkg, MultilingualString mlstrTypeName)
		{
			if (mlstrTypeName == null)
				return;

			var etys = (pkg != null ? pkg.EnumeratedTypes : tmo.EnumeratedTypes.Where(ety => ety.Package == null));
			var clas = (pkg != null ? pkg.Classes : tmo.Classes.Where(cl => cl.Package == null));
			if (tyExisting != null)
			{
				etys = etys.Where(ety => ety != (tyExisting as EnumeratedType));
				clas = clas.Where(cl => cl != (tyExisting as Class));
			}
			// Within each language the checks run in the order base types, enumerated types,
			// classes, so the first clash found decides which message is thrown.
			foreach (var lang in tmo.Languages)
			{
				if (tmo.SimpleDataTypes.Any(sdaty => sdaty.NameML[lang].Value.Equals(mlstrTypeName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The model already contains a base type named {mlstrTypeName[lang]}.");
				if (etys.Any(ety => ety.NameML[lang].Value.Equals(mlstrTypeName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"{(pkg == null ? "The model" : $"The package {pkg.FullName}")} already contains an enumerated type named {mlstrTypeName[lang]}.");
				if (clas.Any(cl => cl.NameML[lang].Value.Equals(mlstrTypeName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"{(pkg == null ? "The model" : $"The package {pkg.FullName}")} already contains a class named {mlstrTypeName[lang]}.");
			}
		}

		public static void ValidateEnumItem(EnumeratedType ety, EnumeratedItem eitExisting, EnumeratedItem eitSuperItem, LocalizedString lstrEnumeratedItemName)
		{
			// Item names are unique per level of the hierarchy: the type's root items when there
			// is no superitem, otherwise the superitem's RootSubItems.
			IEnumerable<EnumeratedItem> eits = (eitSuperItem == null ? ety.RootItems : eitSuperItem.RootSubItems);
			if (eitExisting != null)
				eits = eits.Where(eit => eit != eitExisting);

			if (eits.Any(eit => eit.NameML[lstrEnumeratedItemName.Language].Value.Equals(lstrEnumeratedItemName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The enumerated type already contains an item named {lstrEnumeratedItemName} at this level in the hierarchy.");
		}

		public static void ValidateEnumItem(EnumeratedType ety, EnumeratedItem eitExisting, EnumeratedItem eitSuperItem, MultilingualString mlstrEnumeratedItemName)
		{
			if (mlstrEnumeratedItemName == null)
				return;

			IEnumerable<EnumeratedItem> eits = (eitSuperItem == null ? ety.RootItems : eitSuperItem.RootSubItems);
			if (eitExisting != null)
				eits = eits.Where(eit => eit != eitExisting);
			eits = eits.ToList();
			// Languages come from the enumerated type's owning model, as this method has no model
			// parameter.
			foreach (var lang in ety.OwnerModel.Languages)
				if (eits.Any(eit => eit.NameML[lang].Value.Equals(mlstrEnumeratedItemName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The enumerated type already contains an item named {mlstrEnumeratedItemName[lang]} at this level in the hierarchy.");
		}

		public static void ValidateFeature(Class cl, Feature featExisting, LocalizedString lstrName)
		{
			// Properties, attributes and semi-associations share one name space, taken from the
			// full trees returned by these calls, which the messages describe as the class and its
			// descendants.
			var props = cl.GetFullPropertyTree();
			var atts = cl.GetFullAttributeTree();
			var sasos = cl.GetFullSemiAssociationTree();
			if (featExisting != null)
			{
				// As with types, each as cast removes featExisting only from the list of its own
				// kind.
				props = props.Where(prop => prop != (featExisting as Property));
				atts = atts.Where(att => att != (featExisting as Attribute));
				sasos = sasos.Where(saso => saso != (featExisting as SemiAssociation));
			}

			if (props.Any(prop => prop.NameML[lstrName.Language].Value.Equals(lstrName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The class or one of its descendants already has a property named {lstrName}.");
			if (atts.Any(att => att.NameML[lstrName.Language].Value.Equals(lstrName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The class or one of its descendants already has an attribute named {lstrName}.");
			if (sasos.Any(saso => saso.NameML[lstrName.Language].Value.Equals(lstrName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The class or one of its descendants already has a semi-association named {lstrName}.");
			// A semi-association's role counts as a name too, so a new attribute cannot reuse an
			// existing role and vice versa.
			if (sasos.Any(saso => saso.RoleML[lstrName.Language].Value.Equals(lstrName.Value, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException($"The class or one of its descendants already has a semi-association with role {lstrName}.");
		}

		public static void ValidateFeature(Class cl, Feature featExisting, MultilingualString mlstrName)
		{
			if (mlstrName == null)
				return;

			var props = cl.GetFullPropertyTree();
			var atts = cl.GetFullAttributeTree();
			var sasos = cl.GetFullSemiAssociationTree();
			if (featExisting != null)
			{
				props = props.Where(prop => prop != (featExisting as Property));
				atts = atts.Where(att => att != (featExisting as Attribute));
				sasos = sasos.Where(saso => saso != (featExisting as SemiAssociation));
			}
			props = props.ToList();
			atts = atts.ToList();
			sasos = sasos.ToList();
			foreach (var lang in cl.OwnerModel.Languages)
			{
				if (props.Any(prop => prop.NameML[lang].Value.Equals(mlstrName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The class or one of its descendants already has a property named {mlstrName[lang]}.");
				if (atts.Any(att => att.NameML[lang].Value.Equals(mlstrName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The class or one of its descendants already has an attribute named {mlstrName[lang]}.");
				if (sasos.Any(saso => saso.NameML[lang].Value.Equals(mlstrName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The class or one of its descendants already has a semi-association named {mlstrName[lang]}.");
				// The role comparison is skipped when the candidate is empty in this language, so
				// an empty name does not match semi-associations whose role is empty there.
				if (sasos.Any(saso => !mlstrName[lang].IsEmpty && saso.RoleML[lang].Value.Equals(mlstrName[lang].Value, StringComparison.InvariantCultureIgnoreCase)))
					throw new DuplicateElementException($"The class or one of its descendants already has a semi-association with role {mlstrName[lang]}.");
			}
		}

		public static void ValidatePropertyOrAttributeRedefinition(Class cl, LocalizedString lstrName, Feature featRedefinedOriginal)
		{
			// A redefining feature may keep the redefined feature's name, so redefining "Size" as
			// "size" returns at once; any other name is checked against the whole feature tree,
			// with nothing excluded.
			if (lstrName.Value.Equals(featRedefinedOriginal.NameML[lstrName.Language].Value, StringComparison.InvariantCultureIgnoreCase))
				return;

			ValidateFeature(cl, null, lstrName);
		}

		public static void ValidatePropertyOrAttributeRedefinition(Class cl, MultilingualString mlstrName, Feature featRedefinedOriginal)
		{
			if (mlstrName == null)
				return;

			// Only languages in which the new name differs from the redefined feature's name go
			// through the single-language check.
			foreach (var lang in cl.OwnerModel.Languages)
				if (mlstrName[lang] != featRedefinedOriginal.NameML[lang])
					ValidatePropertyOrAttributeRedefinition(cl, mlstrName[lang], featRedefinedOriginal);
		}

		public static void ValidateSemiAssociationRedefinition(Class cl, LocalizedString lstrName, LocalizedString lstrRole, SemiAssociation sasoRedefinedOriginal)
		{
			// Name and role are checked on their own against the redefined semi-association's name
			// and role, and both go through ValidateFeature, so a new role must also be free as a
			// feature name.
			if (!lstrName.Value.Equals(sasoRedefinedOriginal.NameML[lstrName.Language].Value, StringComparison.InvariantCultureIgnoreCase))
				ValidateFeature(cl, null, lstrName);
			if (!lstrRole.IsEmpty && !lstrRole.Value.Equals(sasoRedefinedOriginal.RoleML[lstrRole.Language].Value, StringComparison.InvariantCultureIgnoreCase))
				ValidateFeature(cl, null, lstrRole);
		}

		public static void ValidateSemiAssociationRedefinition(Class cl, MultilingualString mlstrName, MultilingualString mlstrRole, SemiAssociation sasoRedefinedOriginal)
		{
			// If either multilingual string is null, neither the name nor the role is checked.
			if (mlstrName == null || mlstrRole == null)
				return;

			foreach (var lang in cl.OwnerModel.Languages)
			{
				if (mlstrName[lang] != sasoRedefinedOriginal.NameML[lang])
					ValidateFeature(cl, null, mlstrName[lang]);
				if (!mlstrRole[lang].IsEmpty && mlstrRole[lang] != sasoRedefinedOriginal.RoleML[lang])
					ValidateFeature(cl, null, mlstrRole[lang]);
			}
		}

		/// <summary>
		/// Object identifiers are plain strings and must be unique within the instance model
		/// regardless of case; obExisting is excluded, as elsewhere in this class.
		/// </summary>
		public static void ValidateObject(InstanceModel imoOwner, Object obExisting, string strIdentifier)
		{
            IEnumerable<Object> obs = imoOwner.Objects;
            if (obExisting != null)
                obs = obs.Where(ob => ob != obExisting);

            if (obs.Any(obj => obj.Identifier.Equals(strIdentifier, StringComparison.InvariantCultureIgnoreCase)))
				throw new DuplicateElementException("The model already contains an object with identifier " + strIdentifier + ".");
        }
	}
}
