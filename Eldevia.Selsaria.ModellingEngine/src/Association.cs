/*
 * Models an association between classes as a pair of semi-associations that fully define it. Name,
 * definition, full name and text are read from the primary semi-association, and setting the name
 * or definition throws, so edits must go through the primary end. The Temporal, Subjective, Whole
 * and Strong flags are true when either end has them. Create uses the owner model as the base
 * model as well, while Load takes a separate base model and marks the instance as loading.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Eldevia.Basics.DataTypes;


#nullable disable

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// An association between classes, represented by a pair of associated semi-associations.
	/// </summary>
	public class Association : Type
	{
		protected SemiAssociation				m_sasoPrimary;
		protected SemiAssociation				m_sasoSecondary;
		/// <summary>
		/// Name handed to the base constructor; Name and NameML read from Primary instead, so this
		/// value is not what they return.
		/// </summary>
		private const string					km_strDummyName = "unused";



		internal static Association Create(
			TypeModel			tmoOwner,
			int					iId  ,
			SemiAssociation		sasoPrimary, 
			SemiAssociation		sasoSecondary
			)
		=> new Association(
			tmoOwner, 
			tmoOwner, 
			iId  , 
			sasoPrimary,
			sasoSecondary
			);



		internal static Association Load(
			TypeModel			tmoOwner,
			TypeModel			tmoBase, 
			int					iId  ,
			SemiAssociation		sasoPrimary, 
			SemiAssociation		sasoSecondary
			)
		=> new Association(
			tmoOwner, 
			tmoBase,
			iId  , 
			sasoPrimary,
			sasoSecondary
			)
			{
				IsLoading = true
			};

		

		private Association(
			TypeModel			tmoOwner,
			TypeModel			tmoBase, 
			int					iId  ,
			SemiAssociation		sasoPrimary, 
			SemiAssociation		sasoSecondary
			)
		: base(
			tmoOwner, 
			tmoBase, 
			iId  , 
			MultilingualString.FromStringAll(tmoOwner, km_strDummyName)
			)
		{

			// Both ends are checked against the owner model before they are stored.
			SemanticsChecker.ValidateModelPartProperty(tmoOwner, sasoPrimary, false);

			SemanticsChecker.ValidateModelPartProperty(tmoOwner, sasoSecondary, false);

			m_sasoPrimary	= sasoPrimary;
			m_sasoSecondary	= sasoSecondary;

		}



		public override string Kind
		=> "Association";


		public override long Digest
		{
			get
			{
				// Folds five hashes in a fixed order (key, definition, comments, primary key,
				// secondary key), multiplying by 23 before each add, so swapping the ends gives a
				// different digest.
				return (
					((
						(unchecked(17 * 23) + CryptoUtils.GetHash(this.Key	    )) * 23 
					 + CryptoUtils.GetHash(this.DefinitionML				)) * 23
					 + CryptoUtils.GetHash(this.CommentsML					)) * 23	
					 + CryptoUtils.GetHash(m_sasoPrimary.Key				)) * 23
					 + CryptoUtils.GetHash(m_sasoSecondary.Key		        );
			}
		}

		public override string DependencySortKey
		{
			get
			{

				// Without redefined originals the key hash alone is the sort key. Otherwise the
				// larger original key is prefixed: originals "a" and "b" give "b:" plus the hash,
				// so the association sorts after what it redefines.
				if ( Primary.RedefinedOriginal == null && Secondary.RedefinedOriginal == null )
				{
					return GetKeyHash();
				}

				string? str = Primary.RedefinedOriginal?.DependencySortKey;

				// A null secondary original makes this comparison false, and a non-null string
				// compares greater than a null one, so a lone secondary original is still picked.
				if ( Secondary.RedefinedOriginal?.DependencySortKey.CompareTo(str) > 0 )
				{
					str = Secondary.RedefinedOriginal?.DependencySortKey;
				}

				return str + ":" + GetKeyHash();

			}
		}


		public override string AsText
		=> this.Primary.AsText; 


		public override MultilingualString FullNameML
		=> this.Primary.FullNameML; 


		public override string FullName
		=> this.Primary.FullName; 


		public override string Name
		{
			get => this.Primary.Name;

			// Name and definition setters always throw, because the values belong to the primary
			// semi-association.
			set => throw new SemanticsException("The name of associations cannot be changed directly. Change the name of the primary semi-association instead.");
		}


		public override MultilingualString NameML
		{
			get => this.Primary.NameML;

			set => throw new SemanticsException("The name of associations cannot be changed directly. Change the name of the primary semi-association instead.");
		}


		public override string Definition
		{
			get => this.Primary.Definition;

			set => throw new SemanticsException("The definition of associations cannot be changed directly. Change the definition of the primary semi-association instead.");
		}


		public override MultilingualString DefinitionML
		{
			get => this.Primary.DefinitionML;

			set => throw new SemanticsException("The definition of associations cannot be changed directly. Change the definition of the primary semi-association instead.");
		}


		/// <summary>
		/// True when one semi-association serves as both ends.
		/// </summary>
		public bool IsSymmetricUnary	
		=> this.Primary==this.Secondary;


		public bool IsTemporal			
		=> ( m_sasoPrimary.IsTemporal	|| m_sasoSecondary.IsTemporal	);


		public bool IsSubjective		
		=> ( m_sasoPrimary.IsSubjective	|| m_sasoSecondary.IsSubjective	);
		

		public bool IsWhole				
		=> ( m_sasoPrimary.IsWhole		|| m_sasoSecondary.IsWhole		);
		

		public bool IsStrong			
		=> ( m_sasoPrimary.IsStrong		|| m_sasoSecondary.IsStrong		);


		public SemiAssociation Primary
		=> m_sasoPrimary;


		public SemiAssociation Secondary
		=> m_sasoSecondary;


		public SemiAssociation? GetSemiAssociationFor(
			Class cl
			) 
		{
			
			// The primary end is tested first, so a class holding both ends gets Primary; null
			// means the class holds neither.
			List<SemiAssociation> lstSasos = [.. cl.AllSemiAssociations];


			if ( lstSasos.Contains(m_sasoPrimary) ) 
			{ 
				return m_sasoPrimary; 
			}

			
			if ( lstSasos.Contains(m_sasoSecondary) ) 
			{ 
				return m_sasoSecondary; 
			}


			return null;
		}


		public void Delete()
		{
			OwnerModel.DeleteAssociation(this);
		}
			

		internal override void UnTagAllAndDependents()
		{

			// Clears this association's tags first, then passes the untagging on to both ends and
			// their dependents.
			this.UnTagAll();

			m_sasoPrimary  .UnTagAllAndDependents();

			m_sasoSecondary.UnTagAllAndDependents();
		}

	}

}
