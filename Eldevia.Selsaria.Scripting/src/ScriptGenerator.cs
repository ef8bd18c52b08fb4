/*
 * Turns a modelling-engine model into script text, with each statement ending in a semicolon and a
 * newline, built by plain string concatenation. Each public Generate method handles one kind of
 * element. It writes a create or redefine statement holding the parts fixed at creation, then
 * alter statements for texts such as descriptions, definitions and comments, then an alter
 * statement listing tags. Most collection methods sort elements by DependencySortKey first, and
 * the generalization and association methods take the set of scripted classes as context, leaving
 * out what points outside it. The private Compose and Add helpers format identifiers, literals,
 * cardinalities, markers and flags; the class has no fields, so the caller alone decides the order
 * of the pieces in the script.
 */
using Eldevia.Selsaria.ModellingEngine;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Eldevia.Selsaria.Scripting
  {
  /// <summary>
  /// Model elements and model parts stored in private members are not assured to be valid. 
  /// Doing so would make this class difficult to use: Consider an example where you want to generate the script for just one class. 
  /// Then you would have to create a new (empty) package, because the package that the class is contained in is not available in this instance of this class.
  /// </summary>
  public class ScriptGenerator
    {
    /// <summary>
    /// Internal constructor to prevent users from constructing instances.
    /// </summary>
    internal ScriptGenerator()
      {
      }

    /// <summary>
    /// Generates a script for creating a type model that is mutable.
    /// Languages and packages other than their defaults are generated in separate statements and not included in the "create..." statement.
    /// The "create type model" statement corresponds to the parts that are not mutable.
    /// </summary>
    public String GenerateCreateTypeModel( TypeModel tmo )
      {
      // The version text is wrapped in single quotes without escaping, unlike descriptions, which
      // go through ComposeTextLiteral. Example: model M with version text V gives create type
      // model M version 'V'.
      String strResult = "create type model " + tmo.Name + " version " + ComposeStructLiteral( tmo.Version.AsText );
      // An extended model names its base model and gets no language clause; only a model that is
      // not extended declares its default language here, with a quoted single-language
      // description.
      if ( tmo.IsExtended )
        {
        strResult = strResult + " extends " + tmo.BaseTypeModel.Name;
        }
      else
        {
        strResult = strResult + " language " + tmo.DefaultLanguage.Name + " " + ComposeTextLiteral( tmo.DefaultLanguage.Description );
        }
      // The statement is followed by a blank line before the language statements.
      strResult = strResult + ";";
      strResult = strResult + Environment.NewLine;
      strResult = strResult + Environment.NewLine;
      // The default language is left out because the language clause above declared it for a model
      // that is not extended. Languages must hold at least one element, since GenerateLanguages
      // reads the first one to find the model's default.
      strResult = strResult + GenerateLanguages( tmo.Languages, false );
      strResult = strResult + Environment.NewLine;
      // Written after all languages, using the overload that filters by every language of the
      // owner model; an empty description produces no statement at all.
      strResult = strResult + GenerateAlterStatement( 
        "model", tmo.Name,
        ( "description", ComposeMultilingualTextLiteral( tmo.DescriptionML, ignoreIfEmpty: true ) ) );
      return strResult;
      }

    /// <summary>
    /// Emits the single line with model Name; followed by a newline.
    /// </summary>
    public String GenerateWith( Model mo )
      {
      String strResult = "with model " + mo.Name + ";";
      strResult = strResult + Environment.NewLine;
      return strResult;
      }

    /// <summary>
    /// Emits each language's create statement, each followed by alter statements that re-describe
    /// every language created so far. Example: default D plus A and B, with bIncludeDefault false:
    /// create A, then alter D and A with descriptions limited to D and A; create B, then alter D, A
    /// and B. So a description never lists a language before that language's create statement.
    /// </summary>
    public String GenerateLanguages( IEnumerable<Language> langs, Boolean bIncludeDefault )
      {
      StringBuilder sbResult = new StringBuilder();
      // ToList copies the input; the Where below filters that copy lazily when the loop runs.
      IEnumerable<Language> langsRemaining = langs.ToList();
      if (!bIncludeDefault)
        {
        langsRemaining = langsRemaining.Where( lang => !lang.IsDefault );
        }
      List<Language> langsExisting = new List<Language>();
      if (!bIncludeDefault)
        {
        // Seeds the list with the owner model's default language, which the filter above removed
        // but which already exists. ElementAt(0) throws on an empty sequence, so langs must not be
        // empty on this path.
        langsExisting.Add( langs.ElementAt(0).OwnerModel.DefaultLanguage );
        }
      foreach ( Language lang in langsRemaining )
        {
        // Adding before the call lets the new language's own description include its own text.
        langsExisting.Add( lang );
        sbResult.Append( GenerateLanguageCreate( lang, langsExisting ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    /// <summary>
    /// The create statement carries only the single-language Description; the multilingual
    /// DescriptionML of every language in langsExisting is then written by GenerateLanguageAlter,
    /// so langsExisting is expected to include lang itself.
    /// </summary>
    public String GenerateLanguageCreate( Language lang, IEnumerable<Language> langsExisting )
      {
      String strResult = "create language " + lang.Name + " " + ComposeTextLiteral( lang.Description );
      // Reached only when the caller passes the default language, for example GenerateLanguages
      // with bIncludeDefault true.
      if ( lang.IsDefault )
        {
        strResult = strResult + " default";
        }
      strResult = strResult + ";";
      strResult = strResult + Environment.NewLine;
      foreach ( Language langExisting in langsExisting )
        {
        strResult = strResult + GenerateLanguageAlter( langExisting, langsExisting );
        }
      return strResult;
      }

    /// <summary>
    /// Unlike GenerateAlterStatement, this always writes a statement. A description with more than
    /// one language is limited to the languages in langsExisting.
    /// </summary>
    public String GenerateLanguageAlter( Language lang, IEnumerable<Language> langsExisting )
      {
      String strResult = "alter language " + lang.Name + " as description " + ComposeMultilingualTextLiteral( lang.DescriptionML, langsExisting, true ) + ";";
      strResult = strResult + Environment.NewLine;
      return strResult;
      }

    /// <summary>
    /// Emits one create tag line per tag in input order, with no sorting or removal of duplicates.
    /// </summary>
    public String GenerateTags( IEnumerable<Tag> tas )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( Tag ta in tas )
        {
        sbResult.Append( GenerateTag(ta) );
        }
      return sbResult.ToString();
      }

    public String GenerateTag( Tag ta )
      {
      String strResult = "create tag " + ta.Name + ";";
      strResult = strResult + Environment.NewLine;
      return strResult;
      }

    /// <summary>
    /// Sorts by DependencySortKey before generating; OrderBy is stable, so packages with equal keys
    /// keep their input order.
    /// </summary>
    public String GeneratePackages( IEnumerable<Package> pkgs )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( Package pkg in pkgs.OrderBy( pkg => pkg.DependencySortKey ) )
        {
        sbResult.Append( GeneratePackage( pkg ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    public String GeneratePackage( Package pkg )
      {
      // A name with exactly one language is written as a bare identifier, otherwise as a bracketed
      // list of language: name pairs.
      String strResult = "create package " + ComposeMultilingualIdentifier( pkg.NameML );
      // A package without an Owner gets no in clause; otherwise the owner is named by its fully
      // qualified name.
      if ( pkg.Owner != null )
        {
        strResult = strResult + " in " + pkg.Owner.FullyQualifiedName;
        }
      strResult = strResult + ";";
      strResult = strResult + Environment.NewLine;
      IEnumerable<Tag> tas = pkg.GetTags();
      if ( tas.Count() > 0 )
        {
        // For packages, tags are altered before description and comments, while enum types,
        // classes and features write their texts first.
        strResult = strResult + GenerateAlterStatementForTags( "package", pkg.FullyQualifiedName, tas );
        }
      // Both texts go into one alter statement. An empty text is dropped from it, and if both are
      // empty no statement is written.
      strResult = strResult + GenerateAlterStatement( 
        "package", pkg.FullyQualifiedName,
        ( "description", ComposeMultilingualTextLiteral( pkg.DescriptionML, ignoreIfEmpty: true ) ) ,
        ( "comments", ComposeMultilingualTextLiteral( pkg.CommentsML, ignoreIfEmpty: true ) ) );
      return strResult;
      }    

    /// <summary>
    /// Same ordering rule as GeneratePackages: ascending DependencySortKey, with input order kept
    /// on ties.
    /// </summary>
    public String GenerateEnumeratedTypes( IEnumerable<EnumeratedType> etys )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( EnumeratedType ety in etys.OrderBy( ety => ety.DependencySortKey ) )
        {
        sbResult.Append( GenerateEnumeratedType( ety ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    /// <summary>
    /// Writes the type, its texts, then each owned item with its texts and tags, then the type's
    /// own tags, and ends with a blank line before the next type.
    /// </summary>
    public String GenerateEnumeratedType( EnumeratedType ety )
      {
      String strResult = "create enum type " + ComposeMultilingualIdentifier( ety.NameML );
      if ( ety.GeneralizedEnumeratedType != null )
        {
        // The generalized type and the package are both referred to by fully qualified name.
        strResult = strResult + " specializes " + ety.GeneralizedEnumeratedType.FullyQualifiedName;
        }
      if ( ety.Package != null )
        {
        strResult = strResult + " in " + ety.Package.FullyQualifiedName;
        }
      strResult = strResult + ";";
      strResult = strResult + Environment.NewLine;
      strResult = strResult + GenerateAlterStatement( 
        "enum type", ety.FullyQualifiedName,
        ( "definition", ComposeMultilingualTextLiteral( ety.DefinitionML, ignoreIfEmpty: true ) ),
        ( "comments", ComposeMultilingualTextLiteral( ety.CommentsML, ignoreIfEmpty: true ) ) );
      // Items are sorted by their own DependencySortKey within the type.
      foreach ( EnumeratedItem eit in ety.OwnedItems.OrderBy( eit => eit.DependencySortKey ) )
        {
        strResult = strResult + "create enum item " + ComposeMultilingualIdentifier( eit.NameML );
        if ( eit.SuperItem != null )
          {
          // A sub-item names its parent by AbsoluteName rather than FullyQualifiedName, and every
          // item names its type in the of clause.
          strResult = strResult + " under " + eit.SuperItem.AbsoluteName;
          }
        strResult = strResult + " of " + ety.FullyQualifiedName;
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        strResult = strResult + GenerateAlterStatement( 
          "enum item", eit.FullyQualifiedName,
          ( "definition", ComposeMultilingualTextLiteral( eit.DefinitionML, ignoreIfEmpty: true ) ),
          ( "comments", ComposeMultilingualTextLiteral( eit.CommentsML, ignoreIfEmpty: true ) ) );
        IEnumerable<Tag> tasEit = eit.GetTags();
        if ( tasEit.Count() > 0 )
          {
          strResult = strResult + GenerateAlterStatementForTags( "enum item", eit.FullyQualifiedName, tasEit );
          }
        }
      // The type's tags come after all of its items, so the item statements sit between the type's
      // texts and its tags.
      IEnumerable<Tag> tasEty = ety.GetTags();
      if ( tasEty.Count() > 0 )
        {
        strResult = strResult + GenerateAlterStatementForTags( "enum type", ety.FullyQualifiedName, tasEty );
        }
      // Blank line after each enum type, as after each class.
      strResult = strResult + Environment.NewLine;
      return strResult;
      }

    /// <summary>
    /// Classes are generated in ascending DependencySortKey order. Only the class statements are
    /// written here; features, generalizations and associations have their own methods.
    /// </summary>
    public String GenerateClasses( IEnumerable<Class> cls )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( Class cl in cls.OrderBy( cl => cl.DependencySortKey ) )
        {
        sbResult.Append( GenerateClass( cl ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    public String GenerateClass( Class cl )
      {
      String strResult = "create class " + ComposeMultilingualIdentifier( cl.NameML );
      // Abstractness and nature go into separate brackets. With true as the third element,
      // ComposeMarkerList lists only true flags. Example: an abstract, temporal, non-subjective
      // class gives create class Name (A) [T], and a class with no flags gets neither bracket.
      String strAbstractness = ComposeMarkerList( ( "A", cl.IsAbstract, true ) );
      if ( strAbstractness != String.Empty )
        {
        strResult = strResult + " (" + strAbstractness + ")";
        }
      String strNature = ComposeMarkerList( ( "S", cl.IsSubjectiveAspect, true ), ( "T", cl.IsTemporalAspect, true ) );
      if ( strNature != String.Empty )
        {
        strResult = strResult + " [" + strNature + "]";
        }
      // A class without a package gets no in clause.
      if ( cl.Package != null )
        {
        strResult = strResult + " in " + cl.Package.FullyQualifiedName;
        }
      strResult = strResult + ";";
      strResult = strResult + Environment.NewLine;
      strResult = strResult + GenerateAlterStatement( 
        "class", cl.FullyQualifiedName,
        ( "definition", ComposeMultilingualTextLiteral( cl.DefinitionML, ignoreIfEmpty: true ) ),
        ( "comments", ComposeMultilingualTextLiteral( cl.CommentsML, ignoreIfEmpty: true ) ) );
      IEnumerable<Tag> tas = cl.GetTags();
      if ( tas.Count() > 0 )
        {
        strResult = strResult + GenerateAlterStatementForTags( "class", cl.FullyQualifiedName, tas );
        }
      strResult = strResult + Environment.NewLine;
      return strResult;
      }

    /// <summary>
    /// Takes the classes in input order, without sorting, and calls GenerateGeneralization once for
    /// each class whose Specialization is set, passing the whole collection as context.
    /// </summary>
    public String GenerateGeneralizations( IEnumerable<Class> cls )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( Class cl in cls.Where( cl => cl.Specialization != null ) )
        {
        sbResult.Append( GenerateGeneralization( cl.Specialization, cls ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    /// <summary>
    /// Only specialized classes found in clsContext are listed, so a generalization whose
    /// specialized classes all lie outside the set yields an empty string. Example: specialized
    /// classes P.B, P.C and P.D with only P.B and P.D in context give create generalization root
    /// P.A on Kind into P.B, P.D;
    /// </summary>
    public String GenerateGeneralization( Generalization gen, IEnumerable<Class> clsContext )
      {
      IEnumerable<Class> clsContextized = gen.SpecializedClasses.Where( cl => clsContext.Contains( cl ) );
      if ( clsContextized.Count() == 0 )
        {
        return String.Empty;
        }
      // Only the specialized side is filtered; the generalized class is written whether or not it
      // is in clsContext.
      String strResult = "create generalization root " + gen.GeneralizedClass.FullyQualifiedName;
      // The discriminant is written as an identifier, so an empty one prints as none.
      strResult = strResult + " on " + ComposeMultilingualIdentifier( gen.DiscriminantML );
      strResult = strResult + " into ";
      strResult = strResult + String.Join( ", ", clsContextized.Select( cl => cl.FullyQualifiedName ) );
      strResult = strResult + ";";
      strResult = strResult + Environment.NewLine;
      strResult = strResult + GenerateAlterStatement( 
        "generalization", gen.FullyQualifiedName,
        ( "comments", ComposeMultilingualTextLiteral( gen.CommentsML, ignoreIfEmpty: true ) ) );
      IEnumerable<Tag> tas = gen.GetTags();
      if ( tas.Count() > 0 )
        {
        strResult = strResult + GenerateAlterStatementForTags( "generalization", gen.FullyQualifiedName, tas );
        }
      return strResult;
      }

    /// <summary>
    /// Features are generated class by class, in ascending DependencySortKey order of the classes.
    /// </summary>
    public String GenerateFeatures( IEnumerable<Class> cls )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( Class cl in cls.OrderBy( cl => cl.DependencySortKey ) )
        {
        sbResult.Append( GenerateFeatures( cl ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    /// <summary>
    /// Writes properties before attributes, each group sorted by DependencySortKey. A redefinition
    /// names the original as ClassName.OriginalName, where ClassName is the redefining class cl,
    /// and has no of clause; a new feature ends with of and the class name.
    /// </summary>
    public String GenerateFeatures( Class cl )
      {
      String strResult = string.Empty;
      foreach ( Property prop in cl.OwnedProperties.OrderBy( prop => prop.DependencySortKey ) )
        {
        if ( !prop.IsRedefinition )
          {
          strResult = strResult + "create property " + ComposeMultilingualIdentifier( prop.NameML );
          }
        else
          {
          strResult = strResult + "redefine property " + cl.FullyQualifiedName + "." + prop.RedefinedOriginal.Name + " as " + ComposeMultilingualIdentifier( prop.NameML );
          }
        // Example: a sorted 0..* property named items with no markers gives create property items:
        // 0..*^ of P.C;
        strResult = strResult + ": " + ComposeCardinality( prop.Cardinality, prop.IsSorted );
        strResult = strResult + AddMarkerList( prop );
        if ( !prop.IsRedefinition )
          {
          strResult = strResult + " of " + cl.FullyQualifiedName;
          }
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        // For a redefinition ignoreIfEmpty is false, so even empty texts produce a literal and the
        // alter statement is always written; for a new feature, empty texts are dropped.
        strResult = strResult + GenerateAlterStatement( 
          "property", prop.FullyQualifiedName,
          ( "definition", ComposeMultilingualTextLiteral( prop.DefinitionML, ignoreIfEmpty: !prop.IsRedefinition ) ),
          ( "comments", ComposeMultilingualTextLiteral( prop.CommentsML, ignoreIfEmpty: !prop.IsRedefinition ) ) );
        IEnumerable<Tag> tasProp = prop.GetTags();
        if ( tasProp.Count() > 0 )
          {
          strResult = strResult + GenerateAlterStatementForTags( "property", prop.FullyQualifiedName, tasProp );
          }
        }
      foreach ( Attribute att in cl.OwnedAttributes.OrderBy( att => att.DependencySortKey ) )
        {
        if ( !att.IsRedefinition )
          {
          strResult = strResult + "create attribute " + ComposeMultilingualIdentifier( att.NameML );
          }
        else
          {
          strResult = strResult + "redefine attribute " + cl.FullyQualifiedName + "." + att.RedefinedOriginal.Name + " as " + ComposeMultilingualIdentifier( att.NameML );
          }
        strResult = strResult + ": " + ComposeCardinality( att.Cardinality, att.IsSorted );
        // Attributes add their data type after the cardinality, with an enum prefix for enumerated
        // types. Example: create attribute name: 1 X.T (L) of P.C;
        strResult = strResult + " " + ComposeDataType( att.Type );
        strResult = strResult + AddMarkerList( att );
        if ( !att.IsRedefinition )
          {
          strResult = strResult + " of " + cl.FullyQualifiedName;
          }
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        // Same rule as for properties: a redefined attribute always gets this alter statement.
        strResult = strResult + GenerateAlterStatement( 
          "attribute", att.FullyQualifiedName,
          ( "definition", ComposeMultilingualTextLiteral( att.DefinitionML, ignoreIfEmpty: !att.IsRedefinition ) ),
          ( "comments", ComposeMultilingualTextLiteral( att.CommentsML, ignoreIfEmpty: !att.IsRedefinition ) ) );
        IEnumerable<Tag> tasAtt = att.GetTags();
        if ( tasAtt.Count() > 0 )
          {
          strResult = strResult + GenerateAlterStatementForTags( "attribute", att.FullyQualifiedName, tasAtt );
          }
        }
      return strResult;
      }

    /// <summary>
    /// Writes each association once, then the redefined semi-associations of every class.
    /// SelectMany collects the association of every owned semi-association, and Distinct removes
    /// the duplicate that appears when both ends are owned by classes in cls; the result is sorted
    /// by DependencySortKey.
    /// </summary>
    public String GenerateAssociations( IEnumerable<Class> cls )
      {
      StringBuilder sbResult = new StringBuilder();
      foreach ( Association aso in cls.SelectMany( cl => cl.OwnedSemiAssociations ).Select( saso => saso.Association ).Distinct().OrderBy( aso => aso.DependencySortKey ) )
        {
        sbResult.Append( GenerateAssociation( aso, cls ) );
        }
      // Redefinitions come after all associations, class by class in DependencySortKey order.
      foreach ( Class cl in cls.OrderBy( cl => cl.DependencySortKey ) )
        {
        sbResult.Append( GenerateRedefinedSemiAssociations( cl ) );
        }
      String strResult = sbResult.ToString();
      return strResult;
      }

    /// <summary>
    /// Writes nothing unless both end owners are in clsContext. The primary end carries name,
    /// cardinality, role, opposite class, flags, markers and the of clause; the secondary end
    /// follows inverse with name, cardinality, role, flags and markers. Example: create association
    /// parts: 0..* P.B whole of P.A inverse owner: 1;
    /// </summary>
    public String GenerateAssociation( Association aso, IEnumerable<Class> clsContext )
      {
      String strResult = string.Empty;
      if (
        clsContext.Contains( aso.Primary.Owner ) &&
        clsContext.Contains( aso.Secondary.Owner ) )
        {
        strResult = strResult + "create association " + ComposeMultilingualIdentifier( aso.Primary.NameML );
        strResult = strResult + ": " + ComposeCardinality( aso.Primary.Cardinality, aso.Primary.IsSorted );
        strResult = strResult + AddRole( aso.Primary );
        // A symmetric unary association prints symmetric instead of an opposite class and has no
        // inverse part; the secondary end's texts and tags are also skipped below.
        if ( aso.IsSymmetricUnary )
          {
          strResult = strResult + " symmetric";
          }
        else
          {
          strResult = strResult + " " + aso.Primary.OppositeClass.FullyQualifiedName;
          }
        strResult = strResult + AddFlag( "whole", aso.Primary.IsWhole );
        strResult = strResult + AddFlag( "strong", aso.Primary.IsStrong );
        strResult = strResult + AddMarkerList( aso.Primary );
        strResult = strResult + " of " + aso.Primary.Owner.FullyQualifiedName;
        if ( !aso.IsSymmetricUnary )
          {
          strResult = strResult + " inverse " + ComposeMultilingualIdentifier( aso.Secondary.NameML );
          strResult = strResult + ": " + ComposeCardinality( aso.Secondary.Cardinality, aso.Secondary.IsSorted );
          strResult = strResult + AddRole( aso.Secondary );
          strResult = strResult + AddFlag( "whole", aso.Secondary.IsWhole );
          strResult = strResult + AddFlag( "strong", aso.Secondary.IsStrong );
          strResult = strResult + AddMarkerList( aso.Secondary );
          }
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        // Each end's texts and tags are altered under type semiassociation through that end's own
        // fully qualified name; the association's own tags come last.
        strResult = strResult + GenerateAlterStatement( 
          "semiassociation", aso.Primary.FullyQualifiedName,
          ( "definition", ComposeMultilingualTextLiteral( aso.Primary.DefinitionML, ignoreIfEmpty: true ) ),
          ( "comments", ComposeMultilingualTextLiteral( aso.Primary.CommentsML, ignoreIfEmpty: true ) ) );
        IEnumerable<Tag> tasPrimary = aso.Primary.GetTags();
        if ( tasPrimary.Count() > 0 )
          {
          strResult = strResult + GenerateAlterStatementForTags( "semiassociation", aso.Primary.FullyQualifiedName, tasPrimary );
          }
        if ( !aso.IsSymmetricUnary )
          {
          strResult = strResult + GenerateAlterStatement( 
            "semiassociation", aso.Secondary.FullyQualifiedName,
            ( "definition", ComposeMultilingualTextLiteral( aso.Secondary.DefinitionML, ignoreIfEmpty: true ) ),
            ( "comments", ComposeMultilingualTextLiteral( aso.Secondary.CommentsML, ignoreIfEmpty: true ) ) );
          IEnumerable<Tag> tasSecondary = aso.Secondary.GetTags();
          if ( tasSecondary.Count() > 0 )
            {
            strResult = strResult + GenerateAlterStatementForTags( "semiassociation", aso.Secondary.FullyQualifiedName, tasSecondary );
            }
          }
        IEnumerable<Tag> tasAssociation = aso.GetTags();
        if ( tasAssociation.Count() > 0 )
          {
          strResult = strResult + GenerateAlterStatementForTags( "association", aso.FullyQualifiedName, tasAssociation );
          }
        }
      return strResult;
      }

    /// <summary>
    /// Writes only redefining semi-associations. Unlike GenerateAssociation, it checks no context
    /// and names the opposite class directly, with no inverse part. Because IsRedefinition is true
    /// for every item here, ignoreIfEmpty is always false and the alter statement is always
    /// written.
    /// </summary>
    private String GenerateRedefinedSemiAssociations( Class cl )
      {
      String strResult = string.Empty;
      foreach ( SemiAssociation saso in cl.OwnedSemiAssociations.Where( saso => saso.IsRedefinition ).OrderBy( prop => prop.DependencySortKey ) )
        {
        strResult = strResult + "redefine semiassociation " + cl.FullyQualifiedName + "." + saso.RedefinedOriginal.Name + " as " + ComposeMultilingualIdentifier( saso.NameML );
        strResult = strResult + ": " + ComposeCardinality( saso.Cardinality, saso.IsSorted );
        strResult = strResult + AddRole( saso );
        strResult = strResult + " " + saso.OppositeClass.FullyQualifiedName;
        strResult = strResult + AddFlag( "whole", saso.IsWhole );
        strResult = strResult + AddFlag( "strong", saso.IsStrong );
        strResult = strResult + AddMarkerList( saso );
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        strResult = strResult + GenerateAlterStatement( 
          "semiassociation", saso.FullyQualifiedName,
          ( "definition", ComposeMultilingualTextLiteral( saso.DefinitionML, ignoreIfEmpty: !saso.IsRedefinition ) ),
          ( "comments", ComposeMultilingualTextLiteral( saso.CommentsML, ignoreIfEmpty: !saso.IsRedefinition ) ) );
        IEnumerable<Tag> tasSaso = saso.GetTags();
        if ( tasSaso.Count() > 0 )
          {
          strResult = strResult + GenerateAlterStatementForTags( "semiassociation", saso.FullyQualifiedName, tasSaso );
          }
        }
      return strResult;
      }

    /// <summary>
    /// Joins name-value pairs into one alter statement, dropping each pair whose value is an empty
    /// string, and returns an empty string if all are dropped. Example: an empty description and
    /// comments "c" give alter package P as comments "c";
    /// </summary>
    private String GenerateAlterStatement( String strType, String strName, params (String strText, String strValue)[] tusPairs )
      {
      String strResult = String.Empty;
      String strList = String.Join( " ", tusPairs.Select( tu => tu.strValue == String.Empty ? "" : tu.strText + " " + tu.strValue ).Where( str => str != String.Empty ) );
      if ( strList != String.Empty )
        {
        strResult = strResult + "alter " + strType + " " + strName + " as ";
        strResult = strResult + strList;
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        }
      return strResult;
      }

    /// <summary>
    /// Returns an empty string when there are no tags; callers also check Count before calling.
    /// </summary>
    private String GenerateAlterStatementForTags( String strType, String strName, IEnumerable<Tag> tas )
      {
      String strResult = String.Empty;
      String strList = ComposeList( tas.Select( ta => ta.Name ) );
      if ( strList != String.Empty )
        {
        strResult = strResult + "alter " + strType + " " + strName + " as tagged with ";
        strResult = strResult + strList;
        strResult = strResult + ";";
        strResult = strResult + Environment.NewLine;
        }
      return strResult;
      }

    /// <summary>
    /// Returns the feature's markers as a space and a parenthesized list, or an empty string when
    /// none apply.
    /// </summary>
    private String AddMarkerList( Feature feat )
      {
      // Attributes get an extra "L" marker. Its third element is true unless the attribute's type
      // is the model's simple Text type, so a Text attribute is always marked "L" or "!L".
      // Other attributes show "L" only when multilingual.
      String strList = (feat is Attribute att) ? ComposeMarkerList( ( "S", feat.IsSubjective, true ), ( "K", feat.IsConstant, true ), ( "T", feat.IsTemporal, true ), ( "L", att.IsMultilingual, att.Type != att.OwnerModel.SimpleDataTypes[BaseDataType.Text] ) )
        : ComposeMarkerList( ( "S", feat.IsSubjective, true ), ( "K", feat.IsConstant, true ), ( "T", feat.IsTemporal, true ) );
      // Example: a subjective, constant property gives (S, K); a constant attribute of the Text
      // type that is not multilingual gives (K, !L).
      if ( strList == string.Empty )
        {
        return string.Empty;
        }
      else
        {
        return " (" + strList + ")";
        }
      }

    /// <summary>
    /// An empty role gives no role clause; otherwise role is followed by a multilingual identifier.
    /// </summary>
    private String AddRole( SemiAssociation saso )
      {
      if ( saso.RoleML.IsEmpty )
        {
        return string.Empty;
        }
      else
        {
        return " role " + ComposeMultilingualIdentifier( saso.RoleML );
        }
      }

    /// <summary>
    /// Returns a space and the word only when the flag is set, so a false flag leaves nothing in
    /// the statement.
    /// </summary>
    private String AddFlag( String strText, Boolean bFlag )
      {
      if ( !bFlag )
        {
        return string.Empty;
        }
      else
        {
        return " " + strText;
        }
      }

    /// <summary>
    /// Returns a space followed by the comma-separated fully qualified names, or an empty string
    /// for an empty sequence.
    /// </summary>
    private String AddModelElementList( IEnumerable<ModelElement> mes )
      {
      String strList = ComposeList( mes.Select( me => me.FullyQualifiedName ) );
      if ( strList == string.Empty )
        {
        return string.Empty;
        }
      else
        {
        return " " + strList;
        }
      }

    /// <summary>
    /// Double-quoted and escaped, for free text such as descriptions.
    /// </summary>
    private String ComposeTextLiteral( String strContents )
      {
      return "\"" + EscapeString( strContents ) + "\"";
      }

    /// <summary>
    /// Single-quoted with no escaping, so the contents are written as they are.
    /// </summary>
    private String ComposeStructLiteral( String strContents )
      {
      return "'" + strContents + "'";
      }

    /// <summary>
    /// An entry is written when its value is true or when its third element is false, and a written
    /// entry whose value is false gets a leading !. Entries keep argument order, separated by a
    /// comma and a space. Example: (S, true, true), (K, false, true), (L, false, false) give S, !L.
    /// </summary>
    private String ComposeMarkerList( params (String strText, Boolean bValue, Boolean bIgnoreIfTrue)[] tuPairList )
      {
      String strResult = string.Empty;
      for ( Int32 i = 0; i < tuPairList.Length; i++ )
        {
        if ( tuPairList[i].bValue || !tuPairList[i].bIgnoreIfTrue )
          {
          if ( strResult.Length > 0 )
            {
            strResult = strResult + ", ";
            }
          if ( !tuPairList[i].bValue )
            {
            strResult = strResult + "!";
            }
          strResult = strResult + tuPairList[i].strText;
          }
        }
      return strResult;
      }

    private String ComposeList( IEnumerable<String> strs )
      {
      return String.Join( ", ", strs );
      }

    /// <summary>
    /// Example: minimum and maximum both 1 give 1; 0 and Int32.MaxValue give 0..*; a sorted range
    /// from 1 to 3 gives 1..3^.
    /// </summary>
    private String ComposeCardinality( Cardinality card, Boolean bIsSorted )
      {
      String strResult = String.Empty;
      if ( card.Minimum == card.Maximum )
        {
        strResult = ComposeCardinalityItem( card.Minimum );
        }
      else
        {
        strResult = ComposeCardinalityItem( card.Minimum ) + ".." + ComposeCardinalityItem( card.Maximum );
        }
      if ( bIsSorted )
        {
        strResult = strResult + "^";
        }
      return strResult;
      }

    /// <summary>
    /// Int32.MaxValue is printed as *, and every other value as its ToString text.
    /// </summary>
    private String ComposeCardinalityItem( Int32 iValue )
      {
      if ( iValue == Int32.MaxValue )
        {
        return "*";
        }
      else
        {
        return iValue.ToString();
        }
      }

    /// <summary>
    /// Enumerated types get an enum prefix; every other data type is just its fully qualified name.
    /// </summary>
    private String ComposeDataType( DataType daty )
      {
      if ( daty is EnumeratedType )
        {
        return "enum " + daty.FullyQualifiedName;
        }
      else
        {
        return daty.FullyQualifiedName;
        }
      }

    /// <summary>
    /// Backslashes are doubled first, so the backslashes added by the later replacements are not
    /// doubled again. Example: a quote becomes a backslash and a quote, and a line feed becomes a
    /// backslash followed by n.
    /// </summary>
    private String EscapeString( String strText )
      {
      StringBuilder sb = new StringBuilder( strText );
      sb.Replace( "\\", @"\\" );
      sb.Replace( "\"", @"\""" );
      sb.Replace( "\n", @"\n" );
      sb.Replace( "\r", @"\r" );
      sb.Replace( "\t", @"\t" );
      return sb.ToString();
      }

    /// <summary>
    /// With exactly one language, the default localized value is written bare; otherwise every
    /// localized value is listed as Language: value inside brackets, with no filter on existing
    /// languages. Identifiers are neither quoted nor escaped.
    /// </summary>
    private String ComposeMultilingualIdentifier( MultilingualString mlstr )
      {
      if ( mlstr.Languages.Count() == 1 )
        {
        return ComposeIdentifier( mlstr.DefaultLocalizedString.Value );
        }
      else
        {
        return "[" + String.Join( ", ", mlstr.LocalizedStrings.Select( lstr => lstr.Language.Name + ": " + ComposeIdentifier( lstr.Value ) ) ) + "]";
        }
      }

    /// <summary>
    /// An empty identifier is written as none.
    /// </summary>
    private String ComposeIdentifier( String strText )
      {
      if ( strText == String.Empty )
        {
        return "none";
        }
      else
        {
        return strText;
        }
      }

    /// <summary>
    /// Uses all of the owner model's languages as the existing languages.
    /// </summary>
    private String ComposeMultilingualTextLiteral( MultilingualString mlstr, Boolean ignoreIfEmpty )
      {
      return ComposeMultilingualTextLiteral( mlstr, mlstr.OwnerModel.Languages, ignoreIfEmpty );
      }

    /// <summary>
    /// Treats the single given language as the only existing language.
    /// </summary>
    private String ComposeMultilingualTextLiteral( MultilingualString mlstr, Language langDefault, Boolean ignoreIfEmpty )
      {
      return ComposeMultilingualTextLiteral( mlstr, new List<Language>() { langDefault }, ignoreIfEmpty );
      }

    /// <summary>
    /// With ignoreIfEmpty set, an empty string yields an empty result, which GenerateAlterStatement
    /// then drops. With exactly one language, the default localized value becomes one quoted
    /// literal, unfiltered; otherwise only values whose language is in langsExisting are listed.
    /// Example: values in D, A and B with langsExisting D and A give [D: "...", A: "..."].
    /// </summary>
    private String ComposeMultilingualTextLiteral( MultilingualString mlstr, IEnumerable<Language> langsExisting, Boolean ignoreIfEmpty )
      {
      if ( ignoreIfEmpty && mlstr.IsEmpty )
        {
        return string.Empty;
        }
      else
        {
        if ( mlstr.Languages.Count() == 1 )
          {
          return ComposeTextLiteral( mlstr.DefaultLocalizedString.Value );
          }
        else
          {
          return "[" + String.Join( ", ", mlstr.LocalizedStrings.Where(lstr => langsExisting.Contains( lstr.Language ) ).Select( lstr => lstr.Language.Name + ": " + ComposeTextLiteral( lstr.Value ) ) ) + "]";
          }
        }
      }
    }
  }
