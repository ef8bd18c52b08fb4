using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a package, which is a named container of types.
	/// On purpose a package has only a limited set of features, it does not participate in inheritance.
	/// </summary>
	public class Package : TypeModelElement
	{
		protected MultilingualString m_mlstrName;
		protected MultilingualString m_mlstrDescription;
		protected Package m_pkgOwner;
		protected PackageCollection m_pkgsSub;
		protected EnumeratedTypeCollection m_etys;
		protected ClassCollection m_cls;

		internal static Package Create(TypeModel tmoOwner, int iId, Package pkgOwner, MultilingualString mlstrName)
		{
			return new Package(tmoOwner, tmoOwner, iId, pkgOwner, mlstrName);
		}

		internal static Package Load(TypeModel tmoOwner, TypeModel tmoBase, int iId, Package pkgOwner, MultilingualString mlstrName)
		{
			// Load keeps a separate base model, while Create uses the owner model for both.
			return new Package(tmoOwner, tmoBase, iId, pkgOwner, mlstrName) { IsLoading = true };
		}

		private Package(TypeModel tmoOwner, TypeModel tmoBase, int iId, Package pkgOwner, MultilingualString mlstrName) :
			base(tmoOwner, tmoBase, iId)
		{
			// The final true lets the owner package be null, for a top-level package.
			SemanticsChecker.ValidateModelPartProperty(tmoOwner, pkgOwner, true);
			SemanticsChecker.ValidateMultiIdentifierProperty(tmoOwner, mlstrName, 1, 256);
			m_pkgsSub = new PackageCollection();
			m_etys = new EnumeratedTypeCollection();
			m_cls = new ClassCollection();
			m_pkgOwner = pkgOwner;
			m_mlstrName = mlstrName;
			// The description starts empty instead of null, so the Description getter can index it
			// straight away.
			m_mlstrDescription = MultilingualString.FromEmpty(m_tmoOwner);
		}

		public override string Kind
		{
			get { return "Package"; }
		}

		/// <summary>
		/// Gets a hash digest for the attributes of this instance excluding the inherited ones.
		/// </summary>
		public override long Digest
		{
			get
			{
				// Mixes in keys and texts in a fixed order; reordering subpackages, types or
				// classes changes the digest.
				long iDig = 17;
				iDig = iDig * 23 + CryptoUtils.GetHash(this.Key);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.FullyQualifiedNameML);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.DescriptionML);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.CommentsML);
				if (Owner != null)
					iDig = iDig * 23 + CryptoUtils.GetHash(this.Owner.Key);
				foreach (Package pkg in this.SubPackages)
				{
					iDig = iDig * 23 + CryptoUtils.GetHash(pkg.Key);
				}
				foreach (EnumeratedType ety in this.EnumeratedTypes)
				{
					iDig = iDig * 23 + CryptoUtils.GetHash(ety.Key);
				}
				foreach (Class cl in this.Classes)
				{
					iDig = iDig * 23 + CryptoUtils.GetHash(cl.Key);
				}
				return iDig;
			}
		}

		/// <summary>
		/// Gets the key of the package preceded by the keys of its owning packages.
		/// </summary>
		public override string DependencySortKey
		{
			get
			{
				if (Owner == null)
					return this.GetKeyHash();
				// Builds a colon-separated path of key hashes, e.g. "a:b:c", so owners always sort
				// before their children.
				return Owner.DependencySortKey + ":" + this.GetKeyHash();
			}
		}

		/// <summary>
		/// Gets or sets the name of this package.
		/// </summary>
		public MultilingualString NameML
		{
			get { return m_mlstrName; }
			set
			{
				OwnerModel.AvoidIfSealed();
				SemanticsChecker.ValidateMultiIdentifierProperty(OwnerModel, value, 1, 256);
				// An unchanged name returns before the namespace check, so assigning the current
				// value never fails on a clash with itself.
				if (value == m_mlstrName)
					return;
				NamespaceChecker.ValidatePackage(OwnerModel, this, this.Owner, value);
				// The existing multilingual string is updated in place, so anything holding it
				// sees the new name.
				m_mlstrName.AssignFrom(value);
			}
		}

		/// <summary>
		/// Gets or sets the name of this package in the preferred language of the owning model.
		/// </summary>
		public string Name
		{
			get { return NameML[m_tmoOwner.DefaultLanguage].Value; }
			set
			{
				OwnerModel.AvoidIfSealed();
				SemanticsChecker.ValidateIdentifierProperty(value, 1, 256);
				// Only the default-language entry is compared and replaced; other languages stay
				// as they are.
				if (value == NameML[m_tmoOwner.DefaultLanguage].Value)
					return;
				NamespaceChecker.ValidatePackage(OwnerModel, this, this.Owner, new LocalizedString(this.OwnerModel.DefaultLanguage, value));
				NameML[m_tmoOwner.DefaultLanguage].Value = value;
			}
		}

		public MultilingualString DescriptionML
		{
			get { return m_mlstrDescription; }
			set
			{
				OwnerModel.AvoidIfSealed();
				SemanticsChecker.ValidateMultilingualStringProperty(value, 0, 4000);
				if (value == m_mlstrDescription)
					return;
				// A null description takes the new object itself; otherwise its contents are
				// copied in.
				if (m_mlstrDescription == null)
				{
					m_mlstrDescription = value;
					return;
				}
				m_mlstrDescription.AssignFrom(value);
			}
		}

		public string Description
		{
			get { return DescriptionML[m_tmoOwner.DefaultLanguage].Value; }
			set
			{
				OwnerModel.AvoidIfSealed();
				SemanticsChecker.ValidateStringProperty(value, 0, 4000);
				if (value == DescriptionML[m_tmoOwner.DefaultLanguage].Value)
					return;
				DescriptionML[m_tmoOwner.DefaultLanguage].Value = value;
			}
		}

		public override string AsText
		{
			get
			{
				return this.FullyQualifiedName;
			}
		}

		public override MultilingualString FullNameML
		{
			get
			{
				if (Owner == null)
					return NameML;
				// Joins owner and own name with a dot in every language, e.g. "Root.Sub".
				return MultilingualString.Format("{0}{1}{2}", Owner.FullNameML, MultilingualString.FromStringAll(this.OwnerModel, "."), NameML);
			}
		}

		/// <summary>
		/// Gets the full name in the preferred language of the owning model.
		/// </summary>
		public override string FullName
		{
			get
			{
				if (Owner == null)
					return Name;
				return Owner.FullName + "." + Name;
			}
		}

		/// <summary>
		/// Gets the package this package belongs to.
		/// </summary>
		public Package Owner
		{
			get { return m_pkgOwner; }
		}

		public PackageCollection SubPackages
		{
			get { return m_pkgsSub; }
		}

		public EnumeratedTypeCollection EnumeratedTypes
		{
			get { return m_etys; }
		}

		public ClassCollection Classes
		{
			get { return m_cls; }
		}

		/// <summary>
		/// Determines whether this package belongs to a given package through child-parent relationship, so not necessarily direct.
		/// </summary>
		/// <param name="pkgPotentialAncestor">The package potential ancestor.</param>
		/// <returns>True if this package is descendant of a given package, false otherwise.</returns>
		public bool IsDescendantOf(Package pkgPotentialAncestor)
		{
			// Also true when both are the same package, since IsAncestorOf starts from the package
			// itself.
			return pkgPotentialAncestor.IsAncestorOf(this);
		}

		/// <summary>
		/// Determines whether this package is an ancestor of a given package through parent-child relationship, so not necessarily direct.
		/// </summary>
		/// <param name="pkgPotentialDescendant">The package potential descendant.</param>
		/// <returns>True if this package is ancestor of a given package, false otherwise.</returns>
		public bool IsAncestorOf(Package pkgPotentialDescendant)
		{
			Package pkg = pkgPotentialDescendant;
			while (pkg != null)
			{
				// The walk starts at the candidate itself, so a package counts as its own
				// ancestor.
				if (pkg == this)
					return true;
				pkg = pkg.Owner;
			}
			return false;
		}

		/// <summary>
		/// Searches for a package through matching a given name to any sub package when it exists.
		/// </summary>
		/// <param name="strName">The name.</param>
		/// <returns>The package.</returns>
		public Package FindSubPackage(string strName)
		{
			SemanticsChecker.ValidateStringProperty(strName, 1, 256);
			// Full names of direct children are tried first, then plain names, then a depth-first
			// search.
			Package pkg = this.SubPackages.FirstOrDefault(pkgRef => pkgRef.FullName.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			if (pkg != null)
				return pkg;
			pkg = this.SubPackages.FirstOrDefault(pkgRef => pkgRef.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			if (pkg == null)
			{
				foreach (Package sub in this.SubPackages)
				{
					// Recursion stops at the first match, so on duplicate names the earliest
					// branch wins.
					pkg = sub.FindSubPackage(strName);
					if (pkg != null)
						break;
				}
			}
			return pkg;
		}

		/// <summary>
		/// Gets all direct and indirect descendants of this package.
		/// </summary>
		/// <returns>The collection of packages.</returns>
		public PackageCollection GetDescendants()
		{
			PackageCollection pkgs = new PackageCollection();
			foreach (Package pkg in SubPackages)
			{
				pkgs.Add(pkg);
				// Each child comes before its own descendants (pre-order).
				pkgs.Add(pkg.GetDescendants());
			}
			return pkgs;
		}

		public PackageCollection GetAncestors()
		{
			PackageCollection pkgs = new PackageCollection();
			if (Owner != null)
			{
				pkgs.Add(Owner);
				// The nearest owner comes first, the root last.
				pkgs.Add(Owner.GetAncestors());
			}
			return pkgs;
		}

		public void Delete()
		{
			OwnerModel.DeletePackage(this);
		}

		public void Assign(EnumeratedType ety)
		{
			OwnerModel.AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(OwnerModel, ety, false);
			NamespaceChecker.ValidatePackageableType(OwnerModel, ety, this, ety.NameML);
			// The namespace check runs before this ownership test, so a name clash is reported
			// even for a type that is already assigned.
			if (ety.Package != null)
				throw new SemanticsException($"Enumerated type {ety.FullyQualifiedName} already belongs to package {ety.Package.FullyQualifiedName}.");
			// The type's package is set before it joins the collection; both sides must stay in
			// step.
			ety.Package = this;
			m_etys.Add(ety);
		}

		public void UnAssign(EnumeratedType ety)
		{
			OwnerModel.AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(OwnerModel, ety, false);
			if (ety.Package != this)
				throw new SemanticsException("Enumerated type " + ety.FullyQualifiedName + " does not belong to this package.");
			// Checks that the name stays unique once the type is no longer in any package.
			NamespaceChecker.ValidatePackageableType(OwnerModel, ety, null, ety.NameML);
			m_etys.Remove(ety.Key);
			ety.Package = null;
		}

		public void Assign(Class cl)
		{
			OwnerModel.AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(OwnerModel, cl, false);
			NamespaceChecker.ValidatePackageableType(OwnerModel, cl, this, cl.NameML);
			if (cl.Package != null)
				throw new SemanticsException($"Class {cl.FullyQualifiedName} already belongs to package {cl.Package.FullyQualifiedName}.");
			cl.Package = this;
			m_cls.Add(cl);
		}

		public void UnAssign(Class cl)
		{
			OwnerModel.AvoidIfSealed();
			SemanticsChecker.ValidateModelPartProperty(OwnerModel, cl, false);
			// Here the namespace check comes before the ownership test, unlike in UnAssign for
			// enumerated types.
			NamespaceChecker.ValidatePackageableType(OwnerModel, cl, null, cl.NameML);
			if (cl.Package != this)
				throw new SemanticsException("Class " + cl.FullyQualifiedName + " does not belong to this package.");
			m_cls.Remove(cl.Key);
			cl.Package = null;
		}

		internal override void UnTagAllAndDependents()
		{
			this.UnTagAll();
			// Recurses into subpackages only; classes and enumerated types are not untagged here.
			m_pkgsSub.ForEach(pkg => pkg.UnTagAllAndDependents());
		}
	}
}
