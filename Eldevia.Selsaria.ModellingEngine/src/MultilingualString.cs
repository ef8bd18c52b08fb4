using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine;

/// <summary>
/// <para>Represents a multilingual string, that is an indexed collection of <see cref="LocalizedString"/> objects,
/// one for each specified language. In addition, a multilingual string has an associated model, which has a default language.
/// The default language is used whenever a string is required in absence of any specific language.</para>
/// </summary>
public class MultilingualString : IComparable, IComparable<MultilingualString>, IEnumerable<LocalizedString>
{
  public static MultilingualString FromEmpty(Model moOwner) => new MultilingualString(moOwner, moOwner.DefaultLanguage, string.Empty);
  public static MultilingualString FromString(Model moOwner, string str) => new MultilingualString(moOwner, moOwner.DefaultLanguage, str);
  public static MultilingualString FromString(Model moOwner, Language lang, string str) => new MultilingualString(moOwner, lang, str);
  /// <summary>
  /// Fills every language of the model with the same text, not only the default one.
  /// </summary>
  public static MultilingualString FromStringAll(Model moOwner, string str)
  {
    var mlstr = FromString(moOwner, str);
    foreach (var lstr in mlstr) lstr.Value = str;
    return mlstr;
  }

  private MultilingualString(Model moOwner, Language lang, string str)
  {
    EnsureValidModel(moOwner);

    // Checks that the language belongs to the owner model before it is used as a dictionary key
    // below.
    SemanticsChecker.ValidateModelPartProperty(moOwner, lang, false);

    OwnerModel = moOwner;
    m_dicLocalizedStrings = [];
    foreach (var l in OwnerModel.Languages)
      m_dicLocalizedStrings.Add(l.Name, new LocalizedString(l));
    // Only the given language gets the text; the others keep a fresh LocalizedString.
    m_dicLocalizedStrings[lang.Name].Value = str;
  }

  private readonly Dictionary<string, LocalizedString> m_dicLocalizedStrings;

  /// <summary>
  /// <para>Gets a string representation of the object.</para>
  /// </summary>
  /// <returns>The string representation in the model's default language.</returns>
  public override string ToString() => DefaultLocalizedString.ToString();

  /// <summary>
  /// <para>Converts the specified multilingual string into a regular string, using the default language.</para>
  /// </summary>
  /// <param name="mlstr">The multilingual string to convert.</param>
  public static explicit operator string(MultilingualString mlstr) => mlstr.DefaultLocalizedString.Value;

  /// <summary>
  /// <para>Compares this multilingual string to another object for equality. Instances of multilingual string types
  /// are compared iff they are of the same type and all their corresponding strings are equal.
  /// All other comparisons return <see langword="false"/>.</para>
  /// </summary>
  /// <param name="obj">The object to compare this type instance to.</param>
  /// <returns><see langword="true"/> if the two objects are equal, <see langword="false"/> otherwise.</returns>
  public override bool Equals(object obj)
  {
    // Null and objects of other types are never equal to a multilingual string.
    if (obj == null)
      return false;
    else if (!(obj is MultilingualString))
      return false;
    else {
      MultilingualString mlstr = (MultilingualString) obj;
      return Equals(mlstr);
    }
  }

  /// <summary>
  /// <para>Compares this multilingual string to another multilingual string.
  /// Two multilingual strings are equal if they are both empty or
  /// if they contain the same strings (case-insensitively) for the same languages.</para>
  /// </summary>
  /// <param name="mlstr">The multilingual string to compare.</param>
  /// <returns><see langword="true"/> if the two multilingual strings are equal, <see langword="false"/> otherwise.</returns>
  public bool Equals(MultilingualString mlstr)
  {
    if (mlstr is null)
      return false;

    // "" === ""
    if (IsEmpty && mlstr.IsEmpty)
      return true;

    // "" != x
    if (IsEmpty || mlstr.IsEmpty)
      return false;

    // a: l1: v1; l2: v2; ...; ln: vn | l1 | l2 | ... | ln
    // b: l'1: v'1; l'2: v'2; ...; l'n: v'n | l1 | l2 | ... | ln
    // The languages of the two strings don't necessarily match

    var cmp = StringComparison.InvariantCultureIgnoreCase;
    // Compares all languages at once as a single bundled string, ignoring case, so strings with
    // different language sets are unequal unless both are empty.
    return GetBundled().Equals(mlstr.GetBundled(), cmp);
  }

