using System;

using Model = Eldevia.Selsaria.ModellingEngine.Model;
using Language = Eldevia.Selsaria.ModellingEngine.Language;
using Tag = Eldevia.Selsaria.ModellingEngine.Tag;
using TypeModel = Eldevia.Selsaria.ModellingEngine.TypeModel;
using InstanceModel = Eldevia.Selsaria.ModellingEngine.InstanceModel;
using Package = Eldevia.Selsaria.ModellingEngine.Package;
using EnumeratedType = Eldevia.Selsaria.ModellingEngine.EnumeratedType;
using EnumeratedItem = Eldevia.Selsaria.ModellingEngine.EnumeratedItem;
using Class = Eldevia.Selsaria.ModellingEngine.Class;
using Property = Eldevia.Selsaria.ModellingEngine.Property;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using SemiAssociation = Eldevia.Selsaria.ModellingEngine.SemiAssociation;
using Association = Eldevia.Selsaria.ModellingEngine.Association;


namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// The context in which a script is executed; 
	/// it determines the state of the script, allowing it to resume if execution is stopped at some point awaiting user input.
	/// </summary>
	public class ExecutionContext
	{
		internal ExecutionContext()
		{
			this.LastResult = (bool?) null;
			this.TypeModel = null;
			this.Language = null;
			this.Tag = null;
			this.Package = null;
			this.EnumeratedType = null;
			this.EnumeratedItem = null;
			this.Class = null;
			this.Property = null;
			this.Attribute = null;
			this.SemiAssociation = null;
			this.Association = null;
			this.InstanceModel = null;
		}

		/// <summary>
		/// The result of the last binary operation, such as a query, that occurred during execution.
		/// </summary>
		public bool? LastResult { get; internal set; }

		/// <summary>
		/// The model corresponding to the current type or instance model context.
		/// </summary>
		public Model Model
		{
			// When both models are set, the type model takes precedence. This means Model is null
			// only when neither is set.
			get { return this.TypeModel ?? (Model) this.InstanceModel; }
			// Setting a model never clears the other kind. Null and other Model subclasses throw.
			internal set
			{
				switch (value)
				{
					case TypeModel  __ty:
						this.TypeModel = __ty;
						break;
					case InstanceModel __in:
						this.InstanceModel = __in;
						break;
					default: throw new ArgumentOutOfRangeException("value");
				}
			}
		}

		/// <summary>
		/// The current language context.
		/// </summary>
		public Language Language { get; internal set; }

		/// <summary>
		/// The current tag context.
		/// </summary>
		public Tag Tag { get; internal set; }

		/// <summary>
		/// The current type model context.
		/// </summary>
		public TypeModel TypeModel { get; internal set; }

		/// <summary>
		/// The current package context.
		/// </summary>
		public Package Package { get; internal set; }

		/// <summary>
		/// The current enumerated type context.
		/// </summary>
		public EnumeratedType EnumeratedType { get; internal set; }

		/// <summary>
		/// The current enumerated item context.
		/// </summary>
		public EnumeratedItem EnumeratedItem { get; internal set; }

		/// <summary>
		/// The current class context.
		/// </summary>
		public Class Class { get; internal set; }

		/// <summary>
		/// The current property context.
		/// </summary>
		public Property Property { get; internal set; }

		/// <summary>
		/// The current attribute context.
		/// </summary>
		public Attribute Attribute { get; internal set; }

		/// <summary>
		/// The current semi-association context.
		/// </summary>
		public SemiAssociation SemiAssociation { get; internal set; }

		/// <summary>
		/// The current association context.
		/// </summary>
		public Association Association { get; internal set; }

		/// <summary>
		/// The current instance model context.
		/// </summary>
		public InstanceModel InstanceModel { get; internal set; }

		/// <summary>
		/// Falls back to the instance model's type model, so it throws NullReferenceException when
		/// neither model is set.
		/// </summary>
		internal TypeModel TypeModelOrIndirect
		{
			get { return this.TypeModel ?? this.InstanceModel.TypeModel; }
		}

		internal void SetLanguageToNull()
		{
			this.Language = (Language) null;
		}

		internal void SetTagToNull()
		{
			this.Tag = (Tag) null;
		}

		/// <summary>
		/// Clears every element owned by the current type model before clearing the model itself.
		/// The ownership checks compare against TypeModel, so it must still be set while they run.
		/// </summary>
		internal void SetTypeModelToNull()
		{
			if (this.Language != null && this.Language.OwnerModel == this.TypeModel)
				this.Language = null;
			if (this.Tag != null && this.Tag.OwnerModel == this.TypeModel)
				this.Tag = null;
			if (this.Package != null && this.Package.OwnerModel == this.TypeModel)
				this.Package = (Package) null;
			if (this.EnumeratedType != null && this.EnumeratedType.OwnerModel == this.TypeModel)
				this.EnumeratedType = (EnumeratedType) null;
			if (this.EnumeratedItem != null && this.EnumeratedItem.OwnerModel == this.TypeModel)
				this.EnumeratedItem = (EnumeratedItem) null;
			if (this.Class != null && this.Class.OwnerModel == this.TypeModel)
				this.Class = (Class) null;
			if (this.Property != null && this.Property.OwnerModel == this.TypeModel)
				this.Property = (Property) null;
			if (this.Attribute != null && this.Attribute.OwnerModel == this.TypeModel)
				this.Attribute = (Attribute) null;
			if (this.SemiAssociation != null && this.SemiAssociation.OwnerModel == this.TypeModel)
				this.SemiAssociation = (SemiAssociation) null;
			if (this.Association != null && this.Association.OwnerModel == this.TypeModel)
				this.Association = (Association) null;
			this.TypeModel = (TypeModel) null;
		}

		internal void SetPackageToNull()
		{
			this.Package = (Package) null;
		}

		/// <summary>
		/// An enumerated item that belongs to this type is cleared with it, so the context never
		/// keeps an item without its owning type.
		/// </summary>
		internal void SetEnumeratedTypeToNull()
		{
			if (this.EnumeratedItem != null && this.EnumeratedItem.Owner == this.EnumeratedType)
				this.EnumeratedItem = (EnumeratedItem) null;
			this.EnumeratedType = (EnumeratedType) null;
		}

		internal void SetEnumeratedItemToNull()
		{
			this.EnumeratedItem = (EnumeratedItem) null;
		}

		/// <summary>
		/// Members owned by this class are cleared first. An association is cleared if either of
		/// its ends belongs to the class.
		/// </summary>
		internal void SetClassToNull()
		{
			if (this.Property != null && this.Property.Owner == this.Class)
				this.Property = (Property) null;
			if (this.Attribute != null && this.Attribute.Owner == this.Class)
				this.Attribute = (Attribute) null;
			if (this.SemiAssociation != null && this.SemiAssociation.Owner == this.Class)
				this.SemiAssociation = (SemiAssociation) null;
			if (this.Association != null && (this.Association.Primary.Owner == this.Class || this.Association.Secondary.Owner == this.Class))
				this.Association = (Association) null;
			this.Class = (Class) null;
		}

		internal void SetPropertyToNull()
		{
			this.Property = (Property) null;
		}

		internal void SetAttributeToNull()
		{
			this.Attribute = (Attribute) null;
		}

		/// <summary>
		/// The association is cleared if this semi-association is one of its two ends.
		/// </summary>
		internal void SetSemiAssociationToNull()
		{
			if (this.Association != null && (this.Association.Primary == this.SemiAssociation || this.Association.Secondary == this.SemiAssociation))
				this.Association = (Association) null;
			this.SemiAssociation = (SemiAssociation) null;
		}

		/// <summary>
		/// The current semi-association is cleared if it belongs to this association.
		/// </summary>
		internal void SetAssociationToNull()
		{
			if (this.SemiAssociation != null && this.SemiAssociation.Association == this.Association)
				this.SemiAssociation = (SemiAssociation) null;
			this.Association = (Association) null;
		}

		/// <summary>
		/// Clears the tag if the instance model owns it. The language check also compares against
		/// InstanceModel.
		/// </summary>
		internal void SetInstanceModelToNull()
		{
			if (this.Language != null && this.Language.OwnerModel == this.InstanceModel)
				this.Language = null;
			if (this.Tag != null && this.Tag.OwnerModel == this.InstanceModel)
				this.Tag = null;
			this.InstanceModel = (InstanceModel) null;
		}
	}
}
