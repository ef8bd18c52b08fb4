using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Holds BetterEnums objects for corpus engine enums.
/// </summary>
public static class BetterEnums
{
	// This file contains BetterEnums objects for all corpus engine enums.

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CorpusElementKind"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CorpusElementKind> CorpusElementKindEnum { get; }
		= new(
			[4,
			 4]);

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="AccessMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<AccessMode> AccessModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="NameFilesAfterProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<NameFilesAfterProperty> NameFilesAfterPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="FullNameParseMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<FullNameParseMode> FullNameParseModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="DocumentSearchProperties"/> enumeration type.
	/// </summary>
	public static BetterEnumType<DocumentSearchProperties> DocumentSearchPropertiesEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="DocumentFileKind"/> enumeration type.
	/// </summary>
	public static BetterEnumType<DocumentFileKind> DocumentFileKindEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="SourceFileKind"/> enumeration type.
	/// </summary>
	public static BetterEnumType<SourceFileKind> SourceFileKindEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CreateDatasetOfCorpusMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CreateDatasetOfCorpusMode> CreateDatasetOfCorpusModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="PropagateDatasetOnCreationForCorpusMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<PropagateDatasetOnCreationForCorpusMode> PropagateDatasetOnCreationForCorpusModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CreateDatasetOfTopicMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CreateDatasetOfTopicMode> CreateDatasetOfTopicModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="PropagateDatasetOnCreationForTopicMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<PropagateDatasetOnCreationForTopicMode> PropagateDatasetOnCreationForTopicModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CreateDatasetOfDocumentMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CreateDatasetOfDocumentMode> CreateDatasetOfDocumentModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="PropagateDatasetOnCreationForDocumentMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<PropagateDatasetOnCreationForDocumentMode> PropagateDatasetOnCreationForDocumentModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CriterionCollectivePropertyApplicationMode"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CriterionCollectivePropertyApplicationMode> CriterionCollectivePropertyApplicationModeEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CompoundCriterionPartBoolOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CompoundCriterionPartBoolOp> CompoundCriterionPartBoolOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="TextCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<TextCriterionProperty> TextCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="TextCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<TextCriterionOp> TextCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="BooleanCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<BooleanCriterionProperty> BooleanCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="BooleanCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<BooleanCriterionOp> BooleanCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="IntegerCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<IntegerCriterionProperty> IntegerCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="IntegerCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<IntegerCriterionOp> IntegerCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="DateTimeCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<DateTimeCriterionProperty> DateTimeCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="DateTimeCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<DateTimeCriterionOp> DateTimeCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="EnumCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<EnumCriterionProperty> EnumCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="EnumCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<EnumCriterionOp> EnumCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="ReferenceCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<ReferenceCriterionProperty> ReferenceCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="ReferenceCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<ReferenceCriterionOp> ReferenceCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="OptionCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<OptionCriterionProperty> OptionCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="OptionCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<OptionCriterionOp> OptionCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="FileCriterionProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<FileCriterionProperty> FileCriterionPropertyEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="FileCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<FileCriterionOp> FileCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CollectionCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CollectionCriterionOp> CollectionCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="SimpleCustomPropertyCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<SimpleCustomPropertyCriterionOp> SimpleCustomPropertyCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="OptionListCustomPropertyCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<OptionListCustomPropertyCriterionOp> OptionListCustomPropertyCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="DocumentReferenceCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<DocumentReferenceCriterionOp> DocumentReferenceCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CollectionCustomPropertyCriterionOp"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CollectionCustomPropertyCriterionOp> CollectionCustomPropertyCriterionOpEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="CollectionKind"/> enumeration type.
	/// </summary>
	public static BetterEnumType<CollectionKind> CollectionKindEnum { get; } = new();

	/// <summary>
	/// Gets the singleton <see cref="BetterEnumType"/> object for the
	/// <see cref="EvolutionDateProperty"/> enumeration type.
	/// </summary>
	public static BetterEnumType<EvolutionDateProperty> EvolutionDatePropertyEnum { get; } = new();
}
