using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// A specific value in an <see cref="EnumeratedType"/>.
    /// </summary>
    /// 
    /// <remarks>Enumerated items are organized as hierarchical trees within their owning <see cref="EnumeratedType"/>; each item may have a super item and subordinate items.</remarks>
    public class EnumeratedItem : TypeModelElement, IComparable, IComparable<EnumeratedItem>
    { 
        /// <summary>
        /// The name of this enumerated item as recognized by external modelling artifacts.
        /// </summary>
        /// 
        /// <remarks>The name given to an enumerated item by a modeler/programmer. It is treated case-insensitively and must conform to naming constraints.</remarks>
        protected MultilingualString m_mlstrName;
        /// <summary>
        /// The verbose human-readable description of this enumerated item.
        /// </summary>
        protected MultilingualString m_mlstrDefinition;
        /// <summary>
        /// Owner, super item and name are fixed at construction; only the name and definition are
        /// edited afterwards.
        /// </summary>
        protected EnumeratedType m_etyOwner;
        protected EnumeratedItem m_eitSuperItem;
        protected EnumeratedItemCollection m_eitsRootSub;

        /// <summary>
        /// Internal factory method <para>(Note on the created object) Assign the ID as persisted, but leave the unique object ID counter at its current value.</para>
        /// </summary>
        /// <param name="etyOwner">The owning enumerated type.</param>
        /// <param name="iId">The unique ID within the scope of the owning model.</param>
        /// <param name="eitSuperItem">The super enumerated item. <see langword="null" /> if the newly created item is a root-level item of its enumerated type.</param>
        /// <param name="mlstrName">The name of this enumerated item.</param>
        /// <returns>The newly created enumerated item.</returns>
        internal static EnumeratedItem Create(EnumeratedType etyOwner, int iId, EnumeratedItem eitSuperItem, MultilingualString mlstrName)
        {
            // The owning model provides the semantics of the new item.
            return new EnumeratedItem(etyOwner, etyOwner.OwnerModel, iId, eitSuperItem, mlstrName);
        }

        /// <summary>
        /// Internal factory method.
        /// </summary>
        /// <param name="etyOwner">The owning <see cref="EnumeratedType"/>.</param>
        /// <param name="tmoBase">The type model describing the semantics for the new object.</param>
        /// <param name="iId">The unique ID within the scope of the owning model.</param>
        /// <param name="eitSuperItem">The super enumerated item. <see langword="null" /> if the newly created item is a root-level item of its enumerated type.</param>
        /// <param name="mlstrName">The name of this enumerated item.</param>
        /// <returns>The newly created enumerated item.</returns>
        internal static EnumeratedItem Load(EnumeratedType etyOwner, TypeModel tmoBase, int iId, EnumeratedItem eitSuperItem, MultilingualString mlstrName)
        {
            // IsLoading is set in the initializer, so it is already true by the time the object is
            // returned; the caller must reset it once loading ends.
            return new EnumeratedItem(etyOwner, tmoBase, iId, eitSuperItem, mlstrName) { IsLoading = true };
        }

        /// <summary>
        /// Private constructor.
        /// </summary>
        /// <param name="etyOwner">The owning enumerated type.</param>
        /// <param name="tmoBase">The type model describing the semantics for the new object.</param>
        /// <param name="iId">The unique ID within the scope of the owning model.</param>
        /// <param name="eitSuperItem">The super enumerated item. <see langword="null" /> if the newly created item is a root-level item of its enumerated type.</param>
        /// <param name="mlstrName">The name of this enumerated item.</param>
        private EnumeratedItem(EnumeratedType etyOwner, TypeModel tmoBase, int iId, EnumeratedItem eitSuperItem, MultilingualString mlstrName) : base(etyOwner.OwnerModel, tmoBase, iId)
        {
            // The owner is mandatory, while the super item may be null for a root item.
            SemanticsChecker.ValidateModelPartProperty(etyOwner.OwnerModel, etyOwner, false);
            SemanticsChecker.ValidateModelPartProperty(etyOwner.OwnerModel, eitSuperItem, true);
            SemanticsChecker.ValidateMultiIdentifierProperty(etyOwner.OwnerModel, mlstrName, 1, 256);

            // The sub-item collection must exist before the item is linked into any tree, because
            // digests and searches iterate it.
            m_eitsRootSub = new EnumeratedItemCollection();

            m_etyOwner = etyOwner;
            m_eitSuperItem = eitSuperItem;
            m_mlstrName = mlstrName;
            // The definition starts as an empty multilingual string, not null, so the Definition
            // getter can index it at once.
            m_mlstrDefinition = MultilingualString.FromEmpty(m_tmoOwner);
        }

        /// <summary>
        /// Compares this instance with the specified <see cref="System.Object" /> and indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified <see cref="System.Object" />.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="obj" /> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="obj" />. Greater than zero This instance follows <paramref name="obj" /> in the sort order.
        /// </returns>
        /// <exception cref="System.ArgumentException">Cannot compare objects of different types.</exception>
        public int CompareTo(object obj)
        {
            // A null obj also fails the type test, so CompareTo(object) throws on null while the
            // typed overload returns 1.
            if (!(obj is EnumeratedItem))
            {
                throw new ArgumentException("Cannot compare objects of different types.");
            }

            EnumeratedItem ab = (EnumeratedItem)obj; // Unbox it... 
            return CompareTo(ab);
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="eit">An EnumeratedItem object to compare with this instance.</param>
        /// <returns>A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="eit"/> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="eit"/>. Greater than zero This instance follows <paramref name="eit"/> in the sort order.</returns>
        public int CompareTo(EnumeratedItem eit)
        {
            if ((object)eit == null)
            {
                return 1;
            }
            // Always compare by use of absolute names to ensure uniqueness is
            else
            {
                // Compares absolute paths such as "A/B/C" rather than plain names, since sibling
                // branches may repeat a name.
                return (AbsoluteName.CompareTo(eit.AbsoluteName));
            }
        }

        /// <summary>
        /// A textual representation of the classification of the modelling artifact.
        /// </summary>
        public override string Kind
        {
            get { return "Enumerated item"; }
        }

        /// <summary>
        /// Combines key, names, texts, owner, super item and recursively all sub-item digests in a
        /// fixed order; changing the order or the fields changes every stored digest.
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
                lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(Owner.Key);
                // A root item skips this step rather than hashing a placeholder, so root and child
                // digests differ in structure.
                if (SuperItem != null)
                    lAccumulate = lAccumulate * 23 + CryptoUtils.GetHash(SuperItem.Key);
                foreach (EnumeratedItem eit in RootSubItems)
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
                // The sort key nests under the super item's key, e.g. "k1:k2:k3" for a depth-2
                // item, so parents sort before their children.
                if (SuperItem == null)
                    return GetKeyHash();

                return SuperItem.DependencySortKey + ":" + GetKeyHash();
            }
        }

        /// <summary>
        /// The name of this enumerated item as recognized by external modelling artifacts.
        /// </summary>
        public MultilingualString NameML
        {
            get { return m_mlstrName; }
            set
            {
                // Checks in this order: sealed model, valid identifier of 1 to 256 characters,
                // no-op if unchanged, then namespace uniqueness.
                OwnerModel.AvoidIfSealed();
                SemanticsChecker.ValidateMultiIdentifierProperty(OwnerModel, value, 1, 256);

                if (value == m_mlstrName)
                {
                    return;
                }

                // If this enumerated item was part of a namespace already, verify that the new name does not cause any duplicate in the new namespace.
                NamespaceChecker.ValidateEnumItem(Owner, this, SuperItem, value);

                // Copies into the existing instance instead of replacing the reference, so holders
                // of NameML see the change.
                m_mlstrName.AssignFrom(value);
            }
        }

        /// <summary>
        /// The name of this enumerated item in the default language of the owning model.
        /// </summary>
        public string Name
        {
            get { return NameML[m_tmoOwner.DefaultLanguage].Value; }
            set
            {
                OwnerModel.AvoidIfSealed();
                SemanticsChecker.ValidateIdentifierProperty(value, 1, 256);

                if (value == NameML[m_tmoOwner.DefaultLanguage].Value)
                {
                    return;
                }

                // If this enumerated item was part of a namespace already, verify that the new name does not cause any duplicate in the new namespace.
                NamespaceChecker.ValidateEnumItem(Owner, this, SuperItem, new LocalizedString(OwnerModel.DefaultLanguage, value));

                // Only the default-language entry changes; other languages keep their names.
                NameML[m_tmoOwner.DefaultLanguage].Value = value;
            }
        }

        /// <summary>
        /// The textual (human-readable) definition of this enumerated item.
        /// </summary>
        /// 
        /// <value>A valid character sequence of maximally 4000 letters.</value>
        public MultilingualString DefinitionML
        {
            get { return m_mlstrDefinition; }
            set
            {
                OwnerModel.AvoidIfSealed();
                SemanticsChecker.ValidateMultilingualStringProperty(value, 0, 4000);

                if (value == m_mlstrDefinition)
                {
                    return;
                }

                // Handles a null definition by adopting the given instance; otherwise values are
                // copied into the existing one.
                if (m_mlstrDefinition == null)
                {
                    m_mlstrDefinition = value;
                }
                else
                {
                    m_mlstrDefinition.AssignFrom(value);
                }
            }
        }

        /// <summary>
        /// Provides the definition (non-multilingual) string.
        /// </summary>
        /// 
        /// <value>A valid character sequence of maximally 4000 letters.</value>
        public string Definition
        {
            get { return DefinitionML[m_tmoOwner.DefaultLanguage].Value; }
            set
            {
                OwnerModel.AvoidIfSealed();
                SemanticsChecker.ValidateStringProperty(value, 0, 4000);

                if (value == DefinitionML[m_tmoOwner.DefaultLanguage].Value)
                {
                    return;
                }

                DefinitionML[m_tmoOwner.DefaultLanguage].Value = value;
            }
        }

        /// <summary>
        /// The name of this enumerated item by which it is known within the namespace of its owning model.
        /// </summary>
        /// 
        /// <para>The name of this item is a concatenation of the name of all its super items in the enumerated type hierarchy. As such, the name of an enumerated item comprises all its direct and indirect super items' names, each separated by a separator character.</para>
        public MultilingualString AbsoluteNameML
        {
            get
            {
                if (m_eitSuperItem == null)
                {
                    return NameML;
                }
                else
                {
                    // Built recursively up to the root with "/" in every language, e.g.
                    // "Colour/Red/Dark".
                    return MultilingualString.Format("{0}{1}{2}", m_eitSuperItem.AbsoluteNameML, MultilingualString.FromStringAll(OwnerModel, "/"), NameML);
                }
            }
        }

        /// <summary>
        /// (non-multilingual version of <see cref="EnumeratedItem.AbsoluteNameML"/>)
        /// </summary>
        public string AbsoluteName
        {
            get
            {
                if (m_eitSuperItem == null)
                {
                    return Name;
                }
                else
                {
                    return m_eitSuperItem.AbsoluteName + "/" + Name;
                }
            }
        }

        /// <summary>
        /// The depth of this item's hierarchy within its enumerated type.
        /// </summary>
        /// 
        /// <value><list type="bullet"><item>0, if this is a root item, i.e. if its <see cref="EnumeratedItem.SuperItem"/> is <see langword="null" />.</item><item>Greater than 0, if this is a subordinate item.</item></list></value>
        public int Depth
        {
            get
            {
                if (m_eitSuperItem == null)
                {
                    return 0;
                }
                else
                {
                    // Recursion walks super items, so depth equals the number of ancestors.
                    return 1 + m_eitSuperItem.Depth;
                }
            }
        }

        /// <summary>
        /// A textual representation of the modelling artifact. (virtual method).
        /// </summary>
        public override string AsText
        {
            get { return FullyQualifiedName; }
        }

        /// <summary>
        /// Qualified name of the enumerated item (not unique!)
        /// </summary>
        public override MultilingualString FullNameML
        {
            get
            {
                // The type's name and the absolute path are joined with ".", whereas path levels
                // use "/".
                return MultilingualString.Format("{0}{1}{2}", m_etyOwner.FullNameML, MultilingualString.FromStringAll(OwnerModel, "."), AbsoluteNameML);
            }
        }

        /// <summary>
        /// Qualified name of the part in the context of the model part's owner (not unique!)
        /// </summary>
        public override string FullName
        {
            get { return m_etyOwner.FullName + "." + AbsoluteName; }
        }

        /// <summary>
        /// Qualified name of the part, including all names of the element's (direct and indirect) owners' namespaces (not unique!)
        /// </summary>
        public override MultilingualString FullyQualifiedNameML
        {
            get
            {
                return MultilingualString.Format("{0}{1}{2}", m_etyOwner.FullyQualifiedNameML, MultilingualString.FromStringAll(OwnerModel, "."), AbsoluteNameML);
            }
        }

        /// <summary>
        /// Qualified name of the part, including all names of the element's (direct and indirect) owners' namespaces (not unique!)
        /// </summary>
        public override string FullyQualifiedName
        {
            get { return m_etyOwner.FullyQualifiedName + "." + AbsoluteName; }
        }

        /// <summary>
        /// The <see cref="EnumeratedType"/> object that owns this enumerated item.
        /// </summary>
        public EnumeratedType Owner
        {
            get { return m_etyOwner; }
        }

        /// <summary>
        /// The super enumerated item that owns the value of this enumerated item.
        /// </summary>
        public EnumeratedItem SuperItem
        {
            get { return m_eitSuperItem; }
        }

        /// <summary>
        /// The enumerated item definitions that are subordinate to this enumerated item.
        /// </summary>
        public EnumeratedItemCollection RootSubItems
        {
            get { return m_eitsRootSub; }
        }

        /// <summary>
        /// The subordinate enumerated items, not only the children.
        /// </summary>
        internal EnumeratedItemCollection AllSubItems
        {
            // Includes descendants from every owner, since a null filter disables the owner check.
            get { return new EnumeratedItemCollection() { GetSubItemTree(null) }; }
        }

        /// <summary>
        /// Gets the sub-item tree.
        /// </summary>
        /// <param name="etysHierarchy">An enumeration of specialized enumerated types against which to filter the tree, inclusively the original enumerated type.</param>
        /// <remarks>Filter by owner</remarks>
        /// <returns>An enumeration of all subordinate items.</returns>
        internal IEnumerable<EnumeratedItem> GetSubItemTree(IEnumerable<EnumeratedType> etysHierarchy)
        {
            List<EnumeratedItem> eits = new List<EnumeratedItem>();
            foreach (EnumeratedItem eit in m_eitsRootSub)
            {
                // DEFENSE: Only obtain sub items of this enumerated type if the sub item is an item of one of the specialized types that are a part of the original enumerated type's hierarchy.
                if (etysHierarchy == null || etysHierarchy.Any(ety => ety == eit.Owner))
                {
                    eits.Add(eit);
                    eits.AddRange(eit.GetSubItemTree(etysHierarchy));
                }
            }

            return eits;
        }

        /// <summary>
        /// Returns the enumerated item that is a descendant of this item and that has a given name.
        /// </summary>
        /// <param name="strName">The name of the item to find.</param>
        /// <param name="etyOwner">A specialized enumerated type against which to filter the progenies; items owned by descendants of this type are skipped.</param>
        /// <returns>The sub item if it exists; otherwise, <see langword="null" />.</returns>
        internal EnumeratedItem FindOwnedSubItem(string strName, EnumeratedType etyOwner)
        {
            SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);

            EnumeratedItem eitFound;

            // FIRST: find in own collection
            eitFound = RootSubItems.Where(eit => !eit.Owner.IsDescendantOf(etyOwner)).FirstOrDefault(eit => eit.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));

            // NEXT: find in potential sub-collections of own collection
            if (eitFound == null)
            {
                // Depth-first over children in collection order; the first match found is
                // returned.
                foreach (EnumeratedItem eit in RootSubItems.Where(eit => !eit.Owner.IsDescendantOf(etyOwner)))
                {
                    eitFound = eit.FindOwnedSubItem(strName, etyOwner);
                    if (eitFound != null)
                    {
                        break;
                    }
                }
            }

            return eitFound;
        }
        
        internal override void UnTagAllAndDependents()
        {
            UnTagAll();
            // AllSubItems already holds every descendant, and each descendant recurses again, so
            // deeper items are untagged more than once.
            AllSubItems.ForEach(eit => eit.UnTagAllAndDependents());
        }

        /// <summary>
        /// Returns the enumerated item that is a descendant of this item and that has a given name.
        /// </summary>
        /// <param name="strName">The name of the item to find.</param>
        /// <returns>The sub item if it exists; otherwise, <see langword="null" />.</returns>
        [Obsolete("Please use the FindDescendantItem() method instead.")]
        public EnumeratedItem FindSubItem(string strName)
        {
            return FindDescendantItem(strName);
        }
        
        /// <summary>
        /// Returns the enumerated item that is a descendant of this item and that has a given name.
        /// </summary>
        /// <param name="strName">The name of the item to find.</param>
        /// <returns>The sub item if it exists; otherwise, <see langword="null" />.</returns>
        public EnumeratedItem FindDescendantItem(string strName)
        {
            SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);

            EnumeratedItem eitFound;
            // Unlike FindOwnedSubItem, no owner filter applies here, so items of every
            // specialization are searched.
            eitFound = RootSubItems.FirstOrDefault(eit => eit.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));

            if (eitFound == null)
            {
                foreach (EnumeratedItem eit in RootSubItems)
                {
                    eitFound = eit.FindDescendantItem(strName);
                    if (eitFound != null)
                    {
                        break;
                    }
                }
            }

            return eitFound;
        }

        /// <summary>
        /// Deletes this enumerated item from its owning enumerated type.
        /// </summary>
        public void Delete()
        {
            Owner.DeleteEnumeratedItem(this);
        }

        /// <summary>
        /// Indicates whether this instance is a child of a given <see cref="EnumeratedItem"/> object.
        /// </summary>
        /// 
        /// <param name="eitPotentialAncestor">The potential ancestor item.</param>
        /// 
        /// <returns>
        /// <see langword="true" /> if this object is a child of <paramref name="eitPotentialAncestor" />; otherwise, <see langword="false" />.
        /// </returns>
        /// 
        /// <notes type="implementnotes">
        /// Follows this our hierarchical (forest) tree using recursion.
        /// 
        /// Does not indicate whether this instance is an ascendant of a given <see cref="EnumeratedItem"/> object (<paramref name="eitPotentialAncestor" />).
        /// </notes>
        public bool IsDescendantOf(EnumeratedItem eitPotentialAncestor)
        {
            if (m_eitSuperItem == null)
            {
                return false;
            }
            else
            {
                // Walks up the super-item chain; an item is never its own descendant.
                return (m_eitSuperItem == eitPotentialAncestor || m_eitSuperItem.IsDescendantOf(eitPotentialAncestor));
            }
        }

        /// <summary>
        /// Indicates whether this instance is an ascendant of a given <see cref="EnumeratedItem"/> object.
        /// </summary>
        /// 
        /// <param name="eitPotentialDescendant">The potential enumerated item.</param>
        /// 
        /// <returns>
        /// <see langword="true" /> if this object is an ascendant of <paramref name="eitPotentialDescendant" />; otherwise, <see langword="false" />.
        /// </returns>
        /// 
        /// <notes type="implementnotes">
        /// Follows this our hierarchical (forest) tree using recursion.
        /// 
        /// Does not indicate whether this instance is a child of a given <see cref="EnumeratedItem"/> object (<paramref name="eitPotentialDescendant" />).
        /// </notes>
        public bool IsAncestorOf(EnumeratedItem eitPotentialDescendant)
        {
            // Searches every branch below this item; an item is never its own ancestor.
            return (RootSubItems.Any(eitSub => eitSub == eitPotentialDescendant || eitSub.IsAncestorOf(eitPotentialDescendant)));
        }

        /// <summary>
        /// Returns the collection of enumerated items that are subordinate to this item, directly or indirectly.
        /// </summary>
        /// 
        /// <returns>The collection of this item's descendant items.</returns>
        public EnumeratedItemCollection GetDescendants()
        {
            EnumeratedItemCollection eitcDescendants = new EnumeratedItemCollection();
            foreach (EnumeratedItem eit in RootSubItems)
            {
                eitcDescendants.Add(eit);
                // Adds the nested collection built by the recursive call, so the result is the
                // flattened subtree.
                eitcDescendants.Add(eit.GetDescendants());
            }

            return eitcDescendants;
        }

        /// <summary>
        /// Returns the collection of super items of this item, direct and indirect.
        /// </summary>
        /// 
        /// <returns>The collection of this item's ancestor items.</returns>
        public EnumeratedItemCollection GetAncestors()
        {
            EnumeratedItemCollection eitcAncestors = new EnumeratedItemCollection();
            if (SuperItem != null)  // If not a root item...
            {
                eitcAncestors.Add(SuperItem);
                // Ancestors are added nearest first, then farther up to the root.
                eitcAncestors.Add(SuperItem.GetAncestors());
            }

            return eitcAncestors;
        }
    }
}
