using System;
using System.Xml.Linq;
using System.Collections.Generic;
using Eldevia.Basics.DataTypes;


#nullable disable

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// The declaration of an attribute of a class.
	/// </summary>
	public class Attribute : Feature
	{

		protected bool					m_bIsMultilingual;
		protected DataType				m_datyType;
		protected Attribute				m_attRedefinedOriginal;
		protected AttributeCollection	m_attsRedefinitions;



		// Factory method
		internal static Attribute Create(
			Class					clOwner,
			int						iId  ,
			Attribute				attRedefinedOriginal,
			MultilingualString		mlstrName,
			Cardinality				card,
			DataType				datyType
			)
		=> new Attribute(
			clOwner, 
			clOwner.OwnerModel, 
			iId  , 
			attRedefinedOriginal,
			mlstrName,
			card,
			datyType
			);



		// Factory method
		internal static Attribute Load(
			Class					clOwner,
			TypeModel				tmoBase,
			int						iId  ,
			Attribute				attRedefinedOriginal,
			MultilingualString		mlstrName,
			Cardinality				card,
			DataType				datyType
			)
		=> new Attribute(
			clOwner, 
			tmoBase,
			iId  , 
			attRedefinedOriginal,
			mlstrName,
			card,
			datyType
			)
			{
				IsLoading = true
			};


		// Constructor 
		private Attribute(
			Class					clOwner,
			TypeModel				tmoBase,
			int						iId  ,
			Attribute				attRedefinedOriginal,
			MultilingualString		mlstrName,
			Cardinality				card,
			DataType				datyType
			)
		: base(
			clOwner, 
			tmoBase, 
			iId  , 
			mlstrName,
			card
			)
		{

			// The redefined original and the data type are both checked against this attribute's
			// model before anything is stored.
			SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, attRedefinedOriginal, true);

			SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, datyType, false);

			// Starts empty; once it holds entries, the Type setter refuses every assignment.
			m_attsRedefinitions		= [];
			
			m_attRedefinedOriginal	= attRedefinedOriginal;

			m_datyType				= datyType;

			// Always starts non-multilingual, so construction accepts any data type; the flag can
			// only be raised later for Text.
			m_bIsMultilingual		= false;

		}


		/// <summary>
		/// Text representing the kind of this model part.
		/// </summary>
		public override string Kind
		=> "Attribute";


		/// <summary>
		/// Order-sensitive chain; the redefined original's key is mixed in only when present. Only
		/// the type's key enters, so edits inside the data type leave this digest unchanged.
		/// </summary>
		public override long Digest
		{
			get
			{
				long l =	17;
				l = l * 23 + CryptoUtils.GetHash(this.Key				);
				l = l * 23 + CryptoUtils.GetHash(this.FullyQualifiedNameML);
				l = l * 23 + CryptoUtils.GetHash(this.DefinitionML		);
				l = l * 23 + CryptoUtils.GetHash(this.CommentsML		);
				l = l * 23 + CryptoUtils.GetHash(this.Cardinality		);
				l = l * 23 + CryptoUtils.GetHash(this.IsSorted			);
				l = l * 23 + CryptoUtils.GetHash(this.Type.Key			);
				l = l * 23 + CryptoUtils.GetHash(this.IsConstant		);
				l = l * 23 + CryptoUtils.GetHash(this.IsTemporal		);
				l = l * 23 + CryptoUtils.GetHash(this.IsSubjective		);	
				l = l * 23 + CryptoUtils.GetHash(this.IsMultilingual	);
				if ( this.RedefinedOriginal != null ) 
				{
					l = l * 23 + CryptoUtils.GetHash(this.RedefinedOriginal.Key);
				}
				return l;

			}
		}


		/// <summary>
		/// Compact textual representation of this attribute.
		/// </summary>
		public override string AsText
		{
			get
			{
				string
					str;

				// Layout: qualified name, the original's name in brackets if redefined, then
				// cardinality, sorted marker, an "enum " prefix for enumerated types, the type
				// name, and the K/T/S/L markers for constant, temporal, subjective and
				// multilingual.
				str  =  this.FullyQualifiedName;

				if ( this.RedefinedOriginal != null )
				{
					str +=	" [" + this.RedefinedOriginal.Name + "]";
				}

				str +=	":"  +
						" "  + 
						this.Cardinality.AsText     + 
						NotationEngine.CreateSimpleList(this.IsSorted, "^")	+ " " +
						((this.Type is EnumeratedType) ? "enum "	: "")	+
						this.Type.FullyQualifiedName			+ 
						" "	;

				return str.AppendSpace	(
						NotationEngine.CreateMarkerPostfixList(
							(this.IsConstant,	"K"), 
							(this.IsTemporal,	"T"), 
							(this.IsSubjective,	"S"), 
							(this.IsMultilingual,	"L")
							).Trim()
						);
			}
		}


		/// <summary>
		/// True if this is a multilingual attribute.
		///
		/// This property is setable, but only if the data type is text, because this is the only data type for which multilingual data is allowed.
		///
		/// The access control mechanism ensures that attributes which have a non-text data type are always simple.
		/// </summary>
		public bool IsMultilingual
		{

			get
			{
				return m_bIsMultilingual;
			}

			set
			{

				// The sealed check comes first, so even a no-op assignment fails on a sealed
				// model.
				this.OwnerModel.AvoidIfSealed();

				// Setting false always passes; setting true on a non-Text attribute throws before
				// the equality shortcut.
				this.ValidateDataTypeMultilingual(m_datyType, value);

				if ( value == this.m_bIsMultilingual ) 
				{
					return;
				}

				m_bIsMultilingual	= value;
			}
		}


		/// <summary>
		/// The data or enumerated type of this attribute.
		///
		/// The property is settable.
		/// 
		/// The following checks are made when assigning a new value:
		///
		/// - Only text data types may be multilingual.
		/// - Attributes that already have redefinitions may not be assigned a type, because this might make the redefinitions inconsistent.
		/// </summary>
		public DataType Type
		{
			get
			{
				return m_datyType;
			}

			set
			{

				this.OwnerModel.AvoidIfSealed();

				SemanticsChecker.ValidateModelPartProperty(this.OwnerModel, value, false);

				// Checked against the current flag: a multilingual attribute cannot leave Text
				// until the flag is cleared.
				this.ValidateDataTypeMultilingual(value, this.m_bIsMultilingual);

				// This runs before the equality test, so with redefinitions even reassigning the
				// same type throws.
				if ( this.Redefinitions.Count > 0 )
				{
					throw new SemanticsException("The attribute type cannot be changed because it has redefinitions which may become inconsistent.");
				}

				if ( value == m_datyType ) 
				{ 
					return; 
				}

				// Keep the data types' back-references in step: leave the old type's list by key,
				// join the new one, then switch the field.
				m_datyType.AttributesOfThis.Remove(this.Key);

				value.AttributesOfThis.Add(this);

				m_datyType = value;
			}
		}


		/// <summary>
		/// Returns the original or basic (non-redefined) attribute that this attribute redefines.
		///
		/// If this attribute is not a redefinition, null is returned. 
		/// </summary>
		public Attribute RedefinedOriginal
		{
			get 
			{ 
				return m_attRedefinedOriginal; 
			}

		}


		/// <summary>
		/// The redefinitions of this attribute (hopefully empty). A redefinition belongs to a direct or indirect subclass, and has attributes of the same type, which have the same or a subset of the attributes of this attribute.
		/// </summary>
		public AttributeCollection Redefinitions
		{
			get
			{
				return m_attsRedefinitions;
			}
		}


		/// <summary>
		/// The original, non-redefined feature, or null if this feature is not a redefinition. Note: for type-safety, an abstract property with the same functionality was added, because otherwise a specialization (i.e. additional redefinition) would be necessary in each class extending Feature.
		/// </summary>
		public override Feature RedefinedOriginalAbstract
		=> RedefinedOriginal; 

		
		/// <summary>
		/// The redefinitions of this feature. Note: for type-safety, an abstract property with the same functionality was added, because otherwise a specialization (i.e. additional redefinition) would be necessary in each class extending Feature.
		/// </summary>
		public override IEnumerable<Feature> RedefinitionsAbstract
		=> Redefinitions;


		public void Delete()
		{
			this.Owner.DeleteAttribute(this);
		}

		
		private void ValidateDataTypeMultilingual(
			DataType	daty,
			bool		bIsMultilingual
			) 
		{

			// Text is recognised by comparing with the model's own Text simple data type.
			if ( daty != this.m_tmoOwner.SimpleDataTypes[BaseDataType.Text] && bIsMultilingual )
			{

				throw new SemanticsException("Only attributes of type Text may be multilingual.");

			}
		}

	}

}
