/*
 * Compares two models of the same kind, either two type models or two instance models, and
 * collects every difference into one result object that all private steps write into. Each of the
 * four internal entry points builds a fresh result and returns at once when both arguments are the
 * same reference. Otherwise it runs a fixed sequence of checks: model-level fields first, then
 * packages, enumerated types, classes, associations, objects or links, depending on mode and model
 * kind. Finally it sets AreIdentical from whether anything was recorded. The lexical path adds
 * formatted text messages and matches elements by Name, AbsoluteName, fully qualified name or
 * Identifier. The semantic path adds typed SemanticDifferenceKind records and matches most
 * type-model elements by Key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine {

	/// <summary>returns results of comparisons of two models, either types models or instance models, on a lexical or a semantic level.</summary>
	/// <remarks>
	/// <para>List of results is empty if models are identical.</para>
	/// </remarks>
	internal static class ModelComparer {

		/* Lexical comparison */
		internal static LexicalCompareResults CompareLexical(TypeModel tmo1, TypeModel tmo2) {
			// If both arguments compare equal with ==, the comparison stops here and reports
			// identical without walking either model.
			LexicalCompareResults cr = new LexicalCompareResults(tmo1, tmo2);
			if (tmo1 == tmo2) {
				cr.AreIdentical = true;
				return cr;
			}
			// Both models are dereferenced by the steps below without a null check, so a null on
			// only one side throws; two nulls compare equal with == and never get here. The steps
			// run in this order, so model-level messages are added before package, enumerated type
			// and class messages. Associations get no separate lexical pass; their ends are
			// reached through each class's semi-associations.
			CompareModelsLexical(tmo1, tmo2, cr);
			ComparePackagesLexical(tmo1, tmo2, cr);
			CompareEnumTypesLexical(tmo1, tmo2, cr);
			CompareClassesLexical(tmo1, tmo2, cr);
			// The models count as identical only when no message was added by any of the steps
			// above.
			cr.AreIdentical = (cr.CompareMessages.Count == 0);
			return cr;
		}

		/// <summary>
		/// Same contract as the type-model overload: one shared result object, a reference-equality
		/// shortcut, then a fixed walk. For instance models only two lexical steps exist:
		/// model-level fields, then objects together with their value sets and reference sets.
		/// Links have no step of their own here; their ends appear as references inside reference
		/// sets.
		/// </summary>
		internal static LexicalCompareResults CompareLexical(InstanceModel imo1, InstanceModel imo2) {
			LexicalCompareResults cr = new LexicalCompareResults(imo1, imo2);
			if (imo1 == imo2) {
				cr.AreIdentical = true;
				return cr;
			}
			// The model-level check runs first, so a type-model mismatch is reported before any
			// object messages, and the object walk still runs even when the type models differ.
			CompareModelsLexical(imo1, imo2, cr);
			CompareObjectsLexical(imo1, imo2, cr);
			cr.AreIdentical = (cr.CompareMessages.Count == 0);
			return cr;
		}

		/* Semantic comparison */
		internal static SemanticCompareResults CompareSemantic(TypeModel tmo1, TypeModel tmo2) {
			// This works like the lexical path but yields typed differences, not text. Elements
			// are matched by Key instead of by name.
			SemanticCompareResults cr = new SemanticCompareResults(tmo1, tmo2);
			if (tmo1 == tmo2) {
				cr.AreIdentical = true;
				return cr;
			}
			// The order matches the lexical type-model walk, with an extra association pass at the
			// end. In this mode classes get no semi-association step, so association ends are
			// compared only through CompareAssociationsSemantic.
			CompareModelsSemantic(tmo1, tmo2, cr);
			ComparePackagesSemantic(tmo1, tmo2, cr);
			CompareEnumTypesSemantic(tmo1, tmo2, cr);
			CompareClassesSemantic(tmo1, tmo2, cr);
			CompareAssociationsSemantic(tmo1, tmo2, cr);
			// The models count as identical only when no difference was recorded. Identity is
			// never judged by content.
			cr.AreIdentical = (cr.CompareDifferences.Count == 0);
			return cr;
		}

		/// <summary>
		/// Instance models are compared in three passes here: model-level fields, objects with
		/// their value sets and reference sets, and then links as a pass of their own. In the
		/// lexical path, link data is reached only through the references in reference sets.
		/// </summary>
		internal static SemanticCompareResults CompareSemantic(InstanceModel imo1, InstanceModel imo2) {
			SemanticCompareResults cr = new SemanticCompareResults(imo1, imo2);
			if (imo1 == imo2) {
				cr.AreIdentical = true;
				return cr;
			}
			// Each pass adds records to the same cr, so the final count that decides AreIdentical
			// covers all three passes together.
			CompareModelsSemantic(imo1, imo2, cr);
			CompareObjectsSemantic(imo1, imo2, cr);
			CompareLinksSemantic(imo1, imo2, cr);
			cr.AreIdentical = (cr.CompareDifferences.Count == 0);
			return cr;
		}


		// Lexical implementation

		private static void CompareModelsLexical(TypeModel tmo1, TypeModel tmo2, LexicalCompareResults cr) {
			// The shared fields, languages and tags are checked before the base-model digest, so
			// the base-model message, if any, comes after all model-level and language or tag
			// messages.
			CompareAbstractModelsLexical(tmo1, tmo2, cr);
			// Base type models are compared by digest. Two models that both lack a base give null
			// on both sides and count as equal. A base on only one side counts as a difference.
			if (tmo1.BaseTypeModel?.Digest != tmo2.BaseTypeModel?.Digest) {
				cr.AddCompareMessage(null, null,
					"Base type models are different.");
			}
		}

		private static void CompareModelsLexical(InstanceModel imo1, InstanceModel imo2, LexicalCompareResults cr) {
			CompareAbstractModelsLexical(imo1, imo2, cr);
			// Instance models are compared through their type models' digests, not object
			// identity, so two loaded copies of the same type model still match.
			if (imo1.TypeModel.Digest != imo2.TypeModel.Digest) {
				cr.AddCompareMessage(null, null,
					"Type models are different.");
			}
		}

		/// <summary>
		/// These model-level checks are shared by type and instance models. Each differing field
		/// adds its own message with no element attached.
		/// </summary>
		private static void CompareAbstractModelsLexical(Model mo1, Model mo2, LexicalCompareResults cr) {
			// A guid mismatch does not stop the walk: names, version, texts, languages and tags
			// are still compared, so two unrelated models produce one message per differing field
			// on top of this one.
			if (mo1.Guid != mo2.Guid) {
				cr.AddCompareMessage(null, null,
					"Model guids are different.");
			}
			// The multilingual texts are compared with the != operator of their type, so whatever
			// that operator treats as equal decides whether a message is added.
			if (mo1.NameML != mo2.NameML) {
				cr.AddCompareMessage(null, null,
					"Model names are different.");
			}
			// Version is compared with != here and in the semantic path alike, so both modes agree
			// on what counts as a version change.
			if (mo1.Version != mo2.Version) {
				cr.AddCompareMessage(null, null,
					"Model version numbers are different.");
			}
			if (mo1.DescriptionML != mo2.DescriptionML) {
				cr.AddCompareMessage(null, null,
					"Model descriptions are different.");
			}
			// Seal manifests are compared through their hash codes. Two absent manifests give null
			// on both sides and count as equal.
			if (mo1.SealManifest?.GetHashCode() != mo2.SealManifest?.GetHashCode()) {
				cr.AddCompareMessage(null, null,
					"Model seal manifests are different.");
			}
			// Languages and tags are compared after the scalar fields, so their per-element
			// messages follow the model-level ones in the result.
			CompareLanguagesLexical(mo1, mo2, cr);
			CompareTagsLexical(mo1, mo2, cr);
		}

		/// <summary>
		/// Languages are matched by Name in both directions. Pairs found in both are compared in
		/// the first loop only, so each pair is reported once.
		/// </summary>
		private static void CompareLanguagesLexical(Model mo1, Model mo2, LexicalCompareResults cr) {
			foreach (Language lang1 in mo1.Languages) {
				Language lang2 = mo2.FindLanguage(lang1.Name);
				if (lang2 == null) {
					// lang2 is null in this branch. Passing it keeps the first element slot for
					// model 1 and the second for model 2, and every "exists in" message in this
					// class follows that layout, with the absent side as null.
					cr.AddCompareMessage(lang1, lang2, "Language {0} exists in model 1 but not in model 2.", lang1.Name);
				} else {
					CompareLanguageLexical(lang1, lang2, cr);
				}
			}
			// This pass only reports languages missing from model 1. Matched pairs were already
			// compared above.
			foreach (Language lang2 in mo2.Languages) {
				// A null here means model 2 has a language whose name model 1 cannot find; pairs
				// that were found were already handled by the first loop.
				Language lang1 = mo1.FindLanguage(lang2.Name);
				if (lang1 == null) {
					cr.AddCompareMessage(lang1, lang2, "Language {0} exists in model 2 but not in model 1.", lang2.Name);
				}
			}
		}

		private static void CompareLanguageLexical(Language lang1, Language lang2, LexicalCompareResults cr) {
			// The pair was found by lang1.Name, so this message appears only when FindLanguage
			// returns a language whose Name differs under the ordinal comparison that string !=
			// uses.
			if (lang1.Name != lang2.Name) {
				cr.AddCompareMessage(lang1, lang2, "Language names are different.");
			}
			if (lang1.DescriptionML != lang2.DescriptionML) {
				cr.AddCompareMessage(lang1, lang2, "Language descriptions are different.");
			}
			// IsDefault is compared per language, so moving the default from one language to
			// another gives two messages, one for each affected pair.
			if (lang1.IsDefault != lang2.IsDefault) {
				cr.AddCompareMessage(lang1, lang2, "Language default settings are different.");
			}
		}

		private static void CompareTagsLexical(Model mo1, Model mo2, LexicalCompareResults cr) {
			// Tags are matched by Name, the same way as languages.
			foreach (Tag tag1 in mo1.Tags) {
				// Tags are looked up by Name, yet the tag check below compares only NameML and the
				// tagged elements; a tag has no description check in this path.
				Tag tag2 = mo2.FindTag(tag1.Name);
				if (tag2 == null) {
					cr.AddCompareMessage(tag1, (ModelPart?) tag2, "Tag {0} exists in model 1 but not in model 2.", tag1.Name);
				} else {
					// Only tags found on both sides have their tagged elements compared; a tag
					// missing on one side gives only the existence message and none for its
					// elements.
					CompareTagLexical(tag1, tag2, cr);
				}
			}
			foreach (Tag tag2 in mo2.Tags) {
				Tag? tag1 = mo1.FindTag(tag2.Name);
				if (tag1 == null) {
					cr.AddCompareMessage(tag1, tag2, "Tag {0} exists in model 2 but not in model 1.", tag2.Name);
				}
			}
		}

		private static void CompareTagLexical(Tag ta1, Tag ta2, LexicalCompareResults cr) {
			// Since tags are matched by Name, a change in NameML alone is reported as an edit of
			// the same tag rather than as one tag removed and another added.
			if (ta1.NameML != ta2.NameML) {
				cr.AddCompareMessage(ta1, ta2, "Tag names are different.");
			}
			CompareTaggedElementsLexical(ta1, ta2, cr);
		}

		private static void CompareTaggedElementsLexical(Tag ta1, Tag ta2, LexicalCompareResults cr) {
			// Tagged elements are matched by fully qualified name, so the same element in two
			// separately loaded models still matches.
			foreach (ModelElement me1 in ta1.TaggedElements) {
				// Any scans the whole tagged-element list of the other tag for each element, so
				// the work grows with the product of both list sizes; for 100 tagged elements on
				// each side that is up to 10,000 name comparisons per direction.
				if (!ta2.TaggedElements.Any((ModelElement me2) => me2.FullyQualifiedName == me1.FullyQualifiedName)) {
					// The tag name goes into the message, so one element tagged by two tags that
					// both lost it yields two separate messages, one per tag.
					cr.AddCompareMessage(me1, null, "Model element {0} is tagged with {1} in model 1 but not in model 2.", me1.FullyQualifiedName, ta1.Name);
				}
			}
			foreach (ModelElement me2 in ta2.TaggedElements) {
				if (!ta1.TaggedElements.Any((ModelElement me1) => me1.FullyQualifiedName == me2.FullyQualifiedName)) {
					cr.AddCompareMessage(null, me2, "Model element {0} is tagged with {1} in model 2 but not in model 1.", me2.FullyQualifiedName, ta2.Name);
				}
			}
		}

		/// <summary>
		/// Packages are matched by Name. The message uses the fully qualified name so the user can
		/// locate the package.
		/// </summary>
		private static void ComparePackagesLexical(TypeModel tmo1, TypeModel tmo2, LexicalCompareResults cr) {
			foreach (Package pkg1 in tmo1.Packages) {
				Package? pkg2 = tmo2.FindPackage(pkg1.Name);
				if (pkg2 == null) {
					cr.AddCompareMessage(pkg1, pkg2, "Package {0} exists in model 1 but not in model 2.", pkg1.FullyQualifiedName);
				} else {
					// Only packages found on both sides are compared field by field; packages on
					// one side only get just the existence message.
					ComparePackageLexical(pkg1, pkg2, cr);
				}
			}
			foreach (Package pkg2 in tmo2.Packages) {
				Package? pkg1 = tmo1.FindPackage(pkg2.Name);
				if (pkg1 == null) {
					cr.AddCompareMessage(pkg1, pkg2, "Package {0} exists in model 2 but not in model 1.", pkg2.FullyQualifiedName);
				}
			}
		}

		private static void ComparePackageLexical(Package pkg1, Package pkg2, LexicalCompareResults cr) {
			// Base models are checked only when either side is reused from a base. For locally
			// defined packages the base model is not compared.
			if (pkg1.IsReusedFromBase || pkg2.IsReusedFromBase) {
				// The two BaseModel values are compared directly with != here, rather than through
				// a name or digest as the model-level base check does.
				if (pkg1.BaseModel != pkg2.BaseModel) {
					cr.AddCompareMessage(pkg1, pkg2, "Package base models are different.");
				}
			}
			// Each multilingual text is checked on its own, so a package whose name, description
			// and comments all changed gives three separate messages.
			if (pkg1.NameML != pkg2.NameML) {
				cr.AddCompareMessage(pkg1, pkg2, "Package names are different.");
			}
			if (pkg1.DescriptionML != pkg2.DescriptionML) {
				cr.AddCompareMessage(pkg1, pkg2, "Package descriptions are different.");
			}
			if (pkg1.CommentsML != pkg2.CommentsML) {
				cr.AddCompareMessage(pkg1, pkg2, "Package comments are different.");
			}
			// Owners are compared by fully qualified name, so the owner objects need not be the
			// same instance. A missing owner on both sides gives two empty strings and counts as
			// equal.
			if (GetModelElementCompareName(pkg1.Owner) != GetModelElementCompareName(pkg2.Owner)) {
				cr.AddCompareMessage(pkg1, pkg2, "Package owners are different.");
			}
		}

		/// <summary>
		/// Enumerated types are found by Name, while the messages use the fully qualified name so
		/// the user can locate the type.
		/// </summary>
		private static void CompareEnumTypesLexical(TypeModel tmo1, TypeModel tmo2, LexicalCompareResults cr) {
			foreach (EnumeratedType ety1 in tmo1.EnumeratedTypes) {
				EnumeratedType? ety2 = tmo2.FindEnumeratedType(ety1.Name);
				if (ety2 == null) {
					cr.AddCompareMessage(ety1, ety2, "Enumerated type {0} exists in model 1 but not in model 2.", ety1.FullyQualifiedName);
				} else {
					// Only types found on both sides go on to the field and item checks.
					CompareEnumTypeLexical(ety1, ety2, cr);
				}
			}
			foreach (EnumeratedType ety2 in tmo2.EnumeratedTypes) {
				EnumeratedType? ety1 = tmo1.FindEnumeratedType(ety2.Name);
				if (ety1 == null) {
					cr.AddCompareMessage(ety1, ety2, "Enumerated type {0} exists in model 2 but not in model 1.", ety2.FullyQualifiedName);
				}
			}
		}

		private static void CompareEnumTypeLexical(EnumeratedType ety1, EnumeratedType ety2, LexicalCompareResults cr) {
			// The base-model rule is the same as for packages: BaseModel is checked only when at
			// least one side is reused from a base.
			if (ety1.IsReusedFromBase || ety2.IsReusedFromBase) {
				if (ety1.BaseModel != ety2.BaseModel) {
					cr.AddCompareMessage(ety1, ety2, "Enumerated type base models are different.");
				}
			}
			if (ety1.NameML != ety2.NameML) {
				cr.AddCompareMessage(ety1, ety2, "Enumerated type names are different.");
			}
			if (ety1.DefinitionML != ety2.DefinitionML) {
				cr.AddCompareMessage(ety1, ety2, "Enumerated type definitions are different.");
			}
			if (ety1.CommentsML != ety2.CommentsML) {
				cr.AddCompareMessage(ety1, ety2, "Enumerated type comments are different.");
			}
			// The generalized type is compared by fully qualified name through
			// GetModelElementCompareName, so a type without a generalized type on both sides gives
			// two empty strings and passes, while one side with and one without gives a message.
			if (GetModelElementCompareName(ety1.GeneralizedEnumeratedType) != GetModelElementCompareName(ety2.GeneralizedEnumeratedType)) {
				cr.AddCompareMessage(ety1, ety2, "Enumerated type generalized types are different.");
			}
			if (GetModelElementCompareName(ety1.Package) != GetModelElementCompareName(ety2.Package)) {
				cr.AddCompareMessage(ety1, ety2, "Enumerated type packages are different.");
			}
			// Items are compared after the type's own fields, so item messages follow the type
			// messages in the result.
			CompareEnumItemsLexical(ety1, ety2, cr);
		}

		/// <summary>
		/// Items are taken from AllItems and matched by AbsoluteName, not Name, so items with the
		/// same short name under different super items stay apart.
		/// </summary>
		private static void CompareEnumItemsLexical(EnumeratedType ety1, EnumeratedType ety2, LexicalCompareResults cr) {
			foreach (EnumeratedItem eit1 in ety1.AllItems) {
				EnumeratedItem? eit2 = ety2.FindEnumeratedItemByAbsoluteName(eit1.AbsoluteName); 
				if (eit2 == null) {
					cr.AddCompareMessage(eit1, eit2, "Enumerated item {0} exists in model 1 but not in model 2.", eit1.FullyQualifiedName);
				} else {
					// Only items found on both sides by AbsoluteName reach the field comparison;
					// all others get only an existence message.
					CompareEnumItemLexical(eit1, eit2, cr);
				}
			}
			foreach (EnumeratedItem eit2 in ety2.AllItems) {
				EnumeratedItem? eit1 = ety1.FindEnumeratedItemByAbsoluteName(eit2.AbsoluteName);
				if (eit1 == null) {
					cr.AddCompareMessage(eit1, eit2, "Enumerated item {0} exists in model 2 but not in model 1.", eit2.FullyQualifiedName);
				}
			}
		}

		private static void CompareEnumItemLexical(EnumeratedItem eit1, EnumeratedItem eit2, LexicalCompareResults cr) {
			// Enumerated items follow the same base-model rule as the enclosing type: BaseModel is
			// checked only when either side is reused from a base.
			if (eit1.IsReusedFromBase || eit2.IsReusedFromBase) {
				if (eit1.BaseModel != eit2.BaseModel) {
					cr.AddCompareMessage(eit1, eit2, "Enumerated item base models are different.");
				}
			}
			if (eit1.NameML != eit2.NameML) {
				cr.AddCompareMessage(eit1, eit2, "Enumerated item names are different.");
			}
			if (eit1.DefinitionML != eit2.DefinitionML) {
				cr.AddCompareMessage(eit1, eit2, "Enumerated item definitions are different.");
			}
			if (eit1.CommentsML != eit2.CommentsML) {
				cr.AddCompareMessage(eit1, eit2, "Enumerated item comments are different.");
			}
			// Super items are compared by fully qualified name; an item without a super item gives
			// an empty string on that side, so moving an item to the top level is reported here.
			if (GetModelElementCompareName(eit1.SuperItem) != GetModelElementCompareName(eit2.SuperItem)) {
				cr.AddCompareMessage(eit1, eit2, "Enumerated item super items are different.");
			}
		}

		/// <summary>
		/// Classes are matched by Name. Properties, attributes and semi-associations are compared
		/// only for classes found in both models.
		/// </summary>
		private static void CompareClassesLexical(TypeModel tmo1, TypeModel tmo2, LexicalCompareResults cr) {
			foreach (Class cl1 in tmo1.Classes) {
				Class? cl2 = tmo2.FindClass(cl1.Name);
				if (cl2 == null) {
					cr.AddCompareMessage(cl1, cl2, "Class {0} exists in model 1 but not in model 2.", cl1.FullyQualifiedName);
				} else {
					// A class found on both sides is walked fully, including its generalization,
					// owned properties, owned attributes and owned semi-associations.
					CompareClassLexical(cl1, cl2, cr);
				}
			}
			foreach (Class cl2 in tmo2.Classes) {
				Class? cl1 = tmo1.FindClass(cl2.Name);
				if (cl1 == null) {
					cr.AddCompareMessage(cl1, cl2, "Class {0} exists in model 2 but not in model 1.", cl2.FullyQualifiedName);
				}
			}
		}

		private static void CompareClassLexical(Class cl1, Class cl2, LexicalCompareResults cr) {
			// As for packages and enumerated types, the base models are checked only when one of
			// the two classes is reused from a base.
			if (cl1.IsReusedFromBase || cl2.IsReusedFromBase) {
				if (cl1.BaseModel != cl2.BaseModel) {
					cr.AddCompareMessage(cl1, cl2, "Class base models are different.");
				}
			}
			if (cl1.NameML != cl2.NameML) {
				cr.AddCompareMessage(cl1, cl2, "Class names are different.");
			}
			if (cl1.IsAbstract != cl2.IsAbstract) {
				cr.AddCompareMessage(cl1, cl2, "Class abstract flags are different.");
			}
			if (cl1.DefinitionML != cl2.DefinitionML) {
				cr.AddCompareMessage(cl1, cl2, "Class definitions are different.");
			}
			if (cl1.CommentsML != cl2.CommentsML) {
				cr.AddCompareMessage(cl1, cl2, "Class comments are different.");
			}
			// The package is compared by fully qualified name, so a class moved to another
			// package, or out of any package, gives one message.
			if (GetModelElementCompareName(cl1.Package) != GetModelElementCompareName(cl2.Package)) {
				cr.AddCompareMessage(cl1, cl2, "Class packages are different.");
			}
			if (cl1.IsSubjectiveAspect != cl2.IsSubjectiveAspect) {
				cr.AddCompareMessage(cl1, cl2, "Class subjective aspect flags are different.");
			}
			if (cl1.IsTemporalAspect != cl2.IsTemporalAspect) {
				cr.AddCompareMessage(cl1, cl2, "Class temporal aspect flags are different.");
			}
			// 4: specialization > generalization
			if (cl1.Specialization != null || cl2.Specialization != null) {
				// Exactly one side has a specialization in this branch, so a class that gained or
				// lost its generalization gives one message and nothing inside it is compared. For
				// example, null in model 1 against a generalization in model 2 reports "Class
				// specializations are different." only.
				if (cl1.Specialization == null || cl2.Specialization == null) {
					cr.AddCompareMessage(cl1, cl2, "Class specializations are different.");
				} else {
					// Only when both classes have a specialization is the generalization itself
					// walked, which checks base model, generalized class, discriminant, comments
					// and specialized classes.
					CompareGeneralizationLexical(cl1.Specialization, cl2.Specialization, cr);
				}
			}
			// 7: classification properties < class
			ComparePropertiesLexical(cl1, cl2, cr);
			// 8: value attributes < class
			CompareAttributesLexical(cl1, cl2, cr);
			// 9: reference association ends < class
			CompareSemiAssociationsLexical(cl1, cl2, cr);
		}

		private static void CompareGeneralizationLexical(Generalization gen1, Generalization gen2, LexicalCompareResults cr) {
			// Generalizations follow the same base-model rule as the other elements: BaseModel is
			// checked only when either side is reused from a base.
			if (gen1.IsReusedFromBase || gen2.IsReusedFromBase) {
				if (gen1.BaseModel != gen2.BaseModel) {
					cr.AddCompareMessage(gen1, gen2, "Generalization base models are different.");
				}
			}
			// The generalized classes are compared by fully qualified name, so separately loaded
			// copies of the same class still match.
			if (GetModelElementCompareName(gen1.GeneralizedClass) != GetModelElementCompareName(gen2.GeneralizedClass)) {
				cr.AddCompareMessage(gen1, gen2, "Generalization generalized classes are different.");
			}
			if (gen1.DiscriminantML != gen2.DiscriminantML) {
				cr.AddCompareMessage(gen1, gen2, "Generalization discriminants are different.");
			}
			if (gen1.CommentsML != gen2.CommentsML) {
				cr.AddCompareMessage(gen1, gen2, "Generalization comments are different.");
			}
			foreach (Class cl1 in gen1.SpecializedClasses) {
				// Specialized classes are matched by Name, ignoring case in the invariant culture.
				// Other lookups in this class go through Find methods or exact comparison.
				if (gen2.SpecializedClasses.FirstOrDefault(cl => cl.Name.Equals(cl1.Name, StringComparison.InvariantCultureIgnoreCase)) == null) {
					// The message is attached to the generalization pair, not to the class, and
					// names the class and the generalized class of that side; GeneralizedClass is
					// read here without a null check, so it must be set.
					cr.AddCompareMessage(gen1, gen2, "Class {0} specializes from {1} in model 1 but not in model 2.", cl1.FullyQualifiedName, gen1.GeneralizedClass.FullyQualifiedName);
				}
			}
			foreach (Class cl2 in gen2.SpecializedClasses) {
				if (gen1.SpecializedClasses.FirstOrDefault(cl => cl.Name.Equals(cl2.Name, StringComparison.InvariantCultureIgnoreCase)) == null) {
					// This second pass only reports classes that specialize in model 2 but have no
					// case-insensitive name match in model 1.
					cr.AddCompareMessage(gen1, gen2, "Class {0} specializes from {1} in model 2 but not in model 1.", cl2.FullyQualifiedName, gen2.GeneralizedClass.FullyQualifiedName);
				}
			}
		}

		/// <summary>
		/// Only owned properties are compared here, so inherited ones are not reported again for
		/// each subclass.
		/// </summary>
		private static void ComparePropertiesLexical(Class cl1, Class cl2, LexicalCompareResults cr) {
			foreach (Property prop1 in cl1.OwnedProperties) {
				// A null result from FindProperty is taken as a property missing from model 2, and
				// the property's fully qualified name goes into the message.
				Property? prop2 = cl2.FindProperty(prop1.Name);
				if (prop2 == null) {
					cr.AddCompareMessage(prop1, prop2, "Property {0} exists in model 1 but not in model 2.", prop1.FullyQualifiedName);
				} else {
					ComparePropertyLexical(prop1, prop2, cr);
				}
			}
			foreach (Property prop2 in cl2.OwnedProperties) {
				Property? prop1 = cl1.FindProperty(prop2.Name);
				if (prop1 == null) {
					cr.AddCompareMessage(prop1, prop2, "Property {0} exists in model 2 but not in model 1.", prop2.FullyQualifiedName);
				}
			}
		}

		private static void ComparePropertyLexical(Property prop1, Property prop2, LexicalCompareResults cr) {
			// Properties follow the same base-model rule as classes: BaseModel is compared only
			// when either side is reused from a base.
			if (prop1.IsReusedFromBase || prop2.IsReusedFromBase) {
				if (prop1.BaseModel != prop2.BaseModel) {
					cr.AddCompareMessage(prop1, prop2, "Property base models are different.");
				}
			}
			if (prop1.NameML != prop2.NameML) {
				cr.AddCompareMessage(prop1, prop2, "Property names are different.");
			}
			if (prop1.DefinitionML != prop2.DefinitionML) {
				cr.AddCompareMessage(prop1, prop2, "Property definitions are different.");
			}
			if (prop1.CommentsML != prop2.CommentsML) {
				cr.AddCompareMessage(prop1, prop2, "Property comments are different.");
			}
			// Owner and RedefinedOriginal are compared by fully qualified name, with empty strings
			// standing for no element, so a property that redefines another in one model but not
			// in the other gives one message.
			if (GetModelElementCompareName(prop1.Owner) != GetModelElementCompareName(prop2.Owner)) {
				cr.AddCompareMessage(prop1, prop2, "Property owners are different.");
			}
			if (GetModelElementCompareName(prop1.RedefinedOriginal) != GetModelElementCompareName(prop2.RedefinedOriginal)) {
				cr.AddCompareMessage(prop1, prop2, "Property redefined originals are different.");
			}
			// Cardinality is compared with the != operator of its own type, so what counts as
			// equal is decided there.
			if (prop1.Cardinality != prop2.Cardinality) {
				cr.AddCompareMessage(prop1, prop2, "Property cardinalities are different.");
			}
			if (prop1.IsSorted != prop2.IsSorted) {
				cr.AddCompareMessage(prop1, prop2, "Property sorted flags are different.");
			}
			if (prop1.IsSubjective != prop2.IsSubjective) {
				cr.AddCompareMessage(prop1, prop2, "Property subjective flags are different.");
			}
			if (prop1.IsConstant != prop2.IsConstant) {
				cr.AddCompareMessage(prop1, prop2, "Property constant flags are different.");
			}
			if (prop1.IsTemporal != prop2.IsTemporal) {
				cr.AddCompareMessage(prop1, prop2, "Property temporal flags are different.");
			}
		}

		private static void CompareAttributesLexical(Class cl1, Class cl2, LexicalCompareResults cr) {
			foreach (Attribute att1 in cl1.OwnedAttributes) {
				// A null result from FindAttribute is taken as an attribute missing from model 2,
				// just as for properties.
				Attribute? att2 = cl2.FindAttribute(att1.Name);
				if (att2 == null) {
					cr.AddCompareMessage(att1, att2, "Attribute {0} exists in model 1 but not in model 2.", att1.FullyQualifiedName);
				} else {
					CompareAttributeLexical(att1, att2, cr);
				}
			}
			foreach (Attribute att2 in cl2.OwnedAttributes) {
				Attribute? att1 =  cl1.FindAttribute(att2.Name);
				if (att1 == null) {
					cr.AddCompareMessage(att1, att2, "Attribute {0} exists in model 2 but not in model 1.", att2.FullyQualifiedName);
				}
			}
		}

		private static void CompareAttributeLexical(Attribute att1, Attribute att2, LexicalCompareResults cr) {
			// Attributes follow the same base-model rule as properties.
			if (att1.IsReusedFromBase || att2.IsReusedFromBase) {
				if (att1.BaseModel != att2.BaseModel) {
					cr.AddCompareMessage(att1, att2, "Attribute base models are different.");
				}
			}
			if (att1.NameML != att2.NameML) {
				cr.AddCompareMessage(att1, att2, "Attribute names are different.");
			}
			if (att1.DefinitionML != att2.DefinitionML) {
				cr.AddCompareMessage(att1, att2, "Attribute definitions are different.");
			}
			if (att1.CommentsML != att2.CommentsML) {
				cr.AddCompareMessage(att1, att2, "Attribute comments are different.");
			}
			if (GetModelElementCompareName(att1.Owner) != GetModelElementCompareName(att2.Owner)) {
				cr.AddCompareMessage(att1, att2, "Attribute owners are different.");
			}
			if (GetModelElementCompareName(att1.RedefinedOriginal) != GetModelElementCompareName(att2.RedefinedOriginal)) {
				cr.AddCompareMessage(att1, att2, "Attribute redefined originals are different.");
			}
			if (att1.Cardinality != att2.Cardinality) {
				cr.AddCompareMessage(att1, att2, "Attribute cardinalities are different.");
			}
			if (att1.IsSorted != att2.IsSorted) {
				cr.AddCompareMessage(att1, att2, "Attribute sorted flags are different.");
			}
			// The attribute's data type is compared by fully qualified name here, while the
			// semantic path compares it by Id.
			if (GetModelElementCompareName(att1.Type) != GetModelElementCompareName(att2.Type)) {
				cr.AddCompareMessage(att1, att2, "Attribute types are different.");
			}
			if (att1.IsSubjective != att2.IsSubjective) {
				cr.AddCompareMessage(att1, att2, "Attribute subjective flags are different.");
			}
			if (att1.IsConstant != att2.IsConstant) {
				cr.AddCompareMessage(att1, att2, "Attribute constant flags are different.");
			}
			if (att1.IsTemporal != att2.IsTemporal) {
				cr.AddCompareMessage(att1, att2, "Attribute temporal flags are different.");
			}
			// The multilingual flag is checked only for attributes; properties and
			// semi-associations have no such flag in this comparison.
			if (att1.IsMultilingual != att2.IsMultilingual) {
				cr.AddCompareMessage(att1, att2, "Attribute multilingual flags are different.");
			}
		}

		/// <summary>
		/// Semi-associations are matched by Name within the owning class. The type-model pass has
		/// no separate association step.
		/// </summary>
		private static void CompareSemiAssociationsLexical(Class cl1, Class cl2, LexicalCompareResults cr) {
			foreach (SemiAssociation saso1 in cl1.OwnedSemiAssociations) {
				// A null result is taken as a semi-association end missing from model 2.
				SemiAssociation? saso2 = cl2.FindSemiAssociation(saso1.Name);
				if (saso2 == null) {
					cr.AddCompareMessage(saso1, saso2, "Semi-association {0} exists in model 1 but not in model 2.", saso1.FullyQualifiedName);
				} else {
					CompareSemiAssociationLexical(saso1, saso2, cr);
				}
			}
			foreach (SemiAssociation saso2 in cl2.OwnedSemiAssociations) {
				SemiAssociation? saso1 = cl1.FindSemiAssociation(saso2.Name);
				if (saso1 == null) {
					cr.AddCompareMessage(saso1, saso2, "Semi-association {0} exists in model 2 but not in model 1.", saso2.FullyQualifiedName);
				}
			}
		}
		private static void CompareSemiAssociationLexical(SemiAssociation saso1, SemiAssociation saso2, LexicalCompareResults cr) {
			// Beyond the text and flag checks shared with properties, a semi-association also
			// compares whole and strong flags, role, opposite class, inverse and association,
			// after the same base-model rule as the other elements.
			if (saso1.IsReusedFromBase || saso2.IsReusedFromBase) {
				if (saso1.BaseModel != saso2.BaseModel) {
					cr.AddCompareMessage(saso1, saso2, "Semi-association base models are different.");
				}
			}
			if (saso1.NameML != saso2.NameML) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association names are different.");
			}
			if (saso1.DefinitionML != saso2.DefinitionML) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association definitions are different.");
			}
			if (saso1.CommentsML != saso2.CommentsML) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association comments are different.");
			}
			if (GetModelElementCompareName(saso1.Owner) != GetModelElementCompareName(saso2.Owner)) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association owners are different.");
			}
			if (GetModelElementCompareName(saso1.RedefinedOriginal) != GetModelElementCompareName(saso2.RedefinedOriginal)) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association redefined originals are different.");
			}
			if (saso1.Cardinality != saso2.Cardinality) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association cardinalities are different.");
			}
			if (saso1.IsSorted != saso2.IsSorted) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association sorted flags are different.");
			}
			if (saso1.IsWhole != saso2.IsWhole) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association whole flags are different.");
			}
			if (saso1.IsStrong != saso2.IsStrong) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association strong flags are different.");
			}
			if (saso1.RoleML != saso2.RoleML) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association roles are different.");
			}
			// OppositeClass, Inverse and Association are all compared by fully qualified name, so
			// renaming the opposite class or moving it to another package also gives a message on
			// every end that points to it.
			if (GetModelElementCompareName(saso1.OppositeClass) != GetModelElementCompareName(saso2.OppositeClass)) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association opposite classes are different.");
			}
			if (GetModelElementCompareName(saso1.Inverse) != GetModelElementCompareName(saso2.Inverse)) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association inverses are different.");
			}
			if (GetModelElementCompareName(saso1.Association) != GetModelElementCompareName(saso2.Association)) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association associations are different.");
			}
			if (saso1.IsSubjective != saso2.IsSubjective) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association subjective flags are different.");
			}
			if (saso1.IsConstant != saso2.IsConstant) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association constant flags are different.");
			}
			if (saso1.IsTemporal != saso2.IsTemporal) {
				cr.AddCompareMessage(saso1, saso2, "Semi-association temporal flags are different.");
			}
		}

		/// <summary>
		/// Objects are matched by Identifier. AsText is used only to label the message.
		/// </summary>
		private static void CompareObjectsLexical(InstanceModel imo1, InstanceModel imo2, LexicalCompareResults cr) {
			foreach (Object ob1 in imo1.Objects) {
				// Objects are looked up on the other side by their Identifier, and a null result
				// is taken as an object missing from model 2; AsText only labels the message.
				Object? ob2 = imo2.FindObject(ob1.Identifier);
				if (ob2 == null) {
					cr.AddCompareMessage(ob1, ob2, "Object {0} exists in model 1 but not in model 2.", ob1.AsText);
				} else {
					CompareObjectLexical(ob1, ob2, cr);
				}
			}
			foreach (Object ob2 in imo2.Objects) {
				Object? ob1 = imo1.FindObject(ob2.Identifier);
				if (ob1 == null) {
					cr.AddCompareMessage(ob1, ob2, "Object {0} exists in model 2 but not in model 1.", ob2.AsText);
				}
			}
		}

		private static void CompareObjectLexical(Object ob1, Object ob2, LexicalCompareResults cr) {
			// The pair was found by Identifier, so this message appears only when FindObject
			// returns an object whose Identifier differs under !=.
			if (ob1.Identifier != ob2.Identifier) {
				cr.AddCompareMessage(ob1, ob2, "Object identifiers are different.");
			}
			if (ob1.Certainty != ob2.Certainty) {
				cr.AddCompareMessage(ob1, ob2, "Object certainty indicators are different.");
			}
			// Both existential qualifiers are compared by fully qualified name, with an empty
			// string for an absent qualifier.
			if (GetModelElementCompareName(ob1.SubjectiveExistentialQualifier) != GetModelElementCompareName(ob2.SubjectiveExistentialQualifier)) {
				cr.AddCompareMessage(ob1, ob2, "Object subjective existential qualifiers are different.");
			}
			if (GetModelElementCompareName(ob1.TemporalExistentialQualifier) != GetModelElementCompareName(ob2.TemporalExistentialQualifier)) {
				cr.AddCompareMessage(ob1, ob2, "Object temporal existential qualifiers are different.");
			}
			if (ob1.CommentsML != ob2.CommentsML) {
				cr.AddCompareMessage(ob1, ob2, "Object comments are different.");
			}
			// Type is compared directly with !=, unlike the qualifiers above, which go through
			// fully qualified names.
			if (ob1.Type != ob2.Type) {
				cr.AddCompareMessage(ob1, ob2, "Object types are different.");
			}
			// Value sets are compared before reference sets, so value messages come first for each
			// object.
			CompareValueSetsLexical(ob1, ob2, cr);
			CompareReferenceSetsLexical(ob1, ob2, cr);
		}

		private static void CompareValueSetsLexical(Object ob1, Object ob2, LexicalCompareResults cr) {
			foreach (ValueSet vaset1 in ob1.ValueSets) {
				// Value sets are looked up by the triple of type, phase qualifier and perspective
				// qualifier. A set whose qualifier changed shows up as missing on one side and
				// extra on the other.
				ValueSet? vaset2 = ob2.ValueSets[vaset1.Type, vaset1.PhaseQualifier, vaset1.PerspectiveQualifier];
				if (vaset2 == null) {
					// A null from the three-key indexer is taken as a value set missing from model
					// 2.
					cr.AddCompareMessage(vaset1, vaset2, "Value set {0} exists in model 1 but not in model 2.", vaset1.FullyQualifiedName);
				} else {
					CompareValueSetLexical(vaset1, vaset2, cr);
				}
			}
			foreach (ValueSet vaset2 in ob2.ValueSets) {
				ValueSet? vaset1 = ob1.ValueSets[vaset2.Type, vaset2.PhaseQualifier, vaset2.PerspectiveQualifier];
				if (vaset1 == null) {
					cr.AddCompareMessage(vaset1, vaset2, "Value set {0} exists in model 2 but not in model 1.", vaset2.FullyQualifiedName);
				}
			}
		}

		private static void CompareValueSetLexical(ValueSet vaset1, ValueSet vaset2, LexicalCompareResults cr) {
			// The set was found by Type and both qualifiers, so these three checks fire only when
			// the indexer matches more loosely than the != operators used here.
			if (vaset1.Type != vaset2.Type) {
				cr.AddCompareMessage(vaset1, vaset2, "Value set types are different.");
			}
			if (vaset1.CommentsML != vaset2.CommentsML) {
				cr.AddCompareMessage(vaset1, vaset2, "Value set comments are different.");
			}
			if (GetModelElementCompareName(vaset1.Owner) != GetModelElementCompareName(vaset2.Owner)) {
				cr.AddCompareMessage(vaset1, vaset2, "Value set owners are different.");
			}
			// The null flag is compared before the values, and the values are still compared
			// afterwards even when the flags differ.
			if (vaset1.IsNull != vaset2.IsNull) {
				cr.AddCompareMessage(vaset1, vaset2, "Value set null flags are different.");
			}
			if (vaset1.PhaseQualifier != vaset2.PhaseQualifier) {
				cr.AddCompareMessage(vaset1, vaset2, "Value set phase qualifiers are different.");
			}
			if (vaset1.PerspectiveQualifier != vaset2.PerspectiveQualifier) {
				cr.AddCompareMessage(vaset1, vaset2, "Value set perspective qualifiers are different.");
			}
			// Values are compared after the set's own fields, so value messages follow the set
			// messages.
			CompareValuesLexical(vaset1, vaset2, cr);
		}

		private static void CompareValuesLexical(ValueSet vaset1, ValueSet vaset2, LexicalCompareResults cr) {
			// When the counts differ, a single count message is added and the values are not
			// compared one by one, because there would be no pairing.
			if (vaset1.Values.Count != vaset2.Values.Count) {
				// For example, 3 values against 2 adds this one message with the counts 3 and 2
				// and returns, so no content, certainty or comment differences inside the set are
				// reported until the counts agree.
				cr.AddCompareMessage(vaset1, vaset2, "Value set {0} in model 1 has {1} items, but value set {2} in model 2 has {3} items.",
					vaset1.FullyQualifiedName, vaset1.Values.Count.ToString(), vaset2.FullyQualifiedName, vaset2.Values.Count.ToString());
				return;
			}
			// Both sides are sorted by Content so that values stored in a different order still
			// pair up. For example, {"b","a"} against {"a","b"} pairs "a" with "a" and reports
			// nothing.
			var values1 = vaset1.Values.OrderBy(va => va.Content);
			var values2 = vaset2.Values.OrderBy(va => va.Content);
			// Both counts are equal here, so the loop bound is valid for both sorted sequences.
			for (int i = 0; i < vaset1.Values.Count; i++) {
				// After sorting, values are paired by rank, so one changed value can shift its
				// neighbours. For example, {"a","c"} against {"b","c"} pairs "a" with "b" and "c"
				// with "c", and reports one content message.
				Value va1 = values1.ElementAt(i);
				Value va2 = values2.ElementAt(i);
				CompareValueLexical(va1, va2, cr);
			}
		}

		private static void CompareValueLexical(Value va1, Value va2, LexicalCompareResults cr) {
			// A null Content is handled before ContentEqual is called on va1. Null against null
			// counts as equal, and null against a value counts as different.
			if (va1.Content == null) {
				if (va2.Content != null) {
					cr.AddCompareMessage(va1, va2, "Value contents are different.");
				}
			} else if (!va1.ContentEqual(va2)) {
				cr.AddCompareMessage(va1, va2, "Value contents are different.");
			}
			// Certainty, comments and owner are compared for every pair, even when the contents
			// already differed.
			if (va1.Certainty != va2.Certainty) {
				cr.AddCompareMessage(va1, va2, "Value certainty indicators are different.");
			}
			if (va1.CommentsML != va2.CommentsML) {
				cr.AddCompareMessage(va1, va2, "Value comments are different.");
			}
			// The owner is compared by fully qualified name, with an empty string for a value that
			// has no owner.
			if (GetModelElementCompareName(va1.Owner) != GetModelElementCompareName(va2.Owner)) {
				cr.AddCompareMessage(va1, va2, "Value owners are different.");
			}
		}
		/// <summary>
		/// Reference sets are keyed by type and both qualifiers, the same way as value sets.
		/// </summary>
		private static void CompareReferenceSetsLexical(Object ob1, Object ob2, LexicalCompareResults cr) {
			foreach (ReferenceSet rfset1 in ob1.ReferenceSets) {
				// A null from the three-key indexer is taken as a reference set missing from model
				// 2, as for value sets.
				ReferenceSet? rfset2 = ob2.ReferenceSets[rfset1.Type, rfset1.PhaseQualifier, rfset1.PerspectiveQualifier];
				if (rfset2 == null) {
					cr.AddCompareMessage(rfset1, rfset2, "Reference set {0} exists in model 1 but not in model 2.", rfset1.FullyQualifiedName);
				} else {
					CompareReferenceSetLexical(rfset1, rfset2, cr);
				}
			}
			foreach (ReferenceSet rfset2 in ob2.ReferenceSets) {
				ReferenceSet? rfset1 = ob1.ReferenceSets[rfset2.Type, rfset2.PhaseQualifier, rfset2.PerspectiveQualifier];
				if (rfset1 == null) {
					cr.AddCompareMessage(rfset1, rfset2, "Reference set {0} exists in model 2 but not in model 1.", rfset2.FullyQualifiedName);
				}
			}
		}

		private static void CompareReferenceSetLexical(ReferenceSet rfset1, ReferenceSet rfset2, LexicalCompareResults cr) {
			// The set was found by Type and both qualifiers, so these checks fire only when the
			// indexer matches more loosely than !=.
			if (rfset1.Type != rfset2.Type) {
				cr.AddCompareMessage(rfset1, rfset2, "Reference set types are different.");
			}
			if (rfset1.CommentsML != rfset2.CommentsML) {
				cr.AddCompareMessage(rfset1, rfset2, "Reference set comments are different.");
			}
			// The owner is compared by fully qualified name, with an empty string for a set that
			// has no owner.
			if (GetModelElementCompareName(rfset1.Owner) != GetModelElementCompareName(rfset2.Owner)) {
				cr.AddCompareMessage(rfset1, rfset2, "Reference set owners are different.");
			}
			if (rfset1.PhaseQualifier != rfset2.PhaseQualifier) {
				cr.AddCompareMessage(rfset1, rfset2, "Reference set phase qualifiers are different.");
			}
			if (rfset1.PerspectiveQualifier != rfset2.PerspectiveQualifier) {
				cr.AddCompareMessage(rfset1, rfset2, "Reference set perspective qualifiers are different.");
			}
			// References are compared after the set's own fields, so reference messages follow the
			// set messages.
			CompareReferencesLexical(rfset1, rfset2, cr);
		}

		private static void CompareReferencesLexical(ReferenceSet rfset1, ReferenceSet rfset2, LexicalCompareResults cr) {
			// On a count mismatch only this message is added, and the references are not compared
			// one by one.
			if (rfset1.References.Count != rfset2.References.Count) {
				// For example, 2 references against 3 adds this one message naming both sets with
				// counts 2 and 3, and no per-reference message follows.
				cr.AddCompareMessage(rfset1, rfset2, "Reference set {0} in model 1 has {1} items, but reference set {2} in model 2 has {3} items.",
					rfset1.FullyQualifiedName, rfset1.References.Count.ToString(), rfset2.FullyQualifiedName, rfset2.References.Count.ToString());
				return;
			}
			// Sorting by OppositeId pairs references regardless of stored order. Any remaining
			// mismatch shows up as an opposite-object message.
			var references1 = rfset1.References.OrderBy(rf => rf.OppositeId);
			var references2 = rfset2.References.OrderBy(rf => rf.OppositeId);
			// The bound uses Count() on the sorted sequence, which equals rfset1.References.Count
			// because the count check above has passed.
			for (int i = 0; i < references1.Count(); i++) {
				Reference rf1 = references1.ElementAt(i);
				Reference rf2 = references2.ElementAt(i);
				CompareReferenceLexical(rf1, rf2, cr);
			}
		}

		private static void CompareReferenceLexical(Reference rf1, Reference rf2, LexicalCompareResults cr) {
			// Because both lists are sorted by OppositeId, this fires only where the sets of
			// opposite ids differ. For ids A before B on one side and A before C on the other, A
			// pairs with A and B with C, giving one message.
			if (rf1.OppositeId != rf2.OppositeId) {
				cr.AddCompareMessage(rf1, rf2, "Reference opposite objects are different.");
			}
			if (rf1.Certainty != rf2.Certainty) {
				cr.AddCompareMessage(rf1, rf2, "Reference certainty indicators are different.");
			}
			if (rf1.CommentsML != rf2.CommentsML) {
				cr.AddCompareMessage(rf1, rf2, "Reference comments are different.");
			}
			// The owner is compared by fully qualified name, with an empty string for a reference
			// that has no owner.
			if (GetModelElementCompareName(rf1.Owner) != GetModelElementCompareName(rf2.Owner)) {
				cr.AddCompareMessage(rf1, rf2, "Reference owners are different.");
			}
		}

		// Semantic implementation

		private static void CompareModelsSemantic(TypeModel tmo1, TypeModel tmo2, SemanticCompareResults cr) {
			// The shared model fields are recorded first, so the base-model difference, if any,
			// comes after them and after the language and tag records.
			CompareAbstractModelsSemantic(tmo1, tmo2, cr);
			if (tmo1.BaseTypeModel?.Digest != tmo2.BaseTypeModel?.Digest) {
				// A different base model is reported as one DifferentBaseModel record, with no
				// element attached.
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.DifferentBaseModel);
			}
		}

		private static void CompareModelsSemantic(InstanceModel imo1, InstanceModel imo2, SemanticCompareResults cr) {
			CompareAbstractModelsSemantic(imo1, imo2, cr);
			if (imo1.TypeModel.Digest != imo2.TypeModel.Digest) {
				// A different type model digest is reported as DifferentConformModel.
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.DifferentConformModel);
			}
		}

		private static void CompareAbstractModelsSemantic(Model mo1, Model mo2, SemanticCompareResults cr) {
			// The guid is compared directly, the same way as in the lexical path.
			if (mo1.Guid != mo2.Guid) {
				// Differing guids are reported as DifferentModel, but the comparison continues and
				// still records the field edits.
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.DifferentModel);
			}
			// Multilingual texts are compared with EqualsCommon here, while the lexical path uses
			// the != operator.
			if (!mo1.NameML.EqualsCommon(mo2.NameML)) {
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.EditModel_Name);
			}
			// Version is compared with != here as well, so the lexical and semantic modes agree on
			// a version change.
			if (mo1.Version != mo2.Version) {
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.EditModel_Version);
			}
			if (!mo1.DescriptionML.EqualsCommon(mo2.DescriptionML)) {
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.EditModel_Description);
			}
			// Only a change between sealed and unsealed is recorded. When both sides are sealed,
			// differences between the manifests are not reported in this mode.
			if (mo1.SealManifest == null && mo2.SealManifest != null) {
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.SealModel);
			} else if (mo1.SealManifest != null && mo2.SealManifest == null) {
				cr.AddCompareDifference(null, null, SemanticDifferenceKind.UnsealModel);
			}
			// Languages and tags come last among the model-level records, after the seal change if
			// any.
			CompareLanguagesSemantic(mo1, mo2, cr);
			CompareTagsSemantic(mo1, mo2, cr);
		}

		private static void CompareLanguagesSemantic(Model mo1, Model mo2, SemanticCompareResults cr) {
			// Creations are gathered first by scanning model 2, then deletions and edits by
			// scanning model 1. Each matched pair is edited once.
			foreach (Language lang2 in mo2.Languages) {
				Language? lang1 = mo1.FindLanguage(lang2.Name);
				if (lang1 == null) {
					// Each Create record in this class passes null first and the new model-2
					// element second, and each Delete record passes the old model-1 element first
					// and null second.
					cr.AddCompareDifference(lang1, lang2, SemanticDifferenceKind.CreateLanguage);
				}
			}
			foreach (Language lang1 in mo1.Languages) {
				Language? lang2 = mo2.FindLanguage(lang1.Name);
				if (lang2 == null) {
					cr.AddCompareDifference(lang1, lang2, SemanticDifferenceKind.DeleteLanguage);
				} else {
					// Only languages found on both sides by Name are compared field by field, once
					// per pair.
					CompareLanguageSemantic(lang1, lang2, cr);
				}
			}
		}

		private static void CompareLanguageSemantic(Language lang1, Language lang2, SemanticCompareResults cr) {
			// The pair was matched by Name, so EditLanguage_Name appears only when FindLanguage
			// returns a language whose Name differs under the ordinal string comparison of !=.
			if (lang1.Name != lang2.Name) {
				cr.AddCompareDifference(lang1, lang2, SemanticDifferenceKind.EditLanguage_Name);
			}
			if (!lang1.DescriptionML.EqualsCommon(lang2.DescriptionML)) {
				cr.AddCompareDifference(lang1, lang2, SemanticDifferenceKind.EditLanguage_Description);
			}
			if (lang1.IsDefault != lang2.IsDefault) {
				cr.AddCompareDifference(lang1, lang2, SemanticDifferenceKind.EditLanguage_IsDefault);
			}
		}

		private static void CompareTagsSemantic(Model mo1, Model mo2, SemanticCompareResults cr) {
			// Tags are looked up by Name even in semantic mode, not by Key as packages, enumerated
			// types and classes are.
			foreach (Tag tag2 in mo2.Tags) {
				Tag? tag1 = mo1.FindTag(tag2.Name);
				if (tag1 == null) {
					cr.AddCompareDifference(tag1, tag2, SemanticDifferenceKind.CreateTag);
				}
			}
			foreach (Tag tag1 in mo1.Tags) {
				Tag? tag2 = mo2.FindTag(tag1.Name);
				if (tag2 == null) {
					cr.AddCompareDifference(tag1, tag2, SemanticDifferenceKind.DeleteTag);
				} else {
					CompareTagSemantic(tag1, tag2, cr);
				}
			}
		}

		private static void CompareTagSemantic(Tag ta1, Tag ta2, SemanticCompareResults cr) {
			// For a matched tag only NameML is compared, followed by its tagged elements.
			if (!ta1.NameML.EqualsCommon(ta2.NameML)) {
				cr.AddCompareDifference(ta1, ta2, SemanticDifferenceKind.EditTag_Name);
			}
			CompareTaggedElementsSemantic(ta1, ta2, cr);
		}

		private static void CompareTaggedElementsSemantic(Tag ta1, Tag ta2, SemanticCompareResults cr) {
			foreach (ModelElement me2 in ta2.TaggedElements) {
				// Tagged elements are matched by Key, not by fully qualified name as in the
				// lexical path. The tag is passed along so the record knows which tag changed.
				ModelElement? me1 = ta1.TaggedElements[me2.Key, true];
				if (me1 == null) {
					cr.AddCompareDifference(me1, me2, SemanticDifferenceKind.TagElement, ta2);
				}
			}
			foreach (ModelElement me1 in ta1.TaggedElements) {
				ModelElement? me2 = ta2.TaggedElements[me1.Key, true];
				if (me2 == null) {
					// The untag record carries ta1, the model-1 tag that me1 was tagged with.
					cr.AddCompareDifference(me1, me2, SemanticDifferenceKind.UnTagElement, ta1);
				}
			}
		}

		/// <summary>
		/// Packages are matched by Key. A rename therefore shows up as EditPackage_Name, not as a
		/// delete plus a create.
		/// </summary>
		private static void ComparePackagesSemantic(TypeModel tmo1, TypeModel tmo2, SemanticCompareResults cr) {
			foreach (Package pkg2 in tmo2.Packages) {
				// The collection indexer is called with the package's Key and true; a null result
				// means the model-1 side has no package with that Key.
				Package? pkg1 = tmo1.Packages[pkg2.Key, true];
				if (pkg1 == null) {
					cr.AddCompareDifference(pkg1, pkg2, SemanticDifferenceKind.CreatePackage);
				}
			}
			foreach (Package pkg1 in tmo1.Packages) {
				Package? pkg2 = tmo2.Packages[pkg1.Key, true];
				if (pkg2 == null) {
					cr.AddCompareDifference(pkg1, pkg2, SemanticDifferenceKind.DeletePackage);
				} else {
					// Only packages found on both sides by Key are compared further.
					ComparePackageSemantic(pkg1, pkg2, cr);
				}
			}
		}

		/// <summary>
		/// Only the texts of a package are compared in this mode. Owner and base model are not.
		/// </summary>
		private static void ComparePackageSemantic(Package pkg1, Package pkg2, SemanticCompareResults cr) {
			if (!pkg1.NameML.EqualsCommon(pkg2.NameML)) {
				cr.AddCompareDifference(pkg1, pkg2, SemanticDifferenceKind.EditPackage_Name);
			}
			if (!pkg1.DescriptionML.EqualsCommon(pkg2.DescriptionML)) {
				cr.AddCompareDifference(pkg1, pkg2, SemanticDifferenceKind.EditPackage_Description);
			}
			if (!pkg1.CommentsML.EqualsCommon(pkg2.CommentsML)) {
				cr.AddCompareDifference(pkg1, pkg2, SemanticDifferenceKind.EditPackage_Comments);
			}
		}

		private static void CompareEnumTypesSemantic(TypeModel tmo1, TypeModel tmo2, SemanticCompareResults cr) {
			foreach (EnumeratedType ety2 in tmo2.EnumeratedTypes) {
				// Enumerated types are matched by Key in the same two passes as packages: creates
				// first from model 2, then deletes and edits from model 1.
				EnumeratedType? ety1 = tmo1.EnumeratedTypes[ety2.Key, true];
				if (ety1 == null) {
					cr.AddCompareDifference(ety1, ety2, SemanticDifferenceKind.CreateEnumeratedType);
				}
			}
			foreach (EnumeratedType ety1 in tmo1.EnumeratedTypes) {
				EnumeratedType? ety2 = tmo2.EnumeratedTypes[ety1.Key, true];
				if (ety2 == null) {
					cr.AddCompareDifference(ety1, ety2, SemanticDifferenceKind.DeleteEnumeratedType);
				} else {
					// Only types found on both sides by Key go on to the text, package and item
					// checks.
					CompareEnumTypeSemantic(ety1, ety2, cr);
				}
			}
		}

		private static void CompareEnumTypeSemantic(EnumeratedType ety1, EnumeratedType ety2, SemanticCompareResults cr) {
			if (!ety1.NameML.EqualsCommon(ety2.NameML)) {
				cr.AddCompareDifference(ety1, ety2, SemanticDifferenceKind.EditEnumeratedType_Name);
			}
			if (!ety1.DefinitionML.EqualsCommon(ety2.DefinitionML)) {
				cr.AddCompareDifference(ety1, ety2, SemanticDifferenceKind.EditEnumeratedType_Definition);
			}
			if (!ety1.CommentsML.EqualsCommon(ety2.CommentsML)) {
				cr.AddCompareDifference(ety1, ety2, SemanticDifferenceKind.EditEnumeratedType_Comments);
			}
			// Packages are compared by Id. Null on both sides counts as equal, and null on one
			// side counts as a change.
			if (ety1.Package?.Id != ety2.Package?.Id) {
				cr.AddCompareDifference(ety1, ety2, SemanticDifferenceKind.EditEnumeratedType_Package);
			}
			// Items are compared after the type's own fields, so item records follow the type
			// records.
			CompareEnumItemsSemantic(ety1, ety2, cr);
		}

		private static void CompareEnumItemsSemantic(EnumeratedType ety1, EnumeratedType ety2, SemanticCompareResults cr) {
			// Items are matched by Key across AllItems.
			foreach (EnumeratedItem eit2 in ety2.AllItems) {
				// An item found by Key is then compared only on its three texts; a change of super
				// item is not recorded in this mode, unlike the lexical path.
				EnumeratedItem? eit1 = ety1.AllItems[eit2.Key, true];
				if (eit1 == null) {
					cr.AddCompareDifference(eit1, eit2, SemanticDifferenceKind.CreateEnumeratedItem);
				}
			}
			foreach (EnumeratedItem eit1 in ety1.AllItems) {
				EnumeratedItem? eit2 = ety2.AllItems[eit1.Key, true];
				if (eit2 == null) {
					cr.AddCompareDifference(eit1, eit2, SemanticDifferenceKind.DeleteEnumeratedItem);
				} else {
					CompareEnumItemSemantic(eit1, eit2, cr);
				}
			}
		}

		private static void CompareEnumItemSemantic(EnumeratedItem eit1, EnumeratedItem eit2, SemanticCompareResults cr) {
			if (!eit1.NameML.EqualsCommon(eit2.NameML)) {
				cr.AddCompareDifference(eit1, eit2, SemanticDifferenceKind.EditEnumeratedItem_Name);
			}
			if (!eit1.DefinitionML.EqualsCommon(eit2.DefinitionML)) {
				cr.AddCompareDifference(eit1, eit2, SemanticDifferenceKind.EditEnumeratedItem_Definition);
			}
			if (!eit1.CommentsML.EqualsCommon(eit2.CommentsML)) {
				cr.AddCompareDifference(eit1, eit2, SemanticDifferenceKind.EditEnumeratedItem_Comments);
			}
		}

		private static void CompareClassesSemantic(TypeModel tmo1, TypeModel tmo2, SemanticCompareResults cr) {
			foreach (Class cl2 in tmo2.Classes) {
				// Classes are matched by Key, so a class whose name changed but whose Key stayed
				// the same gives EditClass_Name rather than a delete and a create.
				Class? cl1 = tmo1.Classes[cl2.Key, true];
				if (cl1 == null) {
					cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.CreateClass);
				}
			}
			foreach (Class cl1 in tmo1.Classes) {
				Class? cl2 = tmo2.Classes[cl1.Key, true];
				if (cl2 == null) {
					cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.DeleteClass);
				} else {
					CompareClassSemantic(cl1, cl2, cr);
				}
			}
		}

		/// <summary>
		/// Each field change yields its own Edit record, so one class can produce several records.
		/// </summary>
		private static void CompareClassSemantic(Class cl1, Class cl2, SemanticCompareResults cr) {
			if (!cl1.NameML.EqualsCommon(cl2.NameML)) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_Name);
			}
			if (cl1.IsAbstract != cl2.IsAbstract) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_IsAbstract);
			}
			if (!cl1.DefinitionML.EqualsCommon(cl2.DefinitionML)) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_Definition);
			}
			if (!cl1.CommentsML.EqualsCommon(cl2.CommentsML)) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_Comments);
			}
			// The package is compared by Id with null propagation, so a class moved out of any
			// package, or into one, gives EditClass_Package.
			if (cl1.Package?.Id != cl2.Package?.Id) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_Package);
			}
			if (cl1.IsSubjectiveAspect != cl2.IsSubjectiveAspect) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_IsSubjectiveAspect);
			}
			if (cl1.IsTemporalAspect != cl2.IsTemporalAspect) {
				cr.AddCompareDifference(cl1, cl2, SemanticDifferenceKind.EditClass_IsTemporalAspect);
			}
			// 4: specialization > generalization
			if (cl1.Specialization != null || cl2.Specialization != null) {
				// A missing specialization on model 2 is checked first and gives a delete. A
				// missing one on model 1 gives a create, and only when both exist are they
				// compared.
				if (cl2.Specialization == null) {
					// In this branch cl1.Specialization is not null, since at least one side has
					// one and cl2's is null, so the record holds the old generalization first and
					// null second.
					cr.AddCompareDifference(cl1.Specialization, cl2.Specialization, SemanticDifferenceKind.DeleteGeneralization);
				} else if (cl1.Specialization == null) {
					// Here cl2.Specialization is set and cl1's is null, so the record holds null
					// first and the new generalization second, like other Create records.
					cr.AddCompareDifference(cl1.Specialization, cl2.Specialization, SemanticDifferenceKind.CreateGeneralization);
				} else {
					CompareGeneralizationSemantic(cl1.Specialization, cl2.Specialization, cr);
				}
			}
			// 7: classification properties < class
			ComparePropertiesSemantic(cl1, cl2, cr);
			// 8: value attributes < class
			CompareAttributesSemantic(cl1, cl2, cr);
		}

		private static void CompareGeneralizationSemantic(Generalization gen1, Generalization gen2, SemanticCompareResults cr) {
			// Unlike the lexical path, the generalized class and base model are not compared here;
			// only discriminant, comments and the set of specialized classes are.
			if (!gen1.DiscriminantML.EqualsCommon(gen2.DiscriminantML)) {
				cr.AddCompareDifference(gen1, gen2, SemanticDifferenceKind.EditGeneralization_Discriminant);
			}
			if (!gen1.CommentsML.EqualsCommon(gen2.CommentsML)) {
				cr.AddCompareDifference(gen1, gen2, SemanticDifferenceKind.EditGeneralization_Comments);
			}
			// Added or removed specialized classes are recorded against the generalization pair,
			// with the affected class as the extra argument.
			foreach (Class cl2 in gen2.SpecializedClasses) {
				// Specialized classes are looked up by Key here, while the lexical path compares
				// their names ignoring case.
				Class? cl1 = gen1.SpecializedClasses[cl2.Key, true];
				if (cl1 == null) {
					cr.AddCompareDifference(gen1, gen2, SemanticDifferenceKind.EditGeneralization_AddClass, cl2);
				}
			}
			foreach (Class cl1 in gen1.SpecializedClasses) {
				Class? cl2 = gen2.SpecializedClasses[cl1.Key, true];
				if (cl2 == null) {
					// RemoveClass carries cl1, the class that specializes the generalization in
					// model 1 only.
					cr.AddCompareDifference(gen1, gen2, SemanticDifferenceKind.EditGeneralization_RemoveClass, cl1);
				}
			}
		}

		private static void ComparePropertiesSemantic(Class cl1, Class cl2, SemanticCompareResults cr) {
			foreach (Property prop2 in cl2.OwnedProperties) {
				// Only owned properties are matched by Key, as in the lexical path, so inherited
				// properties are not recorded again for each subclass.
				Property? prop1 = cl1.OwnedProperties[prop2.Key, true];
				if (prop1 == null) {
					cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.CreateProperty);
				}
			}
			foreach (Property prop1 in cl1.OwnedProperties) {
				Property? prop2 = cl2.OwnedProperties[prop1.Key, true];
				if (prop2 == null) {
					cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.DeleteProperty);
				} else {
					ComparePropertySemantic(prop1, prop2, cr);
				}
			}
		}
		private static void ComparePropertySemantic(Property prop1, Property prop2, SemanticCompareResults cr) {
			// Owner and redefined original are not compared in this mode; only the three texts,
			// cardinality and the four flags are.
			if (!prop1.NameML.EqualsCommon(prop2.NameML)) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_Name);
			}
			if (!prop1.DefinitionML.EqualsCommon(prop2.DefinitionML)) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_Definition);
			}
			if (!prop1.CommentsML.EqualsCommon(prop2.CommentsML)) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_Comments);
			}
			if (prop1.Cardinality != prop2.Cardinality) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_Cardinality);
			}
			if (prop1.IsSorted != prop2.IsSorted) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_IsSorted);
			}
			if (prop1.IsSubjective != prop2.IsSubjective) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_IsSubjective);
			}
			if (prop1.IsConstant != prop2.IsConstant) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_IsConstant);
			}
			if (prop1.IsTemporal != prop2.IsTemporal) {
				cr.AddCompareDifference(prop1, prop2, SemanticDifferenceKind.EditProperty_IsTemporal);
			}
		}

		private static void CompareAttributesSemantic(Class cl1, Class cl2, SemanticCompareResults cr) {
			foreach (Attribute att2 in cl2.OwnedAttributes) {
				// Attributes are matched by Key among owned attributes only, in the same two
				// passes as properties.
				Attribute? att1 = cl1.OwnedAttributes[att2.Key, true];
				if (att1 == null) {
					cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.CreateAttribute);
				}
			}
			foreach (Attribute att1 in cl1.OwnedAttributes) {
				Attribute? att2 = cl2.OwnedAttributes[att1.Key, true];
				if (att2 == null) {
					cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.DeleteAttribute);
				} else {
					CompareAttributeSemantic(att1,att2, cr);
				}
			}
		}

		private static void CompareAttributeSemantic(Attribute att1, Attribute att2, SemanticCompareResults cr) {
			// As for properties, owner and redefined original are left out here; the data type and
			// the multilingual flag are the extra checks.
			if (!att1.NameML.EqualsCommon(att2.NameML)) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_Name);
			}
			if (!att1.DefinitionML.EqualsCommon(att2.DefinitionML)) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_Definition);
			}
			if (!att1.CommentsML.EqualsCommon(att2.CommentsML)) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_Comments);
			}
			if (att1.Cardinality != att2.Cardinality) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_Cardinality);
			}
			if (att1.IsSorted != att2.IsSorted) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_IsSorted);
			}
			// The data type is compared by Id and is dereferenced without a null check, so both
			// attributes need a Type.
			if (att1.Type.Id != att2.Type.Id) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_DataType);
			}
			if (att1.IsSubjective != att2.IsSubjective) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_IsSubjective);
			}
			if (att1.IsConstant != att2.IsConstant) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_IsConstant);
			}
			if (att1.IsTemporal != att2.IsTemporal) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_IsTemporal);
			}
			if (att1.IsMultilingual != att2.IsMultilingual) {
				cr.AddCompareDifference(att1, att2, SemanticDifferenceKind.EditAttribute_IsMultilingual);
			}
		}

		/// <summary>
		/// Associations are compared only in semantic mode. Each matched pair is then checked
		/// through its semi-associations.
		/// </summary>
		private static void CompareAssociationsSemantic(TypeModel tmo1, TypeModel tmo2, SemanticCompareResults cr) {
			foreach (Association aso2 in tmo2.Associations) {
				// Associations are matched by Key, so an association whose ends changed but whose
				// Key stayed the same is edited rather than deleted and recreated.
				Association? aso1 = tmo1.Associations[aso2.Key, true];
				if (aso1 == null) {
					cr.AddCompareDifference(aso1, aso2, SemanticDifferenceKind.CreateAssociation);
				}
			}
			foreach (Association aso1 in tmo1.Associations) {
				Association? aso2 = tmo2.Associations[aso1.Key, true];
				if (aso2 == null) {
					cr.AddCompareDifference(aso1, aso2, SemanticDifferenceKind.DeleteAssociation);
				} else {
					CompareAssociationSemantic(aso1, aso2, cr);
				}
			}
		}

		private static void CompareAssociationSemantic(Association aso1, Association aso2, SemanticCompareResults cr) {
			// Only comments are compared on the association itself; everything else is compared on
			// its ends.
			if (!aso1.CommentsML.EqualsCommon(aso2.CommentsML)) {
				cr.AddCompareDifference(aso1, aso2, SemanticDifferenceKind.EditAssociation_Comments);
			}
			// Primary is compared for every matched pair and is passed on without a null check, so
			// both associations must have a Primary end.
			CompareSemiAssociationSemantic(aso1.Primary, aso2.Primary, cr);
			// A symmetric unary association on either side skips the Secondary comparison, and
			// only Primary is compared.
			if (!aso1.IsSymmetricUnary && !aso2.IsSymmetricUnary) {
				CompareSemiAssociationSemantic(aso1.Secondary, aso2.Secondary, cr);
			}
		}

		private static void CompareSemiAssociationSemantic(SemiAssociation saso1, SemiAssociation saso2, SemanticCompareResults cr) {
			// Owner, opposite class, inverse and association are not compared here, only texts,
			// cardinality, role and flags; the ends are reached through their association rather
			// than through their class.
			if (!saso1.NameML.EqualsCommon(saso2.NameML)) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_Name);
			}
			if (!saso1.DefinitionML.EqualsCommon(saso2.DefinitionML)) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_Definition);
			}
			if (!saso1.CommentsML.EqualsCommon(saso2.CommentsML)) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_Comments);
			}
			if (saso1.Cardinality != saso2.Cardinality) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_Cardinality);
			}
			if (saso1.IsSorted != saso2.IsSorted) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_IsSorted);
			}
			if (saso1.IsWhole != saso2.IsWhole) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_IsWhole);
			}
			if (saso1.IsStrong != saso2.IsStrong) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_IsStrong);
			}
			if (!saso1.RoleML.EqualsCommon(saso2.RoleML)) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_Role);
			}
			if (saso1.IsSubjective != saso2.IsSubjective) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_IsSubjective);
			}
			if (saso1.IsConstant != saso2.IsConstant) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_IsConstant);
			}
			if (saso1.IsTemporal != saso2.IsTemporal) {
				cr.AddCompareDifference(saso1, saso2, SemanticDifferenceKind.EditSemiAssociation_IsTemporal);
			}
		}

		private static void CompareObjectsSemantic(InstanceModel imo1, InstanceModel imo2, SemanticCompareResults cr) {
			foreach (Object ob2 in imo2.Objects) {
				// Objects are matched by Identifier, as in the lexical path.
				Object? ob1 = imo1.FindObject(ob2.Identifier);
				if (ob1 == null) {
					// The object is passed as the second element with null first, like every
					// Create record.
					cr.AddCompareDifference(ob1, ob2, SemanticDifferenceKind.CreateObject);
				}
			}
			foreach (Object ob1 in imo1.Objects) {
				Object? ob2 = imo2.FindObject(ob1.Identifier);
				if (ob2 == null) {
					cr.AddCompareDifference(ob1, ob2, SemanticDifferenceKind.DeleteObject);
				} else {
					CompareObjectSemantic(ob1, ob2, cr);
				}
			}
		}

		private static void CompareObjectSemantic(Object ob1, Object ob2, SemanticCompareResults cr) {
			// Identifier is not checked again because it was the matching key, and Type is not
			// compared in this mode, unlike the lexical path.
			if (ob1.Certainty != ob2.Certainty) {
				cr.AddCompareDifference(ob1, ob2, SemanticDifferenceKind.EditObject_Certainty);
			}
			// Both existential qualifiers are compared by Id; null on both sides passes and a
			// qualifier on one side only gives an edit record.
			if (ob1.SubjectiveExistentialQualifier?.Id != ob2.SubjectiveExistentialQualifier?.Id) {
				cr.AddCompareDifference(ob1, ob2, SemanticDifferenceKind.EditObject_SubjectiveQualifier);
			}
			if (ob1.TemporalExistentialQualifier?.Id != ob2.TemporalExistentialQualifier?.Id) {
				cr.AddCompareDifference(ob1, ob2, SemanticDifferenceKind.EditObject_TemporalQualifier);
			}
			if (!ob1.CommentsML.EqualsCommon(ob2.CommentsML)) {
				cr.AddCompareDifference(ob1, ob2, SemanticDifferenceKind.EditObject_Comments);
			}
			// Value sets are compared before reference sets, so value records come first for each
			// object.
			CompareValueSetsSemantic(ob1, ob2, cr);
			CompareReferenceSetsSemantic(ob1, ob2, cr);
		}

		private static void CompareValueSetsSemantic(Object ob1, Object ob2, SemanticCompareResults cr) {
			foreach (ValueSet vaset2 in ob2.ValueSets) {
				// Value sets are matched by type Key plus the Identifier of each qualifier. Null
				// on both sides matches.
				ValueSet? vaset1 = ob1.ValueSets.FirstOrDefault(vaset => vaset.Type.Key == vaset2.Type.Key &&
					(vaset.PhaseQualifier?.Identifier == vaset2.PhaseQualifier?.Identifier) &&
					(vaset.PerspectiveQualifier?.Identifier == vaset2.PerspectiveQualifier?.Identifier));
				if (vaset1 == null) {
					cr.AddCompareDifference(vaset1, vaset2, SemanticDifferenceKind.CreateValueSet);
				}
			}
			foreach (ValueSet vaset1 in ob1.ValueSets) {
				// Type.Key is read without a null check on either side, so every value set taking
				// part in the match needs a Type.
				ValueSet? vaset2 = ob2.ValueSets.FirstOrDefault(vaset => vaset.Type.Key == vaset1.Type.Key &&
					(vaset.PhaseQualifier?.Identifier == vaset1.PhaseQualifier?.Identifier) &&
					(vaset.PerspectiveQualifier?.Identifier == vaset1.PerspectiveQualifier?.Identifier));
				if (vaset2 == null) {
					cr.AddCompareDifference(vaset1, vaset2, SemanticDifferenceKind.DeleteValueSet);
				} else {
					// Only sets matched by type Key and qualifier Identifiers are compared
					// further.
					CompareValueSetSemantic(vaset1, vaset2, cr);
				}
			}
		}
		private static void CompareValueSetSemantic(ValueSet vaset1, ValueSet vaset2, SemanticCompareResults cr) {
			if (!vaset1.CommentsML.EqualsCommon(vaset2.CommentsML)) {
				cr.AddCompareDifference(vaset1, vaset2, SemanticDifferenceKind.EditValueSet_Comments);
			}
			// These Id checks run only on sets already matched by qualifier Identifier.
			if (vaset1.PhaseQualifier?.Id != vaset2.PhaseQualifier?.Id) {
				cr.AddCompareDifference(vaset1, vaset2, SemanticDifferenceKind.EditValueSet_PhaseQualifier);
			}
			if (vaset1.PerspectiveQualifier?.Id != vaset2.PerspectiveQualifier?.Id) {
				cr.AddCompareDifference(vaset1, vaset2, SemanticDifferenceKind.EditValueSet_PerspectiveQualifier);
			}
			// Values are compared after the set's own comments and qualifiers, so value records
			// follow the set records.
			CompareValuesSemantic(vaset1, vaset2, cr);
		}

		private static void CompareValuesSemantic(ValueSet vaset1, ValueSet vaset2, SemanticCompareResults cr) {
			foreach (Value va2 in vaset2.Values) {
				// Values are matched by Content with ==. A value whose content changed shows up as
				// a DeleteValue plus a CreateValue rather than an edit. With duplicate contents,
				// the first match is taken each time.
				Value? va1 = vaset1.Values.FirstOrDefault(va => va.Content == va2.Content);
				if (va1 == null) {
					cr.AddCompareDifference(va1, va2, SemanticDifferenceKind.CreateValue);
				}
			}
			foreach (Value va1 in vaset1.Values) {
				Value? va2 = vaset2.Values.FirstOrDefault(va => va.Content == va1.Content);
				if (va2 == null) {
					cr.AddCompareDifference(va1, va2, SemanticDifferenceKind.DeleteValue);
				} else {
					// The pair was matched by equal Content under ==, so the content check in
					// CompareValueSemantic fires only where ContentEqual disagrees with ==.
					CompareValueSemantic(va1, va2, cr);
				}
			}
		}
		private static void CompareValueSemantic(Value va1, Value va2, SemanticCompareResults cr) {
			// A null Content is handled before ContentEqual is called, as in the lexical path.
			if (va1.Content == null) {
				if (va2.Content != null) {
					cr.AddCompareDifference(va1, va2, SemanticDifferenceKind.EditValue_Contents);
				}
			} else if (!va1.ContentEqual(va2)) {
				cr.AddCompareDifference(va1, va2, SemanticDifferenceKind.EditValue_Contents);
			}
			// Certainty and comments are checked for every matched pair, after the content check.
			if (va1.Certainty != va2.Certainty) {
				cr.AddCompareDifference(va1, va2, SemanticDifferenceKind.EditValue_Certainty);
			}
			if (!va1.CommentsML.EqualsCommon(va2.CommentsML)) {
				cr.AddCompareDifference(va1, va2, SemanticDifferenceKind.EditValue_Comments);
			}
		}

		private static void CompareReferenceSetsSemantic(Object ob1, Object ob2, SemanticCompareResults cr) {
			// Reference sets are compared only when they exist on both sides. Sets present on one
			// side only yield no record here.
			foreach (ReferenceSet rfset1 in ob1.ReferenceSets) {
				ReferenceSet? rfset2 = ob2.ReferenceSets.FirstOrDefault(rfset => rfset.Type.Key == rfset1.Type.Key &&
					(rfset.PhaseQualifier?.Identifier == rfset1.PhaseQualifier?.Identifier) &&
					(rfset.PerspectiveQualifier?.Identifier == rfset1.PerspectiveQualifier?.Identifier));
				if (rfset2 != null) {
					// Only comments and qualifier Ids are compared for a matched set; individual
					// references are reached through the link pass in CompareLinksSemantic
					// instead.
					CompareReferenceSetSemantic(rfset1, rfset2, cr);
				}
			}
		}

		private static void CompareReferenceSetSemantic(ReferenceSet rfset1, ReferenceSet rfset2, SemanticCompareResults cr) {
			if (!rfset1.CommentsML.EqualsCommon(rfset2.CommentsML)) {
				cr.AddCompareDifference(rfset1, rfset2, SemanticDifferenceKind.EditReferenceSet_Comments);
			}
			// These Id checks run only on sets already matched by qualifier Identifier, as for
			// value sets.
			if (rfset1.PhaseQualifier?.Id != rfset2.PhaseQualifier?.Id) {
				cr.AddCompareDifference(rfset1, rfset2, SemanticDifferenceKind.EditReferenceSet_PhaseQualifier);
			}
			if (rfset1.PerspectiveQualifier?.Id != rfset2.PerspectiveQualifier?.Id) {
				cr.AddCompareDifference(rfset1, rfset2, SemanticDifferenceKind.EditReferenceSet_PerspectiveQualifier);
			}
		}

		private static void CompareLinksSemantic(InstanceModel imo1, InstanceModel imo2, SemanticCompareResults cr) {
			foreach (Link lk2 in imo2.Links) {
				// Links are matched by type Key, by the Identifier of the objects owning both
				// ends, and by the qualifiers of both owning reference sets. The first link that
				// fits is taken.
				Link? lk1 = imo1.Links.FirstOrDefault(lk => lk.Type.Key == lk2.Type.Key &&
					(lk.Primary.Owner.Owner.Identifier == lk2.Primary.Owner.Owner.Identifier) &&
					(lk.Secondary.Owner.Owner.Identifier == lk2.Secondary.Owner.Owner.Identifier) &&
					(lk.Primary.Owner.PhaseQualifier?.Identifier == lk2.Primary.Owner.PhaseQualifier?.Identifier) &&
					(lk.Primary.Owner.PerspectiveQualifier?.Identifier == lk2.Primary.Owner.PerspectiveQualifier?.Identifier) &&
					(lk.Secondary.Owner.PhaseQualifier?.Identifier == lk2.Secondary.Owner.PhaseQualifier?.Identifier) &&
					(lk.Secondary.Owner.PerspectiveQualifier?.Identifier == lk2.Secondary.Owner.PerspectiveQualifier?.Identifier));
				// The match reads Primary.Owner.Owner and Secondary.Owner.Owner without null
				// checks, so both ends of every link need an owning reference set and an owning
				// object.
				if (lk1 == null) {
					cr.AddCompareDifference(lk1, lk2, SemanticDifferenceKind.CreateLink);
				}
			}
			foreach (Link lk1 in imo1.Links) {
				Link? lk2 = imo2.Links.FirstOrDefault(lk => lk.Type.Key == lk1.Type.Key &&
					(lk.Primary.Owner.Owner.Identifier == lk1.Primary.Owner.Owner.Identifier) &&
					(lk.Secondary.Owner.Owner.Identifier == lk1.Secondary.Owner.Owner.Identifier) &&
					(lk.Primary.Owner.PhaseQualifier?.Identifier == lk1.Primary.Owner.PhaseQualifier?.Identifier) &&
					(lk.Primary.Owner.PerspectiveQualifier?.Identifier == lk1.Primary.Owner.PerspectiveQualifier?.Identifier) &&
					(lk.Secondary.Owner.PhaseQualifier?.Identifier == lk1.Secondary.Owner.PhaseQualifier?.Identifier) &&
					(lk.Secondary.Owner.PerspectiveQualifier?.Identifier == lk1.Secondary.Owner.PerspectiveQualifier?.Identifier));
				if (lk2 == null) {
					cr.AddCompareDifference(lk1, lk2, SemanticDifferenceKind.DeleteLink);
				} else {
					// Only links matched by type, owning objects and qualifiers are compared
					// further; the first fitting model-2 link is used.
					CompareLinkSemantic(lk1, lk2, cr);
				}
			}
		}

		private static void CompareLinkSemantic(Link lk1, Link lk2, SemanticCompareResults cr) {
			// Only comments are compared on the link itself; its ends are compared as references
			// below.
			if (!lk1.CommentsML.EqualsCommon(lk2.CommentsML)) {
				cr.AddCompareDifference(lk1, lk2, SemanticDifferenceKind.EditLink_Comments);
			}
			// The primary end is compared for every matched link, whatever the link type.
			CompareReferenceSemantic(lk1.Primary, lk2.Primary, cr);
			// A symmetric unary link type on either side skips the Secondary end.
			if (!lk1.Type.IsSymmetricUnary && !lk2.Type.IsSymmetricUnary) {
				CompareReferenceSemantic(lk1.Secondary, lk2.Secondary, cr);
			}
		}

		private static void CompareReferenceSemantic(Reference? rf1, Reference? rf2, SemanticCompareResults cr) {
			// Both references null means no change. Exactly one null is reported as
			// EditLink_Reference, and the fields are compared only when both exist.
			if (rf1 != null || rf2 != null) {
				// For example, a primary reference present in model 1 but null in model 2 gives
				// one EditLink_Reference record holding rf1 first and null second.
				if (rf1 == null || rf2 == null) {
					cr.AddCompareDifference(rf1, rf2, SemanticDifferenceKind.EditLink_Reference);
				} else {
					// Only certainty and comments are compared for two existing references; the
					// objects they point to are covered by the link match above.
					if (rf1.Certainty != rf2.Certainty) {
						cr.AddCompareDifference(rf1, rf2, SemanticDifferenceKind.EditReference_Certainty);
					}
					if (!rf1.CommentsML.EqualsCommon(rf2.CommentsML)) {
						cr.AddCompareDifference(rf1, rf2, SemanticDifferenceKind.EditReference_Comments);
					}
				}
			}
		}

		/// <summary>
		/// This returns an empty string for null, so two absent references compare equal and an
		/// absent one never equals a present one.
		/// </summary>
		private static string GetModelElementCompareName(ModelElement? me) {
			if (me == null) {
				return string.Empty;
			}
			// Fully qualified names let elements from two separately loaded models compare equal
			// when they sit at the same place in their models.
			return me.FullyQualifiedName;
		}
	}
}