  /// <summary>
  /// <para>Compares this multilingual string to another multilingual string only considering languages in common.
  /// This may result in matching equality relying on different strings providing the string in a given common language is the same.</para>
  /// </summary>
  /// <param name="mlstr">The multilingual string to compare.</param>
  /// <returns><see langword="true"/> if the two multilingual strings are equal on a common language basis, <see langword="false"/> otherwise.</returns>
  public bool EqualsCommon(MultilingualString mlstr)
  {
    if (mlstr is null)
      return false;

    // "" === ""
    if (IsEmpty && mlstr.IsEmpty)
      return true;

    // "" != x
    if (IsEmpty || mlstr.IsEmpty)
      return false;

    // Only languages present in both strings count, so "en: Hi" and "en: hi; fr: Salut" compare
    // equal here.
    var strsCommonLanguages = Languages.Select(lang => lang.Name).Intersect(mlstr.Languages.Select(lang => lang.Name));

    var cmp = StringComparison.InvariantCultureIgnoreCase;
    return GetBundled(strsCommonLanguages).Equals(mlstr.GetBundled(strsCommonLanguages), cmp);
  }

  /// <summary>
  /// <para>Gets the hash code for the object.</para>
  /// </summary>
  /// <returns>A number that can be used as the hash code for the object.</returns>
  public override int GetHashCode() => IsEmpty ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(GetBundled());

