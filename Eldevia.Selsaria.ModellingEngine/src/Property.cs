using System;
using System.Collections.Generic;


namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a property which can be e.g. an attribute or a semi-association.
	/// </summary>
	public class Property : Feature
	{
		protected Property m_propRedefinedOriginal;
		protected PropertyCollection m_propsRedefinitions;

		internal static Property Create(Class clOwner, int iId, Property propRedefinedOriginal, MultilingualString mlstrName, Cardinality card)
		{
			// New properties use the owning class's model as their base model.
			return new Property(clOwner, clOwner.OwnerModel, iId, propRedefinedOriginal, mlstrName, card);
		}

		internal static Property Load(Class clOwner, TypeModel tmoBase, int iId, Property propRedefinedOriginal, MultilingualString mlstrName, Cardinality card)
		{
			return new Property(clOwner, tmoBase, iId, propRedefinedOriginal, mlstrName, card) { IsLoading = true };
		}

		private Property(Class clOwner, TypeModel tmoBase, int iId, Property propRedefinedOriginal, MultilingualString mlstrName, Cardinality card) : base(clOwner, tmoBase, iId, mlstrName, card)
		{
			// The last argument allows null, for properties that redefine nothing.
			SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, propRedefinedOriginal, true);
			m_propsRedefinitions = new PropertyCollection();
			m_propRedefinedOriginal = propRedefinedOriginal;
		}

		public override string Kind
		{
			get { return "Property"; }
		}

		/// <summary>
		/// Gets a hash digest for the attributes of this instance excluding the inherited ones.
		/// </summary>
		public override long Digest
		{
			get
			{
				long iDig = 17;
				iDig = iDig * 23 + CryptoUtils.GetHash(this.Key);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.FullyQualifiedNameML);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.DefinitionML);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.CommentsML);
				// Flags and cardinality are part of the digest, so changing any of them changes
				// it.
				iDig = iDig * 23 + CryptoUtils.GetHash(this.Cardinality);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.IsSorted);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.IsConstant);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.IsTemporal);
				iDig = iDig * 23 + CryptoUtils.GetHash(this.IsSubjective);
				if (RedefinedOriginal != null)
					iDig = iDig * 23 + CryptoUtils.GetHash(RedefinedOriginal.Key);
				return iDig;
			}
		}

		public override string AsText
		{
			get
			{
				string strText = this.FullyQualifiedName;
				if (RedefinedOriginal != null)
					strText += " [" + RedefinedOriginal.Name + "]";
				// The "^" marker is appended only when the property is sorted.
				strText += ": " + this.Cardinality.AsText + NotationEngine.CreateSimpleList(IsSorted, "^");
				strText = strText.AppendSpace(NotationEngine.CreateMarkerPostfixList(
					(IsConstant, "K"), (IsTemporal, "T"), (IsSubjective, "S")).Trim());
				return strText;
			}
		}

		/// <summary>
		/// Gets a pointer to the property this property redefines.
		/// It returns null when this property redefines no other property.
		/// </summary>
		public Property RedefinedOriginal
		{
			get { return m_propRedefinedOriginal; }
		}

		/// <summary>
		/// Gets the collection of the direct property redefinitions by this property.
		/// </summary>
		public PropertyCollection Redefinitions
		{
			get { return m_propsRedefinitions; }
		}

		#region ModelPart Members

		/// <summary>
		/// Shows the typed redefinition links through the Feature base so generic code can follow
		/// them.
		/// </summary>
		public override Feature RedefinedOriginalAbstract
		{
			get { return RedefinedOriginal; }
		}

		public override IEnumerable<Feature> RedefinitionsAbstract
		{
			get { return Redefinitions; }
		}

		#endregion
		
		public void Delete()
		{
			Owner.DeleteProperty(this);
		}
	}
}
