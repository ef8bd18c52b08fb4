/*
 * Runs a parsed MASL program against a scripting session, one statement at a time, by turning each
 * statement into calls on the modelling engine. Execute walks the top-level statements through
 * ExecuteStatement, which picks a handler from the statement's runtime type; blocks recurse and
 * gather their results into a sequence. A typical handler evaluates its expressions, resolves
 * names, and calls the engine inside a try block that rewraps any failure as an execution
 * exception for that statement. It then updates the session's execution context, so later
 * statements act on the element just created or altered. Each handler raises change events as it
 * goes, and pending events are raised after the top-level loop ends.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Linq;
using MASL = Eldevia.Selsaria.Scripting.Ast;

namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Executes the content of a <see cref="MASL.Program"/> object.
    /// </summary>
    internal partial class Executer
    {
        /// <summary>
        /// Shared by every handler: it holds the execution context that statements read and update,
        /// the attached models, and the event raising.
        /// </summary>
        private ScriptingSession m_scrses;

        /// <summary>
        /// Initializes the object.
        /// </summary>
        /// <param name="prg">The MASL program that must undergo execution.</param>
        internal Executer(ScriptingSession scrses, MASL.Program prg)
        {
            m_scrses = scrses;
            Program = prg;
        }

        /// <summary>
        /// The MASL program that must undergo execution.
        /// </summary>
        internal MASL.Program Program { get; }

        /// <summary>
        /// Executes the program stored in <see cref="Program"/>.
        /// </summary>
        internal void Execute()
        {
            // Statements run in source order, and each may depend on context set by an earlier
            // one, for example the current type model that EnsureTypeModelContext checks; the
            // return values of top-level statements are discarded.
            foreach (MASL.Statement s in Program.Statements)
            {
                ExecuteStatement(s);
            }

            // Reached only when every statement completed, because an exception from any handler
            // propagates out of the loop first.
            m_scrses.RaisePendingEvents();
        }

        /// <summary>
        /// Executes the given MASL statement.
        /// </summary>
        private object ExecuteStatement(MASL.Statement sta)
        {
            // Dispatches on the runtime type of the statement; create-model and create-feature
            // statements go through a second switch of their own. An unknown statement type raises
            // ArgumentOutOfRangeException rather than an execution exception.
            switch (sta)
            {
                case MASL.Block blk: return ExecuteStatement_Block(blk);
                case MASL.CreateModelStatement s: return ExecuteStatement_CreateModel(s);
                case MASL.CreateLanguageStatement s: return ExecuteStatement_CreateLanguage(s);
                case MASL.CreateTagStatement s: return ExecuteStatement_CreateTag(s);
                case MASL.CreatePackageStatement s: return ExecuteStatement_CreatePackage(s);
                case MASL.CreateEnumTypeStatement s: return ExecuteStatement_CreateEnumType(s);
                case MASL.CreateEnumItemStatement s: return ExecuteStatement_CreateEnumItem(s);
                case MASL.CreateClassStatement s: return ExecuteStatement_CreateClass(s);
                case MASL.CreateGeneralizationStatement s: return ExecuteStatement_CreateGeneralization(s);
                case MASL.CreateFeatureStatement s: return ExecuteStatement_CreateFeature(s);
                case MASL.RedefineFeatureStatement s: return ExecuteStatement_RedefineFeature(s);
                case MASL.AlterModelStatement s: return ExecuteStatement_AlterModel(s);
                case MASL.AlterLanguageStatement s: return ExecuteStatement_AlterLanguage(s);
                case MASL.AlterTagStatement s: return ExecuteStatement_AlterTag(s);
                case MASL.AlterPackageStatement s: return ExecuteStatement_AlterPackage(s);
                case MASL.AlterEnumTypeStatement s: return ExecuteStatement_AlterEnumType(s);
                case MASL.AlterEnumItemStatement s: return ExecuteStatement_AlterEnumItem(s);
                case MASL.AlterClassStatement s: return ExecuteStatement_AlterClass(s);
                case MASL.AlterGeneralizationStatement s: return ExecuteStatement_AlterGeneralization(s);
                case MASL.AlterFeatureStatement s: return ExecuteStatement_AlterFeature(s);
                case MASL.AlterAssociationStatement s: return ExecuteStatement_AlterAssociation(s);
                case MASL.DropStatement s: return ExecuteStatement_Drop(s);
                case MASL.LoadModelStatement s: return ExecuteStatement_LoadModel(s);
                case MASL.SaveModelStatement s: return ExecuteStatement_SaveModel(s);
                case MASL.UnloadModelStatement s: return ExecuteStatement_UnloadModel(s);
                case MASL.MergeModelStatement s: return ExecuteStatement_MergeModel(s);
                case MASL.ValidateModelStatement s: return ExecuteStatement_ValidateModel(s);
                case MASL.CompareModelStatement s: return ExecuteStatement_CompareModel(s);
                case MASL.CloneModelStatement s: return ExecuteStatement_CloneModel(s);
                case MASL.VarDeclStatement s: return ExecuteStatement_VarDecl(s);
                case MASL.VarSetStatement s: return ExecuteStatement_VarSet(s);
                case MASL.SealOrUnsealStatement s: return ExecuteStatement_SealOrUnseal(s);
                case MASL.WithStatement s: return ExecuteStatement_With(s);
                case MASL.WriteStatement s: return ExecuteStatement_Write(s);
                default: throw new ArgumentOutOfRangeException(nameof(sta));
            }
        }

        private object ExecuteStatement_Block(MASL.Block blk)
        {
            // The sequence carries the block's DataType, and each nested statement's result is
            // appended in order. A block of three statements yields a three-element sequence, and
            // a nested block contributes a nested sequence as one element.
            MASL.Sequence seq = new MASL.Sequence(blk.DataType);

            foreach (MASL.Statement sta in blk.Statements)
            {
                object val = ExecuteStatement(sta);
                seq.Add(val);
            }

            return seq;
        }

        private object ExecuteStatement_CreateModel(MASL.CreateModelStatement sta)
        {
            switch (sta)
            {
                case MASL.CreateTypeModelStatement s: return ExecuteStatement_CreateTypeModel(s);
                case MASL.CreateInstanceModelStatement s: return ExecuteStatement_CreateInstanceModel(s);
                default: throw new ArgumentOutOfRangeException(nameof(sta));
            }
        }

        private object ExecuteStatement_CreateTypeModel(MASL.CreateTypeModelStatement sta)
        {
            // The name expression must evaluate to a string or null; any other value fails this
            // cast with an exception that the try block below does not rewrap.
            string modName = (string)EvaluateExpression(sta.Name);
            // An omitted version defaults to VersionInfo.OneZeroZeroZero; a given version must
            // evaluate to a VersionInfo for the unboxing cast to succeed.
            VersionInfo verInf = sta.Version != null ? (VersionInfo)EvaluateExpression(sta.Version) : VersionInfo.OneZeroZeroZero;
            TypeModel baseModel = null;
            if (sta.BaseModelName != null)
            {
                // The as-cast turns a model that resolves but is not a type model into null, so
                // that case gives the same "could not be found" error as an unknown name.
                baseModel = ResolveModelName(sta.BaseModelName, sta, false) as TypeModel;
                if (baseModel == null)
                {
                    throw NewExecutionException(sta, "No type model named {0} could be found.", sta.BaseModelName.Name);
                }
            }
            // Both language expressions are evaluated even when a base model is given, although
            // the extended-model branch below does not use them.
            string primeLanguage = GuardNull<string>(EvaluateExpression(sta.LanguageSpec.Item1));
            string alterLanguage = GuardNull<string>(EvaluateExpression(sta.LanguageSpec.Item2));
            TypeModel model;
            try
            {
                if (sta.BaseModelName == null)
                {
                    // Only the prime language decides which overload is used; the alternative
                    // language is passed along even when it is null.
                    if (primeLanguage == null)
                    {
                        model = ModelManager.CreateTypeModel(modName, verInf);
                    }
                    else
                    {
                        model = ModelManager.CreateTypeModel(modName, verInf, primeLanguage, alterLanguage);
                    }
                }
                else
                {
                    // An extended model takes its name from FromStringAll against the base model,
                    // keeps the evaluated version, and ignores the language specification.
                    model = ModelManager.CreateExtendedTypeModel(baseModel, MultilingualString.FromStringAll(baseModel, modName), verInf);
                }
            }
            catch (Exception ex)
            {
                // Only the message of the engine's exception is carried into the execution
                // exception, tied to this statement.
                throw NewExecutionException(sta, "The model could not be created: {0}", ex.Message);
            }
            // The new model is attached to the session and then becomes the current type model,
            // with its default language as the current language, so following statements target
            // it.
            m_scrses.AttachModel(model);
            m_scrses.ExecutionContext.TypeModel = model;
            m_scrses.ExecutionContext.Language = model.DefaultLanguage;
            return model;
        }

        private object ExecuteStatement_CreateInstanceModel(MASL.CreateInstanceModelStatement sta)
        {
            string modName = (string)EvaluateExpression(sta.Name);
            VersionInfo verInf = sta.Version != null ? (VersionInfo)EvaluateExpression(sta.Version) : VersionInfo.OneZeroZeroZero;
            // Unlike the type-model case, a base model is always looked up here, and it must
            // resolve to a type model or the statement fails.
            TypeModel baseModel = ResolveModelName(sta.BaseModelName, sta, false) as TypeModel;
            if (baseModel == null)
            {
                throw NewExecutionException(sta, "No type model named {0} could be found.", sta.BaseModelName.Name);
            }
            string primeLanguage = GuardNull<string>(EvaluateExpression(sta.LanguageSpec.Item1));
            string alterLanguage = GuardNull<string>(EvaluateExpression(sta.LanguageSpec.Item2));
            InstanceModel model;
            try
            {
                if (primeLanguage == null)
                {
                    model = ModelManager.CreateInstanceModel(baseModel, modName, verInf);
                }
                else
                {
                    model = ModelManager.CreateInstanceModel(baseModel, modName, verInf, primeLanguage, alterLanguage);
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The model could not be created: {0}", ex.Message);
            }
            m_scrses.AttachModel(model);
            // Only the instance-model slot of the context changes; the current type model stays as
            // it was.
            m_scrses.ExecutionContext.InstanceModel = model;
            m_scrses.ExecutionContext.Language = model.DefaultLanguage;
            return model;
        }

        private object ExecuteStatement_AlterModel(MASL.AlterModelStatement sta)
        {
            // Name and description are evaluated up front, but each is applied below only when its
            // clause is present, so omitted clauses leave the model's current values unchanged.
            MultilingualString newName = MakeStringMultilingual(EvaluateExpression(sta.Name));
            TypeModel model = ResolveTypeModelName(sta.ModelName, sta, true);
            // Stays null when no version is given, which the check below uses to skip the version
            // update.
            VersionInfo? newVersion = sta.Version != null ? (VersionInfo?)EvaluateExpression(sta.Version) : null;
            MultilingualString newDescription = MakeStringMultilingual(EvaluateExpression(sta.Description));
            try
            {
                if (sta.Name != null)
                {
                    model.NameML = newName;
                }
                if (newVersion != null)
                {
                    model.Version = (VersionInfo)newVersion;
                }
                if (sta.Description != null)
                {
                    model.DescriptionML = newDescription;
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The model could not be altered: {0}", ex.Message);
            }
            // The altered model becomes the current type model even if a different one was current
            // before, and listeners are then told it changed.
            m_scrses.ExecutionContext.TypeModel = model;
            m_scrses.RaiseModelChanged(model);
            return model;
        }

        private object ExecuteStatement_CreateLanguage(MASL.CreateLanguageStatement sta)
        {
            // A language needs only a model context, not specifically a type model; its name is a
            // plain string while its description is multilingual.
            EnsureModelContext(sta);
            string langName = (string)EvaluateExpression(sta.Name);
            MultilingualString descr = MakeStringMultilingual(EvaluateExpression(sta.Description));
            Language lang;
            try
            {
                lang = m_scrses.ExecutionContext.Model.AddNewLanguage(langName, descr);
                // Setting the default happens inside the same try, so a failure there is reported
                // as "could not be created" although the language has already been added by then.
                if (sta.IsDefault)
                {
                    lang.SetAsDefault();
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The language could not be created: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Language = lang;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.Model);
            return lang;
        }

        private object ExecuteStatement_CreateTag(MASL.CreateTagStatement sta)
        {
            EnsureModelContext(sta);
            MultilingualString name = MakeStringMultilingual(EvaluateExpression(sta.Name));
            Tag tag;
            try
            {
                tag = m_scrses.ExecutionContext.Model.AddNewTag(name);
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The tag could not be created: {0}", ex.Message);
            }
            // The new tag becomes the current tag before the change event for the current model is
            // raised.
            m_scrses.ExecutionContext.Tag = tag;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.Model);
            return tag;
        }

        private object ExecuteStatement_CreatePackage(MASL.CreatePackageStatement sta)
        {
            // Packages need a type model context; the owner is optional, and whatever
            // ResolvePackageName returns is handed to AddNewPackage as the parent.
            EnsureTypeModelContext(sta);
            MultilingualString packageName = MakeStringMultilingual(EvaluateExpression(sta.Name));
            Package pack = ResolvePackageName(sta.Owner, sta, false);
            Package package;
            try
            {
                package = m_scrses.ExecutionContext.TypeModel.AddNewPackage(pack, packageName);
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The package could not be created: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Package = package;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return package;
        }

        private object ExecuteStatement_CreateEnumType(MASL.CreateEnumTypeStatement sta)
        {
            EnsureTypeModelContext(sta);
            MultilingualString enumTypeName = MakeStringMultilingual(EvaluateExpression(sta.Name));
            // The generalized enumerated type is optional, and its resolved value (possibly null)
            // is passed straight to AddNewEnumeratedType.
            EnumeratedType genType = ResolveEnumTypeName(sta.Generalized, sta, false);
            Package pack = ResolvePackageName(sta.Owner, sta, false);
            EnumeratedType enumType;
            try
            {
                enumType = m_scrses.ExecutionContext.TypeModel.AddNewEnumeratedType(genType, enumTypeName);
                // Package assignment follows creation, so if Assign throws, the new enumerated
                // type remains in the model while the statement is reported as failed.
                if (pack != null)
                {
                    pack.Assign(enumType);
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The enumerated type could not be created: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.EnumeratedType = enumType;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return enumType;
        }

        private object ExecuteStatement_CreateEnumItem(MASL.CreateEnumItemStatement sta)
        {
            EnsureTypeModelContext(sta);
            MultilingualString enumItemName = MakeStringMultilingual(EvaluateExpression(sta.Name));
            // The owning enumerated type is looked up first because the optional parent item is
            // resolved within that type.
            EnumeratedType ownerType = ResolveEnumTypeName(sta.Owner, sta, true);
            EnumeratedItem parentItem = ResolveEnumItemName(sta.Parent, sta, ownerType, false);
            EnumeratedItem enumItem;
            try
            {
                enumItem = ownerType.AddNewEnumeratedItem(parentItem, enumItemName);
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The enumerated item could not be created: {0}", ex.Message);
            }
            // The current enumerated type is taken from the new item's Owner, and the new item
            // becomes the current item.
            m_scrses.ExecutionContext.EnumeratedType = enumItem.Owner;
            m_scrses.ExecutionContext.EnumeratedItem = enumItem;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return enumItem;
        }

        private object ExecuteStatement_CreateClass(MASL.CreateClassStatement sta)
        {
            EnsureTypeModelContext(sta);
            MultilingualString className = MakeStringMultilingual(EvaluateExpression(sta.Name));
            Package pack = ResolvePackageName(sta.Owner, sta, false);
            bool hasAbstract = false;
            if (sta.ClassMarkerList != null)
            {
                // A missing marker list or a null abstract flag both give a concrete class.
                hasAbstract = sta.ClassMarkerList.IsAbstract ?? false;
            }
            Class cls;
            try
            {
                cls = m_scrses.ExecutionContext.TypeModel.AddNewClass(className, hasAbstract);
                if (sta.AspectList != null)
                {
                    // Aspect flags are set only when an aspect list is written, with an unset flag
                    // treated as false; without a list, the class keeps whatever AddNewClass gave
                    // it.
                    cls.IsSubjectiveAspect = sta.AspectList.HasSubjective ?? false;
                    cls.IsTemporalAspect = sta.AspectList.HasTemporal ?? false;
                }
                if (pack != null)
                {
                    pack.Assign(cls);
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The class could not be created: {0}", ex.Message);
            }
            m_scrses.ExecutionContext.Class = cls;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return cls;
        }

        private object ExecuteStatement_CreateGeneralization(MASL.CreateGeneralizationStatement sta)
        {
            EnsureTypeModelContext(sta);
            MultilingualString discriminant = MakeStringMultilingual(EvaluateExpression(sta.Discriminant));
            Class genClass = ResolveClassName(sta.Generalized, sta, true);
            // Every specialized class is checked before any change is made, so a missing class is
            // reported at its own specification node and nothing is specialized.
            foreach (MASL.SpecializedClassSpec spclsp in sta.Specialized)
            {
                if (FindClass(spclsp.ClassName) == null)
                {
                    throw NewExecutionException(spclsp, "Class {0} cannot be found.", spclsp.ClassName.FullName);
                }
            }
            // Maps each specialized class to its dominance flag, for example A dominant and B not
            // gives {A: true, B: false}. Naming the same class twice makes ToDictionary throw
            // outside the try block, so that error is not rewrapped.
            var coll = sta.Specialized.ToDictionary(spclsp => FindClass(spclsp.ClassName), spclsp => spclsp.IsDominant);
            Generalization gen;
            try
            {
                // The generalization is created with all specialized classes at once; afterwards
                // only classes marked dominant switch their dominant generalization to it.
                gen = genClass.Specialize(discriminant, coll.Keys.ToArray());
                foreach (var coll2 in coll)
                {
                    if (coll2.Value)
                    {
                        coll2.Key.ChangeDominantGeneralization(gen);
                    }
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The generalization could not be created: {0}", ex.Message);
            }
            // The generalized class, not any of the specializations, becomes the current class.
            m_scrses.ExecutionContext.Class = genClass;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return gen;
        }

        private object ExecuteStatement_CreateFeature(MASL.CreateFeatureStatement sta)
        {
            switch (sta)
            {
                case MASL.CreatePropertyStatement s: return ExecuteStatement_CreateProperty(s);
                case MASL.CreateAttributeStatement s: return ExecuteStatement_CreateAttribute(s);
                case MASL.CreateAssociationStatement s: return ExecuteStatement_CreateAssociation(s);
                default: throw new ArgumentOutOfRangeException(nameof(sta));
            }
        }

        private object ExecuteStatement_CreateProperty(MASL.CreatePropertyStatement sta)
        {
            EnsureTypeModelContext(sta);
            MultilingualString propName = MakeStringMultilingual(EvaluateExpression(sta.Name));
            Class ownerClass = ResolveClassName(sta.Owner, sta, true);
            Property prop;
            try
            {
                // The cardinality is passed unchanged from the statement, and a missing sorted
                // flag gives an unsorted property.
                prop = ownerClass.AddNewProperty(propName, sta.Cardinality);
                prop.IsSorted = sta.IsSorted ?? false;
                // As with classes, aspect flags are touched only when an aspect list is present,
                // and each unset flag becomes false.
                if (sta.AspectList != null)
                {
                    prop.IsSubjective = sta.AspectList.HasSubjective ?? false;
                    prop.IsConstant = sta.AspectList.HasConstant ?? false;
                    prop.IsTemporal = sta.AspectList.HasTemporal ?? false;
                }
            }
            catch (Exception ex)
            {
                throw NewExecutionException(sta, "The property could not be created: {0}", ex.Message);
            }
            // The current class follows the new property's owner, and the property becomes the
            // current property for later statements.
            m_scrses.ExecutionContext.Class = prop.Owner;
            m_scrses.ExecutionContext.Property = prop;
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return prop;
        }
    }
}
