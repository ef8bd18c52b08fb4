/*
 * Builds display text for corpus views: ordered sequences of corpus elements, folders, labels,
 * topics, authors, documents and document references, and readable strings for text ranges, URLs
 * and filters. Each Sort method maps a CorpusViewBy value to a LINQ ordering and throws on any
 * other value. Filter display starts at FilterToDisplay with the root criterion. It then recurses
 * through compound criteria and dispatches each leaf to a type-specific overload. Every leaf
 * overload builds its text in the same order: property label, lower-cased operator, optional test
 * value, then FilterCriterionAddCollectivePropertyApplicationMode and finally
 * FilterCriterionAddNegated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using static Eldevia.LogosLink.CorpusEngine.BetterEnums;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop
{
	internal static partial class UiUtils
	{
		/// <summary>
		/// Returns a deferred, stable LINQ ordering, so the source is read only when the result is
		/// enumerated, and equal keys keep their input order. Key and SourceIdOrKey both order by
		/// Id here.
		/// </summary>
		internal static IEnumerable<CorpusElement> SortCorpusElements(IEnumerable<CorpusElement> cores, CorpusViewBy corvby)
		{
			switch (corvby)
			{
				case CorpusViewBy.Key:
					return cores.OrderBy(core => core.Id);
				case CorpusViewBy.SourceIdOrKey:
					return cores.OrderBy(core => core.Id);
				case CorpusViewBy.Name:
					return cores.OrderBy(core => core.SimpleText);
				default:
					// Any value outside the three handled cases throws here, and the same holds in
					// every Sort method below.
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", corvby);
			}
		}

		internal static IEnumerable<Folder> SortFolders(IEnumerable<Folder> fos, CorpusViewBy onvby)
		{
			switch (onvby)
			{
				case CorpusViewBy.Key:
					return fos.OrderBy(fo => fo.Id);
				case CorpusViewBy.SourceIdOrKey:
					return fos.OrderBy(fo => fo.Id);
				case CorpusViewBy.Name:
					// Folders use RelativePath as their name key, so "Name" view sorts by the full
					// path text.
					return fos.OrderBy(fo => fo.RelativePath);
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", onvby);
			}
		}

		internal static IEnumerable<Label> SortLabels(IEnumerable<Label> las, CorpusViewBy onvby)
		{
			switch (onvby)
			{
				case CorpusViewBy.Key:
					return las.OrderBy(la => la.Id);
				case CorpusViewBy.SourceIdOrKey:
					return las.OrderBy(la => la.Id);
				case CorpusViewBy.Name:
					return las.OrderBy(la => la.Name);
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", onvby);
			}
		}

		internal static IEnumerable<Topic> SortTopics(IEnumerable<Topic> tos, CorpusViewBy onvby)
		{
			switch (onvby)
			{
				case CorpusViewBy.Key:
					return tos.OrderBy(to => to.Id);
				case CorpusViewBy.SourceIdOrKey:
					return tos.OrderBy(to => to.Id);
				case CorpusViewBy.Name:
					// Topics sort by FullName in Name view.
					return tos.OrderBy(to => to.FullName);
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", onvby);
			}
		}

		internal static IEnumerable<Author> SortAuthors(IEnumerable<Author> aus, CorpusViewBy onvby)
		{
			switch (onvby)
			{
				case CorpusViewBy.Key:
					return aus.OrderBy(au => au.Id);
				case CorpusViewBy.SourceIdOrKey:
					return aus.OrderBy(au => au.Id);
				case CorpusViewBy.Name:
					return aus.OrderBy(au => au.FullName);
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", onvby);
			}
		}

		internal static IEnumerable<Document> SortDocuments(IEnumerable<Document> docs, CorpusViewBy onvby)
		{
			switch (onvby)
			{
				case CorpusViewBy.Key:
					return docs.OrderBy(doc => doc.Id);
				case CorpusViewBy.SourceIdOrKey:
					// Documents are the only type where SourceIdOrKey differs from Key: they sort
					// by SourceId first, and Id breaks ties. For example, two documents sharing
					// source id 7 with ids 12 and 3 come out 3 then 12.
					return docs.OrderBy(doc => doc.SourceId).ThenBy(doc => doc.Id);
				case CorpusViewBy.Name:
					return docs.OrderBy(doc => doc.Title);
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", onvby);
			}
		}

		internal static IEnumerable<DocumentReference> SortDocumentReferences(IEnumerable<DocumentReference> drefs, CorpusViewBy onvby)
		{
			switch (onvby)
			{
				case CorpusViewBy.Key:
					return drefs.OrderBy(dref => dref.Id);
				case CorpusViewBy.SourceIdOrKey:
					return drefs.OrderBy(dref => dref.Id);
				case CorpusViewBy.Name:
					// References from the same owner document are further ordered by target title.
					// This dereferences OwnerDocument and TargetDocument on every item.
					return drefs.OrderBy(dref => dref.OwnerDocument.Title).ThenBy(dref => dref.TargetDocument.Title);
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusViewBy>("corpus view by", onvby);
			}
		}

		/// <summary>
		/// An empty range shows "(none)". Otherwise, a range with Start 10, End 15 and Length 5
		/// shows "10..15 (5)".
		/// </summary>
		internal static string TextRangeToDisplay(TextRange tr)
		{
			if (tr.IsEmpty)
			{
				return "(none)";
			}
			else
			{
				return $"{tr.Start}..{tr.End} ({tr.Length})";
			}
		}

		internal static string TextRangesToDisplay(IEnumerable<TextRange> trs)
		{
			// An empty sequence yields "(none)" rather than an empty string. Each element is
			// formatted by TextRangeToDisplay, so an empty range inside a non-empty list also
			// shows as "(none)" between the commas.
			if (!trs.Any())
			{
				return "(none)";
			}
			else
			{
				return String.Join(", ", trs.Select(tr => TextRangeToDisplay(tr)));
			}
		}

		internal static string MakeItemList(IEnumerable<string> strsItems)
		{
			// Joins items with " / " via DataConversion.MakeList.
			return DataConversion.MakeList(strsItems, " / ", false, null);
		}

		internal static string UrlToDisplay(string strUrl)
		{
			// The Uri constructor throws on null, relative or malformed input, so callers must
			// pass an absolute URL.
			Uri uri = new Uri(strUrl);
			// Keeps only host and path with escapes decoded, so scheme, port, query and fragment
			// do not appear in the result.
			string strHostAndPath = uri.GetComponents(UriComponents.Host | UriComponents.Path, UriFormat.Unescaped);
			if (strHostAndPath.EndsWith('/'))
			{
				// Drops a single trailing slash, so a URL whose path is just "/" shows as the bare
				// host.
				strHostAndPath = strHostAndPath[..^1];
			}
			return strHostAndPath;
		}

		internal static string CapitaliseFirstLetter(string strText)
		{
			if (String.IsNullOrEmpty(strText)) return strText;
			// Only the first character changes, using the current culture's upper-casing. Null or
			// empty input is returned unchanged.
			return char.ToUpper(strText[0]) + strText[1..];
		}


		internal static string FilterToDisplay(Filter fil, bool bAnonymise)
		{
			// A null filter displays as an empty string. Otherwise the whole expression comes from
			// the root compound criterion.
			return fil is null ? string.Empty : FilterCriterionToDisplay(fil.RootCriterion, bAnonymise);
		}

		internal static string FilterCriterionToDisplay(CompoundFilterCriterion cfc, bool bAnonymise)
		{
			IEnumerable<string> ies = cfc.Parts.Select(fc => FilterCriterionToDisplay(fc, bAnonymise));
			// Each part is rendered recursively and joined with the upper-cased operator text. For
			// example, parts "A" and "B" with an operator whose text is "and" give "A AND B".
			string s = String.Join($" {CompoundCriterionPartBoolOpEnum.AllItems[cfc.PartBoolOperator].Text.ToUpper()} ", ies);
			s = FilterCriterionAddNegated(s, cfc);
			// Only nested compounds get parentheses, so a tree displays like "A AND (B OR C)"
			// without an outer pair. Negation is applied before wrapping, so anything it adds sits
			// inside the parentheses.
			if (!cfc.IsRoot)
			{
				s = $"({s})";
			}
			return s;
		}

		internal static string FilterCriterionToDisplay(FilterCriterion fc, bool bAnonymise)
		{
			// The first matching type pattern wins. A criterion type derived from one listed
			// earlier would be routed to the earlier overload. Unlisted types throw. The anonymise
			// flag is only forwarded to compound and reference criteria.
			switch (fc)
			{
				case CompoundFilterCriterion:
					return FilterCriterionToDisplay((CompoundFilterCriterion)fc, bAnonymise);
				case BooleanFilterCriterion:
					return FilterCriterionToDisplay((BooleanFilterCriterion)fc);
				case IntegerFilterCriterion:
					return FilterCriterionToDisplay((IntegerFilterCriterion)fc);
				case DateTimeFilterCriterion:
					return FilterCriterionToDisplay((DateTimeFilterCriterion)fc);
				case EnumFilterCriterion:
					return FilterCriterionToDisplay((EnumFilterCriterion)fc);
				case TextFilterCriterion:
					return FilterCriterionToDisplay((TextFilterCriterion)fc);
				case OptionFilterCriterion:
					return FilterCriterionToDisplay((OptionFilterCriterion)fc);
				case ReferenceFilterCriterion:
					return FilterCriterionToDisplay((ReferenceFilterCriterion)fc, bAnonymise);
				case FileFilterCriterion:
					return FilterCriterionToDisplay((FileFilterCriterion)fc);
				case CollectionFilterCriterion:
					return FilterCriterionToDisplay((CollectionFilterCriterion)fc);
				case DocumentReferenceFilterCriterion:
					return FilterCriterionToDisplay((DocumentReferenceFilterCriterion)fc);
				case SimpleCustomPropertyFilterCriterion:
					return FilterCriterionToDisplay((SimpleCustomPropertyFilterCriterion)fc);
				case OptionListCustomPropertyFilterCriterion:
					return FilterCriterionToDisplay((OptionListCustomPropertyFilterCriterion)fc);
				case CollectionCustomPropertyFilterCriterion:
					return FilterCriterionToDisplay((CollectionCustomPropertyFilterCriterion)fc);
				default:
					throw new System.ArgumentOutOfRangeException(nameof(fc));
			}
		}

		internal static string FilterCriterionToDisplay(BooleanFilterCriterion bfc)
		{
			string s = $"{BooleanCriterionPropertyEnum.AllItems[bfc.Property].Text} {BooleanCriterionOpEnum.AllItems[bfc.Operator].Text.ToLower()}";
			if (bfc.IsUsingTestValue)
			{
				// The test value is appended only when the criterion uses one, so operators
				// without an operand display as property plus operator alone.
				s = $"{s} {DataConversion.BoolToText(bfc.TestValue, false)}";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, bfc);
			s = FilterCriterionAddNegated(s, bfc);
			return s;
		}

		internal static string FilterCriterionToDisplay(IntegerFilterCriterion ifc)
		{
			string s = $"{IntegerCriterionPropertyEnum.AllItems[ifc.Property].Text} {IntegerCriterionOpEnum.AllItems[ifc.Operator].Text.ToLower()}";
			if (ifc.IsUsingTestValue)
			{
				s = $"{s} {DataConversion.Int32ToText(ifc.TestValue)}";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, ifc);
			s = FilterCriterionAddNegated(s, ifc);
			return s;
		}

		internal static string FilterCriterionToDisplay(DateTimeFilterCriterion dtfc)
		{
			string s = $"{DateTimeCriterionPropertyEnum.AllItems[dtfc.Property].Text} {DateTimeCriterionOpEnum.AllItems[dtfc.Operator].Text.ToLower()}";
			if (dtfc.IsUsingTestValue)
			{
				// Dates use the test value's AsDisplayable text rather than a format chosen here.
				s = $"{s} {dtfc.TestValue.AsDisplayable}";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, dtfc);
			s = FilterCriterionAddNegated(s, dtfc);
			return s;
		}

		internal static string FilterCriterionToDisplay(TextFilterCriterion txfc)
		{
			string s = $"{TextCriterionPropertyEnum.AllItems[txfc.Property].Text} {TextCriterionOpEnum.AllItems[txfc.Operator].Text.ToLower()}";
			if (txfc.IsUsingTestValue)
			{
				// Text test values are quoted so that leading or trailing spaces stay visible.
				s = $"{s} \"{txfc.TestValue}\"";
			}
			List<string> lsts = [];
			// A flag is listed only if it applies to the operator and is also set. For example,
			// case sensitivity plus ignore-diacritics give "[CS ID]", and with no flags no
			// brackets are added.
			if (txfc.IsUsingCaseSensitive && txfc.CaseSensitive) lsts.Add("CS");
			if (txfc.IsUsingWholeWord && txfc.WholeWord) lsts.Add("WW");
			if (txfc.IsUsingIgnoreDiacritics && txfc.IgnoreDiacritics) lsts.Add("ID");
			string strlsts = DataConversion.MakeList(lsts, " ", false, null);
			if (strlsts != String.Empty)
			{
				s = $"{s} [{strlsts}]";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, txfc);
			s = FilterCriterionAddNegated(s, txfc);
			return s;
		}

		internal static string FilterCriterionToDisplay(EnumFilterCriterion efc)
		{
			string s = $"{EnumCriterionPropertyEnum.AllItems[efc.Property].Text} {EnumCriterionOpEnum.AllItems[efc.Operator].Text.ToLower()}";
			if (efc.IsUsingTestValue)
			{
				// A null test value is shown as "(none)" so the operand position is never blank.
				if (efc.TestValue is null)
				{
					s = s + " (none)";
				}
				else
				{
					s = $"{s} {efc.TestValue.ToString()!}";
				}
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, efc);
			s = FilterCriterionAddNegated(s, efc);
			return s;
		}

		internal static string FilterCriterionToDisplay(OptionFilterCriterion ofc)
		{
			string s = $"{OptionCriterionPropertyEnum.AllItems[ofc.Property].Text} {OptionCriterionOpEnum.AllItems[ofc.Operator].Text.ToLower()}";
			if (ofc.IsUsingTestValue)
			{
				if (ofc.TestValue is null)
				{
					s = s + " (none)";
				}
				else
				{
					// Options display by their Name.
					s = $"{s} {ofc.TestValue.Name}";
				}
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, ofc);
			s = FilterCriterionAddNegated(s, ofc);
			return s;
		}

		internal static string FilterCriterionToDisplay(ReferenceFilterCriterion rffc, bool bAnonymise)
		{
			string s = $"{ReferenceCriterionPropertyEnum.AllItems[rffc.Property].Text} {ReferenceCriterionOpEnum.AllItems[rffc.Operator].Text.ToLower()}";
			if (rffc.IsUsingTestValue)
			{
				// The referenced element is rendered by CorpusElementToDisplay inside angle
				// brackets, and the anonymise flag is passed through.
				s = $"{s} <{UiUtils.CorpusElementToDisplay(rffc.TestValueAbstract, true, bAnonymise)}>";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, rffc);
			s = FilterCriterionAddNegated(s, rffc);
			return s;
		}

		internal static string FilterCriterionToDisplay(FileFilterCriterion ffc)
		{
			// File criteria have no test value, so only property and operator are shown before the
			// shared suffix steps.
			string s = $"{FileCriterionPropertyEnum.AllItems[ffc.Property].Text} {FileCriterionOpEnum.AllItems[ffc.Operator].Text.ToLower()}";
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, ffc);
			s = FilterCriterionAddNegated(s, ffc);
			return s;
		}

		internal static string FilterCriterionToDisplay(CollectionFilterCriterion colfc)
		{
			// Collection criteria have no property label, so the text starts with the operator.
			string s = $"{CollectionCriterionOpEnum.AllItems[colfc.Operator].Text.ToLower()}";
			if (colfc.IsUsingTestValue)
			{
				s = $"{s} <{UiUtils.CollectionToDisplay(colfc.TestValue)}>";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, colfc);
			s = FilterCriterionAddNegated(s, colfc);
			return s;
		}

		internal static string FilterCriterionToDisplay(SimpleCustomPropertyFilterCriterion scpfc)
		{
			// Custom-property criteria use the property's own Name as the label instead of a
			// lookup table.
			string s = $"{scpfc.CustomProperty.Name} {SimpleCustomPropertyCriterionOpEnum.AllItems[scpfc.Operator].Text.ToLower()}";
			if (scpfc.IsUsingTestValue)
			{
				// The null-forgiving operator means TestValue must be set whenever
				// IsUsingTestValue is true.
				s = $"{s} {CustomValue.FormatForDisplay(scpfc.TestValue!, true)}";
			}
			// Only case sensitivity is reported here, as a single "[CS]" tag.
			if (scpfc.IsUsingCaseSensitive && scpfc.CaseSensitive)
			{
				s = $"{s} [CS]";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, scpfc);
			s = FilterCriterionAddNegated(s, scpfc);
			return s;
		}

		internal static string FilterCriterionToDisplay(OptionListCustomPropertyFilterCriterion olcpfc)
		{
			string s = $"{olcpfc.CustomProperty.Name} {OptionListCustomPropertyCriterionOpEnum.AllItems[olcpfc.Operator].Text.ToLower()}";
			if (olcpfc.IsUsingTestValue)
			{
				s = $"{s} {CustomValue.FormatForDisplay(olcpfc.TestValue!, true)}";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, olcpfc);
			s = FilterCriterionAddNegated(s, olcpfc);
			return s;
		}

		internal static string FilterCriterionToDisplay(CollectionCustomPropertyFilterCriterion ccpfc)
		{
			string s = $"{ccpfc.CustomProperty.Name} {CollectionCustomPropertyCriterionOpEnum.AllItems[ccpfc.Operator].Text.ToLower()}";
			if (ccpfc.IsUsingTestValue)
			{
				// Collection custom values are formatted by the same CustomValue.FormatForDisplay
				// call as the other custom-property criteria.
				s = $"{s} {CustomValue.FormatForDisplay(ccpfc.TestValue!, true)}";
			}
			s = FilterCriterionAddCollectivePropertyApplicationMode(s, ccpfc);
			s = FilterCriterionAddNegated(s, ccpfc);
			return s;
		}
	}
}
