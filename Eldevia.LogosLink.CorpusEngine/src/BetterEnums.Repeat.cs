/*
 * Holds one shared, get-only BetterEnumType instance for each enum the corpus engine exposes, so
 * callers reach an enum's wrapper through a single static property instead of building their own.
 * The static class has no constructor, so the runtime creates all these property values once,
 * before the class is first used. The values are then kept for the lifetime of the application
 * domain. The header marks the file as generated, so any entry added or changed by hand here is
 * lost when the code is regenerated.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
/*
 * This file was generated automatically.
 * Manual changes to this file may cause unexpected behavior in your application.
 * Manual changes to this file will be overwritten if the code is regenerated.
 */

namespace Eldevia.LogosLink.CorpusEngine
{
	/// <summary>
	/// Each property is named after its enum type with "Enum" appended. Because none has a setter,
	/// code elsewhere can read the wrappers but never replace them.
	/// </summary>
	public static class BetterEnums
	{
		/// <summary>
		/// This entry is the only one given a constructor argument, a two-element integer
		/// collection expression. Every other entry uses the parameterless constructor, so take any
		/// change here together with whatever BetterEnumType does with that argument.
		/// </summary>
		public static BetterEnumType<CorpusElementKind> CorpusElementKindEnum { get; } = new BetterEnumType<CorpusElementKind>([4, 4]);
		/// <summary>
		/// AccessMode is the same enum that LockInfo carries, and LockInfoPersister sets it when
		/// lock information is loaded.
		/// </summary>
		public static BetterEnumType<AccessMode> AccessModeEnum { get; } = new BetterEnumType<AccessMode>();
		public static BetterEnumType<FullNameParseMode> FullNameParseModeEnum { get; } = new BetterEnumType<FullNameParseMode>();
		public static BetterEnumType<DocumentSearchProperties> DocumentSearchPropertiesEnum { get; } = new BetterEnumType<DocumentSearchProperties>();
		public static BetterEnumType<DocumentFileKind> DocumentFileKindEnum { get; } = new BetterEnumType<DocumentFileKind>();
		public static BetterEnumType<SourceFileKind> SourceFileKindEnum { get; } = new BetterEnumType<SourceFileKind>();
		public static BetterEnumType<CreateDatasetOfCorpusMode> CreateDatasetOfCorpusModeEnum { get; } = new BetterEnumType<CreateDatasetOfCorpusMode>();
		public static BetterEnumType<CreateDatasetOfTopicMode> CreateDatasetOfTopicModeEnum { get; } = new BetterEnumType<CreateDatasetOfTopicMode>();
		public static BetterEnumType<CreateDatasetOfDocumentMode> CreateDatasetOfDocumentModeEnum { get; } = new BetterEnumType<CreateDatasetOfDocumentMode>();
		/// <summary>
		/// The criterion enums that follow mostly come in pairs, a Property enum that names what is
		/// tested and an Op enum that names the comparison. Keep both entries of a pair together
		/// when adding a new criterion kind.
		/// </summary>
		public static BetterEnumType<CriterionCollectivePropertyApplicationMode> CriterionCollectivePropertyApplicationModeEnum { get; } = new BetterEnumType<CriterionCollectivePropertyApplicationMode>();
		public static BetterEnumType<CompoundCriterionPartBoolOp> CompoundCriterionPartBoolOpEnum { get; } = new BetterEnumType<CompoundCriterionPartBoolOp>();
		public static BetterEnumType<TextCriterionProperty> TextCriterionPropertyEnum { get; } = new BetterEnumType<TextCriterionProperty>();
		public static BetterEnumType<TextCriterionOp> TextCriterionOpEnum { get; } = new BetterEnumType<TextCriterionOp>();
		public static BetterEnumType<BooleanCriterionProperty> BooleanCriterionPropertyEnum { get; } = new BetterEnumType<BooleanCriterionProperty>();
		public static BetterEnumType<BooleanCriterionOp> BooleanCriterionOpEnum { get; } = new BetterEnumType<BooleanCriterionOp>();
		public static BetterEnumType<IntegerCriterionProperty> IntegerCriterionPropertyEnum { get; } = new BetterEnumType<IntegerCriterionProperty>();
		public static BetterEnumType<IntegerCriterionOp> IntegerCriterionOpEnum { get; } = new BetterEnumType<IntegerCriterionOp>();
		public static BetterEnumType<DateTimeCriterionProperty> DateTimeCriterionPropertyEnum { get; } = new BetterEnumType<DateTimeCriterionProperty>();
		public static BetterEnumType<DateTimeCriterionOp> DateTimeCriterionOpEnum { get; } = new BetterEnumType<DateTimeCriterionOp>();
		public static BetterEnumType<EnumCriterionProperty> EnumCriterionPropertyEnum { get; } = new BetterEnumType<EnumCriterionProperty>();
		public static BetterEnumType<EnumCriterionOp> EnumCriterionOpEnum { get; } = new BetterEnumType<EnumCriterionOp>();
		public static BetterEnumType<ReferenceCriterionProperty> ReferenceCriterionPropertyEnum { get; } = new BetterEnumType<ReferenceCriterionProperty>();
		public static BetterEnumType<ReferenceCriterionOp> ReferenceCriterionOpEnum { get; } = new BetterEnumType<ReferenceCriterionOp>();
		public static BetterEnumType<OptionCriterionProperty> OptionCriterionPropertyEnum { get; } = new BetterEnumType<OptionCriterionProperty>();
		public static BetterEnumType<OptionCriterionOp> OptionCriterionOpEnum { get; } = new BetterEnumType<OptionCriterionOp>();
		public static BetterEnumType<FileCriterionProperty> FileCriterionPropertyEnum { get; } = new BetterEnumType<FileCriterionProperty>();
		public static BetterEnumType<FileCriterionOp> FileCriterionOpEnum { get; } = new BetterEnumType<FileCriterionOp>();
		/// <summary>
		/// From here on, the criterion enums (collection, custom property, option list and document
		/// reference) have only an Op entry and no matching Property entry.
		/// </summary>
		public static BetterEnumType<CollectionCriterionOp> CollectionCriterionOpEnum { get; } = new BetterEnumType<CollectionCriterionOp>();
		public static BetterEnumType<SimpleCustomPropertyCriterionOp> SimpleCustomPropertyCriterionOpEnum { get; } = new BetterEnumType<SimpleCustomPropertyCriterionOp>();
		public static BetterEnumType<OptionListCustomPropertyCriterionOp> OptionListCustomPropertyCriterionOpEnum { get; } = new BetterEnumType<OptionListCustomPropertyCriterionOp>();
		public static BetterEnumType<DocumentReferenceCriterionOp> DocumentReferenceCriterionOpEnum { get; } = new BetterEnumType<DocumentReferenceCriterionOp>();
		public static BetterEnumType<CollectionCustomPropertyCriterionOp> CollectionCustomPropertyCriterionOpEnum { get; } = new BetterEnumType<CollectionCustomPropertyCriterionOp>();
		/// <summary>
		/// CollectionKind is the type of Collection.Kind, which ManualCollection overrides to
		/// return CollectionKind.Manual.
		/// </summary>
		public static BetterEnumType<CollectionKind> CollectionKindEnum { get; } = new BetterEnumType<CollectionKind>();
		/// <summary>
		/// The enum lives in the nested Analytics.Evolution namespace, so it is written with a
		/// qualified name. The property name drops that namespace prefix and keeps only the type
		/// name.
		/// </summary>
		public static BetterEnumType<Analytics.Evolution.EvolutionDateProperty> EvolutionDatePropertyEnum { get; } = new BetterEnumType<Analytics.Evolution.EvolutionDateProperty>();

		}
}
