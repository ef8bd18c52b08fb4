/*
 * Runs the alter, redefine and drop statements of the modelling script against the type model held
 * in the session's execution context. Each handler follows the same path. It checks that a type
 * model context exists and resolves the named model elements. It evaluates any expressions before
 * the mutation, then changes the model inside a try block that turns any failure into an execution
 * exception tied to the statement. Afterwards it updates the current-element slots of the
 * execution context and raises a model-changed notification. The Redefine and Drop entry points
 * only dispatch on the concrete statement type to the matching handler.
 */
namespace Eldevia.Selsaria.Scripting
{
    using System;
    using System.Linq;
    using Eldevia.Selsaria.Scripting.Ast;
    using M = Eldevia.Selsaria.ModellingEngine;

    internal partial class Executer
    {
        /// <summary>
        /// Changes only the parts of an existing attribute that the statement mentions, leaving
        /// every absent clause as it was. It returns the altered attribute and makes it and its
        /// owner class the current ones in the execution context.
        /// </summary>
        private object ExecuteStatement_AlterAttribute(AlterAttributeStatement sta)
        {
            // Every later step reads the type model through the context, so this check comes
            // first.
            EnsureTypeModelContext(sta);
            var att = this.ResolveAttributeName(sta.AttributeName, sta, true);
            var nml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Name));
            M.DataType bdt = null;
            // A simple data type takes precedence over an enumerated type name. If neither is
            // given, bdt stays null.
            if (sta.BaseDataType.HasValue)
                bdt = m_scrses.ExecutionContext.TypeModel.SimpleDataTypes[sta.BaseDataType.Value];
            else if (sta.EnumTypeName != null)
                bdt = ResolveEnumTypeName(sta.EnumTypeName, sta, false);
            // The expressions are evaluated before the try block, so an evaluation error is not
            // wrapped in the "could not be altered" message. Their results are used only when the
            // matching clause is present.
            var def = this.MakeStringMultilingual(this.EvaluateExpression(sta.Definition));
            var com = this.MakeStringMultilingual(this.EvaluateExpression(sta.Comments));
            try
            {
                if (sta.Name != null)
                    att.NameML = nml;
                // Cardinality, sort order and type form one clause. The type is assigned whenever
                // a cardinality is given, using whatever bdt resolved to above.
                if (!sta.Cardinality.IsEmpty)
                {
                    att.Cardinality = sta.Cardinality;
                    if (sta.IsSorted.HasValue)
                        att.IsSorted = sta.IsSorted.Value;
                    att.Type = bdt;
                }
                // Only the aspects the list names are changed, so an aspect list that names only
                // "constant" leaves subjective, temporal and multilingual as they were.
                if (sta.AspectList != null)
                {
                    if (sta.AspectList.HasSubjective.HasValue)
                        att.IsSubjective = sta.AspectList.HasSubjective.Value;
                    if (sta.AspectList.HasConstant.HasValue)
                        att.IsConstant = sta.AspectList.HasConstant.Value;
                    if (sta.AspectList.HasTemporal.HasValue)
                        att.IsTemporal = sta.AspectList.HasTemporal.Value;
                    if (sta.AspectList.HasMultilingual.HasValue)
                        att.IsMultilingual = sta.AspectList.HasMultilingual.Value;
                }
                if (sta.Definition != null)
                    att.DefinitionML = def;
                if (sta.Comments != null)
                    att.CommentsML = com;
                // Tags are removed before tags are added. A tag listed under both without and with
                // therefore ends up on the attribute.
                att.UnTag(sta.WithoutTags.Select(tan => att.OwnerModel.FindTag(tan.Name)));
                att.Tag(sta.WithTags.Select(tan => att.OwnerModel.FindTag(tan.Name)));
            }
            catch (Exception ex)
            {
                // Only the inner exception's message is kept in the wrapped exception, so its type
                // and stack are not carried over.
                throw this.NewExecutionException(sta, "The attribute could not be altered: {0}", ex.Message);
            }
            // The context is updated only after a successful change. A failed alter leaves the
            // previous current class and attribute in place.
            m_scrses.ExecutionContext.Class = att.Owner;
            m_scrses.ExecutionContext.Attribute = att;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return att;
        }

        /// <summary>
        /// Alters an existing semi-association the same way as an attribute, and also handles role,
        /// whole and strong flags. It keeps the opposite class fixed.
        /// </summary>
        private object ExecuteStatement_AlterSemiAssociation(AlterSemiAssociationStatement sta)
        {
            EnsureTypeModelContext(sta);
            var saso = this.ResolveSemiAssociationName(sta.SemiAssociationName, sta, true);
            var nml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Name));
            var rml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Role));
            // The opposite class is resolved even when no cardinality clause is present. Its value
            // is only compared in the cardinality branch.
            var opp = this.ResolveClassName(sta.Opposite, sta, false);
            var def = this.MakeStringMultilingual(this.EvaluateExpression(sta.Definition));
            var com = this.MakeStringMultilingual(this.EvaluateExpression(sta.Comments));
            try
            {
                if (sta.Name != null)
                    saso.NameML = nml;
                // The role is replaced together with the cardinality, even when the statement
                // gives no role expression.
                if (!sta.Cardinality.IsEmpty)
                {
                    saso.Cardinality = sta.Cardinality;
                    if (sta.IsSorted.HasValue)
                        saso.IsSorted = sta.IsSorted.Value;
                    saso.RoleML = rml;
                    // The statement must restate the current opposite class. This check runs after
                    // the name, cardinality, sort order and role have been assigned. The
                    // NotSupportedException it throws is caught below and reported with the
                    // standard "could not be altered" prefix.
                    if (saso.OppositeClass != opp)
                        throw new NotSupportedException("The opposite class cannot be changed through an alter statement. Please specify the existing opposite class.");
                }
                if (sta.AspectList != null)
                {
                    if (sta.AspectList.HasSubjective.HasValue)
                        saso.IsSubjective = sta.AspectList.HasSubjective.Value;
                    if (sta.AspectList.HasConstant.HasValue)
                        saso.IsConstant = sta.AspectList.HasConstant.Value;
                    if (sta.AspectList.HasTemporal.HasValue)
                        saso.IsTemporal = sta.AspectList.HasTemporal.Value;
                }
                if (sta.IsWhole.HasValue)
                    saso.IsWhole = sta.IsWhole.Value;
                if (sta.IsStrong.HasValue)
                    saso.IsStrong = sta.IsStrong.Value;
                if (sta.Definition != null)
                    saso.DefinitionML = def;
                if (sta.Comments != null)
                    saso.CommentsML = com;
                saso.UnTag(sta.WithoutTags.Select(tan => saso.OwnerModel.FindTag(tan.Name)));
                saso.Tag(sta.WithTags.Select(tan => saso.OwnerModel.FindTag(tan.Name)));
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The semi-association could not be altered: {0}", ex.Message);
            }
            // Both the semi-association and the association it belongs to become current, so later
            // statements can address either side.
            m_scrses.ExecutionContext.Class = saso.Owner;
            m_scrses.ExecutionContext.SemiAssociation = saso;
            m_scrses.ExecutionContext.Association = saso.Association;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return saso;
        }

        /// <summary>
        /// An association can only have its comments and tags altered here. Other changes go
        /// through its semi-associations.
        /// </summary>
        private object ExecuteStatement_AlterAssociation(AlterAssociationStatement sta)
        {
            EnsureTypeModelContext(sta);
            var aso = this.ResolveAssociationName(sta.AssociationName, sta, true);
            var com = this.MakeStringMultilingual(this.EvaluateExpression(sta.Comments));
            try
            {
                if (sta.Comments != null)
                    aso.CommentsML = com;
                aso.UnTag(sta.WithoutTags.Select(tan => aso.OwnerModel.FindTag(tan.Name)));
                aso.Tag(sta.WithTags.Select(tan => aso.OwnerModel.FindTag(tan.Name)));
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The association could not be altered: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Association = aso;
            // The association's Primary semi-association becomes the current one, which keeps the
            // two context slots consistent.
            m_scrses.ExecutionContext.SemiAssociation = aso.Primary;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return aso;
        }

        /// <summary>
        /// Detaches the enumerated type from its current package and, when pkg is not null,
        /// attaches it to pkg. Passing null leaves the type in no package.
        /// </summary>
        private void MoveToPackage(M.EnumeratedType ety, M.Package pkg)
        {
            if (ety.Package != null)
                ety.Package.UnAssign(ety);
            if (pkg != null)
                pkg.Assign(ety);
        }

        /// <summary>
        /// Same detach-then-attach sequence for a class. Passing null leaves the class in no
        /// package.
        /// </summary>
        private void MoveToPackage(M.Class cl, M.Package pkg)
        {
            if (cl.Package != null)
                cl.Package.UnAssign(cl);
            if (pkg != null)
                pkg.Assign(cl);
        }

        /// <summary>
        /// The first matching statement type wins. Any other RedefineFeatureStatement subtype is
        /// rejected with ArgumentOutOfRangeException.
        /// </summary>
        private object ExecuteStatement_RedefineFeature(RedefineFeatureStatement sta)
        {
            var spsta = sta as RedefinePropertyStatement;
            if (spsta != null)
                return this.ExecuteStatement_RedefineProperty(spsta);
            var satsta = sta as RedefineAttributeStatement;
            if (satsta != null)
                return this.ExecuteStatement_RedefineAttribute(satsta);
            var sssta = sta as RedefineSemiAssociationStatement;
            if (sssta != null)
                return this.ExecuteStatement_RedefineSemiAssociation(sssta);
            throw new ArgumentOutOfRangeException("sta");
        }

        /// <summary>
        /// Creates in the owner class a redefinition of a property it inherits, looked up by its
        /// original name. It returns the new property and makes it current.
        /// </summary>
        private object ExecuteStatement_RedefineProperty(RedefinePropertyStatement sta)
        {
            EnsureTypeModelContext(sta);
            var cl = this.ResolveClassName(sta.Owner, sta, true);
            // The lookup name is built with an empty stream range and no owner name, so the search
            // runs against cl as resolved above.
            var gen = this.FindProperty(cl, new PropertyName(StreamRange.Empty, null, sta.OriginalName));
            var nml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Name));
            M.Property rf;
            try
            {
                rf = cl.RedefineProperty(gen, nml, sta.Cardinality);
                if (sta.IsSorted.HasValue)
                    rf.IsSorted = sta.IsSorted.Value;
                // Unlike alter, a present aspect list fills every aspect it does not name from the
                // generalized property. For example, an aspect list naming only "temporal" copies
                // subjective and constant from gen. If there is no aspect list, the aspects are
                // left as RedefineProperty produced them.
                if (sta.AspectList != null)
                {
                    rf.IsSubjective = sta.AspectList.HasSubjective ?? gen.IsSubjective;
                    rf.IsConstant = sta.AspectList.HasConstant ?? gen.IsConstant;
                    rf.IsTemporal = sta.AspectList.HasTemporal ?? gen.IsTemporal;
                }
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The property could not be redefined: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Class = rf.Owner;
            m_scrses.ExecutionContext.Property = rf;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return rf;
        }

        /// <summary>
        /// Redefines an inherited attribute in the owner class, optionally with a new data type. It
        /// returns the new attribute and makes it current.
        /// </summary>
        private object ExecuteStatement_RedefineAttribute(RedefineAttributeStatement sta)
        {
            EnsureTypeModelContext(sta);
            var cl = this.ResolveClassName(sta.Owner, sta, true);
            var gen = this.FindAttribute(cl, new AttributeName(StreamRange.Empty, null, sta.OriginalName));
            var nml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Name));
            M.DataType bdt = null;
            if (sta.BaseDataType.HasValue)
                bdt = m_scrses.ExecutionContext.TypeModel.SimpleDataTypes[sta.BaseDataType.Value];
            else if (sta.EnumTypeName != null)
            {
                // Unlike the alter path, a missing enumerated type is reported here, before the
                // try block. The error is positioned at the owner class name of the statement.
                bdt = this.FindEnumeratedType(sta.EnumTypeName);
                if (bdt == null)
                    throw this.NewExecutionException(sta.Owner, "No enumerated type named {0} could be found.", sta.EnumTypeName.FullName);
            }
            M.Attribute rf;
            try
            {
                // bdt may be null when the statement names no type.
                rf = cl.RedefineAttribute(gen, nml, sta.Cardinality, bdt);
                if (sta.IsSorted.HasValue)
                    rf.IsSorted = sta.IsSorted.Value;
                // Aspects not named in a present list fall back to the generalized attribute,
                // including the multilingual aspect.
                if (sta.AspectList != null)
                {
                    rf.IsSubjective = sta.AspectList.HasSubjective ?? gen.IsSubjective;
                    rf.IsConstant = sta.AspectList.HasConstant ?? gen.IsConstant;
                    rf.IsTemporal = sta.AspectList.HasTemporal ?? gen.IsTemporal;
                    rf.IsMultilingual = sta.AspectList.HasMultilingual ?? gen.IsMultilingual;
                }
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The attribute could not be redefined: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Class = rf.Owner;
            m_scrses.ExecutionContext.Attribute = rf;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return rf;
        }

        /// <summary>
        /// Redefines an inherited semi-association in the owner class, possibly with a new opposite
        /// class. It returns the new semi-association and makes it and its association current.
        /// </summary>
        private object ExecuteStatement_RedefineSemiAssociation(RedefineSemiAssociationStatement sta)
        {
            EnsureTypeModelContext(sta);
            var cl = this.ResolveClassName(sta.Owner, sta, true);
            var gen = this.FindSemiAssociation(cl, new SemiAssociationName(StreamRange.Empty, (ClassName)null, sta.OriginalName));
            var nml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Name));
            var rml = this.MakeStringMultilingual(this.EvaluateExpression(sta.Role));
            // Unlike alter, the opposite class is passed to the redefinition, so here it may
            // differ from the inherited one.
            var opp = this.ResolveClassName(sta.Opposite, sta, false);
            M.SemiAssociation rf;
            try
            {
                rf = cl.RedefineSemiAssociation(gen, nml, sta.Cardinality, opp);
                // The role is always assigned from the evaluated role expression, whether or not
                // the statement has a role clause.
                rf.RoleML = rml;
                if (sta.IsSorted.HasValue)
                    rf.IsSorted = sta.IsSorted.Value;
                if (sta.AspectList != null)
                {
                    rf.IsSubjective = sta.AspectList.HasSubjective ?? gen.IsSubjective;
                    rf.IsConstant = sta.AspectList.HasConstant ?? gen.IsConstant;
                    rf.IsTemporal = sta.AspectList.HasTemporal ?? gen.IsTemporal;
                }
                if (sta.IsWhole.HasValue)
                    rf.IsWhole = sta.IsWhole.Value;
                if (sta.IsStrong.HasValue)
                    rf.IsStrong = sta.IsStrong.Value;
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The semi-association could not be redefined: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Class = rf.Owner;
            m_scrses.ExecutionContext.SemiAssociation = rf;
            m_scrses.ExecutionContext.Association = rf.Association;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return rf;
        }

        /// <summary>
        /// Dispatches a drop statement to its handler by concrete type, testing the types in this
        /// order. A type not listed raises ArgumentOutOfRangeException.
        /// </summary>
        private object ExecuteStatement_Drop(DropStatement sta)
        {
            var lansta = sta as DropLanguageStatement;
            if (lansta != null)
                return this.ExecuteStatement_DropLanguage(lansta);
            var tagsta = sta as DropTagStatement;
            if (tagsta != null)
                return this.ExecuteStatement_DropTag(tagsta);
            var pkgsta = sta as DropPackageStatement;
            if (pkgsta != null)
                return this.ExecuteStatement_DropPackage(pkgsta);
            var etysta = sta as DropEnumTypeStatement;
            if (etysta != null)
                return this.ExecuteStatement_DropEnumType(etysta);
            var eitsta = sta as DropEnumItemStatement;
            if (eitsta != null)
                return this.ExecuteStatement_DropEnumItem(eitsta);
            var clsta = sta as DropClassStatement;
            if (clsta != null)
                return this.ExecuteStatement_DropClass(clsta);
            var genosta = sta as DropGeneralizationStatement;
            if (genosta != null)
                return this.ExecuteStatement_DropGeneralization(genosta);
            var pststa = sta as DropPropertyStatement;
            if (pststa != null)
                return this.ExecuteStatement_DropProperty(pststa);
            var atsta = sta as DropAttributeStatement;
            if (atsta != null)
                return this.ExecuteStatement_DropAttribute(atsta);
            var assosta = sta as DropAssociationStatement;
            if (assosta != null)
                return this.ExecuteStatement_DropAssociation(assosta);
            throw new ArgumentOutOfRangeException("sta");
        }

        /// <summary>
        /// Deletes a language and, if it was the current language, clears that slot.
        /// </summary>
        private object ExecuteStatement_DropLanguage(DropLanguageStatement sta)
        {
            EnsureTypeModelContext(sta);
            // The resolver may return null when the statement names no language and there is no
            // default. This case gets its own message before any deletion.
            var lan = this.ResolveLanguageName(sta.LanguageName, sta, true);
            if (lan == null)
                throw this.NewExecutionException(sta.LanguageName, "Please specify a language name or use the default.");
            try
            {
                lan.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The language could not be dropped: {0}", ex.Message);
            }
            // The context slot is cleared only after a successful delete, so it never points at a
            // language that was removed.
            if (m_scrses.ExecutionContext.Language == lan)
                m_scrses.ExecutionContext.SetLanguageToNull();
            // Languages and tags are announced on the context's Model, while the other drops in
            // this file announce the TypeModel.
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.Model);
            return null;
        }

        private object ExecuteStatement_DropTag(DropTagStatement sta)
        {
            EnsureTypeModelContext(sta);
            var tag = this.ResolveTagName(sta.TagName, sta, true);
            if (tag == null)
                throw this.NewExecutionException(sta.TagName, "Please specify a tag name or use the default.");
            try
            {
                tag.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The tag could not be dropped: {0}", ex.Message);
            }
            // Clears the current tag only when it is the one just deleted. Other current elements
            // stay as they were.
            if (m_scrses.ExecutionContext.Tag == tag)
                m_scrses.ExecutionContext.SetTagToNull();
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.Model);
            return null;
        }

        private object ExecuteStatement_DropPackage(DropPackageStatement sta)
        {
            EnsureTypeModelContext(sta);
            // Passing true lets the resolver fall back to a default package. A null result means
            // there was neither a name nor a default.
            var pkg = this.ResolvePackageName(sta.PackageName, sta, true);
            if (pkg == null)
                throw this.NewExecutionException(sta.PackageName, "Please specify a package name or use the default.");
            try
            {
                pkg.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The package could not be dropped: {0}", ex.Message);
            }
            if (m_scrses.ExecutionContext.Package == pkg)
                m_scrses.ExecutionContext.SetPackageToNull();
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
        }

        private object ExecuteStatement_DropEnumType(DropEnumTypeStatement sta)
        {
            EnsureTypeModelContext(sta);
            // No null check follows, so the resolver is relied on to report a missing enumerated
            // type itself.
            var ety = this.ResolveEnumTypeName(sta.EnumTypeName, sta, true);
            try
            {
                ety.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The enumerated type could not be dropped: {0}", ex.Message);
            }
            if (m_scrses.ExecutionContext.EnumeratedType == ety)
                m_scrses.ExecutionContext.SetEnumeratedTypeToNull();
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
        }

        private object ExecuteStatement_DropEnumItem(DropEnumItemStatement sta)
        {
            EnsureTypeModelContext(sta);
            // The owning enumerated type is resolved only when the statement names an item.
            // Otherwise a null type is passed on, and the item resolver decides how to find the
            // item.
            M.EnumeratedType ety = null;
            if (sta.EnumItemName != null)
                ety = this.ResolveEnumTypeName(sta.EnumItemName.EnumTypeName, sta, true);
            var eit = this.ResolveEnumItemName(sta.EnumItemName, sta, ety, true);
            try
            {
                eit.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The enumerated item could not be dropped: {0}", ex.Message);
            }
            // The item's owner becomes the current enumerated type, read from the item after its
            // deletion.
            m_scrses.ExecutionContext.EnumeratedType = eit.Owner;
            if (m_scrses.ExecutionContext.EnumeratedItem == eit)
                m_scrses.ExecutionContext.SetEnumeratedItemToNull();
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
        }

        /// <summary>
        /// Deletes a class and clears it from the context when it was the current class.
        /// </summary>
        private object ExecuteStatement_DropClass(DropClassStatement sta)
        {
            EnsureTypeModelContext(sta);
            var cl = this.ResolveClassName(sta.ClassName, sta, true);
            try
            {
                cl.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The class could not be dropped: {0}", ex.Message);
            }
            if (m_scrses.ExecutionContext.Class == cl)
                m_scrses.ExecutionContext.SetClassToNull();
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
        }

        /// <summary>
        /// Deletes the Specialization of the resolved class and leaves that class current. A class
        /// with no Specialization is rejected before any change.
        /// </summary>
        private object ExecuteStatement_DropGeneralization(DropGeneralizationStatement sta)
        {
            EnsureTypeModelContext(sta);
            var cl = this.ResolveClassName(sta.Generalized, sta, true);
            if (cl.Specialization == null)
                throw this.NewExecutionException(sta.Generalized, "Class {0} is not specialized.", cl.FullyQualifiedName);
            try
            {
                cl.Specialization.Delete();
            }
            catch (Exception ex)
            {
                throw this.NewExecutionException(sta, "The generalization could not be dropped: {0}", ex.Message);
            }
            // The class itself is kept as the current class, since only its Specialization was
            // removed.
            m_scrses.ExecutionContext.Class = cl;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
        }
    }
}