  // GetBundled produces a string ordered by language name, so that the result does not depend on the order in which languages were added
  string GetBundled() => string.Join("; ", m_dicLocalizedStrings.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Value + "|" + kvp.Key));
  /// <summary>
  /// For example, en "Hi" and fr "Salut" bundle as "Hi|en; Salut|fr". Text containing "|" or "; "
  /// could make different contents bundle to the same string.
  /// </summary>
  string GetBundled(IEnumerable<string> strsCommonLanguages) => string.Join("; ", m_dicLocalizedStrings.Where(kvp => strsCommonLanguages.Contains(kvp.Key)).OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Value + "|" + kvp.Key));

  /// <summary>
  /// <para>Compares this multilingual string to another multilingual string for equality.
  /// All them same rules defined in <see cref="Equals(MultilingualString)"/> apply.</para>
  /// </summary>
  /// <param name="mlstr1">The first multilingual string to compare.</param>
  /// <param name="mlstr2">The second multilingual string to compare.</param>
  /// <returns><see langword="true"/> if the two multilingual strings are equal, <see langword="false"/> otherwise.</returns>
  public static bool operator ==(MultilingualString mlstr1, MultilingualString mlstr2)
  {
    // this implementation is required to support null sides
    if (ReferenceEquals(mlstr1, mlstr2))
      return true;
    // Covers exactly one null side; two nulls were already caught by the reference check.
    if (mlstr1 is null || mlstr2 is null)
      return false;
    return mlstr1.Equals(mlstr2);
  }

  /// <summary>
  /// <para>Compares this multilingual string to another multilingual string for inequality.
  /// All them same rules defined in <see cref="Equals(MultilingualString)"/> apply, except for inequality instead of equality.</para>
  /// </summary>
  /// <param name="mlstr1">The first multilingual string to compare.</param>
  /// <param name="mlstr2">The second multilingual string to compare.</param>
  /// <returns><see langword="true"/> if the two multilingual strings are not equal, <see langword="false"/> otherwise.</returns>
  public static bool operator !=(MultilingualString mlstr1, MultilingualString mlstr2) => !(mlstr1 == mlstr2);

  /// <summary>
  /// Null is not a MultilingualString, so it throws ArgumentException here too.
  /// </summary>
  public int CompareTo(object obj)
  {
    if (!(obj is MultilingualString))
      throw new ArgumentException("Cannot compare objects of different types.");
    else {
      MultilingualString mlstr = (MultilingualString) obj;
      // Ordering uses only the default-language text, so strings that are unequal under Equals can
      // compare as 0.
      return ((IComparable<MultilingualString>)this).CompareTo(mlstr);
    }
  }

  /// <summary>
  /// <para>Compares the value of the current instance with the specified multilingual string.
  /// The two instances are compared on the basis of their default localized string.</para>
  /// </summary>
  /// <param name="mlstr">The multilingual string to compare.</param>
  /// <returns>An integer that indicates the relative order of the objects being compared.
  /// The return value has these meanings:
  /// <list type="table">
  /// <listheader>
  /// <term>Value</term>
  /// <term>Meaning</term>
  /// </listheader>
  /// <item>
  /// <term>Less than zero</term>
  /// <term>This instance is less than other.</term>
  /// </item>
  /// <item>
  /// <term>Zero</term>
  /// <term>This instance is equal to other.</term>
  /// </item>
  /// <item>
  /// <term>Greater than zero</term>
  /// <term>This instance is greater than other.</term>
  /// </item>
  /// </list>
  /// </returns>
  public int CompareTo(MultilingualString mlstr) => DefaultLocalizedString.CompareTo(mlstr?.DefaultLocalizedString);

  /// <summary>
  /// <para>Gets a value indicating whether the multilingual string contains no character in any supported language.</para>
  /// </summary>
  public bool IsEmpty => this.All(lstr => lstr.IsEmpty);

  /// <summary>
  /// <para>Gets the model associated to the multilingual string.</para>
  /// </summary>
  public Model OwnerModel { get; }
  
  /// <summary>
  /// <para>Gets the languages supported by the multilingual string.</para>
  /// </summary>
  public IEnumerable<Language> Languages => m_dicLocalizedStrings.Keys.Select(str => OwnerModel.FindLanguage(str));

  /// <summary>
  /// <para>Gets the localized strings contained in the multilingual string.</para>
  /// </summary>
  public IEnumerable<LocalizedString> LocalizedStrings => m_dicLocalizedStrings.Values;

  /// <summary>
  /// <para>Gets the localized string in the default language.</para>
  /// </summary>
  public LocalizedString DefaultLocalizedString => m_dicLocalizedStrings[OwnerModel.DefaultLanguage.Name];

  /// <summary>
  /// <para>Gets the localized string in the specified language.</para>
  /// </summary>
  /// <param name="lang">The language identifying the localized string to obtain.</param>
  public LocalizedString this[Language lang] { get { LocalizedString.EnsureValidLanguage(lang); return m_dicLocalizedStrings[lang.Name]; } }

  /// <summary>
  /// <para>Gets the localized string with the specified language name.</para>
  /// </summary>
  /// <param name="strLanguageNameOrPrefix">The name or name prefix of the language identifying the localized string to obtain.</param>
  public LocalizedString this[string strLanguageNameOrPrefix] {
    // An exact language name wins; otherwise the first key starting with the prefix is used, in
    // dictionary order and case-sensitively, and null comes back when nothing matches.
    get {
      LocalizedString lstr;
      if (m_dicLocalizedStrings.TryGetValue(strLanguageNameOrPrefix, out lstr))
        return lstr;

      // since a prefix has been specified, then locate the first matching language name and use it
      return m_dicLocalizedStrings.FirstOrDefault(kvp => kvp.Key.StartsWith(strLanguageNameOrPrefix)).Value;
    }
  }

  internal LocalizedString AddLocalizedString(Language lang, string str)
  {
    SemanticsChecker.ValidateModelPartProperty(OwnerModel, lang, false);
    // A language may appear only once, keeping one localized string per language.
    if (m_dicLocalizedStrings.ContainsKey(lang.Name))
      throw new SemanticsException("The multilingual string already contains a localized string for language " + lang.Name + ".");
    var result = new LocalizedString(lang, str);
    m_dicLocalizedStrings.Add(result.Language.Name, result);
    return result;
  }

  internal void RemoveLocalizedString(Language lang)
  {
    SemanticsChecker.ValidateModelPartProperty(OwnerModel, lang, false);
    // The default language must always stay, since DefaultLocalizedString, ToString and CompareTo
    // index by it.
    if (lang.IsDefault)
      throw new SemanticsException("The localized string for language " + lang.Name + " cannot be removed, as this is the model default language.");
    m_dicLocalizedStrings.Remove(lang.Name);
  }

  /// <summary>
  /// <para>Assigns to this multilingual string the contents of another multilingual strings in their corresponding languages.</para>
  /// </summary>
  /// <param name="mlstrAnother">The multilingual string to copy from.</param>
  /// <exception cref="System.InvalidOperationException">Thrown if this multilingual string and the other one
  /// do not belong to the same model.</exception>
  public void AssignFrom(MultilingualString mlstrAnother)
  {
    SemanticsChecker.ValidateMultilingualString(OwnerModel, mlstrAnother);
    foreach (Language lang in OwnerModel.Languages) {
      // Languages missing from the other string are skipped, so their current text is kept.
      if (mlstrAnother.m_dicLocalizedStrings.ContainsKey(lang.Name))
        this[lang].Value = mlstrAnother[lang].Value;
    }
  }

  /// <summary>
  /// <para>Assigns a value to all languages of this multilingual string.</para>
  /// </summary>
  /// <param name="strAnother">String to assign.</param>
  public void AssignFromSimple(string strAnother)
  {
    // Each language is reached through the language indexer, so every language of the model must
    // already be present.
    foreach (Language lang in OwnerModel.Languages)
        this[lang].Value = strAnother;
  }

  /// <summary>
  /// <para>Copies the contents of this multilingual string into another one, keeping equivalent languages.
  /// If a language in the destination model is supported by this multilingual string, its corresponding string is assigned, otherwise
  /// the string in the default language is assigned.</para>
  /// </summary>
  /// <param name="moDestination">The model of the destination multilingual string.</param>
  /// <returns>The new multilingual string with strings assigned from the default language of <paramref name="moDestination"/>,
  /// and otherwise from the strings that match another language for this multilingual string (if any).</returns>
  public MultilingualString CopyTo(Model moDestination)
  {
    // The result starts with one entry per destination language, each then set from the matching
    // language name or from this string's default text.
    MultilingualString result = FromEmpty(moDestination);
    foreach (Language lang in moDestination.Languages) {
      Language langFound = Languages.FirstOrDefault(langFind => langFind.Name == lang.Name);
      string str = langFound != null ? this[langFound].Value : this.DefaultLocalizedString.Value;
      result[lang].Value = str;
    }
    return result;
  }

  /// <summary>
  /// <para>Creates a multilingual string that is the result of formatting a multilingual template string with the
  /// specified multilingual string arguments.</para>
  /// </summary>
  /// <param name="strTemplate">The template string to format (e.g. "<c>{0} is {1}.</c>").</param>
  /// <param name="mlstrsArguments">An array of multilingual strings to format instead of the format items in the template string.</param>
  /// <returns>A new multilingual string which is the formatted representation of the multilingual template string, using provided multilingual string arguments.</returns>
  public static MultilingualString Format(string strTemplate, params MultilingualString[] mlstrsArguments)
  {
    // At least one argument is needed, since the first one supplies the model and its languages.
    if (mlstrsArguments.Length == 0)
      throw new ArgumentOutOfRangeException(nameof(mlstrsArguments), "Please provide at least one argument multilingual string.");

    // Comparison uses Model equality, so arguments from different models are refused before any
    // formatting.
    if (mlstrsArguments.Select(mlstrFind => mlstrFind.OwnerModel).Distinct().Count() > 1)
      throw new InvalidOperationException("All arguments must belong to the same model.");

    Model mo = mlstrsArguments[0].OwnerModel;
    MultilingualString result = FromEmpty(mo);

    foreach (Language lang in mo.Languages) {
      LocalizedString lstr = result[lang];
      string str = strTemplate;
      // Each argument contributes its text in the same language, so "{0} is {1}." is filled per
      // language; every argument must hold every model language.
      object[] args = mlstrsArguments.Select(a => a[lang].Value).ToArray();
      // string.Format throws FormatException if the template names more arguments than were given.
      lstr.Value = string.Format(str, args);
    };
    return result;
  }

  /// <summary>
  /// Called before anything reads the model, so a null model fails with this message instead of a
  /// NullReferenceException on DefaultLanguage.
  /// </summary>
  private static void EnsureValidModel(Model mo)
  {
    if (mo == null)
      throw new InvalidOperationException("Please provide a non-null model.");
  }

  IEnumerator<LocalizedString> IEnumerable<LocalizedString>.GetEnumerator() => m_dicLocalizedStrings.Values.GetEnumerator();
  IEnumerator IEnumerable.GetEnumerator() => m_dicLocalizedStrings.Values.GetEnumerator();
}
