using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;
using SelsariaAssociation = Eldevia.Selsaria.ModellingEngine.Association;
using SelsariaAttribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using SelsariaObject = Eldevia.Selsaria.ModellingEngine.Object;
using SelsariaValue = Eldevia.Selsaria.ModellingEngine.Value;

namespace Eldevia.LogosLink.OntologyEngine.SelsariaExchange
{
    /// <summary>
    /// This class imports Selsaria models into <c>LogosLink</c> ontologies. 
    /// </summary>
    public static class SelsariaImporter
    {
        /// <summary>
        /// Imports a Selsaria model into the ontology. 
        /// </summary>
        /// <param name="on">The ontology. </param>
        /// <param name="strFilename">The Selsaria file (typically, a <c>.json</c> file). </param>
        /// <param name="funcSelectLanguage">A function that takes a dictionary mapping the Selsaria model languages by its LGT codes to its descriptions, and returns the code of the language in which the exchange is desired; if <c>null</c>, the standard language is selected. Only relevant if there are several languages. </param>
        /// <exception cref="InvalidOperationException">The type of the Selsaria model is unknown. </exception>
        public static void ImportSelsariaModel(Ontology on, string strFilename, Func<Dictionary<string, string>, string>? funcSelectLanguage)
        {
            FileModelPersister mfp = new FileModelPersister(strFilename);
            ModelType mdt = mfp.InferModelType();
            // The model kind is inferred from the file, and anything other than a type or instance
            // model throws.
            switch (mdt)
            {
                case ModelType.TypeModel:
                    {
                        TypeModel tmo = mfp.LoadTypeModel();
                        // If the user cancels the language choice, the import stops without
                        // changing the ontology.
                        if (!SelectLanguage(tmo, funcSelectLanguage))
                        {
                            return;
                        }
                        ImportSelsariaModelImpl(on, tmo);
                        return;
                    }
                case ModelType.InstanceModel:
                    {
                        InstanceModel imo = mfp.LoadInstanceModel();
                        if (!SelectLanguage(imo, funcSelectLanguage))
                        {
                            return;
                        }
                        ImportSelsariaModelImpl(on, imo);
                        return;
                    }
                default:
                    throw new InvalidOperationException($"Unknown Selsaria model type '{mdt}'.");
            }
        }

        /// <summary>
        /// Ensures that the default language of the Selsaria model is the one selected by the user. 
        /// </summary>
        /// <param name="mo">The Selsaria model. </param>
        /// <param name="funcSelectLanguage">A function that takes a dictionary mapping the Selsaria model languages by its LGT codes to its descriptions, and returns the code of the language in which the exchange is desired; if <c>null</c>, the standard language is selected. </param>
        /// <returns>Whether the user properly selected a language. </returns>
        private static bool SelectLanguage(Model mo, Func<Dictionary<string, string>, string>? funcSelectLanguage)
        {
            // With a single language or no selector, the model's current default language is kept.
            if (mo.Languages.Count == 1 || funcSelectLanguage is null)
            {
                return true;
            }
            string? strLGT = funcSelectLanguage(mo.Languages.ToDictionary(lang => lang.Name, lang => lang.DescriptionLocal));
            // A null code means the selection was cancelled.
            if (strLGT is null)
            {
                return false;
            }
            Language? lan = mo.FindLanguage(strLGT);
            // An unknown code is ignored, so the existing default stays and the import proceeds.
            lan?.SetAsDefault();
            return true;
        }

