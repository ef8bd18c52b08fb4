using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>Individual who writes or otherwise contributes to documents in a corpus.
    /// Retains all their documents authored upon deletion of any one of them.</summary>
    public class Author : CorpusElement
    {
        #region Constants

        /// <summary>
        /// Its presence switches ParseFullName to the "Family, Given" form.
        /// </summary>
        public const string FullNameSeparator = ",";

        #endregion

        /// <summary>Retrieves all their documents residing in the owning corpus.</summary>
        public CorpusElementCollection<Document> AllDocuments { get; } = [];
        /// <summary>
        /// The documents of the element that are active in the corpus, in a new collection on every call.
        /// </summary>
        public CorpusElementCollection<Document> ActiveDocuments => new(AllDocuments.Where(Owner.ActiveDocuments.Contains));


        #region Lifecycle

        /// <summary>Constructs an author item.</summary>
        /// <param name="corOwner">Owning corpus.</param>
        /// <param name="iId">Value of Id.</param>
        /// <param name="strGivenName">Value of GivenName.</param>
        /// <param name="strFamilyName">Value of FamilyName.</param>
        /// <remarks>Special constructor for CorpusElementCollection&lt;Author&gt;.</remarks>
        internal Author(Corpus corOwner, int iId, string strGivenName, string strFamilyName) : base(corOwner, iId)
        {
            // These assignments go through the property setters, so validation and uniqueness
            // checks already run at construction. GivenName must not conflict with an existing
            // author's full name.
            GivenName = strGivenName;
            FamilyName = strFamilyName;
            Nickname = string.Empty;
            DateOfBirth = FuzzyDateTime.Empty;
            Organisation = string.Empty;
            URL = string.Empty;
            Description = string.Empty;
        }

        #endregion

        #region Exposed property: GivenName

        private string m_strGivenName;

        /// <summary>Retrieves the author's given names (often referred to as first names).</summary>
        /// <remarks>The value of this property is represented as {0} in CorpusElementKind.Author.Properties.Name.</remarks>
        public string GivenName
        {
            // Property not to be initialised when declared, but in the ctor.

            get
            {
                return m_strGivenName;
            }

            set
            {
                // A given name is required (1 to 128 characters), while a family name may be
                // empty.
                PropertyValidator.ValidatePropertyString("GivenName", value, 1, 128);

                // The candidate full name is built from the incoming given name and the current
                // family name. It is compared with every other author in the corpus, and this
                // author is excluded so it never conflicts with itself.
                PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(value, FamilyName), 1, 128,
                                                               Owner.AllAuthors
                                                                    .Where(au => au != this)
                                                                    .Select(au => au.FullName));

                m_strGivenName = value;
            }
        }

        #endregion

        #region Exposed property: FamilyName

        private string m_strFamilyName;

        /// <summary>Retrieves the author's family names (often referred to as last names).</summary>
        /// <remarks>The value of this property is represented as {1} in CorpusElementKind.Author.Properties.Name.</remarks>
        public string FamilyName
        {
            // Property not to be initialised when declared, but in the ctor.

            get
            {
                return m_strFamilyName;
            }

            set
            {
                PropertyValidator.ValidatePropertyString("FamilyName", value, 0, 128);

                // Same rule as GivenName, but built from the current given name and the incoming
                // family name.
                PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(GivenName, value), 1, 128,
                                                               Owner.AllAuthors
                                                                    .Where(au => au != this)
                                                                    .Select(au => au.FullName));

                m_strFamilyName = value;
            }
        }

        #region Exposed property: FullName

        /// <summary>Retrieves the author's full name (GivenName + ' ' + FamilyName). Settable.</summary>
        public string FullName
        {
            get
            {
                // With no family name, only the given name is returned, with no trailing space.
                if (FamilyName != string.Empty)
                {
                    return ComposeGivenAndFamilyNames(GivenName, FamilyName);
                }

                return GivenName;
            }

            set
            {
                (string strGivenName, string strFamilyName) tplParsedFullName = ParseFullName(value);

                // Both parts are null only when the text held more than one separator. The value
                // is then ignored silently and nothing changes.
                if (tplParsedFullName.strGivenName == null && tplParsedFullName.strFamilyName == null)
                {
                    return;
                }

                // Both parts and the new pair as a whole are checked before either part changes,
                // so no mixed pair (new family, old given) is checked and a refused name leaves
                // the author as it was.
                PropertyValidator.ValidatePropertyString("GivenName", tplParsedFullName.strGivenName, 1, 128);
                PropertyValidator.ValidatePropertyString("FamilyName", tplParsedFullName.strFamilyName, 0, 128);
                PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(tplParsedFullName.strGivenName, tplParsedFullName.strFamilyName), 1, 128,
                                                               Owner.AllAuthors
                                                                    .Where(au => au != this)
                                                                    .Select(au => au.FullName));

                m_strFamilyName = tplParsedFullName.strFamilyName;
                m_strGivenName = tplParsedFullName.strGivenName;
            }
        }

        #endregion

        #endregion

        #region Exposed property: Nickname

        private string m_strNickname;

        /// <summary>Retrieves or sets the nickname of the item.</summary>
        public string Nickname
        {
            // Property not to be initialised when declared, but in the ctor.

            get
            {
                return m_strNickname;
            }

            set
            {
                PropertyValidator.ValidatePropertyString("Nickname", value, 0, 128);

                m_strNickname = value;
            }
        }

        #endregion

        #region Exposed property: VisibleName

        /// <summary>Retrieves the read-only string to display to the user: the nickname if any, otherwise the full name.</summary>
        public string VisibleName
        {
            get
            {
                // An empty nickname falls back to the full name.
                return (Nickname != string.Empty ? Nickname : FullName);
            }
        }

        #endregion

        #region Exposed property: Gender

        private OptionItem m_opiGender;

        /// <summary>
        /// Retrieves or sets the gender of the author amongst the list of genders exposed in Corpus.GendersOptionList. May be null.
        /// </summary>
        public OptionItem Gender
        {
            get => m_opiGender;


            set
            {
                // The value must be one of Corpus.GendersOptionList; null is allowed.
                Validation.ValidatePropertyOptionItem(nameof(Gender), value, true, Owner.GendersOptionList);

                m_opiGender = value;
            }
        }
        #endregion

        #region Exposed property: DateOfBirth

        private FuzzyDateTime m_fdtDateOfBirth;

        /// <summary>
        /// Retrieves or sets the date of birth of the author.
        /// </summary>
        public FuzzyDateTime DateOfBirth
        {
            get => m_fdtDateOfBirth;


            set
            {
                m_fdtDateOfBirth = value;
            }
        }

        #endregion

        #region Exposed property: Organisation

        private string m_strOrganisation;

        /// <summary>
        /// Retrieves or sets the name of the organisation the author is affiliated with.
        /// </summary>
        public string Organisation
        {
            get => m_strOrganisation;

            set
            {
                PropertyValidator.ValidatePropertyString("Organisation", value, 0, 1024);
                m_strOrganisation = value;
            }
        }

        #endregion

        #region Exposed property: Country

        private OptionItem m_opiCountry;

        /// <summary>
        /// Retrieves or sets the country of the author, amongst the list of countries exposed in Corpus.CountriesOptionList. May be null.
        /// </summary>
        public OptionItem Country
        {
            get => m_opiCountry;


            set
            {
                // The value must be one of Corpus.CountriesOptionList; null is allowed.
                Validation.ValidatePropertyOptionItem(nameof(Country), value, true, Owner.CountriesOptionList);

                m_opiCountry = value;
            }
        }

        #endregion

        #region Exposed property: URL

        private string m_strURL;

        /// <summary>Retrieves or sets the URL associated with the author.</summary>
        public string URL
        {
            // Property not to be initialised when declared, but in the ctor.

            get
            {
                return m_strURL;
            }

            set
            {
                // The flag allows an empty URL.
                PropertyValidator.ValidatePropertyUrl("URL", value, true);

                m_strURL = value;
            }
        }

        #endregion

        #region Exposed property: Description

        private string m_strDescription;

        /// <summary>Retrieves or sets the verbal description of the object.</summary>
        public string Description
        {
            // Property not to be initialised when declared, but in the ctor.

            get
            {
                return m_strDescription;
            }

            set
            {
                PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);

                m_strDescription = value;
            }
        }

        #endregion

        #region Exposed property: LinkedAgents

        /// <summary>Retrieves a read-only list of the linked agents.</summary>
        /// <remarks>Items are only reference-stored to the owning corpus' embedded context : therefore they can be removed without violating the CE principle.</remarks>
        public IReadOnlyList<Agent> LinkedAgents
        {
            get
            {
                return m_agsLinked;
            }
        }

        private readonly List<Agent> m_agsLinked = [];

        #endregion

        #region Implementations

        public override CorpusElementKind ElementKind => CorpusElementKind.Author;

        public override string TypePrefix => "AU";

        public override string SimpleText => FullName;

        public override bool IsActive => Owner.ActiveAuthors.Contains(this);

        #endregion

        #region Queries

        /// <summary>Returns whether the item contains the specified text.</summary>
        /// <param name="strText">The specified text.</param>
        /// <param name="bIncludeAllProperties">Whether to limit search to the sole key properties or to include all of them.</param>
        /// <param name="bIncludeRelatedItems">Whether to also search between related items.</param>
        /// <returns></returns>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Key properties (given, family and nickname) are always searched, ignoring case. The
            // remaining properties are searched only when bIncludeAllProperties is set.
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))
            {
                return true;
            }

            if (GivenName.Contains(strText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (FamilyName.Contains(strText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (Nickname.Contains(strText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (bIncludeAllProperties)
            {
                // Gender and Country may be null, and are then skipped.
                if (Gender != null && Gender.Name.Contains(strText, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                if (Organisation.Contains(strText, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                if (Country != null && Country.Name.Contains(strText, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                if (Description.Contains(strText, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        #endregion

        #region Comaparison

        /// <summary>Merges the given authors into this one.</summary>
        public void Merge(IEnumerable<Author> aus)
        {
            MergeItems(aus, Owner.AllAuthors);
        }

        #endregion

        #region Linked agents

        /// <summary>Adds an agent to the authors' corpus-wise collection of agents.</summary>
        /// <param name="ag"></param>
        public void AddLinkedAgent(Agent ag)
        {
            // Linking needs an embedded context. Without one this throws before the agent itself
            // is checked.
            PropertyValidator.ValidatePropertyObject("EmbeddedContext", Owner.EmbeddedContext, false);

            // The agent must come from the corpus' embedded context. Repeated adds are ignored, so
            // each agent appears at most once.
            Validation.ValidatePropertyItem(nameof(ag), ag, false, Owner.EmbeddedContext.Agents);

            if (m_agsLinked.Contains(ag))
            {
                return;
            }

            m_agsLinked.Add(ag);
        }

        /// <summary>Removes an agent from the authors' corpus-wise collection of agents.</summary>
        /// <param name="ag"></param>
        public void RemoveLinkedAgent(Agent ag)
        {
            // Removing an agent that isn't linked is a no-op.
            if (!m_agsLinked.Contains(ag))
            {
                return;
            }

            m_agsLinked.Remove(ag);
        }

        /// <summary>Clears the entire collection of linked agents.</summary>
        public void ClearLinkedAgents()
        {
            m_agsLinked.Clear();
        }

        #endregion

        #region Document memberships

        /// <summary>Adds a document to the corpus-wise collection of all the documents.</summary>
        public void AddDocument(Document doc)
        {
            // The document must belong to the owning corpus. Adding one that is already present is
            // a no-op.
            Validation.ValidatePropertyItem("doc", doc, false, Owner.AllDocuments);

            if (AllDocuments.Contains(doc))
            {
                return;
            }

            AllDocuments.Add(doc);
        }

        /// <summary>Removes a document from the corpus-wise collection of all the documents.</summary>
        public void RemoveDocument(Document doc)
        {
            if (!AllDocuments.Contains(doc))
            {
                return;
            }

            AllDocuments.Remove(doc);
        }

        /// <summary>Removes all documents from the corpus-wise collection of all the documents.</summary>
        public void RemoveAllDocument()
        {
            // ToList takes a snapshot, because RemoveDocument changes AllDocuments while it is
            // being enumerated.
            AllDocuments.ToList().ForEach(RemoveDocument);
        }

        #endregion

        #region FullName parsing

        /// <summary>Parses a full name into given and family names.</summary>
        /// <param name="strFullName">The full name.</param>
        /// <param name="fnpm">Governing formatting rule.</param>
        /// <returns>The parsed tuple of given name, family name.</returns>
        public static (string strGivenName, string strFamilyName) ParseFullName(string strFullName, FullNameParseMode fnpm = FullNameParseMode.Default)
        {
            // Null or empty input yields two empty strings, not nulls, so callers don't see it as
            // a separator error.
            if (string.IsNullOrEmpty(strFullName))
            {
                return (string.Empty, string.Empty);
            }

            string[] astrNames;

            // The comma form is "Family, Given". For example, "Roe, Ann" gives ("Ann", "Roe").
            // Each part is trimmed, so spaces around the comma don't matter.
            if (strFullName.Contains(FullNameSeparator))
            {
                astrNames = strFullName.Split([FullNameSeparator], StringSplitOptions.None);
                // More than one comma can't be split into two names. Default yields (null, null),
                // which callers treat as "unparseable".
                if (astrNames.Length != 2)
                {
                    return (default, default);
                }

                astrNames = astrNames.Select(str => str.Trim()).ToArray();

                return (astrNames[1], astrNames[0]);
            }

            // A single word with no comma is taken as the given name only.
            if(!strFullName.Contains(' '))
            {
                return (strFullName, string.Empty);
            }

            // RemoveEmptyEntries collapses runs of spaces, so "Ann  Roe" still gives two names.
            astrNames = strFullName.Split([' '], StringSplitOptions.RemoveEmptyEntries);
            astrNames = astrNames.Select(str => str.Trim()).ToArray();

            string strGivenName;
            string strFamilyName;

            int iNameCount = astrNames.Length;

            switch (iNameCount)
            {
            case 0:
                strGivenName = string.Empty;
                strFamilyName = string.Empty;
                break;

            case 1:
                strGivenName = astrNames[0];
                strFamilyName = string.Empty;
                break;

            case 2:
                strGivenName = astrNames[0];
                strFamilyName = astrNames[1];
                break;

            case 3:
                // A lower-case second word marks a family-name particle that belongs with the last
                // word. "Aa bb Cc" gives ("Aa", "bb Cc"). Otherwise the parse mode decides which
                // side takes the middle word.
                if (char.IsLower(astrNames[1].First()))
                {
                    strGivenName = astrNames[0];
                    strFamilyName = astrNames[1] + ' ' + astrNames[2];
                }
                else
                {
                    // Default gives "Aa Bb Cc" → ("Aa Bb", "Cc"). FavourMultipleFamilyNames gives
                    // ("Aa", "Bb Cc").
                    switch (fnpm)
                    {
                    case FullNameParseMode.Default:
                        strGivenName = astrNames[0] + ' ' + astrNames[1];
                        strFamilyName = astrNames[2];
                        break;

                    case FullNameParseMode.FavourMultipleFamilyNames:
                        strGivenName = astrNames[0];
                        strFamilyName = astrNames[1] + ' ' + astrNames[2];
                        break;

                    default:
                        throw new InvalidOperationException($"Unknown full name parse mode '{fnpm}'.");
                    }
                }
                break;

            case 4:
                // In four words, a lower-case second or third word keeps only the first word as
                // the given name. "Aa Bb cc Dd" → ("Aa", "Bb cc Dd"). With no particle, the words
                // split two and two.
                if (char.IsLower(astrNames[1].First()))
                {
                    strGivenName = astrNames[0];
                    strFamilyName = astrNames[1] + ' ' + astrNames[2] + ' ' + astrNames[3];
                }
                else if (char.IsLower(astrNames[2].First()))
                {
                    strGivenName = astrNames[0];
                    strFamilyName = astrNames[1] + ' ' + astrNames[2] + ' ' + astrNames[3];
                }
                else
                {
                    strGivenName = astrNames[0] + ' ' + astrNames[1];
                    strFamilyName = astrNames[2] + ' ' + astrNames[3];
                }
                break;

            // Five or more words always put the last two in the family name. "Aa Bb Cc Dd Ee" →
            // ("Aa Bb Cc", "Dd Ee").
            default:    // > 4
                strGivenName = string.Join(" ", astrNames.Take(iNameCount - 2));
                strFamilyName = astrNames[iNameCount - 2] + ' ' + astrNames[iNameCount - 1];
                break;
            }

            return (strGivenName, strFamilyName);
        }

        /// <summary>
        /// With an empty family name, only the given name is returned, as FullName gives it. The
        /// uniqueness checks in the setters compare this composed form.
        /// </summary>
        private static string ComposeGivenAndFamilyNames(string strGivenName, string strFamilyName)
        {
            return strFamilyName != string.Empty ? strGivenName + ' ' + strFamilyName : strGivenName;
        }

        #endregion

        #region Operations

        protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
        {
            // The sources are copied to a list first, because each au.Delete() removes that author
            // from Owner.AllAuthors. That collection may be the very sequence being merged.
            List<Author> ausSources = itsSources.Cast<Author>().ToList();

            foreach (Author au in ausSources)
            {
                // Merge author-document associations...

                IEnumerable<Document> docsRedundant = au.AllDocuments.Where(doc => !AllDocuments.Contains(doc));
                foreach (Document doc in docsRedundant)
                {
                    this.AddDocument(doc);
                }

                // The source author is deleted only after its documents have moved here, so no
                // document loses its author.
                au.Delete();
            }
        }


        protected override void DeleteImpl()
        {
            Owner.AllAuthors.Remove(this);
        }

        #endregion

    }
}
