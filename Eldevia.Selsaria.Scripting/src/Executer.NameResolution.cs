/*
 * Turns name nodes from the script syntax tree into model objects of the scripting session, and
 * fills multilingual strings and compares scalar values for the executer. Each Resolve method has
 * three outcomes. It looks up a given name and throws an execution exception if the name is not
 * found. If no name is given and a default is requested, it falls back to the execution context's
 * current object. Otherwise it returns null. The Find methods do the actual lookup and return null
 * on a miss; apart from FindModel, they match names by first hit, ignoring case under the
 * invariant culture. Names of features such as properties, attributes and associations first
 * resolve their owning class, which falls back to the context class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting
{
	partial class Executer
	{
		#region Reference Name Resolution

		/// <summary>
		/// FindModel also searches instance models, but the "as" cast turns an instance model into
		/// null, so a name that only matches an instance model still reports "No type model named".
		/// The version, when present, is appended to the message.
		/// </summary>
		ModellingEngine.TypeModel ResolveTypeModelName(Ast.ModelName mon, Ast.Node no, bool bUseDefault)
		{
			if (mon != null)
			{
				ModellingEngine.TypeModel tymo = FindModel(mon) as ModellingEngine.TypeModel;
				if (tymo == null)
					throw NewExecutionException(mon, "No type model named {0}{1} could be found.", mon.FullName, mon.Version == null ? "" : (" and version " + mon.Version.Value));
				return tymo;
			}

			if (bUseDefault)
			{
				// We know that no type model can have a parent, so we don't need to call GetTypeModelOrIndirect
				if (m_scrses.ExecutionContext.TypeModel == null)
					throw NewExecutionException(no, "No type model is in context, and no type model has been specified.");
				return m_scrses.ExecutionContext.TypeModel;
			}

			return null;
		}

		/// <summary>
		/// Follows the same three-way pattern as the type model resolver: an explicit name must be
		/// found, a missing name may fall back to the context language, and otherwise null is
		/// returned.
		/// </summary>
		ModellingEngine.Language ResolveLanguageName(Ast.LanguageName langn, Ast.Node no, bool bUseDefault)
		{
			if (langn != null)
			{
				ModellingEngine.Language lang = FindLanguage(langn);
				if (lang == null)
					throw NewExecutionException(langn, "No language named {0} could be found.", langn.FullName);
				return lang;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Language == null)
					throw NewExecutionException(no, "No language is in context, and no language has been specified.");
				return m_scrses.ExecutionContext.Language;
			}

			return null;
		}

		ModellingEngine.Tag ResolveTagName(Ast.TagName tan, Ast.Node no, bool bUseDefault)
		{
			if (tan != null)
			{
				ModellingEngine.Tag tag = FindTag(tan);
				if (tag == null)
					throw NewExecutionException(tan, "No tag named {0} could be found.", tan.FullName);
				return tag;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Tag == null)
					throw NewExecutionException(no, "No tag is in context, and no tag has been specified.");
				return m_scrses.ExecutionContext.Tag;
			}

			return null;
		}

		/// <summary>
		/// A name marked IsNone means the script explicitly asked for no package, so null is
		/// returned without an error and without consulting the context. This differs from an
		/// absent name, which may fall back to the context package.
		/// </summary>
		ModellingEngine.Package ResolvePackageName(Ast.PackageName pkgn, Ast.Node no, bool bUseDefault = false)
		{
			if (pkgn != null)
			{
				if (pkgn.IsNone)
					return null;
				ModellingEngine.Package pkg = FindPackage(pkgn);
				if (pkg == null)
					throw NewExecutionException(pkgn, "No package named {0} could be found.", pkgn.FullName);
				return pkg;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Package == null)
					throw NewExecutionException(no, "No package is in context, and no package has been specified.");
				return m_scrses.ExecutionContext.Package;
			}

			return null;
		}

		ModellingEngine.EnumeratedType ResolveEnumTypeName(Ast.EnumTypeName etyn, Ast.Node no, bool bUseDefault = false)
		{
			if (etyn != null)
			{
				ModellingEngine.EnumeratedType ety = FindEnumeratedType(etyn);
				if (ety == null)
					throw NewExecutionException(etyn, "No enumerated type named {0} could be found.", etyn.FullName);
				return ety;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.EnumeratedType == null)
					throw NewExecutionException(no, "No enumerated type is in context, and no enumerated type has been specified.");
				return m_scrses.ExecutionContext.EnumeratedType;
			}

			return null;
		}

		/// <summary>
		/// When eitn is given, etyOwner must not be null, because FindEnumeratedItem reads its
		/// GeneralizationRoot directly. The context fallback ignores etyOwner entirely.
		/// </summary>
		ModellingEngine.EnumeratedItem ResolveEnumItemName(Ast.EnumItemName eitn, Ast.Node no, ModellingEngine.EnumeratedType etyOwner, bool bUseDefault)
		{
			if (eitn != null)
			{
				ModellingEngine.EnumeratedItem eit = FindEnumeratedItem(etyOwner, eitn);
				if (eit == null)
					throw NewExecutionException(eitn, "No enumerated item named {0} could be found.", eitn.FullName);
				return eit;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.EnumeratedItem == null)
					throw NewExecutionException(no, "No enumerated item is in context, and no enumerated item has been specified.");
				return m_scrses.ExecutionContext.EnumeratedItem;
			}

			return null;
		}

		ModellingEngine.Class ResolveClassName(Ast.ClassName cln, Ast.Node no, bool bUseDefault = false)
		{
			if (cln != null)
			{
				ModellingEngine.Class cla = FindClass(cln);
				if (cla == null)
					throw NewExecutionException(cln, "No class named {0} could be found.", cln.FullName);
				return cla;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Class == null)
					throw NewExecutionException(no, "No class is in context, and no class has been specified.");
				return m_scrses.ExecutionContext.Class;
			}

			return null;
		}

		/// <summary>
		/// The owning class is resolved with its default turned on, so a property name without a
		/// class uses the context class. If there is no context class, the class resolver throws
		/// before any property lookup happens.
		/// </summary>
		ModellingEngine.Property ResolvePropertyName(Ast.PropertyName propn, Ast.Node no, bool bUseDefault)
		{
			if (propn != null)
			{
				ModellingEngine.Class cla = ResolveClassName(propn.ClassName, no, true);
				ModellingEngine.Property prop = FindProperty(cla, propn);
				if (prop == null)
					throw NewExecutionException(propn, "No property named {0} could be found.", propn.FullName);
				return prop;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Property == null)
					throw NewExecutionException(no, "No property is in context, and no property has been specified.");
				return m_scrses.ExecutionContext.Property;
			}

			return null;
		}

		ModellingEngine.Attribute ResolveAttributeName(Ast.AttributeName attn, Ast.Node no, bool bUseDefault)
		{
			if (attn != null)
			{
				ModellingEngine.Class cla = ResolveClassName(attn.ClassName, no, true);
				ModellingEngine.Attribute att = FindAttribute(cla, attn);
				if (att == null)
					throw NewExecutionException(attn, "No attribute named {0} could be found.", attn.FullName);
				return att;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Attribute == null)
					throw NewExecutionException(no, "No attribute is in context, and no attribute has been specified.");
				return m_scrses.ExecutionContext.Attribute;
			}

			return null;
		}

		ModellingEngine.SemiAssociation ResolveSemiAssociationName(Ast.SemiAssociationName sason, Ast.Node no, bool bUseDefault)
		{
			if (sason != null)
			{
				// An inverse name ignores its class part and any bUseDefault setting. It always
				// derives from the semi-association currently in context and returns that object's
				// Inverse.
				if (sason.IsInverse)
				{
					if (m_scrses.ExecutionContext.SemiAssociation == null)
						throw NewExecutionException(no, "No semi-association is in context, so the inverse cannot be determined.");
					return m_scrses.ExecutionContext.SemiAssociation.Inverse;
				}
				else
				{
					ModellingEngine.Class cla = ResolveClassName(sason.ClassName, no, true);
					ModellingEngine.SemiAssociation saso = FindSemiAssociation(cla, sason);
					if (saso == null)
						throw NewExecutionException(sason, "No semi-association named {0} could be found.", sason.FullName);
					return saso;
				}
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.SemiAssociation == null)
					throw NewExecutionException(no, "No semi-association is in context, and no semi-association has been specified.");
				return m_scrses.ExecutionContext.SemiAssociation;
			}

			return null;
		}

		/// <summary>
		/// The association is found through a semi-association of the owning class with the same
		/// name; see FindAssociation.
		/// </summary>
		ModellingEngine.Association ResolveAssociationName(Ast.AssociationName ason, Ast.Node no, bool bUseDefault)
		{
			if (ason != null)
			{
				ModellingEngine.Class cla = ResolveClassName(ason.ClassName, no, true);
				ModellingEngine.Association asso = FindAssociation(cla, ason);
				if (asso == null)
					throw NewExecutionException(ason, "No association named {0} could be found.", ason.FullName);
				return asso;
			}

			if (bUseDefault)
			{
				if (m_scrses.ExecutionContext.Association == null)
					throw NewExecutionException(no, "No association is in context, and no association has been specified.");
				return m_scrses.ExecutionContext.Association;
			}

			return null;
		}

		#endregion

		#region Reference Name Finding

		/// <summary>
		/// The version literal is evaluated and cast to VersionInfo, so a literal of any other
		/// struct type fails the cast. Type models are checked before instance models, so a type
		/// model wins when both share the same name and version.
		/// </summary>
		ModellingEngine.Model FindModel(Ast.ModelName mon)
		{
			ModellingEngine.VersionInfo? iver = null;
			if (mon.Version != null)
			{
				object o = EvaluateStructLiteral(mon.Version);
				iver = (ModellingEngine.VersionInfo)o;
			}
			if (m_scrses.TypeModels.Contains(mon.Name, iver))
				return m_scrses.TypeModels[mon.Name, iver];
			if (m_scrses.InstanceModels.Contains(mon.Name, iver))
				return m_scrses.InstanceModels[mon.Name, iver];
			return null;
		}

		ModellingEngine.Language FindLanguage(Ast.LanguageName langn)
		{
			EnsureModelContext(langn); // Language name without model name must appear in model context
			// Languages come from the context Model itself, not from TypeModelOrIndirect as
			// packages, classes and enumerated types do.
			IEnumerable<ModellingEngine.Language> enumLang = m_scrses.ExecutionContext.Model.Languages;
			ModellingEngine.Language lang = enumLang.FirstOrDefault(lang1 => lang1.Name.Equals(langn.Name, StringComparison.InvariantCultureIgnoreCase));
			return lang;
		}

		ModellingEngine.Tag FindTag(Ast.TagName tan)
		{
			EnsureModelContext(tan); // Tag name without model name must appear in model context
			IEnumerable<ModellingEngine.Tag> enumTag = m_scrses.ExecutionContext.Model.Tags;
			ModellingEngine.Tag tag = enumTag.FirstOrDefault(tag1 => tag1.Name.Equals(tan.Name, StringComparison.InvariantCultureIgnoreCase));
			return tag;
		}

		/// <summary>
		/// The model-context check runs before the IsNone test, so even an explicit "no package"
		/// name needs a model in context.
		/// </summary>
		ModellingEngine.Package FindPackage(Ast.PackageName pkgn)
		{
			EnsureModelContext(pkgn); // Package name without model name must appear in model context

			if (pkgn.IsNone)
				return null;

			// The walk starts at the type model's top-level packages and descends one owner at a
			// time. For example, OwnerChain ["A","B"] with Name "C" finds A at the top, B among
			// A's SubPackages, and then C among B's. Any missing link returns null at once.
			IEnumerable<ModellingEngine.Package> enumPkg = m_scrses.ExecutionContext.TypeModelOrIndirect.Packages;
			foreach (string strOwner in pkgn.OwnerChain)
			{
				ModellingEngine.Package pkg1 = enumPkg.FirstOrDefault(pkg => pkg.Name.Equals(strOwner, StringComparison.InvariantCultureIgnoreCase));
				if (pkg1 == null)
					return null;
				enumPkg = pkg1.SubPackages;
			}

			ModellingEngine.Package pkg2 = enumPkg.FirstOrDefault(pkg => pkg.Name.Equals(pkgn.Name, StringComparison.InvariantCultureIgnoreCase));
			return pkg2;
		}

		/// <summary>
		/// A package name marked IsNone, like an absent package name, makes the search fall back to
		/// the type model's own EnumeratedTypes collection. A named package that cannot be found
		/// returns null rather than searching there.
		/// </summary>
		ModellingEngine.EnumeratedType FindEnumeratedType(Ast.EnumTypeName etyn)
		{
			EnsureModelContext(etyn); // Enumerated type name without model name must appear in model context

			ModellingEngine.Package pkg = null;
			if (etyn.PackageName != null)
			{
				pkg = FindPackage(etyn.PackageName);
				if (pkg == null && !etyn.PackageName.IsNone)
					return null;
			}

			IEnumerable<ModellingEngine.EnumeratedType> enumEty;
			if (pkg == null)
				enumEty = m_scrses.ExecutionContext.TypeModelOrIndirect.EnumeratedTypes;
			else
				enumEty = pkg.EnumeratedTypes;

			ModellingEngine.EnumeratedType ety = enumEty.FirstOrDefault(ety1 => ety1.Name.Equals(etyn.Name, StringComparison.InvariantCultureIgnoreCase));
			return ety;
		}

		/// <summary>
		/// No model-context check is made here; the search depends only on the owner type. It
		/// starts from the root items of the owner's GeneralizationRoot and follows AncestorChain
		/// through RootSubItems. For example, chain ["Colour"] with name "Red" looks for Colour
		/// among the root items, then for Red among Colour's root sub-items.
		/// </summary>
		ModellingEngine.EnumeratedItem FindEnumeratedItem(ModellingEngine.EnumeratedType etyOwner, Ast.EnumItemName eitn)
		{
			IEnumerable<ModellingEngine.EnumeratedItem> enumEit = etyOwner.GeneralizationRoot.RootItems;
			ModellingEngine.EnumeratedItem eit;
			foreach (string strParent in eitn.AncestorChain)
			{
				eit = enumEit.FirstOrDefault(eit1 => eit1.Name.Equals(strParent, StringComparison.InvariantCultureIgnoreCase));
				if (eit == null)
					return null;
				enumEit = eit.RootSubItems;
			}

			eit = enumEit.FirstOrDefault(eit1 => eit1.Name.Equals(eitn.Name, StringComparison.InvariantCultureIgnoreCase));
			return eit;
		}

		/// <summary>
		/// Package handling matches FindEnumeratedType: an absent or IsNone package searches the
		/// type model's Classes, while an unknown named package gives null.
		/// </summary>
		ModellingEngine.Class FindClass(Ast.ClassName cln)
		{
			EnsureModelContext(cln); // Class name without model name must appear in model context

			ModellingEngine.Package pkg = null;
			if (cln.PackageName != null)
			{
				pkg = FindPackage(cln.PackageName);
				if (pkg == null && !cln.PackageName.IsNone)
					return null;
			}

			IEnumerable<ModellingEngine.Class> enumCla;
			if (pkg == null)
				enumCla = m_scrses.ExecutionContext.TypeModelOrIndirect.Classes;
			else
				enumCla = pkg.Classes;

			ModellingEngine.Class cla = enumCla.FirstOrDefault(cla1 => cla1.Name.Equals(cln.Name, StringComparison.InvariantCultureIgnoreCase));
			return cla;
		}

		ModellingEngine.Property FindProperty(ModellingEngine.Class clOwner, Ast.PropertyName propn)
		{
			return (ModellingEngine.Property)FindFeatureImpl(clOwner.AllProperties, propn);
		}

		ModellingEngine.Attribute FindAttribute(ModellingEngine.Class clOwner, Ast.AttributeName attn)
		{
			return (ModellingEngine.Attribute)FindFeatureImpl(clOwner.AllAttributes, attn);
		}

		ModellingEngine.SemiAssociation FindSemiAssociation(ModellingEngine.Class clOwner, Ast.SemiAssociationName sason)
		{
			return (ModellingEngine.SemiAssociation)FindFeatureImpl(clOwner.AllSemiAssociations, sason);
		}

		/// <summary>
		/// The association is reached through the matching semi-association's Association property,
		/// so the name given is matched against semi-association names rather than association
		/// names.
		/// </summary>
		ModellingEngine.Association FindAssociation(ModellingEngine.Class clOwner, Ast.AssociationName ason)
		{
			ModellingEngine.SemiAssociation saso = clOwner.AllSemiAssociations.FirstOrDefault(sasoFind => sasoFind.Name.Equals(ason.Name, StringComparison.InvariantCultureIgnoreCase));
			if (saso == null)
				return null;
			return saso.Association;
		}

		/// <summary>
		/// If several features share a name that differs only in case, the first in the
		/// collection's order is returned. Callers cast the result to the expected feature kind.
		/// </summary>
		ModellingEngine.Feature FindFeatureImpl(IEnumerable<ModellingEngine.Feature> feas, Ast.FeatureName fean)
		{
			ModellingEngine.Feature fea = feas.FirstOrDefault(fea1 => fea1.Name.Equals(fean.Name, StringComparison.InvariantCultureIgnoreCase));
			return fea;
		}

		#endregion

		#region Load/Store Scripting Types from/to Type Model

		/// <summary>
		/// The string is created by the context Model, so a model must be in context; how the text
		/// is spread over the languages is up to that model.
		/// </summary>
		ModellingEngine.MultilingualString NewMultilingualString(string str)
		{
			ModellingEngine.MultilingualString mlstr = m_scrses.ExecutionContext.Model.NewMultilingualString(str);
			return mlstr;
		}

		ModellingEngine.MultilingualString NewMultilingualString(Ast.Dictionary dic)
		{
			ModellingEngine.MultilingualString mlstr = m_scrses.ExecutionContext.Model.NewMultilingualString();
			LoadMultilingualString(mlstr, dic);
			return mlstr;
		}

		/// <summary>
		/// A null or empty dictionary leaves the string unchanged. A single entry with an empty key
		/// applies its value to every language without checking. In any other case, the keys must
		/// equal the string's language names exactly, using case-sensitive Contains, or an
		/// InvalidOperationException is thrown. For example, with languages en and fr, {en:"Hi"}
		/// fails as missing fr, and {en:"Hi", de:"Hallo"} fails as unexpected de.
		/// </summary>
		void LoadMultilingualString(ModellingEngine.MultilingualString mlstr, Ast.Dictionary dic)
		{
			if (dic == null || dic.Count == 0)
			{ }
			else
			{
				if (dic.Count == 1 && dic.ElementAt(0).Key == string.Empty)
				{ }
				else
				{
					IEnumerable<string> strsLangNames = from lang in mlstr.Languages select lang.Name;
					IEnumerable<string> strsKeys = dic.Keys;

					// There should be only language codes in the keys
					string strKeyErr = strsKeys.FirstOrDefault(strKey => !strsLangNames.Contains(strKey));
					if (strKeyErr != null)
						throw new InvalidOperationException("Unexpected language name: " + strKeyErr);

					// The keys should be all the same
					string strLangErr = strsLangNames.FirstOrDefault(strLangName => !strsKeys.Contains(strLangName));
					if (strLangErr != null)
						throw new InvalidOperationException("Missing language name: " + strLangErr);
				}

				// After validation, a single entry is either the empty-key entry or the only
				// language's own key. In both cases its value goes to every localized string, and
				// each value is cast to string.
				if (dic.Count == 1)
				{
					foreach (ModellingEngine.LocalizedString lstr in mlstr)
						lstr.Value = (string)dic.ElementAt(0).Value;
				}
				else
				{
					foreach (ModellingEngine.LocalizedString lstr in mlstr)
						lstr.Value = (string)dic[lstr.Language.Name];
				}
			}
		}

		#endregion

		/// <summary>
		/// Returns the sign-style result of CompareTo: negative, zero or positive. Both operands
		/// must already hold the CLR type that matches the data type, or the cast throws. Text and
		/// Identifier use string.CompareTo, which compares by the current culture rather than
		/// ordinally. Dictionaries and data types not listed are rejected with exceptions.
		/// </summary>
		int CompareValues(object oLeft, object oRight, SimpleDataTypeInfo sdatyi)
		{
			if (sdatyi.IsDictionary)
				throw new InvalidOperationException("Can't compare dictionaries.");

			switch (sdatyi.DataType)
			{
				case ScriptingDataType.Boolean:     return ((bool)oLeft    ).CompareTo((bool)oRight);
				case ScriptingDataType.Number:      return ((decimal)oLeft ).CompareTo((decimal)oRight);
				case ScriptingDataType.Time:        return ((DataTypes.FuzzyDateTime)oLeft).CompareTo((DataTypes.FuzzyDateTime)oRight);
				case ScriptingDataType.Text:        return ((string)oLeft  ).CompareTo((string)oRight);
				case ScriptingDataType.Identifier:  return ((string)oLeft  ).CompareTo((string)oRight);
				case ScriptingDataType.Version:     return ((ModellingEngine.VersionInfo)oLeft).CompareTo((ModellingEngine.VersionInfo)oRight);
				default: throw new ArgumentOutOfRangeException("DataType");
			}
		}
	}
}
