using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// An enumeration type.
    /// </summary>
    /// 
    /// <remarks>Enumerated types are constituted by hierarchical trees of <see cref="EnumeratedItem"/> objects.</remarks>
    /// 
    /// <b>Developer Notes</b><!-- DevelopersNotes-->
    /// 
    /// Acts as a container of <see cref="EnumeratedItem"/> objects. Each enumerated item can have other enumerated items as super item.
    public class EnumeratedType : DataType
    {
        #region Fields
        /// <summary>
        /// No package until one is assigned through the internal setter; FullyQualifiedName then
        /// omits the package prefix.
        /// </summary>
        private Package m_pkg;
        /// <summary>
        /// The enumerated type that this instance specializes - or <see langword="null" /> if this is an ultimate generalized type.
        /// </summary>
        private readonly EnumeratedType m_etyGeneralized;
        /// <summary>
        /// The enumerated types that specialize this instance.
        /// </summary>
        private readonly EnumeratedTypeCollection m_etysSpecialized;
        /// <summary>
        /// Holds only root-level items; deeper items live in their super item's RootSubItems.
        /// </summary>
        private readonly EnumeratedItemCollection m_eitsRoot;
        #endregion
        #region Factory methods
        /// <summary>
        /// Internal factory method.
        /// (Note on the created object) Assign the ID as persisted, but leave the unique object ID counter at its current value.
        /// </summary>
        /// <param name="tmoOwner">The type model owning the newly created entity object.</param>
        /// <param name="iId">The unique ID of the newly created entity object.</param>
        /// <param name="etyGeneralized">If newly created enumerated type is the root of its type hierarchy, <see langword="null" />; otherwise, the more generalized type of the newly created enumerated type.</param>
        /// <param name="mlstrName">The name of the newly created enumerated type.</param>
        /// <returns>The newly created enumerated type.</returns>
        internal static EnumeratedType Create(TypeModel tmoOwner, int iId, EnumeratedType etyGeneralized, MultilingualString mlstrName)
        {
            // The owning model also serves as the base type model.
            return new EnumeratedType(tmoOwner, tmoOwner, iId, etyGeneralized, mlstrName);
        }

        /// <summary>
        /// Internal factory method.
        /// </summary>
        /// <param name="tmoOwner">The type model owning the newly created entity object.</param>
        /// <param name="tmoBase">The base type model.</param>
        /// <param name="iId">A unique identifier.</param>
        /// <param name="etyGeneralized">If newly created enumerated type is the root of its type hierarchy, <see langword="null" />; otherwise, the more generalized type of the newly created enumerated type.</param>
        /// <param name="mlstrName">The name of the newly created enumerated type.</param>
        /// <returns>The newly created enumerated type.</returns>
        internal static EnumeratedType Load(TypeModel tmoOwner, TypeModel tmoBase, int iId, EnumeratedType etyGeneralized, MultilingualString mlstrName)
        {
            // IsLoading stays true on return; the loader must clear it when done.
            return new EnumeratedType(tmoOwner, tmoBase, iId, etyGeneralized, mlstrName) { IsLoading = true };
        }

        private EnumeratedType(TypeModel tmoOwner, TypeModel tmoBase, int iId, EnumeratedType etyGeneralized, MultilingualString mlstrName)
            : base(tmoOwner, tmoBase, iId, mlstrName)
        {
            // The generalized type may be null for a hierarchy root; it is fixed for the lifetime
            // of the type.
            SemanticsChecker.ValidateModelPartProperty(tmoOwner, etyGeneralized, true);

            m_etysSpecialized = new EnumeratedTypeCollection();
            m_eitsRoot = new EnumeratedItemCollection();

            m_etyGeneralized = etyGeneralized;
            m_pkg = null;
        }
        #endregion

        /// <summary>
        /// A textual representation of the classification of the modelling artifact.
        /// </summary>
        public override string Kind
        {
            get { return "Enumerated type"; }
        }

        /// <summary>
        /// Specialized types contribute only their keys, not their digests, while root items
        /// contribute full recursive digests.
        /// </summary>
        public override long Digest
        {
            get
            {
                long lAccumulate = 17;
                lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(Key);
                lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(this.FullyQualifiedNameML);
                lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(this.DefinitionML);
                lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(this.CommentsML);
                if (GeneralizedEnumeratedType != null)
                    lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(GeneralizedEnumeratedType.Key);
                foreach (EnumeratedType eity in SpecializedEnumeratedTypes)
                {
                    lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(eity.Key);
                }
                foreach (EnumeratedItem eit in RootItems)
                {
                    lAccumulate = lAccumulate * 23 + eit.Digest;
                }

                return lAccumulate;
            }
        }

        /// <summary>
        /// (OVERRIDE) <see cref="Eldevia.Selsaria.ModellingEngine.TypeModelPart.DependencySortKey">Basics</see>
        /// </summary>
        public override string DependencySortKey
        {
            get
            {
                if (GeneralizedEnumeratedType == null)
                    return GetKeyHash();

                // Chains the generalization path, e.g. "g1:g2", so a generalized type sorts before
                // its specializations.
                return GeneralizedEnumeratedType.DependencySortKey + ":" + GetKeyHash();
            }
        }

        /// <summary>
        /// The name of this type as recognized by external modelling artifacts. 
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // If this enumerated type was part of a namespace already, verify that the new name does not cause any duplicate in the new namespace.

                OwnerModel.AvoidIfSealed();
                // The unchanged check comes before the namespace check, so re-assigning the
                // current name never throws a duplicate error.
                if (value == base.Name)
                {
                    return;
                }

                // Uniqueness is checked against the package, which may be null for an unpackaged
                // type.
                NamespaceChecker.ValidatePackageableType(OwnerModel, this, Package, new LocalizedString(OwnerModel.DefaultLanguage, value));

                base.Name = value;
            }
        }

        /// <summary>
        /// The modelling layer unique name as recognized by external modelling artifacts. Virtual method per inheritance.
        /// </summary>
        public override MultilingualString NameML
        {
            get
            {
                return base.NameML;
            }
            set
            {
                // If this enumerated type was part of a namespace already, verify that the new name does not cause any duplicate in the new namespace.

                OwnerModel.AvoidIfSealed();
                if (value == base.NameML)
                {
                    return;
                }

                NamespaceChecker.ValidatePackageableType(OwnerModel, this, Package, value);

                base.NameML = value;
            }
        }

        /// <summary>
        /// A textual representation of the modelling artifact. (virtual method per inheritance)
        /// </summary>
        public override string AsText
        {
            get { return FullyQualifiedName; }
        }

        /// <summary>
        /// Qualified name of the part, including the name of its owning package if any (not unique!) (virtual method per inheritance)
        /// </summary>
        public override string FullyQualifiedName
        {
            get
            {
                if (this.Package == null)
                {
                    return FullName;
                }
                else
                {
                    // Only the owning package's FullName is prefixed, not the fully qualified name
                    // of that package.
                    return this.Package.FullName + "." + FullName;
                }
            }
        }

        /// <summary>
        /// The depth of this type's hierarchy within its generalization tree.
        /// </summary>
        /// 
        /// <value><list type="bullet"><item>0, if this is a root type, i.e. if its <see cref="EnumeratedType.GeneralizedEnumeratedType">GeneralizedEnumeratedType</see> is <see langword="null" />.</item><item>Greater than 0, if this is a specialized type.</item></list></value>
        public int Depth
        {
            get
            {
                if (m_etyGeneralized == null)
                {
                    return 0;
                }
                else
                {
                    return 1 + m_etyGeneralized.Depth;
                }
            }
        }

        /// <summary>
        /// The <see cref="Package"/> that contains this enumerated type, or <see langword="null" />.
        /// </summary>
        public Package Package
        {
            get { return m_pkg; }
            internal set
            {
                // Null is allowed so a type can be detached from its package.
                SemanticsChecker.ValidateModelPartProperty(OwnerModel, value, true);

                m_pkg = value;
            }
        }

        /// <summary>
        /// The <see cref="EnumeratedType"/> object of which this type is a specialization.
        /// </summary>
        /// 
        /// <returns>A generalized enumerated type, or <see langword="null" /> depending on whether this is a specialized enumerated type.</returns>
        public EnumeratedType GeneralizedEnumeratedType
        {
            get { return m_etyGeneralized; }
        }

        /// <summary>
        /// The collection of <see cref="EnumeratedType"/> objects that specialize from this enumerated type.
        /// </summary>
        public EnumeratedTypeCollection SpecializedEnumeratedTypes
        {
            get { return m_etysSpecialized; }
        }

        /// <summary>
        /// The <see cref="EnumeratedType"/> object at the root of this type's value range specialization hierarchy.
        /// </summary>
        public EnumeratedType GeneralizationRoot
        {
            get
            {
                if (GeneralizedEnumeratedType == null)
                {
                    return this;
                }
                else
                {
                    // Recurses to the type without a generalization, which owns the root items of
                    // the whole hierarchy.
                    return GeneralizedEnumeratedType.GeneralizationRoot;
                }
            }
        }

        /// <summary>
        /// The <see cref="EnumeratedItem">EnumeratedItem</see> definitions that are subordinate to this type.
        /// </summary>
        public EnumeratedItemCollection RootItems
        {
            get { return m_eitsRoot; }
        }

        /// <summary>
        /// The <see cref="EnumeratedItem">EnumeratedItem</see> objects that describe the individual possible value elements of members of this enumerated type.
        /// </summary>
        public EnumeratedItemCollection AllItems
        {
            // Items visible to this type: those of the root type plus branches owned by this type
            // and its ancestors, excluding sibling specializations.
            get { return new EnumeratedItemCollection() { GetItemTree() }; }
        }

        /// <summary>
        /// The <see cref="EnumeratedItem">EnumeratedItem</see> objects that describes the individual possible value elements of members of this enumerated type and that are owned by this enumerated type.
        /// </summary>
        public IEnumerable<EnumeratedItem> OwnedItems
        {
            // Filters the item tree of this type to the items this type itself created.
            get { return GetItemTree().Where(eit => eit.Owner == this); }
        }

        /// <summary>
        /// Returns the enumerated item that is a descendant of this type's generalization root's and that has a given name.
        /// </summary>
        /// <param name="strName">The name of the item to find.</param>
        /// <returns>The sub item if it exists; otherwise, <see langword="null" />.</returns>
        public EnumeratedItem FindEnumeratedItemByName(string strName)
        {
            SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);

            EnumeratedItem eitFound;

            // FIRST: find in own collection
            eitFound = GeneralizationRoot.RootItems.FirstOrDefault(eit => eit.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));

            // NEXT: find in sub-collections
            if (eitFound == null)
            {
                foreach (EnumeratedItem eit in GeneralizationRoot.RootItems)
                {
                    // Passes this type so items added by its specializations are not found.
                    eitFound = eit.FindOwnedSubItem(strName, this);
                    if (eitFound != null)
                    {
                        break;
                    }
                }
            }

            return eitFound;
        }

        /// <summary>
        /// Returns the enumerated item in the specializaton hierarchy of this enumerated item that has a given absolute name.
        /// </summary>
        /// <param name="strAbsoluteName">The absolute path name of the item to obtain.</param>
        /// <returns>The sub item if it exists; otherwise, <see langword="null" />.</returns>
        public EnumeratedItem FindEnumeratedItemByAbsoluteName(string strAbsoluteName)
        {
            // The owner filter repeats the exclusion already done by GetItemTree; matching is
            // case-insensitive.
            return AllItems.Where(eit => !eit.Owner.IsDescendantOf(this)).FirstOrDefault(eit => eit.AbsoluteName.Equals(strAbsoluteName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Deletes this enumerated type from its owning model.
        /// </summary>
        public void Delete()
        {
            OwnerModel.DeleteEnumeratedType(this);
        }

        /// <summary>
        /// Indicates whether this instance is a child of a given <see cref="EnumeratedType"/> object.
        /// </summary>
        /// 
        /// <param name="etyPotentialAncestor">The potential enumerated type definition.</param>
        /// 
        /// <returns>
        /// <see langword="true" /> if this object is a child of <paramref name="etyPotentialAncestor" />; otherwise, <see langword="false" />.
        /// </returns>
        /// 
        /// <notes type="implementnotes">
        /// Follows this our hierarchical (forest) tree using recursion.
        /// 
        /// Does not indicate whether this instance is an ascendant of a given <see cref="EnumeratedType"/> object (<paramref name="etyPotentialAncestor" />).
        /// </notes>
        public bool IsDescendantOf(EnumeratedType etyPotentialAncestor)
        {
            if (m_etyGeneralized == null)
            {
                return false;
            }
            else
            {
                return (m_etyGeneralized == etyPotentialAncestor || m_etyGeneralized.IsDescendantOf(etyPotentialAncestor));
            }
        }

        /// <summary>
        /// Indicates whether this instance is an ascendant of a given <see cref="EnumeratedType"/> object.
        /// </summary>
        /// 
        /// <param name="etyPotentialDescendant">The potential enumerated type definition.</param>
        /// 
        /// <returns>
        /// <see langword="true" /> if this object is an ascendant of <paramref name="etyPotentialDescendant" />; otherwise, <see langword="false" />.
        /// </returns>
        /// 
        /// <notes type="implementnotes">
        /// Follows this our hierarchical (forest) tree using recursion.
        /// 
        /// Does not indicate whether this instance is a child of a given <see cref="EnumeratedType"/> object (<paramref name="etyPotentialDescendant" />).
        /// </notes>
        public bool IsAncestorOf(EnumeratedType etyPotentialDescendant)
        {
            // Recurses down all specializations; a type is never its own ancestor.
            return (SpecializedEnumeratedTypes.Any(etySpecialized => etySpecialized == etyPotentialDescendant || etySpecialized.IsAncestorOf(etyPotentialDescendant)));
        }

        /// <summary>
        /// Returns the collection of enumerated types that specialize this type.
        /// </summary>
        /// 
        /// <returns>The collection of the specialized enumerated types that this enumerated type is the root of.</returns>
        public EnumeratedTypeCollection GetDescendants()
        {
            EnumeratedTypeCollection etycDescendants = new EnumeratedTypeCollection();
            foreach (EnumeratedType ety in SpecializedEnumeratedTypes)
            {
                etycDescendants.Add(ety);
                etycDescendants.Add(ety.GetDescendants());
            }

            return etycDescendants;
        }

        /// <summary>
        /// Returns the collection of generalized enumerated types that this type inherits.
        /// </summary>
        /// 
        /// <returns>The collection of generalized enumerated types that this enumerated type specializes.</returns>
        public EnumeratedTypeCollection GetAncestors()
        {
            EnumeratedTypeCollection etycAncestors = new EnumeratedTypeCollection();
            if (GeneralizedEnumeratedType != null)  // If not the ultimate root type...
            {
                etycAncestors.Add(GeneralizedEnumeratedType);
                etycAncestors.Add(GeneralizedEnumeratedType.GetAncestors());
            }

            return etycAncestors;
        }

        /// <summary>
        /// Creates a new enumerated item and adds it to the collection of this enumerated type.
        /// </summary>
        /// <param name="eitSuperItem">The super enumerated item that owns the value of the new item being created.</param>
        /// <param name="strName">The name of the member.</param>
        /// <returns>The newly created enumerated item.</returns>
        public EnumeratedItem AddNewEnumeratedItem(EnumeratedItem eitSuperItem, string strName)
        {
            // The plain name becomes a multilingual string through the owning model.
            return this.AddNewEnumeratedItem(eitSuperItem, OwnerModel.NewMultilingualString(strName));
        }

        /// <summary>
        /// Creates a new enumerated item and adds it to the collection of this enumerated type.
        /// </summary>
        /// <param name="eitSuperItem">The super enumerated item that owns the value of the new item being created.</param>
        /// <param name="mlstrName">The name of the new enumerated item to create.</param>
        /// <returns>The newly created enumerated item.</returns>
        public EnumeratedItem AddNewEnumeratedItem(EnumeratedItem eitSuperItem, MultilingualString mlstrName)
        {
            // Self tests.
            OwnerModel.AvoidIfSealed();

            // Conformity tests of new enumerated items relative to existing enumerated items in the namespace.
            if (GeneralizedEnumeratedType != null && eitSuperItem == null)
            {
                throw new SemanticsException("Specialized enumerated types cannot have root enumerated items.");
            }

            // Uniqueness is checked before an ID is taken, so a rejected name consumes no ID.
            NamespaceChecker.ValidateEnumItem(this, null, eitSuperItem, mlstrName);

            // Create enumerated item.
            EnumeratedItem eitNew;
            // A new ID is drawn from the model counter, unlike Load, which keeps persisted IDs.
            eitNew = EnumeratedItem.Create(this, OwnerModel.GetNewId(), eitSuperItem, mlstrName);
            if (eitSuperItem == null)
            {
                m_eitsRoot.Add(eitNew);
            }
            else
            {
                eitSuperItem.RootSubItems.Add(eitNew);
            }

            return eitNew;
        }
        
        /// <summary>
        /// Deletes an enumerated item from the collection of this enumerated type.
        /// </summary>
        /// <param name="eit">The enumerated item to delete.</param>
        public void DeleteEnumeratedItem(EnumeratedItem eit)
        {
            OwnerModel.AvoidIfSealed();
            SemanticsChecker.ValidateModelPartProperty(OwnerModel, eit, false);
            // The item must be reachable from this type, including inherited branches.
            SemanticsChecker.ValidateModelElementInScope(AllItems, eit);

            // Step: Bring OO system of modelling instances into a desired state.
            eit.UnTagAllAndDependents();

            // Continue with the children-deletion.
            EnumeratedItemCollection eitc = eit.RootSubItems;
            // Each child's Delete removes it from this same collection while the loop indexes into
            // it, so the loop runs from the last position down to keep remaining positions stable.
            for (int i = eitc.Count - 1; i >= 0; i--)
            {
                eitc.ElementAt(i).Delete();
            }

            // Remove the deleted enumerated item from its co-owning collection.
            if (eit.SuperItem == null)
            {
                // The item is removed last from whichever collection holds it, root or parent.
                m_eitsRoot.Remove(eit.Key);
            }
            else
            {
                eit.SuperItem.RootSubItems.Remove(eit.Key);
            }
        }

        /// <summary>
        /// Returns the closest ancestor of an enumerated item (including the item itself) that is owned by this enumerated type.
        /// </summary>
        /// <param name="eitDescendant">The lowest-level descendant of an enumerated item.</param>
        /// <returns>The first item on the way up from <paramref name="eitDescendant" /> that is owned by this enumerated type, or <see langword="null" /> if there is none.</returns>
        public EnumeratedItem GetClosestLocalAncestorOf(EnumeratedItem eitDescendant)
        {
            EnumeratedItem eitResult = eitDescendant;
            // Walks up until an item owned by this type is found; returns null if the chain leaves
            // the type's items.
            while ((eitResult != null) && (eitResult.Owner != this))
            {
                eitResult = eitResult.SuperItem;
            }

            return eitResult;
        }

        internal IEnumerable<EnumeratedItem> GetItemTree()
        {
            List<EnumeratedType> etysHierarchy = new List<EnumeratedType>();

            // CREATE LIST OF ALL SUPERTYPES INCL. THIS TO COMPLY WITH POTENTIAL SUPERTYPE BRANCHES IN THE INHERITANCE TREE
            EnumeratedType etyCurrent = this;
            // Collects this type and every generalization; the last entry is the hierarchy root.
            do
            {                             
                etysHierarchy.Add(etyCurrent);
                etyCurrent = etyCurrent.GeneralizedEnumeratedType;

            } while (etyCurrent != null);

            // USE LIST OF SUPERTYPES TO ENUMERATE THE REACHABLE ITEMS OWNED BY THIS SUPERTYPE ONLY, IN THIS SUPERTYPE'S INHERITANCE HIERARCHY
            List<EnumeratedItem> eits = new List<EnumeratedItem>();
            // Only the root type owns root items, so the traversal starts there and filters
            // branches by the collected types.
            foreach (EnumeratedItem eit in etysHierarchy.Last().RootItems)
            {
                eits.Add(eit);                                          // Add an enumerated item...
                eits.AddRange(eit.GetSubItemTree(etysHierarchy));       // ... and the full lower semantic level tree.
            }

            return eits;
        }

        /// <summary>
        /// Loads an enumerated item into this enumerated type.
        /// </summary>
        /// <param name="strBaseModelGuid">A GUID identifying the type model providing the semantics for the new item.</param>
        /// <param name="iId">A unique identifier.</param>
        /// <param name="eitSuperItem">The super enumerated item, <see langword="null" /> if the newly created item is a root-level item of its enumerated type.</param>
        /// <param name="mlstrName">The name of the enumerated item.</param>
        /// <param name="mlstrDefinition">The definition of the enumerated item.</param>
        /// <returns>The newly loaded enumerated item.</returns>
        internal EnumeratedItem LoadEnumeratedItem(string strBaseModelGuid, int iId, EnumeratedItem eitSuperItem, MultilingualString mlstrName, MultilingualString mlstrDefinition)
        {
            OwnerModel.AvoidIfSealed();
            // Loading checks namespace uniqueness like a normal add, so persisted duplicates fail
            // to load.
            NamespaceChecker.ValidateEnumItem(this, null, eitSuperItem, mlstrName);

            EnumeratedItem eitNew;
            eitNew = EnumeratedItem.Load(this, OwnerModel.GetBaseTypeModelFromGuid(strBaseModelGuid), iId, eitSuperItem, mlstrName);
            // Assigned while IsLoading is still true, before the item is linked into the tree.
            eitNew.DefinitionML = mlstrDefinition;

            if (eitSuperItem == null)
            {
                m_eitsRoot.Add(eitNew);
            }
            else
            {
                eitSuperItem.RootSubItems.Add(eitNew);
            }

            // Loading ends only after the item is attached, so the item is never visible while
            // half-initialised.
            eitNew.IsLoading = false;

            return eitNew;
        }
        
        internal override void UnTagAllAndDependents()
        {
            UnTagAll();
            // Items of other hierarchy types are left untouched.
            OwnedItems.ForEach(eit => eit.UnTagAllAndDependents());
        }
    }
}
