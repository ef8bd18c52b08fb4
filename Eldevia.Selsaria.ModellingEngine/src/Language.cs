/*
 * Represents a named language of a model with an optional multilingual description. Create and
 * Load build it the same way, with Load also marking it as loading. The description properties
 * read and write through the owner model's default language, and whether a language is the default
 * is decided by the owner model.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
	public class Language : ModelPart
	{
		protected MultilingualString m_mlstrDescription;

		#region "Factory methods"

		internal static Language Create(Model moOwner, int iId, string strName, MultilingualString mlstrDescription)
		{
			return new Language(moOwner, iId, strName, mlstrDescription);
		}

		internal static Language Load(Model moOwner, int iId, string strName, MultilingualString mlstrDescription)
		{
			// Load differs from Create only in setting IsLoading, which is applied after the
			// constructor has run.
			return new Language(moOwner, iId, strName, mlstrDescription) { IsLoading = true };
		}
		#endregion

		#region "Private methods"

		private Language(Model moOwner, int iId, string strName, MultilingualString mlstrDescription)
			: base(iId)
		{
			SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256); // The length 256 is selected arbitrarily
			// The object cast makes this a reference null check that bypasses any overloaded
			// operator, and a null description skips validation.
			if ((object) mlstrDescription != null)
			{
				SemanticsChecker.ValidateMultilingualStringProperty(mlstrDescription, 1, 256); // The length 256 is selected arbitrarily
			}

			OwnerModel = moOwner;

			Name = strName;
			m_mlstrDescription = mlstrDescription;
		}
		#endregion

		#region "Public methods"

		public override string ToString()
		{
			string strRet = base.ToString() + " " + Name + " - " + Description;
			if (IsDefault)
			{
				strRet += " (default)";
			}
			return strRet;
		}
		#endregion

		#region "Public properties"

		public override long Digest
		{
			get 
			{
				// Mixes the key, name and description hashes with seed 17 and multiplier 23 in a
				// fixed order, so reordering the terms changes every digest.
				return ((((17 * 23 + CryptoUtils.GetHash(Key)) * 23 + CryptoUtils.GetHash(Name)) * 23 + CryptoUtils.GetHash(DescriptionML)));
			}
		}

		public override string DependencySortKey
		{
			get
			{
				return GetKeyHash();
			}
		}

		public string Name { get; private set; }

		public MultilingualString DescriptionML
		{
			get
			{
				return m_mlstrDescription;
			}
			set
			{
				OwnerModel.AvoidIfSealed();

				SemanticsChecker.ValidateMultilingualStringProperty(value, 1, 256); // Length 256 is selected arbitrarily

				if (value == m_mlstrDescription)
				{
					return;
				}
				// The first assignment stores the given instance itself; later assignments copy
				// content into the existing instance, so the stored object stays the same after
				// the first set.
				if (m_mlstrDescription == null)
				{
					// The value had to be never set, copying it in.
					m_mlstrDescription = value;
					return;
				}
				// A value has been assigned, just copying in.
				m_mlstrDescription.AssignFrom(value);
			}
		}


		public string Description
		{
			get
			{
				return (object) DescriptionML == null ? null : DescriptionML[OwnerModel.DefaultLanguage].Value;
			}
			set
			{
				OwnerModel.AvoidIfSealed();

				SemanticsChecker.ValidateStringProperty(value, 1, 256); // Length 256 is selected arbitrarily

                if (value == DescriptionML[OwnerModel.DefaultLanguage].Value)
                {
                    return;
                }
				DescriptionML[OwnerModel.DefaultLanguage].Value = value;
            }
		}
		
		public string DescriptionLocal
		{
			get
			{
				// Reads the description in this language itself, where Description reads it in the
				// model's default language.
				return (object) DescriptionML == null ? null : DescriptionML[this].Value;
			}
		}

		public bool IsDefault
		{
			get
			{
				return OwnerModel.DefaultLanguage == this;
			}
		}

		public override string AsText
		{
			get { return Name + " - " + Description; }
		}

		public override Model OwnerModelAbstract
		{
			get { return OwnerModel; }
		}

		public Model OwnerModel { get; private set; }

		public void SetAsDefault()
		{
			// Returns early when already default, so the owner's DefaultLanguage setter is not
			// called again.
			if (IsDefault)
			{
				return;
			}
			OwnerModel.DefaultLanguage = this;
		}

		public void Delete()
		{
			// Deletion is handed to the owner model.
			OwnerModel.DeleteLanguage(this);
		}
		#endregion

		#region "Private properties"
		#endregion
	}
}