        /// <summary>
        /// Imports a type model into the ontology. 
        /// </summary>
        /// <param name="on">The ontology. </param>
        /// <param name="tmo">The Selsaria type model. </param>
        private static void ImportSelsariaModelImpl(Ontology on, TypeModel tmo)
        {
            // All categories are created first, so the later passes can look up any supertype,
            // attribute owner or association end by key.
            foreach (Class cls in tmo.Classes)
            {
                on.AddNewCategory(cls.Key, cls.Name).Definition = cls.Definition;
            }

            foreach (Class cls in tmo.Classes)
            {
                Category cat = on.FindCategory(cls.Key)!;

                foreach (Generalization gen in cls.Generalizations)
                {
                    Category catSuperType = on.FindCategory(gen.GeneralizedClass.Key)!;
                    cat.AddSuperType(catSuperType);
                }
            }

            foreach (Class cls in tmo.Classes)
            {
                Category cat = on.FindCategory(cls.Key)!;

                // Redefinitions are skipped, so each attribute produces a single property on the
                // class that first declares it.
                foreach (SelsariaAttribute att in cls.OwnedAttributes.Where(att => !att.IsRedefinition))
                {
                    // ignore type of attribute 
                    cat.AddNewProperty(att.Key, att.Name).Definition = att.Definition;
                }
            }

            foreach (SelsariaAssociation asso in tmo.Associations)
            {
                Category catPrimary = on.FindCategory(asso.Primary.Owner.Key)!;
                Category catSecondary = on.FindCategory(asso.Secondary.Owner.Key)!;

                string strKeyForSecondary;
                string strNameForSecondary;
                // A symmetric unary association has identical ends, so the secondary end needs a
                // fresh key and a suffixed name to stay distinct from the primary.
                if (!asso.IsSymmetricUnary)
                {
                    strKeyForSecondary = asso.Secondary.Key;
                    strNameForSecondary = asso.Secondary.Name;
                }
                else
                {
                    strKeyForSecondary = on.GetNewIdentifier(); // though this is not required for SUBSTANCES compatibility 
                    strNameForSecondary = asso.Secondary.Name + "_2"; // this is REQUIRED for LogosLink compatibility 
                }

                Association assoSaved = on.AddNewAssociation(asso.Key, asso.Primary.Key, catPrimary, asso.Primary.Name, 
                                                             strKeyForSecondary, catSecondary, strNameForSecondary);
                assoSaved.PrimaryConnection.Definition = asso.Primary.Definition;
                assoSaved.SecondaryConnection.Definition = asso.Secondary.Definition;
            }
        }

        /// <summary>
        /// Imports an instance model into the ontology. 
        /// </summary>
        /// <param name="on">The ontology. </param>
        /// <param name="imo">The Selsaria instance model. </param>
        private static void ImportSelsariaModelImpl(Ontology on, InstanceModel imo)
        {
            // The instance model's type model is imported first, because objects need their
            // categories and properties.
            ImportSelsariaModelImpl(on, imo.TypeModel);

            foreach (SelsariaObject obj in imo.Objects)
            {
                Category cat = on.FindCategory(obj.Type.Key)!;
                Atom enSaved = on.AddNewAtom(obj.Key, cat, obj.Identifier);
                enSaved.ExistenceTemporalQualifier = obj.TemporalExistentialQualifier?.Identifier ?? string.Empty;
                enSaved.ExistenceSubjectiveQualifier = obj.SubjectiveExistentialQualifier?.Identifier ?? string.Empty;

                foreach (ValueSet vaset in obj.ValueSets)
                {
                    // The lookup uses the root attribute, because redefinitions never became
                    // properties; the second argument enables inherited properties to be found.
                    Property pyType = cat.FindProperty(vaset.Type.RedefinedOriginalRootAbstract.Key, true)!;
                    string strContent = MakeValueSetContent(vaset);
                    Value enSavedLocal = enSaved.AddNewValue(vaset.Key, pyType, strContent);
                    enSavedLocal.PredicationTemporalQualifier = vaset.PhaseQualifier?.Identifier ?? string.Empty;
                    enSavedLocal.PredicationSubjectiveQualifier = vaset.PerspectiveQualifier?.Identifier ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// Makes the content of a value set, concatenating the content of the assigned values (with a comma separator). 
        /// </summary>
        /// <param name="vaset">The value set. </param>
        /// <returns>The content of the value set, formed by concatenating the contents of the assigned values. </returns>
        private static string MakeValueSetContent(ValueSet vaset)
        {
            string strResult;
            switch (vaset.Values.Count)
            {
                // No values yield empty content, and several values are joined, for example "red,
                // blue".
                case 0:
                    strResult = string.Empty;
                    break;
                case 1:
                    strResult = MakeValueContent(vaset.Values.ElementAt(0));
                    break;
                default:
                    strResult = string.Join(", ", vaset.Values.Select(va => MakeValueContent(va)));
                    break;
            }

            return strResult;
        }

        /// <summary>
        /// Makes the content of a value, depending on its Selsaria type. 
        /// </summary>
        /// <param name="va">The Selsaria value. </param>
        /// <returns>Its content converted to text. </returns>
        private static string MakeValueContent(SelsariaValue va)
        {
            // Each known content type has its own text form, and anything else falls back to
            // ToString, with a null result becoming empty.
            string strValueContent = va.Content switch 
            { 
                FuzzyDateTime fdt => fdt.AsDisplayable,
                FuzzyTimeSpan fts => fts.AsDisplayable,
                ByteList bl => bl.AsBase64,
                EnumeratedItem enit => enit.AbsoluteName,
                MultilingualString mls => mls.DefaultLocalizedString.Value,
                _ => va.Content.ToString() ?? string.Empty,
            };
            return strValueContent;
        }
    }
}
