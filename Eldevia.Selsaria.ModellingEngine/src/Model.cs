/*
 * Abstract base for models. It holds identity (a GUID plus a version), a multilingual name and
 * description, languages with one default, tags, an identifier generator, and an optional
 * persister and seal manifest. Each multilingual string keeps entries per language, so adding or
 * deleting a language walks GetMultilingualStrings and adds or removes that language's entry in
 * each string. Most mutators call AvoidIfSealed first and throw once a seal manifest is attached.
 * Subclasses supply the elements, validation and the search body, and may extend
 * GetMultilingualStrings. Equality rests only on GUID and version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace Eldevia.Selsaria.ModellingEngine
{
    public abstract class Model
    {
        public abstract string Kind { get; }

        public string Guid
        { 
            get
            {
                return m_strGuid;
            }
        }

		public virtual long Digest
		{
			get
			{
				// The code folds in the GUID, version, name and description, then each language
				// digest and tag digest in collection order, multiplying by 23 before each
				// addition. Reordering languages or tags therefore changes the result.
				long lCode = 17L;

				lCode = lCode * 23L + CryptoUtils.GetHash(Guid);
				lCode = lCode * 23L + CryptoUtils.GetHash(Version);
				lCode = lCode * 23L + CryptoUtils.GetHash(NameML);
				lCode = lCode * 23L + CryptoUtils.GetHash(DescriptionML);
				foreach (var lang in Languages)
					lCode = lCode * 23L + lang.Digest;
				foreach (var ta in Tags)
					lCode = lCode * 23L + ta.Digest;
				
				return lCode;
			}
		}

        public MultilingualString NameML
        { 
            get
            {
                return m_mlstrName;
            }
            
            set
            {
                AvoidIfSealed();
                SemanticsChecker.ValidateMultiIdentifierProperty(this, value, 1, 256);
                
                if (value == m_mlstrName)
                    return;

                // The setter keeps the existing m_mlstrName object and calls AssignFrom on it
                // rather than replacing the field, so the object yielded by GetMultilingualStrings
                // stays the same instance.
                m_mlstrName.AssignFrom(value);
            }
        }
        
        public string Name
        { 
            get
            {
                // Name is the default-language view of NameML. Writing it changes only that one
                // entry and leaves the other languages alone.
                return NameML[DefaultLanguage].Value;
            }
            
            set
            {
                AvoidIfSealed();
                SemanticsChecker.ValidateIdentifierProperty(value, 1, 256);
                
                if (value == NameML[DefaultLanguage].Value)
                    return;
                        
                NameML[DefaultLanguage].Value = value;
            }
        }

        public VersionInfo Version
        { 
            get
            {
                return m_ver;
            }
            
            set
            {
                AvoidIfSealed();
                SemanticsChecker.ValidateNewModelVersion(this, value);
                
                if (value == m_ver)
                    return;
                
                m_ver = value;
            }
        }

        public string AsText
        { 
            get
            {
                return Name + " version " + Version.AsText;
            }
        }

        public MultilingualString DescriptionML
        { 
            get
            {
                return m_mlstrDescription;
            }
            
            set
            {
                AvoidIfSealed();
                SemanticsChecker.ValidateMultilingualStringProperty(value, 0, 4000);
                
                if (value == m_mlstrDescription)
                    return;

                m_mlstrDescription.AssignFrom(value);
            }
        }
        
        public string Description
        { 
            get
            {
                return DescriptionML[DefaultLanguage].Value;
            }
            
            set
            {
                AvoidIfSealed();
                SemanticsChecker.ValidateStringProperty(value, 0, 4000);
                
                if (value == DescriptionML[DefaultLanguage].Value)
                    return;
                                        
                DescriptionML[DefaultLanguage].Value = value;
            }
        }

        public bool IsSealed
        { 
            get
            {
                // A model counts as sealed exactly when a seal manifest is attached. Since the
                // manifest's setter is internal, sealing happens only from inside this assembly.
                return SealManifest != null;
            }
        }

        //Provides access to the identity generator's last identity.
        internal int LastId
        { 
            get
            {
                return m_idgen.LastId;
            }
            set
            {
                m_idgen.LastId = value;
            }
        }

        public ModelPersister Persister
        { 
            get
            {
                return m_per;
            }
            internal set
            {
                m_per = value;
            }
        }

        public SealManifest SealManifest
        { 
            get
            {
                return m_seal;
            }
            internal set
            {
                m_seal = value;
            }
        }

        public LanguageCollection Languages
        { 
            get
            {
                return m_langs;
            }
        }

        public Language DefaultLanguage
        { 
            get
            {
                return m_langDefault;
            }
            set
            {
                // Checks that the language is a part of this model before making it the default.
                SemanticsChecker.ValidateModelPartProperty(this, value, false);
                m_langDefault = value;
            }
        }
        
        public TagCollection Tags
        { 
            get
            {
                return m_tas;
            }
        }

        public abstract IEnumerable<ModelElement> ModelElements { get; }

        public IEnumerable<ModelPart> ModelParts
        {
            get
            {
                // Parts are yielded lazily in this order: languages, then tags, then the
                // subclass's model elements.
                foreach (var ml in Languages)
                    yield return ml;

                foreach (var ta in Tags)
                    yield return ta;

                foreach (var me in ModelElements)
                    yield return me;
            }
        }

        public MultilingualString NewMultilingualString()
        {
            return MultilingualString.FromEmpty(this);
        }

        public MultilingualString NewMultilingualString(string str)
        {
            return MultilingualString.FromStringAll(this, str);
        }

        public MultilingualString NewMultilingualString(params string[] strs)
        {
            // Exactly one string per language is required. For a model with two languages, passing
            // three strings throws. Each string goes, by position, to the i-th localized entry of
            // a fresh empty multilingual string.
            if (strs.Length != Languages.Count)
                throw new SemanticsException($"The model has {Languages.Count} languages, but {strs.Length} strings were provided.");

            var mlstr = MultilingualString.FromEmpty(this);

            for (int i = 0; i < strs.Length; i++)
                mlstr.ElementAt(i).Value = strs[i];

            return mlstr;
        }

        public Language AddNewLanguage(string strName, string strDescription)
        {
            return AddNewLanguage(strName, NewMultilingualString(strDescription));
        }

        public Language AddNewLanguage(string strName, MultilingualString mlstrDescription)
        {
            AvoidIfSealed();
            NamespaceChecker.ValidateLanguage(this, null, strName);
            
            // The language gets its identifier from the shared generator. Only after it is in the
            // collection does every existing multilingual string receive an entry for it.
            // Name-like strings copy their default-language text so that names never start out
            // empty; all other strings get an empty entry.
            var lang = Language.Create(this, GetNewId(), strName, mlstrDescription);
            m_langs.Add(lang);
			foreach (var tuple in GetMultilingualStrings())
			{
				var mlstr = tuple.Item1;
				var bIsName = tuple.Item2;
				mlstr.AddLocalizedString(lang, bIsName ? mlstr.DefaultLocalizedString.Value : string.Empty);
			}
            return lang;
        }

        public void DeleteLanguage(Language lang)
        {
            AvoidIfSealed();
            SemanticsChecker.ValidateModelPartProperty(this, lang, false);

            // The language is removed from every multilingual string first and only then dropped
            // from the collection by its key.
            if (lang.IsDefault)
                throw new SemanticsException("The default language cannot be deleted.");

            foreach (var tuple in GetMultilingualStrings())
			{
				var mlstr = tuple.Item1;
				mlstr.RemoveLocalizedString(lang);
			}

            m_langs.Remove(lang.Key);
        }

        public Language FindLanguage(string strNameOrPrefix)
        {                
            SemanticsChecker.ValidateIdentifierProperty(strNameOrPrefix, 1, 256);
            
            // An exact case-insensitive name match is tried first, then the first name starting
            // with the text. For example, "en" with languages en_GB and en_US returns whichever
            // comes first in the collection. Returns null when nothing matches.
            var lang = Languages.FirstOrDefault(lang => lang.Name.Equals(strNameOrPrefix, StringComparison.InvariantCultureIgnoreCase));
            if (lang == null) lang = Languages.FirstOrDefault(lang => lang.Name.StartsWith(strNameOrPrefix, StringComparison.InvariantCultureIgnoreCase));

            return lang;
        }

        public Tag AddNewTag(string strName)
        {
            return AddNewTag(NewMultilingualString(strName));
        }

        public Tag AddNewTag(MultilingualString mlstrName)
        {
            AvoidIfSealed();
            NamespaceChecker.ValidateTag(this, null, mlstrName);
            
            var ta = Tag.Create(this, GetNewId(), mlstrName); 
            m_tas.Add(ta);
            return ta;
        }

        public void DeleteTag(Tag ta)
        {
            AvoidIfSealed();
            SemanticsChecker.ValidateModelPartProperty(this, ta, false);
			
            // The tag is unapplied everywhere before it leaves the collection, so nothing is left
            // pointing to a removed tag.
            ta.UnApplyAll();
            m_tas.Remove(ta.Key);
        }

        public Tag FindTag(string strName)
        {
            SemanticsChecker.ValidateIdentifierProperty(strName, 1, 256);
            
            // Compares against each tag's default-language name, ignoring case, and returns null
            // when there is no match.
            return Tags.FirstOrDefault(ta => ta.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
        }

        public FullTextSearchResults FullTextSearch(string strText, SearchTarget schtg, TextMatchMode txmm, bool bCaseSensitive)
        {
            // The results object is created first. The subclass then fills it using a match
            // function chosen from the text mode and the case flag.
            var ftsr = new FullTextSearchResults(this, strText, schtg, txmm, bCaseSensitive);
            FullTextSearchImpl(ftsr, strText, schtg, SearchUtils.GetTextMatchFunction(txmm, bCaseSensitive));
            return ftsr;
        }

        public abstract ValidationResults Validate();

        protected abstract void FullTextSearchImpl(FullTextSearchResults ftsr, string strText, SearchTarget schtg, Func<string, string, bool> bFuncMatch);
        
        internal const string KeySeparator = ":";

        internal Model(string strGuid, VersionInfo ver)
        {
            SemanticsChecker.ValidateGuidProperty(strGuid, false);

            // Name, description, default language and seal all start out null.
            // CreateEmptyMultilingualStrings has to run before CreateDefaultLanguage:
            // GetMultilingualStrings skips a null name or description, so otherwise those strings
            // would get no entry for the default language.
            m_per = null;
            m_idgen = new IdGenerator();
            m_langs = new LanguageCollection();
            m_tas = new TagCollection();
            m_strGuid = strGuid;
            m_ver = ver;
            m_mlstrName = null;
            m_mlstrDescription = null;
            m_seal = null;
            m_langDefault = null;
        }

        public override string ToString()
        {
            return GetType().Name + " " + Guid + " " + Name + " " + Version.ToString();
        }

        public override int GetHashCode()
        {
        	// Hashes the same two values that Equals compares, so equal models share a hash code.
        	return HashCode.Combine(Guid, Version);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // The as cast yields null for any object that is not a Model, so Equals returns false
            // for it.
            return Equals(obj as Model);
        }

        public bool Equals(Model mo)
        {
            if (mo == null)
                return false;

            return Guid == mo.Guid && Version == mo.Version;
        }

        public static bool operator ==(Model mo1, Model mo2)
        {
            // See if both are null, or the same instance;
            if (object.ReferenceEquals(mo1, mo2))
            {
                return true;
            }

            // See if one is null (but not both)
            if (((object)mo1 == null) || ((object)mo2 == null))
            {
                return false;
            }

            // Else, call Equals for actual check.
            return mo1.Equals(mo2);
        }

        public static bool operator !=(Model mo1, Model mo2)
        {
            return ! (mo1 == mo2);
        }

        internal Tag LoadTag(int iId, MultilingualString mlstrName)
        {
            AvoidIfSealed();
            NamespaceChecker.ValidateTag(this, null, mlstrName);

            // Tag.Load hands back a tag in loading state. The flag is cleared only once the tag is
            // in the collection.
            var ta = Tag.Load(this, iId, mlstrName); 
            m_tas.Add(ta);
            ta.IsLoading = false;
            return ta;
        }

        internal void AvoidIfSealed()
        {
            if (IsSealed)
                throw new SemanticsException("This model is sealed, so the required operation cannot be carried out.");
        } 

        internal int GetNewId()
        {
            return m_idgen.GetNewId();
        }

        internal void CreateDefaultLanguage()
        {
            CreateDefaultLanguage("en_GB", "English");
        }

        internal void CreateDefaultLanguage(string strName, string strDescription)
        {
            NamespaceChecker.ValidateLanguage(this, null, strName);
            
            // The language starts with a null description, is added and made the default, and then
            // every multilingual string gains an entry for it. Its own null description is skipped
            // by GetMultilingualStrings. The description is assigned last, once the language
            // exists to hold an entry.
            var lang = Language.Create(this, GetNewId(), strName, null);
            m_langs.Add(lang);
            lang.SetAsDefault();

			foreach (var tuple in GetMultilingualStrings())
			{
				var mlstr = tuple.Item1;
				var bIsName = tuple.Item2;
				mlstr.AddLocalizedString(lang, bIsName ? mlstr.DefaultLocalizedString.Value : string.Empty);
			}

            lang.DescriptionML = MultilingualString.FromStringAll(this, strDescription);
        }

        internal void CreateEmptyMultilingualStrings()
        {
            m_mlstrName = MultilingualString.FromEmpty(this);
            m_mlstrDescription = MultilingualString.FromEmpty(this);
        }

        internal Language LoadLanguage(int iId, string strName, MultilingualString mlstrDescription)
        {
            AvoidIfSealed();
            NamespaceChecker.ValidateLanguage(this, null, strName);

            // The language is marked as loaded only after it has joined the collection, in the
            // same way LoadTag handles tags.
            var lang = Language.Load(this, iId, strName, mlstrDescription);

            m_langs.Add(lang);
            lang.IsLoading = false;

            return lang;
        }

        /// <summary>
        /// Yields each multilingual string together with whether it is treated as a name. Language
        /// descriptions and tag names are flagged as names, as is NameML. The flag decides whether
        /// a new language's entry copies the default text or starts empty. Tag names are yielded
        /// without a null check, unlike the other strings.
        /// </summary>
        protected virtual IEnumerable<(MultilingualString multilingualString, bool isName)> GetMultilingualStrings()
        {
            if (NameML != null)
                yield return (NameML, true);
            if (DescriptionML != null)
                yield return (DescriptionML, false);
            foreach (var lang in Languages)
                if (lang.DescriptionML != null)
                    yield return (lang.DescriptionML, true);
            foreach (var ta in Tags)
                yield return (ta.NameML, true);
        }

        // Fields
        protected string m_strGuid;
        protected MultilingualString m_mlstrName;
        protected VersionInfo m_ver;
        protected MultilingualString m_mlstrDescription;
        protected ModelPersister m_per;
        protected SealManifest m_seal;
        protected LanguageCollection m_langs;
        protected Language m_langDefault;
        protected TagCollection m_tas;
        /// <summary>
        /// Languages, tags and subclass parts all draw identifiers from this single generator, so
        /// they share one sequence. LastId lets the saved position be restored.
        /// </summary>
        private readonly IdGenerator m_idgen;
    }
}
