using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>Represents a generalization, which is an object that sets correspondance between a generalized class and one or more specialized classes </summary> 
    public class Generalization : TypeModelElement
	{
		/// <summary> Discriminant attribute </summary>
		protected MultilingualString m_mlstrDiscriminant;

		/// <summary> The unique <see cref="Class" /> object to act as the generalized class </summary>
		protected Class m_clGeneralized;

		/// <summary> The set of <see cref="Class" /> objects to act as the specialized class or classes </summary>
		protected ClassCollection m_clsSpecialized;

		/// <summary>
		/// The owner model of the generalized class is also passed as the base model, so a created
		/// generalization has the same owner and base.
		/// </summary>
		internal static Generalization Create(Class clGeneralized, int iId, MultilingualString mlstrDiscriminant)
		{
			return new Generalization(clGeneralized, clGeneralized.OwnerModel, iId, mlstrDiscriminant);
		}

		/// <summary>
		/// Loading may pass a different base model, and the object is flagged as loading so setup
		/// can go on as a reload.
		/// </summary>
		internal static Generalization Load(Class clGeneralized, TypeModel tmoBase, int iId, MultilingualString mlstrDiscriminant)
		{
			return new Generalization(clGeneralized, tmoBase, iId, mlstrDiscriminant)
			{
				IsLoading = true
			};
		}

		private Generalization(Class clGeneralized, TypeModel tmoBase, int iId, MultilingualString mlstrDiscriminant): base(clGeneralized.OwnerModel, tmoBase, iId)
		{
			// The discriminant must be from 1 to 256 characters per language before any field is
			// set.
			SemanticsChecker.ValidateMultiIdentifierProperty(clGeneralized.OwnerModel, mlstrDiscriminant, 1, 256);

			m_clsSpecialized = new ClassCollection();

			m_clGeneralized = clGeneralized;
			m_mlstrDiscriminant = mlstrDiscriminant;
		}

        #region ModelElement implementation

		/// <summary>The kind of model element this is </summary>
		public override string Kind => "Generalization";

        /// <summary> The digest for this object. It changes every time any attribute of this object changes</summary>
		public override long Digest
        {
            get
            {
                // Rolling hash with seed 17 and factor 23; long overflow wraps silently under
                // default unchecked arithmetic. With one specialized class, the class key's hash
                // is the sixth value folded in.
                var lDigest = 17L;

                lDigest = lDigest * 23 + CryptoUtils.GetHash(Key);
                lDigest = lDigest * 23 + CryptoUtils.GetHash(FullyQualifiedNameML);
                lDigest = lDigest * 23 + CryptoUtils.GetHash(DiscriminantML);
                lDigest = lDigest * 23 + CryptoUtils.GetHash(CommentsML);
                lDigest = lDigest * 23 + CryptoUtils.GetHash(GeneralizedClass.Key);

                // Specialized class keys are folded in collection order, so the same classes in
                // another order give a different digest.
                foreach (var cl in SpecializedClasses)
                {
                    lDigest = lDigest * 23 + CryptoUtils.GetHash(cl.Key);
                }

                return lDigest;
            }
        }

        /// <summary>The sort key that must be used for sorting objects of this type in a dependency list </summary>
        public override string DependencySortKey => GeneralizedClass.DependencySortKey;

        #endregion ModelElement implementation

        #region Generalization implementation
        /// <summary> The discriminant attribute name, in all modelled languages </summary>
        public MultilingualString DiscriminantML
		{
			// Returns the stored instance itself, so callers can change it without going through
			// the setter.
			get => m_mlstrDiscriminant;
            set
			{
                OwnerModel.AvoidIfSealed();
                SemanticsChecker.ValidateMultiIdentifierProperty(OwnerModel, value, 1, 256);
                // Validation and the sealed check run before the equality shortcut, so an invalid
                // value throws even if it equals the current one.
                if (value == m_mlstrDiscriminant) return;
                // Copies into the existing instance instead of replacing it, so anyone holding the
                // old reference sees the new names.
                m_mlstrDiscriminant.AssignFrom(value);
            }
		}

        /// <summary> The discriminant attribute name, in this model default language, with no assignment operation </summary>
        public string Discriminant
        {
            get => DiscriminantML[m_tmoOwner.DefaultLanguage].Value;
            set
            {
                OwnerModel.AvoidIfSealed();
                SemanticsChecker.ValidateIdentifierProperty(value, 1, 256);
                if (value == DiscriminantML[m_tmoOwner.DefaultLanguage].Value) return;
                DiscriminantML[m_tmoOwner.DefaultLanguage].Value = value;
            }
        }

        /// <returns> The fully qualified name </returns>
        public override string AsText => FullyQualifiedName;

        /// <returns> The fully qualified name, in all modelled languages </returns>
        public override MultilingualString FullNameML =>
            MultilingualString.Format("{0}{1}{2}", GeneralizedClass.FullNameML, MultilingualString.FromStringAll(OwnerModel, "."), DiscriminantML);

        /// <summary> The fully qualified name, in this element default language, with no assignment operator </summary>
        public override string FullName => GeneralizedClass.FullName + "." + Discriminant;

        /// <summary> The generalized class </summary>
        public Class GeneralizedClass => m_clGeneralized;

		/// <summary> The collection of specialized classes </summary>
		public ClassCollection SpecializedClasses => m_clsSpecialized;

		/// <summary> Deletes this generalization</summary>
		public void Delete()
		{
			GeneralizedClass.DeleteSpecialization();
		}

        /// <summary> Adds an existing specialized class</summary> 
		public void AddSpecializedClass(Class cl)
		{
			OwnerModel.AvoidIfSealed();

			SemanticsChecker.ValidateModelPartProperty(GeneralizedClass.OwnerModel, cl, false);   // scalar, mandatory

            // The generalized class gets to veto the addition before any link is made.
            m_clGeneralized.ValidateCanAddSpecializedClass(cl);

			cl.Generalizations.Add(this);

			// The first generalization a class gets becomes its dominant one; later ones leave the
			// dominant choice as it is.
			if (cl.Generalizations.Count == 1)
				cl.DominantGeneralization = this;

			m_clsSpecialized.Add(cl);
		}

        /// <summary> Specialized class load method </summary> 
		public void LoadSpecializedClass(Class cl, bool bIsDominant)
		{
			// Unlike AddSpecializedClass this does not run the model-part check, and it takes the
			// dominant flag from the stored data instead of deriving it.
			OwnerModel.AvoidIfSealed();

            m_clGeneralized.ValidateCanAddSpecializedClass(cl);

			cl.Generalizations.Add(this);
			
            if (bIsDominant)
                cl.DominantGeneralization = this;
			
            m_clsSpecialized.Add(cl);
		}

        /// <summary> Removes a specialized class</summary> 
        public void RemoveSpecializedClass(Class cl)
		{
			OwnerModel.AvoidIfSealed();

            SemanticsChecker.ValidateModelPartProperty(GeneralizedClass.OwnerModel, cl, false);   // scalar, mandatory

			if (!m_clsSpecialized.Contains(cl.Key))
				throw new SemanticsException("The class " + cl.FullyQualifiedName + " is not a specialized class in this generalization.");

			// The last specialized class cannot be removed; the whole generalization must be
			// deleted instead.
			if (m_clsSpecialized.Count == 1)
                throw new SemanticsException("A generalization cannot be left with no specialized classes. Please delete the whole generalization instead.");

            // These checks cover the class and its descendants, so a redefinition anywhere below
            // still blocks the removal.
            if (cl.GetFullPropertyTree().Any(prop => GeneralizedClass.AllProperties.Contains(prop.RedefinedOriginal)))
                throw new SemanticsException("The specialized class or one of its descendants redefines at least one property from the generalized class. Please delete the redefined properties before removing the specialized class.");

            if (cl.GetFullAttributeTree().Any(att => GeneralizedClass.AllAttributes.Contains(att.RedefinedOriginal)))
                throw new SemanticsException("The specialized class or one of its descendants redefines at least one attribute from the generalized class. Please delete the redefined attributes before removing the specialized class.");

            if (cl.GetFullSemiAssociationTree().Any(saso => GeneralizedClass.AllSemiAssociations.Contains(saso.RedefinedOriginal)))
                throw new SemanticsException("The specialized class or one of its descendants redefines at least one semi-association from the generalized class. Please delete the redefined semi-associations before removing the specialized class.");

            // With three or more generalizations, removing the dominant one would leave two or
            // more candidates with no rule to pick one, so this is refused.
            if (cl.DominantGeneralization == this && cl.Generalizations.Count >= 3)
                throw new SemanticsException("This class cannot be removed from the generalization because this is its dominant generalization and the class has more than one non-dominant generalizations. Please re-assign the dominant generalization first.");

            RemoveSpecializedClassDirect(cl);
        }

        /// <summary>
        /// No semantic checks run here; callers must keep the invariants, such as never emptying
        /// the collection.
        /// </summary>
        internal void RemoveSpecializedClassDirect(Class cl)
        {
            OwnerModel.AvoidIfSealed();

            // Both sides of the link are removed, so the class and the generalization stay
            // consistent.
            m_clsSpecialized.Remove(cl.Key);
            cl.Generalizations.Remove(Key);

            // A new dominant is picked only when it is unambiguous: the single generalization
            // left, or none.
            if (cl.DominantGeneralization == this)
            {
                if (cl.Generalizations.Count == 1)
                    cl.DominantGeneralization = cl.Generalizations.ElementAt(0);
                else if (cl.Generalizations.Count == 0)
                    cl.DominantGeneralization = null;
            }

        }
        /// <summary>
        /// Removing the only specialized class deletes the whole generalization, so this never
        /// leaves one with no specialized classes.
        /// </summary>
        internal void RemoveSpecializedClassOrDelete(Class cl)
        {
            OwnerModel.AvoidIfSealed();

            // if the specialized classes count is larger than 1, it will not trigger removal of the last specialization
            if (SpecializedClasses.Count > 1)
                RemoveSpecializedClassDirect(cl);
            else
				Delete();
        }
        /// <summary>
        /// A generalization has no dependents to untag, so untagging itself is enough.
        /// </summary>
        internal override void UnTagAllAndDependents()
        {
            UnTagAll();
        }
        #endregion Generalization implementation
    }

    /// <summary> Container for generalization collections</summary> 
    public class GeneralizationCollection : TypeModelElementCollectionBase<Generalization>
    {
        /// <summary> Constructs a generalization collection object </summary>
        public GeneralizationCollection()
        { }
    }

}
