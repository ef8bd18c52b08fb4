/*
 * Runs script statements that add attributes or associations to a class, and that change existing
 * languages, tags, packages, enumerated types and items, classes, generalizations and properties
 * in the current type model. Most handlers follow one pattern. They check the type-model context,
 * resolve the target by name and evaluate expressions into multilingual strings, then change the
 * model inside a try block that rewraps any failure as an execution exception tied to the
 * statement. They then record the entity in the session's execution context, raise a model-changed
 * notification and return the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Selsaria.Scripting.Ast;
using TM=Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting
{
	partial class Executer
	{
        #region Statements involving the creating of dependents

		/// <summary>
		/// Builds an attribute on the owner class from the statement's name, cardinality and
		/// optional data type. The data type is chosen by precedence. A built-in simple type wins
		/// if given. Otherwise an enumerated type is resolved by name. With neither, a null data
		/// type goes to AddNewAttribute.
		/// </summary>
		object ExecuteStatement_CreateAttribute(CreateAttributeStatement sta)
		{
			// Called before anything below reads ExecutionContext.TypeModel.
			EnsureTypeModelContext(sta);

            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.Class cls = ResolveClassName(sta.Owner, sta, true);
            TM.DataType bdt = null;
            if (sta.BaseDataType != null)
            {
                // The null check above guarantees that BaseDataType has a value to index
                // SimpleDataTypes with.
                bdt = m_scrses.ExecutionContext.TypeModel.SimpleDataTypes[sta.BaseDataType.Value];
            }
            else if (sta.EnumTypeName!=null)
            {
                bdt = ResolveEnumTypeName(sta.EnumTypeName, sta);
            }

			TM.Attribute attr;

			try
			{
                attr = cls.AddNewAttribute(name, sta.Cardinality, bdt);
                // A missing sort flag becomes false. The aspect flags are written only when an
                // aspect list is present, each missing aspect also becoming false.
                attr.IsSorted = sta.IsSorted.GetValueOrDefault(false);
                if (sta.AspectList != null)
                {
                    attr.IsSubjective = sta.AspectList.HasSubjective.GetValueOrDefault(false);
                    attr.IsConstant = sta.AspectList.HasConstant.GetValueOrDefault(false);
                    attr.IsTemporal = sta.AspectList.HasTemporal.GetValueOrDefault(false);
                    attr.IsMultilingual = sta.AspectList.HasMultilingual.GetValueOrDefault(false);
                }
            }
			catch (Exception ex)
			{
				// Only the inner message is kept, prefixed with a description of the failed step
				// and attached to the statement for error reporting.
				throw NewExecutionException(sta, "The attribute could not be created: {0}", ex.Message);
			}

			// The class is taken from the new attribute's owner, and both class and attribute
			// become the current context for later statements.
			m_scrses.ExecutionContext.Class = attr.Owner;
			m_scrses.ExecutionContext.Attribute = attr;
            // Raised only after the context is updated, so listeners see the new attribute as
            // current.
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
			return attr;
		}

		/// <summary>
		/// Creates an association from the owner class, with its name, role and flags on the
		/// primary end. A non-symmetric association also takes the opposite class and the inverse
		/// settings on the secondary end. All four name and role expressions and both classes are
		/// evaluated before the model is touched.
		/// </summary>
		object ExecuteStatement_CreateAssociation(CreateAssociationStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.MultilingualString inverseName = MakeStringMultilingual(EvaluateExpression(sta.InverseName));
            TM.MultilingualString role = MakeStringMultilingual(EvaluateExpression(sta.Role));
            TM.MultilingualString inverseRole = MakeStringMultilingual(EvaluateExpression(sta.InverseRole));
            TM.Class cls = ResolveClassName(sta.Owner, sta, true);
            TM.Class opp = ResolveClassName(sta.Opposite, sta);

			TM.Association assn;

			try
			{
				// The symmetric branch uses only the owner class, name and cardinality. The
				// opposite class, inverse name, inverse cardinality, inverse role and inverse
				// flags are resolved or evaluated above but not applied here.
				if (sta.IsSymmetric)
				{
					assn = m_scrses.ExecutionContext.TypeModel.AddNewSymmetricUnaryAssociation(cls, name, sta.Cardinality);
				}
				else
				{
                    assn = m_scrses.ExecutionContext.TypeModel.AddNewAssociation(cls, name, sta.Cardinality, opp, inverseName, sta.InverseCardinality);
                    // Inverse settings go to the secondary end, each absent flag defaulting to
                    // false. Inverse aspects are written only when an inverse aspect list exists.
                    assn.Secondary.IsSorted = sta.InverseIsSorted.GetValueOrDefault(false);
                    assn.Secondary.RoleML = inverseRole;
                    if (sta.InverseAspectList != null)
                    {
                        assn.Secondary.IsSubjective = sta.InverseAspectList.HasSubjective.GetValueOrDefault(false);
                        assn.Secondary.IsConstant = sta.InverseAspectList.HasConstant.GetValueOrDefault(false);
                        assn.Secondary.IsTemporal = sta.InverseAspectList.HasTemporal.GetValueOrDefault(false);
                    }
                    assn.Secondary.IsWhole = sta.InverseIsWhole.GetValueOrDefault(false);
                    assn.Secondary.IsStrong = sta.InverseIsStrong.GetValueOrDefault(false);
				}

                // Primary-end settings apply in both branches, so a symmetric association still
                // gets its sort flag, role, aspects and whole/strong flags.
                assn.Primary.IsSorted = sta.IsSorted.GetValueOrDefault(false);
                assn.Primary.RoleML = role;
                if (sta.AspectList != null)
                {
                    assn.Primary.IsSubjective = sta.AspectList.HasSubjective.GetValueOrDefault(false);
                    assn.Primary.IsConstant = sta.AspectList.HasConstant.GetValueOrDefault(false);
                    assn.Primary.IsTemporal = sta.AspectList.HasTemporal.GetValueOrDefault(false);
                }
                assn.Primary.IsWhole = sta.IsWhole.GetValueOrDefault(false);
                assn.Primary.IsStrong = sta.IsStrong.GetValueOrDefault(false);
            }
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The association could not be created: {0}", ex.Message);
			}

			// The context tracks the owner class, the primary semi-association and the association
			// itself, for statements that follow.
			m_scrses.ExecutionContext.Class = assn.Primary.Owner;
            m_scrses.ExecutionContext.SemiAssociation = assn.Primary;
			m_scrses.ExecutionContext.Association = assn;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return assn;
		}
        #endregion

        #region Statements involving the altering of existing entities

        /// <summary>
        /// Updates a language's description and can make it the default.
        /// </summary>
        object ExecuteStatement_AlterLanguage(AlterLanguageStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.Language lang = ResolveLanguageName(sta.Name, sta, true);
            // A null language is reported against the name node rather than the whole statement.
            if (lang == null) throw NewExecutionException(sta.Name, "Please specify a language name or use the default.");
            TM.MultilingualString descr = MakeStringMultilingual(EvaluateExpression(sta.Description));

			try
			{
                // The description is evaluated above in every case but assigned only when the
                // statement has a description clause, so an absent clause leaves the existing text
                // alone.
                if (sta.Description!=null) lang.DescriptionML = descr;
                // This can only promote a language to default. A false or missing flag leaves its
                // default status unchanged.
                if (sta.IsDefault.GetValueOrDefault(false)) lang.SetAsDefault();
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The language could not be altered: {0}", ex.Message);
			}

			m_scrses.ExecutionContext.Language = lang;
            // The notification carries the language's own model rather than the context's type
            // model.
            m_scrses.RaiseModelChanged(lang.OwnerModel);
			return lang;
		}

		/// <summary>
		/// Renames a tag when a name clause is present. Otherwise it only makes the tag current.
		/// </summary>
		object ExecuteStatement_AlterTag(AlterTagStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.Tag tag = ResolveTagName(sta.TagName, sta, true);
            if (tag == null) throw NewExecutionException(sta.TagName, "Please specify a tag name or use the default.");
            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));

			try
			{
                if (sta.Name != null) tag.NameML = name;
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The tag could not be altered: {0}", ex.Message);
			}

			m_scrses.ExecutionContext.Tag = tag;
            m_scrses.RaiseModelChanged(tag.OwnerModel);
			return tag;
		}

		/// <summary>
		/// Changes a package's name, description and comments, each only when its clause is
		/// present, and then adjusts its tags.
		/// </summary>
		object ExecuteStatement_AlterPackage(AlterPackageStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.Package pkg = ResolvePackageName(sta.PackageName, sta, true);
            if (pkg == null) throw NewExecutionException(sta.PackageName, "Please specify a package name or use the default.");
            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.MultilingualString descr = MakeStringMultilingual(EvaluateExpression(sta.DescriptionOrDefinition));
            TM.MultilingualString comments = MakeStringMultilingual(EvaluateExpression(sta.Comments));

			try
			{
                if (sta.Name != null) pkg.NameML = name;
                if (sta.DescriptionOrDefinition != null) pkg.DescriptionML = descr;
                if (sta.Comments != null) pkg.CommentsML = comments;
                // Select is lazy, so the FindTag lookups run as UnTag and Tag enumerate, inside
                // the try block; a lookup failure is therefore wrapped like any other. Tags are
                // removed before they are added, so a tag named in both lists ends up attached.
                pkg.UnTag(sta.WithoutTags.Select(tan=>pkg.OwnerModel.FindTag(tan.Name)));
                pkg.Tag(sta.WithTags.Select(tan => pkg.OwnerModel.FindTag(tan.Name)));
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The package could not be altered: {0}", ex.Message);
			}

			m_scrses.ExecutionContext.Package = pkg;
            m_scrses.RaiseModelChanged(pkg.OwnerModel);
			return pkg;
		}

		/// <summary>
		/// Changes an enumerated type and can move it to another package. The target package is
		/// resolved even without an owner clause, but the move happens only when one is given.
		/// </summary>
		object ExecuteStatement_AlterEnumType(AlterEnumTypeStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.EnumeratedType ety = ResolveEnumTypeName(sta.EnumTypeName, sta, true);
            TM.Package pkg = ResolvePackageName(sta.Owner, sta);
            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.MultilingualString definition = MakeStringMultilingual(EvaluateExpression(sta.DescriptionOrDefinition));
            TM.MultilingualString comments = MakeStringMultilingual(EvaluateExpression(sta.Comments));

			try
			{
                if (sta.Name != null) ety.NameML = name;
                // The rename runs before the move, so the move works with the new name.
                if (sta.Owner!=null) MoveToPackage(ety, pkg);
                if (sta.DescriptionOrDefinition != null) ety.DefinitionML = definition;
                if (sta.Comments != null) ety.CommentsML = comments;
                ety.UnTag(sta.WithoutTags.Select(tan => ety.OwnerModel.FindTag(tan.Name)));
                ety.Tag(sta.WithTags.Select(tan => ety.OwnerModel.FindTag(tan.Name)));
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The enumerated type could not be altered: {0}", ex.Message);
			}

			m_scrses.ExecutionContext.EnumeratedType = ety;
            m_scrses.RaiseModelChanged(ety.OwnerModel);
			return ety;
		}

        /// <summary>
        /// Changes an enumerated item. When the item name is present, its enum-type part is
        /// resolved first and passed as the lookup scope. Otherwise a null scope is used.
        /// </summary>
        object ExecuteStatement_AlterEnumItem(AlterEnumItemStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.EnumeratedType scope = null;
            if (sta.EnumItemName!=null) scope=ResolveEnumTypeName(sta.EnumItemName.EnumTypeName, sta, true);
            TM.EnumeratedItem eit = ResolveEnumItemName(sta.EnumItemName, sta, scope, true);
            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.MultilingualString definition = MakeStringMultilingual(EvaluateExpression(sta.DescriptionOrDefinition));
            TM.MultilingualString comments = MakeStringMultilingual(EvaluateExpression(sta.Comments));

			try
			{
                if (sta.Name != null) eit.NameML = name;
                if (sta.DescriptionOrDefinition != null) eit.DefinitionML = definition;
                if (sta.Comments != null) eit.CommentsML = comments;
                eit.UnTag(sta.WithoutTags.Select(tan => eit.OwnerModel.FindTag(tan.Name)));
                eit.Tag(sta.WithTags.Select(tan => eit.OwnerModel.FindTag(tan.Name)));
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The enumerated item could not be altered: {0}", ex.Message);
			}

			// The item's owning enumerated type also becomes current, so following statements on
			// enum types target that type.
			m_scrses.ExecutionContext.EnumeratedType = eit.Owner;
			m_scrses.ExecutionContext.EnumeratedItem = eit;
            m_scrses.RaiseModelChanged(eit.OwnerModel);
			return eit;
		}

		/// <summary>
		/// Changes a class. A marker or aspect is applied only when the statement gives it a value,
		/// so unmentioned flags keep their current settings. This differs from creation, where
		/// missing flags become false.
		/// </summary>
		object ExecuteStatement_AlterClass(AlterClassStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.Class cl = ResolveClassName(sta.ClassName, sta, true);
            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.Package pkg = ResolvePackageName(sta.Owner, sta);
            TM.MultilingualString definition = MakeStringMultilingual(EvaluateExpression(sta.DescriptionOrDefinition));
            TM.MultilingualString comments = MakeStringMultilingual(EvaluateExpression(sta.Comments));

			try
			{
                if (sta.Name != null) cl.NameML = name;
                if (sta.ClassMarkerList != null)
                {
                    if(sta.ClassMarkerList.IsAbstract.HasValue) cl.IsAbstract=sta.ClassMarkerList.IsAbstract.Value;
                }
                if (sta.AspectList != null)
                {
                    if (sta.AspectList.HasSubjective.HasValue) cl.IsSubjectiveAspect = sta.AspectList.HasSubjective.Value;
                    if (sta.AspectList.HasTemporal.HasValue) cl.IsTemporalAspect = sta.AspectList.HasTemporal.Value;
                }
                // Moving happens after the flag changes and before the description, comments and
                // tags are updated.
                if (sta.Owner != null) MoveToPackage(cl, pkg);
                if (sta.DescriptionOrDefinition != null) cl.DefinitionML = definition;
                if (sta.Comments != null) cl.CommentsML = comments;
                cl.UnTag(sta.WithoutTags.Select(tan => cl.OwnerModel.FindTag(tan.Name)));
                cl.Tag(sta.WithTags.Select(tan => cl.OwnerModel.FindTag(tan.Name)));
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The class could not be altered: {0}", ex.Message);
			}

			m_scrses.ExecutionContext.Class = cl;
            m_scrses.RaiseModelChanged(cl.OwnerModel);
			return cl;
		}

        /// <summary>
        /// Edits the generalization under which the named class is specialized. The generalization
        /// is reached through that parent class's Specialization, so a class with none is rejected
        /// before any change.
        /// </summary>
        object ExecuteStatement_AlterGeneralization(AlterGeneralizationStatement sta)
        {
            EnsureTypeModelContext(sta);

            var clGeneralized = ResolveClassName(sta.Generalized, sta, true);
            if (clGeneralized.Specialization == null) throw NewExecutionException(sta.Generalized, "Class {0} is not specialized.", clGeneralized.FullyQualifiedName);
            TM.Generalization gen = clGeneralized.Specialization;
            TM.MultilingualString discr = MakeStringMultilingual(EvaluateExpression(sta.Discriminant));
            TM.MultilingualString comments = MakeStringMultilingual(EvaluateExpression(sta.Comments));

            try
            {
                if (sta.Discriminant != null) gen.DiscriminantML = discr;
                // Removals run before additions, so a class named in both lists ends up
                // specialized. Each class name is resolved with its own node as the error
                // location.
                foreach (var clsn in sta.Without)
                {
                    var spc = ResolveClassName(clsn, clsn);
                    gen.RemoveSpecializedClass(spc);
                }
                foreach (var spcspc in sta.With)
                {
                    var spc = ResolveClassName(spcspc.ClassName, spcspc.ClassName);
                    gen.AddSpecializedClass(spc);
                    // A class is marked dominant only after it has been added, so this
                    // generalization already includes it.
                    if (spcspc.IsDominant) spc.ChangeDominantGeneralization(gen);
                }
                if (sta.Comments != null) gen.CommentsML = comments;
                gen.UnTag(sta.WithoutTags.Select(tan => gen.OwnerModel.FindTag(tan.Name)));
                gen.Tag(sta.WithTags.Select(tan => gen.OwnerModel.FindTag(tan.Name)));
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The generalization could not be altered: {0}", ex.Message);
            }

            // The parent class becomes the current class, while the generalization is returned as
            // the result.
            m_scrses.ExecutionContext.Class = clGeneralized;
            m_scrses.RaiseModelChanged(clGeneralized.OwnerModel);
            return gen;
        }

		/// <summary>
		/// Dispatches on the statement's runtime type to the matching handler. A type not listed
		/// raises ArgumentOutOfRangeException directly, without an execution-exception wrapper.
		/// </summary>
		object ExecuteStatement_AlterFeature(AlterFeatureStatement sta)
		{
            var astp = sta as AlterPropertyStatement;
            if (astp != null) return ExecuteStatement_AlterProperty(astp);
            var astat = sta as AlterAttributeStatement;
            if (astat != null) return ExecuteStatement_AlterAttribute(astat);
            var assas = sta as AlterSemiAssociationStatement;
            if (assas != null) return ExecuteStatement_AlterSemiAssociation(assas);

            throw new ArgumentOutOfRangeException("sta");
		}

		/// <summary>
		/// Changes a property's name, cardinality, sorting, aspects, definition, comments and tags,
		/// each only when the statement supplies it.
		/// </summary>
		object ExecuteStatement_AlterProperty(AlterPropertyStatement sta)
		{
			EnsureTypeModelContext(sta);

            TM.Property prop = ResolvePropertyName(sta.PropertyName, sta, true);
            TM.MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TM.MultilingualString definition = MakeStringMultilingual(EvaluateExpression(sta.Definition));
            TM.MultilingualString comments = MakeStringMultilingual(EvaluateExpression(sta.Comments));

			try
			{
                if (sta.Name != null) prop.NameML = name;
                // Sorting is applied only together with a non-empty cardinality. For example, a
                // statement with a sort flag but an empty cardinality leaves both the cardinality
                // and the sort flag unchanged.
                if (!sta.Cardinality.IsEmpty)
                {
                    prop.Cardinality = sta.Cardinality;
                    if (sta.IsSorted.HasValue) prop.IsSorted = sta.IsSorted.Value;
                }
                if (sta.AspectList != null)
                {
                    if (sta.AspectList.HasSubjective.HasValue) prop.IsSubjective = sta.AspectList.HasSubjective.Value;
                    if (sta.AspectList.HasConstant.HasValue) prop.IsConstant = sta.AspectList.HasConstant.Value;
                    if (sta.AspectList.HasTemporal.HasValue) prop.IsTemporal = sta.AspectList.HasTemporal.Value;
                }
                if (sta.Definition != null) prop.DefinitionML = definition;
                if (sta.Comments != null) prop.CommentsML = comments;
                prop.UnTag(sta.WithoutTags.Select(tan => prop.OwnerModel.FindTag(tan.Name)));
                prop.Tag(sta.WithTags.Select(tan => prop.OwnerModel.FindTag(tan.Name)));
			}
			catch (Exception ex)
			{
				throw NewExecutionException(sta, "The property could not be altered: {0}", ex.Message);
			}

			// The property's owner becomes the current class. The notification uses the context's
			// type model, as the creation handlers do.
			m_scrses.ExecutionContext.Class = prop.Owner;
            m_scrses.ExecutionContext.Property = prop;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
			return prop;
		}

        #endregion

    }
}
