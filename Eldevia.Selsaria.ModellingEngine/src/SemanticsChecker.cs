/*
 * Gathers stateless checks and conversions for model semantics: property values, redefinitions,
 * qualifiers and moving stored values onto a more abstract attribute. Each Validate method returns
 * nothing on success and throws ArgumentNullException for a missing required value or
 * SemanticsException for a broken rule. IsContentOfType and CanCoerceDataType answer type
 * questions, while AbstractValueSet drives AbstractContent, which follows the same coercion matrix
 * as CanCoerceDataType and rebuilds values through the private CoerceToText and CoerceToData
 * overloads. IsContentOfType accepts only decimal for numbers, so raw numeric content has to pass
 * through NormaliseContentType first.
 */
using System;
using Eldevia.Basics.DataTypes;
using FuzzyDateTime = Eldevia.Selsaria.DataTypes.FuzzyDateTime;
using ByteList = Eldevia.Selsaria.DataTypes.ByteList;

using System.Text;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
	internal static class SemanticsChecker
	{
		#region Private methods

		/// <summary>
		/// Writes lowercase "true" and "false", not the capitalised form that bool.ToString
		/// produces.
		/// </summary>
		private static object CoerceToText(bool bValue, bool bIsMultilingual, Model moOwner) => CoerceToText_ML(bValue ? "true": "false", bIsMultilingual, moOwner);

		/// <summary>
		/// ToString("G") with no format provider uses the current thread culture, so the decimal
		/// separator in the text depends on it.
		/// </summary>
		private static object CoerceToText(decimal decValue, bool bIsMultilingual, Model moOwner) => CoerceToText_ML(decValue.ToString("G"), bIsMultilingual, moOwner);

		private static object CoerceToText(FuzzyDateTime fdtValue, bool bIsMultilingual, Model moOwner) => CoerceToText_ML(fdtValue.AsDisplayable, bIsMultilingual, moOwner);

		private static object CoerceToText(EnumeratedItem eitValue, bool bIsMultilingual, Model moOwner) => CoerceToText_ML(eitValue.FullyQualifiedName, bIsMultilingual, moOwner);

		/// <summary>
		/// The result is typed object because it is either a MultilingualString created in moOwner
		/// or the plain string, chosen by bIsMultilingual.
		/// </summary>
		private static object CoerceToText_ML(string str, bool bIsMultilingual, Model moOwner)
		{
			if ( bIsMultilingual )
				return moOwner.NewMultilingualString(str);

			return str;
		}

		/// <summary>
		/// BitConverter.GetBytes on a bool yields a single byte.
		/// </summary>
		private static ByteList CoerceToData(bool bValue) => ByteList.FromBytes(BitConverter.GetBytes(bValue));

		/// <summary>
		/// The decimal goes through double first, so the stored bytes are the 8-byte double layout
		/// in the machine's byte order and keep only the precision a double holds.
		/// </summary>
		private static ByteList CoerceToData(decimal decValue) => ByteList.FromBytes(BitConverter.GetBytes((double) decValue));

		/// <summary>
		/// Encoding.Unicode is UTF-16 little-endian, and GetBytes writes no byte order mark, so
		/// each UTF-16 code unit becomes two bytes.
		/// </summary>
		private static ByteList CoerceToData(FuzzyDateTime fdtValue) => ByteList.FromBytes(Encoding.Unicode.GetBytes(fdtValue.AsStorable));

		private static ByteList CoerceToData(string strValue) => ByteList.FromBytes(Encoding.Unicode.GetBytes(strValue));

		/// <summary>
		/// An enumerated item is stored by its fully qualified name, encoded the same way as plain
		/// text.
		/// </summary>
		private static ByteList CoerceToData(EnumeratedItem eitValue) => ByteList.FromBytes(Encoding.Unicode.GetBytes(eitValue.FullyQualifiedName));

		#endregion

		#region Internal methods

		/// <summary>
		/// Both bounds are inclusive: with 1 and 3, "" and "abcd" are rejected while "a" and "abc"
		/// pass.
		/// </summary>
		internal static void ValidateStringProperty(string strValue, int iMinLength, int iMaxLength)
		{
			if ( strValue == null )
				throw new ArgumentNullException(nameof(strValue));

			if ( strValue.Length < iMinLength || strValue.Length > iMaxLength )
				throw new SemanticsException("The value must be between " + iMinLength + " and " + iMaxLength + " characters long.");
		}

		internal static void ValidateMultilingualStringProperty(MultilingualString mlstrValue, int iMinLength, int iMaxLength)
		{
			if ( mlstrValue == null )
				throw new ArgumentNullException(nameof(mlstrValue));

			// Walks every language of the string's owner model, so a language with a too short
			// value fails even if other languages are fine.
			foreach ( Language lan in mlstrValue.OwnerModel.Languages )
			{
				if ( mlstrValue[lan].Value.Length < iMinLength || mlstrValue[lan].Value.Length > iMaxLength )
					throw new SemanticsException($"The value in {lan.Name} must be between {iMinLength} and {iMaxLength} characters long.");
			}
		}

		/// <summary>
		/// A null value is accepted silently only when bAllowNull is set.
		/// </summary>
		internal static void ValidateEnumProperty(Enum eValue, System.Type tyEnumType, bool bAllowNull)
		{
			if ( eValue == null )
			{
				if ( bAllowNull )
					return;

				throw new ArgumentNullException(nameof(eValue));
			}

			// Enum.IsDefined only accepts declared members, so a combination of flag values that
			// has no member of its own is rejected; it also throws ArgumentException when eValue's
			// type differs from tyEnumType.
			if ( ! Enum.IsDefined(tyEnumType, eValue) )
				throw new SemanticsException("The value must be defined in the " + tyEnumType.FullName + " enumerated type.");
		}

		/// <summary>
		/// Only checks presence; no type or ownership rule is applied.
		/// </summary>
		internal static void ValidateObjectProperty(object oValue, bool bAllowNull)
		{
			if ( ! bAllowNull && oValue == null )
				throw new ArgumentNullException(nameof(oValue));
		}

		internal static void ValidateGuidProperty(string strGuid, bool bAllowNull)
		{
			// An empty string is treated the same as null, so it passes only when bAllowNull is
			// set.
			if ( string.IsNullOrEmpty(strGuid) )
			{
				if ( bAllowNull )
					return;

				throw new ArgumentNullException(nameof(strGuid));
			}

			// Guid.TryParse accepts the usual text forms, with or without hyphens, braces or
			// parentheses.
			if ( ! Guid.TryParse(strGuid, out _) )
				throw new SemanticsException("The provided string '" + strGuid + "' is not a valid guid.");
		}

		/// <summary>
		/// Identifier rule: a letter or underscore first, then only letters, digits or underscores,
		/// within the length bounds. char.IsLetter and IsLetterOrDigit are Unicode-aware, so
		/// letters outside ASCII pass. Example: "_a1" passes, "1a" fails on its first character and
		/// "a-b" fails on the hyphen.
		/// </summary>
		internal static void ValidateIdentifierProperty(string strValue, int iMinLength, int iMaxLength)
		{
			// Runs first so that null and length errors come before character errors.
			ValidateStringProperty(strValue, iMinLength, iMaxLength);

			// When the length check has passed and the string is empty, the minimum must be 0, so
			// returning here makes the index into strValue[0] below safe.
			if ( strValue == string.Empty && iMinLength == 0 )
				return;

			if ( ! char.IsLetter(strValue[0]) && strValue[0] != '_' )
				throw new SemanticsException("The initial character of the provided value '" + strValue + "' is invalid. Only letters and underscores are allowed.");

			if ( strValue.Any(ch => ! char.IsLetterOrDigit(ch) && ch != '_') )
				throw new SemanticsException("There are invalid characters in the provided value '" + strValue + "'. Only letters, digits and underscores are allowed.");
		}

		/// <summary>
		/// Checks ownership once, then applies the single-string identifier rule to each localized
		/// entry the string holds.
		/// </summary>
		internal static void ValidateMultiIdentifierProperty(Model moOwner, MultilingualString mlstrValue, int iMinLength, int iMaxLength)
		{
			ValidateMultilingualString(moOwner, mlstrValue);

			foreach ( LocalizedString ls in mlstrValue )
			{
				ValidateIdentifierProperty(ls.Value, iMinLength, iMaxLength);
			}
		}

		internal static void ValidateMultilingualString(Model moOwner, MultilingualString mlstrValue)
		{
			if ( mlstrValue == null )
				throw new ArgumentNullException(nameof(mlstrValue));

			// The string must be owned by moOwner; one from another model is rejected even when
			// its text is valid.
			if ( mlstrValue.OwnerModel != moOwner )
				throw new SemanticsException("The provided multilingual string belongs to a different model.");
		}

		/// <summary>
		/// A null value passes when allowed; any non-null part must be owned by moOwner, whatever
		/// bAllowNull says.
		/// </summary>
		internal static void ValidateModelPartProperty(Model moOwner, ModelPart mpValue, bool bAllowNull)
		{
			if ( ! bAllowNull )
			{
				if ( mpValue == null )
					throw new ArgumentNullException(nameof(mpValue));
			}

			if ( mpValue != null && mpValue.OwnerModelAbstract != moOwner )
				throw new SemanticsException("The provided model part belongs to a different model.");
		}

		internal static void ValidateAspectClassProperty(TypeModel tmo, Class clBaseAspect, Class clNewAspect)
		{
			// Only extended type models are restricted; otherwise any aspect class, including
			// null, is accepted here.
			if ( tmo.IsExtended )
			{
				if ( clBaseAspect == null )
				{
					if ( clNewAspect != null )
						throw new SemanticsException("The aspect class cannot be set, as the base model mandates no aspect class.");
				}
				else
				{
					if ( clNewAspect == null )
						throw new SemanticsException("The aspect class cannot be set to null, as the base model mandates an aspect class.");

					// The new aspect may narrow the base model's aspect to a descendant class but
					// may not replace it with an unrelated one.
					if ( clNewAspect != clBaseAspect && ! clNewAspect.IsDescendantOf(clBaseAspect) )
						throw new SemanticsException("The aspect class cannot be set to a class that is distinct and not descendant from that mandated by the base model.");
				}
			}
		}

		internal static void ValidateModelElementInScope(System.Collections.Generic.IEnumerable<ModelElement> mesScope, ModelElement me)
		{
			// Uses LINQ Contains, which enumerates the scope unless the sequence is a collection
			// with its own Contains.
			if ( ! mesScope.Contains(me) )
				throw new SemanticsException("The value does not belong to the scope of the current model element.");
		}

		internal static void ValidateModelTypeProperty(InstanceModel imoOwner, TypeModelElement tmeValue, bool bAllowNull)
		{
			if ( ! bAllowNull )
			{
				if ( tmeValue == null )
					throw new ArgumentNullException(nameof(tmeValue));
			}

			// A type element must come from the type model that the instance model is based on.
			if ( tmeValue != null && tmeValue.OwnerModel != imoOwner.TypeModel )
				throw new SemanticsException("The provided model element belongs to a model other than the required one.");
		}

		internal static void ValidateNewModelVersion(Model mo, VersionInfo verNew)
		{
			// The comparison is strict, so setting the same version again is rejected.
			if ( verNew <= mo.Version )
				throw new SemanticsException("The new version must be greater than the current one.");
		}

		internal static void ValidateCardinalityRedefinition(Cardinality cardOriginal, Cardinality cardRedefinition)
		{
			// The redefinition must lie inside the original range: with an original of 0..5, 1..3
			// is accepted but 0..6 or a raised minimum below 0 is not.
			if ( cardRedefinition.Minimum < cardOriginal.Minimum || cardRedefinition.Maximum > cardOriginal.Maximum )
				throw new SemanticsException($"The cardinality provided for redefinition {cardRedefinition.AsText} is not valid, since it is less restrictive (i.e. is not a subset of) the original one {cardOriginal.AsText}.");
		}

		internal static void ValidateIsSortedRedefinition(bool bOriginal, bool bRedefinition)
		{
			// One-way rule: a redefinition may turn sorting on but not off; false to true and
			// equal values pass.
			if ( bOriginal && ! bRedefinition )
				throw new SemanticsException("Sorted semantics cannot be changed through redefinition from sorted to non-sorted.");
		}

		internal static void ValidateIsConstantRedefinition(bool bOriginal, bool bRedefinition)
		{
			// One-way rule like sorting: constant may be added but not removed.
			if ( bOriginal && ! bRedefinition )
				throw new SemanticsException("Constant semantics cannot be changed through redefinition from constant to non-constant.");
		}

		internal static void ValidateIsTemporalRedefinition(bool bOriginal, bool bRedefinition)
		{
			// Temporal semantics must match exactly in both directions.
			if ( bOriginal != bRedefinition )
				throw new SemanticsException("Temporal semantics cannot be changed through redefinition.");
		}

		/// <summary>
		/// Subjective semantics must match exactly in both directions.
		/// </summary>
		internal static void ValidateIsSubjectiveRedefinition(bool bOriginal, bool bRedefinition)
		{
			if ( bOriginal != bRedefinition )
				throw new SemanticsException("Subjective semantics cannot be changed through redefinition.");
		}

		internal static void ValidateDataTypeRedefinition(DataType datyOriginal, DataType datyRedefinition)
		{
			// The argument order matters: the redefined type is the source and must coerce into
			// the original. For example, a Number original can be redefined as Boolean, but a Text
			// original cannot be redefined as Number.
			if ( ! CanCoerceDataType(datyRedefinition, datyOriginal) )
				throw new SemanticsException($"The type provided for redefinition {datyRedefinition.FullyQualifiedName} cannot be coerced into the original data type {datyOriginal.FullyQualifiedName}.");
		}

		internal static void ValidateIsStrongRedefinition(bool bOriginal, bool bRedefinition)
		{
			// One-way rule: strong may be added but not removed.
			if ( bOriginal && ! bRedefinition )
				throw new SemanticsException("Strong semantics cannot be changed through redefinition from strong to non-strong.");
		}

		internal static void ValidateIsWholeRedefinition(bool bOriginal, bool bRedefinition)
		{
			// Whole semantics must match exactly in both directions.
			if ( bOriginal != bRedefinition )
				throw new SemanticsException("Whole semantics cannot be changed through redefinition.");
		}

		internal static void ValidateOppositeClassRedefinition(Class clOppositeOriginal, Class clOppositeRedefinition)
		{
			// The opposite class may stay the same or move down the hierarchy to a descendant,
			// never up or sideways.
			if ( clOppositeOriginal != clOppositeRedefinition && ! clOppositeRedefinition.IsDescendantOf(clOppositeOriginal) )
				throw new SemanticsException("The oposite class can only be changed through redefinition to descendants of the original class.");
		}

		internal static void ValidateTemporalQualifier(Object obOwner, Object obQualifier, bool bAllowNull)
		{
			// The qualifier must first be owned by the same model as the owner object before the
			// aspect checks run.
			ValidateModelPartProperty(obOwner.OwnerModel, obQualifier, bAllowNull);

			if ( obQualifier != null )
			{
				// Without a temporal aspect on the type model, no non-null temporal qualifier can
				// be valid.
				if ( obOwner.OwnerModel.TypeModel.TemporalAspect == null )
					throw new SemanticsException("The associated type model does not have a designated temporal aspect, so temporal qualifiers cannot be used.");

				if ( ! obQualifier.ConformsTo(obOwner.OwnerModel.TypeModel.TemporalAspect) )
					throw new SemanticsException("The provided temporal qualifier object must be an instance of the " + obOwner.OwnerModel.TypeModel.TemporalAspect.FullyQualifiedName + " class, which is the designated temporal aspect for the associated type model.");
			}

			// Runs even for null qualifiers, though a null qualifier cannot equal the owner.
			if ( obOwner == obQualifier )
				throw new SemanticsException("The qualifier cannot be identical to its owner.");
		}

		internal static void ValidateSubjectivelQualifier(Object obOwner, Object obQualifier, bool bAllowNull)
		{
			// Mirrors the temporal qualifier check, using the subjective aspect of the type model
			// instead.
			ValidateModelPartProperty(obOwner.OwnerModel, obQualifier, bAllowNull);

			if ( obQualifier != null )
			{
				if ( obOwner.OwnerModel.TypeModel.SubjectiveAspect == null )
					throw new SemanticsException("The associated type model does not have a designated subjective aspect, so subjective qualifiers cannot be used.");

				if ( ! obQualifier.ConformsTo(obOwner.OwnerModel.TypeModel.SubjectiveAspect) )
					throw new SemanticsException("The provided subjective qualifier object must be an instance of the " + obOwner.OwnerModel.TypeModel.SubjectiveAspect.FullyQualifiedName + " class, which is the designated subjective aspect for the associated type model.");
			}

			// An object may not qualify itself, even when it conforms to the subjective aspect.
			if ( obOwner == obQualifier )
				throw new SemanticsException("The qualifier cannot be identical to its owner.");
		}

		/// <summary>
		/// Null content counts as matching any data type. Each simple base type maps to one CLR
		/// type, and Text depends on whether the attribute is multilingual.
		/// </summary>
		internal static bool IsContentOfType(object oContent, DataType datyType, bool bIsMultilingual)
		{
			if ( oContent == null )
				return true;

			switch ( datyType )
			{
				case SimpleDataType sdatyType:
					switch ( sdatyType.Base )
					{
						case BaseDataType.Boolean:
							return oContent is bool;

						case BaseDataType.Number:
							// Only decimal is accepted, so an int value fails unless
							// NormaliseContentType has converted it.
							return oContent is decimal;

						case BaseDataType.Time:
							return oContent is FuzzyDateTime;

						case BaseDataType.Text:
							if ( bIsMultilingual )
								return oContent is MultilingualString;

							return oContent is string;

						case BaseDataType.Data:
							return oContent is ByteList;

						default:
							throw new InvalidOperationException("Unknown simple data type: " + sdatyType.Base.ToString());
					}

				case EnumeratedType enmdatyType:
					// Accepts items owned by the enumeration itself or by one of its ancestors, so
					// items inherited from a parent enumeration are valid content.
					if ( oContent is EnumeratedItem eitContent )
						return eitContent.Owner == enmdatyType || eitContent.Owner.IsAncestorOf(enmdatyType);

					return false;

				default:
					throw new InvalidOperationException("Unknown data type: " + datyType.GetType().Name);
			}
		}

		/// <summary>
		/// Coercion matrix: an identical instance always passes; enumerations go to Text, Data or
		/// themselves or an ancestor enumeration; Boolean, Number and Time go to Text or Data; Text
		/// goes only to Data; Data goes nowhere else. Example: Number to Text is true, Text to
		/// Number is false.
		/// </summary>
		internal static bool CanCoerceDataType(DataType datySource, DataType datyTarget)
		{
			// Identity is checked first, so a distinct type object with the same base as the
			// source is accepted only where the matrix allows that base.
			if ( datySource == datyTarget )
				return true;

			switch ( datySource )
			{
				case EnumeratedType enmdatySource:
					switch ( datyTarget )
					{
						case SimpleDataType sdatyTarget:
							return sdatyTarget.Base == BaseDataType.Text || sdatyTarget.Base == BaseDataType.Data;

						case EnumeratedType enmdatyTarget:
							return enmdatySource == enmdatyTarget || enmdatySource.IsDescendantOf(enmdatyTarget);

						default:
							throw new InvalidOperationException("Unknown data type: " + datySource.GetType().Name);
					}

				case SimpleDataType sdatySource:
					switch ( sdatySource.Base )
					{
						case BaseDataType.Boolean:
						case BaseDataType.Number:
						case BaseDataType.Time:
							if ( datyTarget is EnumeratedType )
								return false;

							// The cast assumes every non-enumerated target is a SimpleDataType.
							SimpleDataType sdatyTargetAny = (SimpleDataType) datyTarget;

							return sdatyTargetAny.Base == BaseDataType.Text || sdatyTargetAny.Base == BaseDataType.Data;

						case BaseDataType.Text:
							if ( datyTarget is EnumeratedType )
								return false;

							SimpleDataType sdatyTargetText = (SimpleDataType) datyTarget;

							return sdatyTargetText.Base == BaseDataType.Data;

						case BaseDataType.Data:
							return false;

						default:
							throw new InvalidOperationException("Unknown base data type: " + sdatySource.Base.ToString());
					}

				default:
					throw new InvalidOperationException("Unknown data type: " + datySource.GetType().Name);
			}
		}

		/// <summary>
		/// Builds a new value set with the same owner, id and phase and perspective qualifiers but
		/// bound to the abstract attribute. Each value keeps its id while its content is converted
		/// by AbstractContent. A null set gets no values loaded.
		/// </summary>
		internal static ValueSet AbstractValueSet(ValueSet vasetSpecialized, Attribute attAbstract)
		{
			ValueSet vasetAbstract = ValueSet.Load(vasetSpecialized.Owner, vasetSpecialized.Id, attAbstract, vasetSpecialized.PhaseQualifier, vasetSpecialized.PerspectiveQualifier);

			if ( ! vasetSpecialized.IsNull )
			{
				foreach ( Value vaSpecialized in vasetSpecialized.Values )
				{
					vasetAbstract.LoadValue(vaSpecialized.Id, AbstractContent(vaSpecialized, attAbstract));
				}
			}

			return vasetAbstract;
		}

		internal static ReferenceSet AbstractReferenceSet(ReferenceSet rfsetSpecialized, SemiAssociation sasoAbstract)
		{
			ReferenceSet rfsetAbstract = ReferenceSet.Load(rfsetSpecialized.Owner, rfsetSpecialized.Id, sasoAbstract, rfsetSpecialized.PhaseQualifier, rfsetSpecialized.PerspectiveQualifier);

			// References are copied with their ids and opposites unchanged, since only the
			// semi-association they belong to changes.
			foreach ( Reference rfSpecialized in rfsetSpecialized.References )
			{
				rfsetAbstract.LoadReference(rfSpecialized.Id, rfSpecialized.Opposite);
			}

			return rfsetAbstract;
		}

		/// <summary>
		/// Replaces the array elements in place, so the caller's array holds the normalised values
		/// afterwards.
		/// </summary>
		internal static void NormaliseContentTypes(object[] osContents)
		{
			for ( int i = 0 ; i < osContents.Length ; i++ )
			{
				osContents[i] = NormaliseContentType(osContents[i]);
			}
		}

		internal static object NormaliseContentType(object oContent)
		{
			// Covers every built-in integer type plus float and double; decimal, char and all
			// other types are returned unchanged.
			if ( oContent is byte || oContent is sbyte || oContent is short || oContent is ushort ||
				 oContent is int || oContent is uint || oContent is long || oContent is ulong ||
				 oContent is float || oContent is double )
				return Convert.ToDecimal(oContent);

			return oContent;
		}

		/// <summary>
		/// Converts one value's content into the form the abstract attribute expects. Unknown
		/// content passes through, same-typed content changes only its multilingual form, and any
		/// other pair goes through CoerceToText or CoerceToData. Unsupported pairs throw
		/// ArgumentException. Example: Number 3 towards a plain Text attribute becomes the string
		/// "3".
		/// </summary>
		private static object AbstractContent(Value vaSpecialized, Attribute attAbstract)
		{
			if ( vaSpecialized.IsUnknown )
				return vaSpecialized.Content;

			if ( vaSpecialized.Owner.Type.Type == attAbstract.Type )
			{
				if ( vaSpecialized.Owner.Type.IsMultilingual == attAbstract.IsMultilingual )
					return vaSpecialized.Content;
				else
				{
					// Going from multilingual to plain keeps only the default localized string, so
					// the other languages are dropped.
					if ( attAbstract.IsMultilingual )
						return vaSpecialized.OwnerModel.NewMultilingualString((string) vaSpecialized.Content);
					else
						return ((MultilingualString) vaSpecialized.Content).DefaultLocalizedString.Value;
				}
			}
			else
			{
				switch ( vaSpecialized.Owner.Type.Type )
				{
					case EnumeratedType enmtySpecialized:
						EnumeratedItem eitSpecialized = (EnumeratedItem) vaSpecialized.Content;

						switch ( attAbstract.Type )
						{
							case SimpleDataType sdt:
								switch ( sdt.Base )
								{
									case BaseDataType.Text:
										return CoerceToText(eitSpecialized, attAbstract.IsMultilingual, vaSpecialized.OwnerModel);

									case BaseDataType.Data:
										return CoerceToData(eitSpecialized);

									default:
										throw new ArgumentException($"Can't coerce {enmtySpecialized.FullyQualifiedName} into {sdt.FullyQualifiedName}.");
								}

							// An item of a descendant enumeration is replaced by the item that
							// enmt.GetClosestLocalAncestorOf returns for it.
							case EnumeratedType enmt:
								if ( enmtySpecialized == attAbstract.Type )
									return eitSpecialized;
								else if ( enmtySpecialized.IsDescendantOf(enmt) )
									return enmt.GetClosestLocalAncestorOf(eitSpecialized);
								else
									throw new ArgumentException($"Can't coerce {enmtySpecialized.FullyQualifiedName} into {enmt.FullyQualifiedName}.");

							default:
								throw new ArgumentException("Type");
						}

					case SimpleDataType sdtySpecialized:
						switch ( attAbstract.Type )
						{
							case SimpleDataType sdtAbstract:
								switch ( sdtySpecialized.Base )
								{
									case BaseDataType.Boolean:
										switch ( sdtAbstract.Base )
										{
											case BaseDataType.Text:
												return CoerceToText((bool) vaSpecialized.Content, attAbstract.IsMultilingual, vaSpecialized.OwnerModel);

											case BaseDataType.Data:
												return CoerceToData((bool) vaSpecialized.Content);

											default:
												throw new ArgumentException("Can't coerce Boolean into " + sdtAbstract.FullyQualifiedName + ".");
										}

									case BaseDataType.Number:
										switch ( sdtAbstract.Base )
										{
											case BaseDataType.Text:
												return CoerceToText((decimal) vaSpecialized.Content, attAbstract.IsMultilingual, vaSpecialized.OwnerModel);

											case BaseDataType.Data:
												return CoerceToData((decimal) vaSpecialized.Content);

											default:
												throw new ArgumentException("Can't coerce Number into " + sdtAbstract.FullyQualifiedName + ".");
										}

									case BaseDataType.Time:
										switch ( sdtAbstract.Base )
										{
											case BaseDataType.Text:
												return CoerceToText((FuzzyDateTime) vaSpecialized.Content, attAbstract.IsMultilingual, vaSpecialized.OwnerModel);

											case BaseDataType.Data:
												return CoerceToData((FuzzyDateTime) vaSpecialized.Content);

											default:
												throw new ArgumentException("Can't coerce Time into " + sdtAbstract.FullyQualifiedName + ".");
										}

									case BaseDataType.Text:
										switch ( sdtAbstract.Base )
										{
											case BaseDataType.Data:
												// A multilingual source contributes only its default
												// localized string to the bytes.
												if ( vaSpecialized.Owner.Type.IsMultilingual )
													return CoerceToData(((MultilingualString) vaSpecialized.Content).DefaultLocalizedString.Value);
												else
													return CoerceToData((string) vaSpecialized.Content);

											default:
												throw new ArgumentException("Can't coerce Text into " + sdtAbstract.FullyQualifiedName + ".");
										}

									// Data is never converted into any other simple type.
									case BaseDataType.Data:
										throw new ArgumentException("Can't coerce Data into " + sdtAbstract.FullyQualifiedName + ".");

									default:
										throw new ArgumentException("Base");
								}

							case EnumeratedType enmtAbstract:
								// No simple type can become an enumerated type, matching
								// CanCoerceDataType.
								throw new ArgumentException("Can't coerce a simple data type into an enumerated type.");

							default:
								throw new ArgumentException("Type");
						}

					default:
						throw new ArgumentException("Type");
				}
			}
		}

		/// <summary>
		/// Escapes backslashes and double quotes with a backslash.
		/// </summary>
		internal static string EscapeString(string strText)
		{
			StringBuilder sb = new StringBuilder(strText);

			// Backslashes are doubled before quotes are escaped, so the backslashes added for
			// quotes are not doubled again. For a"b\, the first step gives a"b\\ and the second
			// a\"b\\. Reversing the order would give a\\"b\\.
			sb.Replace("\\", "\\\\");
			sb.Replace("\"", "\\\"");

			return sb.ToString();
		}

		#endregion
	}
}
