using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Represents an interface that exposes the properties of a Selsaria object.
    /// </summary>
    public interface IObject
    {
        /// <summary>
        /// Gets the instance model which owns this object.
        /// </summary>
        InstanceModel OwnerModel { get; }

        /// <summary>
        /// Gets the value sets for this object. Each value set describes one <see cref="Value">values</see> based on attributes.
        /// </summary>
        ValueSetCollection ValueSets { get; }

        /// <summary>
        /// Gets the reference sets for this object. Each reference set describes one <see cref="Reference">reference</see> based on semi-associations.
        /// </summary>
        ReferenceSetCollection ReferenceSets { get; }

        /// <summary>
        /// Gets the value items which represent all concrete scopes (attribute and temporal/subjective qualifications) of all <see cref="Value">values</see> of this object.
        /// </summary>
        ValueCollection Values { get; }

        /// <summary>
        /// Gets the reference items which represent all concrete scopes (semi-association and temporal/subjective qualifications) of all <see cref="Reference">references</see> of this object.
        /// </summary>
        ReferenceCollection References { get; }

        /// <summary>
        /// Returns the value for the non-temporal and non-subjective attribute argumented in this object, or null if no such value item exists. If the maximum cardinality of the
        /// attribute is greater than 1, an exception is thrown. To retrieve the value for a temporal and/or subjective attribute,
        /// please use the <see cref="ValueSetCollection"/> class.
        /// </summary>
        /// <param name="att">The attribute for which to search the value.</param>
        /// <returns>The value for the argumented non-temporal and non-subjective attribute, or null if no such value item exists.</returns>
        Value GetSingleValue(Attribute att);

        /// <summary>
        /// Returns the non-temporal and non-subjective value item for the attribute named argumented in this object, or null if no such value item exists. If the maximum cardinality of the
        /// attribute is greater than 1, an exception is thrown. To retrieve the value for a temporal and/or subjective attribute,
        /// please use the <see cref="ValueSetCollection"/> class.
        /// </summary>
        /// <param name="strAttributeName">The name of the attribute for which to search the value.</param>
        /// <returns>The value for the argumented non-temporal and non-subjective attribute, or null if no such value item exists.</returns>
        Value GetSingleValue(string strAttributeName);

        /// <summary>
        /// Gets the values for the argumented attribute.
        /// </summary>
        /// <param name="att">The argumented attribute.</param>
        /// <returns>The values of this object for the argumented attribute.</returns>
        ValueCollection GetMultipleValues(Attribute att);

        /// <summary>
        /// Gets the values for the argumented attribute.
        /// </summary>
        /// <param name="strAttributeName">The name of the argumented attribute.</param>
        /// <returns>The value items of this object for the argumented attribute.</returns>
        ValueCollection GetMultipleValues(string strAttributeName);

        /// <summary>
        /// Gets the value contents for the attribute argumented in this object. If the maximum cardinality exceeds 1, an exception is thrown. If no
        /// value for an attribute exists or the matching value set has no content, null is returned. If the attribute has temporal and/or subjective semantics, an exception is
        /// thrown.
        /// </summary>
        /// <param name="att">The argumented attribute.</param>
        /// <returns>The attribute value contents.</returns>
        object GetSingleContent(Attribute att);

        /// <summary>
        /// Gets the value contents for the attribute named in the argument. If the maximum cardinality exceeds 1, an exception is thrown. If no
        /// value for an attribute exists or the matching value set has no content, null is returned. If the attribute has temporal and/or subjective semantics, an exception is
        /// thrown.
        /// </summary>
        /// <param name="strAttributeName">The argumented attribute.</param>
        /// <returns>The attribute value contents.</returns>
        object GetSingleContent(string strAttributeName);

        /// <summary>
        /// Gets the value contents for the argumented attribute. If the attribute has temporal and/or subjective semantics, an exception is
        /// thrown.
        /// </summary>
        /// <param name="att">The argumented attribute.</param>
        /// <returns>The attribute value contents.</returns>
        System.Collections.Generic.IEnumerable<object> GetMultipleContents(Attribute att);

        /// <summary>
        /// Gets the value contents for the attribute named in the argument. If the attribute has temporal and/or subjective semantics, an exception is
        /// thrown.
        /// </summary>
        /// <param name="strAttributeName">The argumented attribute.</param>
        /// <returns>The attribute value contents.</returns>
        System.Collections.Generic.IEnumerable<object> GetMultipleContents(string strAttributeName);

        /// <summary>
        /// Gets the reference items which pertain to the argumented (non-temporal, non-subjective) semi-association ensuring consistency with its maximum
        /// cardinality 1.
        /// </summary>
        /// <param name="saso">The semi-association.</param>
        /// <returns>The reference item corresponding to the argumented (non-temporal, non-subjective) semi-association; null if no reference item exists.</returns>
        Reference GetSingleReference(SemiAssociation saso);

        /// <summary>
        /// Gets the reference items which pertain to the argumented (non-temporal, non-subjective) semi-association ensuring consistency with its maximum
        /// cardinality 1.
        /// </summary>
        /// <param name="strSemiAssociationNameOrRole">The (non-temporal, non-subjective) semi-association name or role.</param>
        /// <returns>The reference item corresponding to the argumented (non-temporal, non-subjective) semi-association; null if no reference item exists.</returns>
        Reference GetSingleReference(string strSemiAssociationNameOrRole);

        /// <summary>
        /// Returns the (non-temporal and non-subjective) object which is the parameter of the main line between this object and the argumented (non-temporal, non-subjective) semi-association,
        /// or null if no such object exists. If the maximum cardinality of the semi-association is greater than 1, an Exception is thrown. This method will throw an exception if the semi-assocition has temporal and/or subjective semantics.
        /// </summary>
        /// <param name="saso">The argumented semi-association.</param>
        /// <returns>The object to which the argumented semi-association points, or null if no such link exists.</returns>
        Object GetReferencedObject(SemiAssociation saso);

        /// <summary>
        /// Returns the (non-temporal and non-subjective) object which is the parameter of the main line between this object and the argumented (non-temporal, non-subjective) semi-association
        /// identified by its role, or null if no such object exists. If the maximum cardinality of the semi-association is greater than 1, an Exception is thrown.
        /// This method will throw an exception if the semi-assocition has temporal and/or subjective semantics.
        /// </summary>
        /// <param name="strSemiAssociationNameOrRole">The role of the argumented (non-temporal, non-subjective) semi-association.</param>
        /// <returns>The object to which the argumented semi-association points, or null if no such link exists.</returns>
        Object GetReferencedObject(string strSemiAssociationNameOrRole);

        /// <summary>
        /// Returns all the superclass and subclass objects that are parameters for the main lines between this object and the argumented (non-temporal, non-subjectvie) semi-association;
        /// if none exist, an empty collection is returned. Each object belongs to the same class, which is superclass or subclass of the class to which this object belongs.
        /// This method will throw an exception if the semi-assocition has temporal and/or subjective semantics.
        /// </summary>
        /// <param name="saso">The argumented semi-association.</param>
        /// <returns>References to the objects at the other end of all the links referring to the argumented semi-association; possibly, an empty collection.</returns>
        ObjectCollection GetReferencedObjects(SemiAssociation saso);

        /// <summary>
        /// Returns all the superclass and subclass objects that are parameters for the main lines between this object and the argumented (non-temporal, non-subjectvie) semi-association; if none exist, an empty collection is returned. Each object belongs to the same class, which is superclass or subclass of the class to which this object belongs.
        /// This method will throw an exception if the semi-assocition has temporal and/or subjective semantics.
        /// </summary>
        /// <param name="strSemiAssociationNameOrRole">The name or role of the argumented semi-association.</param>
        /// <returns>All the opposite objects linked to this object via the argumented semi-association; possibly, an empty collection.</returns>
        ObjectCollection GetReferencedObjects(string strSemiAssociationNameOrRole);

        /// <summary>
        /// Returns all the superclass and subclass objects that are parameters for the main lines between this object and the argumented (non-temporal, non-subjectvie) semi-association; if none exist, an empty collection is returned. Each object belongs to the same class, which is superclass or subclass of the class to which this object belongs.
        /// This method will throw an exception if the semi-assocition has temporal and/or subjective semantics.
        /// </summary>
        /// <param name="saso">The argumented semi-association.</param>
        /// <param name="clOpposite">The class at the opposite end of the semi-association.</param>
        /// <returns>All the opposite objects that are linked to this object via the argumented semi-association; possibly, an empty collection.</returns>
        ObjectCollection GetReferencedObjects(SemiAssociation saso, Class clOpposite);

        /// <summary>
        /// Returns all the objects that are parameters for the main lines between this object and the argumented (non-temporal, non-subjective) semi-association; if none exist, an empty collection is returned. Each object belongs to the exact provided class or one of its subclasses.
        /// This method will throw an exception if the semi-assocition has temporal and/or subjective semantics.
        /// </summary>
        /// <param name="strSemiAssociationNameOrRole">The name or role of the argumented semi-association.</param>
        /// <param name="strOppositeClassName">The name of the opposite class to check against.</param>
        /// <returns>All the opposite objects linked to this object via the argumented semi-association; possibly, an empty collection.</returns>
        ObjectCollection GetReferencedObjects(string strSemiAssociationNameOrRole, string strOppositeClassName);
    }

    /// <summary>
    /// Represents static properties of the semantics of the language
    /// </summary>
    public static class LanguageSpecification
    {
        /// <summary>
        /// Gets the version of the ConML language supported.
        /// </summary>
        public const string SupportedConMLVersion = "1.5.2";

        /// <summary>
        /// Gets the special symbol that separates namespaces at various hierarchical levels.
        /// </summary>
        public const string NamespaceSeparator = ".";

        /// <summary>
        /// Gets the special symbol that separates an enumeration from the enumerated value, in the fully qualified name of an enumerated value.
        /// </summary>
        public const string EnumeratedItemNameSeparator = "/";

        /// <summary>
        /// Gets the special symbol that is used to separate items in lists.
        /// </summary>
        public const string ListSeparator = ",";

        /// <summary>
        /// Gets the special symbol that precedes the enumerated type in an enumerated value.
        /// </summary>
        public const string DeclarationSeparator = ":";

        /// <summary>
        /// Gets the special symbol that denotes many cardinality.
        /// </summary>
        public const string CardinalityManyToken = "*";

        /// <summary>
        /// Gets the special delimiter that separates the lower from the upper ends in the textual description of a cardinality.
        /// </summary>
        public const string CardinalityRangeSeparator = "..";

        /// <summary>
        /// Gets the special token that indicates that a property or attribute owns maintains a list that is sorted relative to its owner.
        /// </summary>
        public const string SortedToken = "^";

        /// <summary>
        /// Gets the marker which indicates that a class is semantically abstract.
        /// </summary>
        public const string AbstractMarker = "A";

        /// <summary>
        /// Gets the marker which indicates that a property or attribute is semantically constant.
        /// </summary>
        public const string ConstantMarker = "K";

        /// <summary>
        /// Gets the marker which indicates that a class, property or attribute has temporal semantics.
        /// </summary>
        public const string TemporalMarker = "T";

        /// <summary>
        /// Gets the marker which indicates that a class, property or attribute has subjective semantics.
        /// </summary>
        public const string SubjectiveMarker = "S";

        /// <summary>
        /// Gets the marker which indicates that an attribute is multilingual.
        /// </summary>
        public const string MultilingualMarker = "L";

        /// <summary>
        /// Gets the delimiter that starts a list of prefix markers in textual format.
        /// </summary>
        public const string MarkerPrefixListStartDelimiter = "[";

        /// <summary>
        /// Gets the delimiter that ends a list of prefix markers in textual format.
        /// </summary>
        public const string MarkerPrefixListEndDelimiter = "]";

        /// <summary>
        /// Gets the delimiter that starts a list of postfix markers in textual format.
        /// </summary>
        public const string MarkerPostfixListStartDelimiter = "(";

        /// <summary>
        /// Gets the delimiter that ends a list of postfix markers in textual format.
        /// </summary>
        public const string MarkerPostfixListEndDelimiter = ")";

        /// <summary>
        /// Gets the delimiter that starts a list of redefinitions in textual format.
        /// </summary>
        public const string RedefinitionStartDelimiter = "[";

        /// <summary>
        /// Gets the delimiter that ends a list of redefinitions in textual format.
        /// </summary>
        public const string RedefinitionEndDelimiter = "]";

        /// <summary>
        /// Gets the special token for the property descriptor character.
        /// </summary>
        public const string PropertyToken = "?";

        /// <summary>
        /// Gets the textual description of the simple data type Boolean.
        /// </summary>
        public const string BooleanKeyword = "Boolean";

        /// <summary>
        /// Gets the textual description of the simple data type Number.
        /// </summary>
        public const string NumberKeyword = "Number";

        /// <summary>
        /// Gets the textual description of the simple data type Time.
        /// </summary>
        public const string TimeKeyword = "Time";

        /// <summary>
        /// Gets the textual description of the simple data type Text.
        /// </summary>
        public const string TextKeyword = "Text";

        /// <summary>
        /// Gets the textual description of the simple data type Data.
        /// </summary>
        public const string DataKeyword = "Data";

        /// <summary>
        /// Gets the textual description of the enumerated data type.
        /// </summary>
        public const string EnumKeyword = "enum";

        /// <summary>
        /// Gets the textual descriptor for certain semantic certainty.
        /// </summary>
        public const string CertainMarker = "*";

        /// <summary>
        /// Gets the textual descriptor for probable semantic certainty.
        /// </summary>
        public const string ProbableMarker = "+";

        /// <summary>
        /// Gets the textual descriptor for possible semantic certainty.
        /// </summary>
        public const string PossibleMarker = "~";

        /// <summary>
        /// Gets the textual descriptor for improbable semantic certainty.
        /// </summary>
        public const string ImprobableMarker = "-";

        /// <summary>
        /// Gets the textual descriptor for impossible semantic certainty.
        /// </summary>
        public const string ImpossibleMarker = "!";

        /// <summary>
        /// Gets the special symbol that separates an attribute name from its value in a facet entry.
        /// </summary>
        public const string AssignmentSeparator = "=";

        /// <summary>
        /// Gets the special symbol that separates items in a value set.
        /// </summary>
        public const string SetSeparator = ",";

        /// <summary>
        /// Gets the special symbol that may be used in facet descriptions to indicate that there are additional objects in the set, and these are of no interest.
        /// </summary>
        public const string OmittedContentToken = "...";

        /// <summary>
        /// Gets the special delimiter which is used to delimit a quoted text in the described language.
        /// </summary>
        public const string QuotedTextDelimiter = "\"";

        /// <summary>
        /// Gets the special escape character which is used to prevent a quoted text delimiter (&amp;quot;) to have special meaning within a quoted string. Also, it is used to
        /// escape this very characted.
        /// </summary>
        public const string QuotedTextEscapeCharacter = @"\";

        /// <summary>
        /// Gets the special keyword used to indicate an unknown (non-null) data value.
        /// </summary>
        public const string UnknownKeyword = "unknown";

        /// <summary>
        /// Gets the special keyword used to indicate a null (known but unspecifiable) data value.
        /// </summary>
        public const string NullKeyword = "null";

        /// <summary>
        /// Gets the textual descriptor for Boolean "true".
        /// </summary>
        public const string TrueKeyword = "true";

        /// <summary>
        /// Gets the textual descriptor for Boolean "false".
        /// </summary>
        public const string FalseKeyword = "false";

        /// <summary>
        /// Gets the special character which starts the qualification symbol for a temporal over an object.
        /// </summary>
        public const string PhaseQualifierPrefix = "@";

        /// <summary>
        /// Gets the special character which starts the qualification symbol for a perspective over an object.
        /// </summary>
        public const string PerspectiveQualifierPrefix = "$";

        /// <summary>
        /// Gets the special character which starts the qualification symbol for a translation of text.
        /// </summary>
        public const string TranslationQualifierPrefix = "|";

        /// <summary>
        /// Gets the maximum allowed length of identifiers in the language. An identifier is a name or a discriminant, but not an instance identifier.
        /// </summary>
        public const int MaxIdentifierLength = 256;

        /// <summary>
        /// Gets the maximum allowed length of descriptive text in the language.
        /// </summary>
        public const int MaxDescriptiveTextLength = 4000;
    }

    /// <summary>
    /// Defines the types of models known.
    /// </summary>
    public enum ModelType
    {
        /// <summary>
        /// A type model.
        /// </summary>
        TypeModel,

        /// <summary>
        /// An instance model.
        /// </summary>
        InstanceModel
    }

    /// <summary>
    /// Defines targets for searching.
    /// </summary>
    [Flags]
    public enum SearchTarget
    {
        /// <summary>
        /// The name property.
        /// </summary>
        Name = 0b_0000_0000_0001,

        /// <summary>
        /// The discriminant.
        /// </summary>
        Discriminant = 0b_0000_0000_0010,

        /// <summary>
        /// The role property.
        /// </summary>
        Role = 0b_0000_0000_0100,

        /// <summary>
        /// The identifier property.
        /// </summary>
        Identifier = 0b_0000_0000_1000,

        /// <summary>
        /// The content of attributes.
        /// </summary>
        Content = 0b_0000_0001_0000,

        /// <summary>
        /// The description property.
        /// </summary>
        Description = 0b_0000_0010_0000,

        /// <summary>
        /// The definition property.
        /// </summary>
        Definition = 0b_0000_0100_0000,

        /// <summary>
        /// The comments property.
        /// </summary>
        Comments = 0b_0000_1000_0000
    }

    /// <summary>
    /// Defines kinds of differences between models
    /// </summary>
    public enum SemanticDifferenceKind
    {
        /// <summary>
        /// An unknown difference kind.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The models are different.
        /// </summary>
        DifferentModel = 1,
        /// <summary>
        /// The base models are different.
        /// </summary>
        DifferentBaseModel = 2,
        /// <summary>
        /// The conform models are different.
        /// </summary>
        DifferentConformModel = 3,
        /// <summary>
        /// Edit the name of the model.
        /// </summary>
        EditModel_Name = 21,
        /// <summary>
        /// Edit the version of the model.
        /// </summary>
        EditModel_Version = 22,
        /// <summary>
        /// Edit the description of the model.
        /// </summary>
        EditModel_Description = 23,
        /// <summary>
        /// Seal the model.
        /// </summary>
        SealModel = 41,
        /// <summary>
        /// Unseal the model.
        /// </summary>
        UnsealModel = 42,

        /// <summary>
        /// Create a language.
        /// </summary>
        CreateLanguage = 111,
        /// <summary>
        /// Edit the name of the language.
        /// </summary>
        EditLanguage_Name = 121,
        /// <summary>
        /// Edit the description of the language.
        /// </summary>
        EditLanguage_Description = 122,
        /// <summary>
        /// Edit the default flag of the language.
        /// </summary>
        EditLanguage_IsDefault = 123,
        /// <summary>
        /// Delete a language
        /// </summary>
        DeleteLanguage = 171,

        /// <summary>
        /// Create a tag.
        /// </summary>
        CreateTag = 211,
        /// <summary>
        /// Edit the name of a tag.
        /// </summary>
        EditTag_Name = 221,
        /// <summary>
        /// Delete a tag.
        /// </summary>
        DeleteTag = 271,
        /// <summary>
        /// Tag a model element.
        /// </summary>
        TagElement = 511,
        /// <summary>
        /// Untag a model element.
        /// </summary>
        UnTagElement = 512,

        /// <summary>
        /// Create a package.
        /// </summary>
        CreatePackage = 1011,
        /// <summary>
        /// Edit the name of a package.
        /// </summary>
        EditPackage_Name = 1021,
        /// <summary>
        /// Edit the description of a package.
        /// </summary>
        EditPackage_Description = 1022,
        /// <summary>
        /// Edit the comments of a package.
        /// </summary>
        EditPackage_Comments = 1023,
        /// <summary>
        /// Delete a package.
        /// </summary>
        DeletePackage = 1071,

        /// <summary>
        /// Create an enumerated type.
        /// </summary>
        CreateEnumeratedType = 1111,
        /// <summary>
        /// Edit the name of an enumerated type.
        /// </summary>
        EditEnumeratedType_Name = 1121,
        /// <summary>
        /// Edit the definition of an enumerated type.
        /// </summary>
        EditEnumeratedType_Definition = 1122,
        /// <summary>
        /// Edit the comments of an enumerated type.
        /// </summary>
        EditEnumeratedType_Comments = 1123,
        /// <summary>
        /// Edit the package of an enumerated type.
        /// </summary>
        EditEnumeratedType_Package = 1124,
        /// <summary>
        /// Delete an enumerated type.
        /// </summary>
        DeleteEnumeratedType = 1171,

        /// <summary>
        /// Create an enumerated item.
        /// </summary>
        CreateEnumeratedItem = 1211,
        /// <summary>
        /// Edit the name of an enumerated item.
        /// </summary>
        EditEnumeratedItem_Name = 1221,
        /// <summary>
        /// Edit the definition of an enumerated item.
        /// </summary>
        EditEnumeratedItem_Definition = 1222,
        /// <summary>
        /// Edit the comments of an enumerated item.
        /// </summary>
        EditEnumeratedItem_Comments = 1223,
        /// <summary>
        /// Delete an enumerated item.
        /// </summary>
        DeleteEnumeratedItem = 1271,

        /// <summary>
        /// Create a class.
        /// </summary>
        CreateClass = 1311,
        /// <summary>
        /// Edit the name of a class.
        /// </summary>
        EditClass_Name = 1321,
        /// <summary>
        /// Edit the definition of a class.
        /// </summary>
        EditClass_Definition = 1322,
        /// <summary>
        /// Edit the comments of a class.
        /// </summary>
        EditClass_Comments = 1323,
        /// <summary>
        /// Edit the package of a class.
        /// </summary>
        EditClass_Package = 1324,
        /// <summary>
        /// Edit the IsAbstract flag of a class.
        /// </summary>
        EditClass_IsAbstract = 1325,
        /// <summary>
        /// Edit the IsSubjectiveAspect flag of a class.
        /// </summary>
        EditClass_IsSubjectiveAspect = 1326,
        /// <summary>
        /// Edit the IsTemporalAspect flag of a class.
        /// </summary>
        EditClass_IsTemporalAspect = 1327,
        /// <summary>
        /// Delete a class.
        /// </summary>
        DeleteClass = 1371,

        /// <summary>
        /// Create a generalization.
        /// </summary>
        CreateGeneralization = 1411,
        /// <summary>
        /// Edit the discriminant of a generalization.
        /// </summary>
        EditGeneralization_Discriminant = 1421,
        /// <summary>
        /// Edit the comments of a generalization.
        /// </summary>
        EditGeneralization_Comments = 1422,
        /// <summary>
        /// Add a class to one end of a generalization.
        /// </summary>
        EditGeneralization_AddClass = 1431,
        /// <summary>
        /// Remove a class from one end of a generalization.
        /// </summary>
        EditGeneralization_RemoveClass = 1432,
        /// <summary>
        /// Delete a generalization.
        /// </summary>
        DeleteGeneralization = 1471,

        /// <summary>
        /// Create a property.
        /// </summary>
        CreateProperty = 1511,
        /// <summary>
        /// Edit the name of a property.
        /// </summary>
        EditProperty_Name = 1521,
        /// <summary>
        /// Edit the definition of a property.
        /// </summary>
        EditProperty_Definition = 1522,
        /// <summary>
        /// Edit the comments of a property.
        /// </summary>
        EditProperty_Comments = 1523,
        /// <summary>
        /// Edit the cardinality of a property.
        /// </summary>
        EditProperty_Cardinality = 1524,
        /// <summary>
        /// Edit the IsSorted flag of a property.
        /// </summary>
        EditProperty_IsSorted = 1525,
        /// <summary>
        /// Edit the IsSubjective flag of a property.
        /// </summary>
        EditProperty_IsSubjective = 1526,
        /// <summary>
        /// Edit the IsTemporal flag of a property.
        /// </summary>
        EditProperty_IsTemporal = 1527,
        /// <summary>
        /// Edit the IsConstant flag of a property.
        /// </summary>
        EditProperty_IsConstant = 1528,
        /// <summary>
        /// Delete a property.
        /// </summary>
        DeleteProperty = 1571,

        /// <summary>
        /// Create an attribute.
        /// </summary>
        CreateAttribute = 1611,
        /// <summary>
        /// Edit the name of an attribute.
        /// </summary>
        EditAttribute_Name = 1621,
        /// <summary>
        /// Edit the definition of an attribute.
        /// </summary>
        EditAttribute_Definition = 1622,
        /// <summary>
        /// Edit the comments of an attribute.
        /// </summary>
        EditAttribute_Comments = 1623,
        /// <summary>
        /// Edit the cardinality of an attribute.
        /// </summary>
        EditAttribute_Cardinality = 1624,
        /// <summary>
        /// Edit the IsSorted flag of an attribute.
        /// </summary>
        EditAttribute_IsSorted = 1625,
        /// <summary>
        /// Edit the DataType of an attribute.
        /// </summary>
        EditAttribute_DataType = 1626,
        /// <summary>
        /// Edit the IsSubjective flag of an attribute.
        /// </summary>
        EditAttribute_IsSubjective = 1627,
        /// <summary>
        /// Edit the IsTemporal flag of an attribute.
        /// </summary>
        EditAttribute_IsTemporal = 1628,
        /// <summary>
        /// Edit the IsConstant flag of an attribute.
        /// </summary>
        EditAttribute_IsConstant = 1629,
        /// <summary>
        /// Edit the IsMultilingual flag of an attribute.
        /// </summary>
        EditAttribute_IsMultilingual = 1630,
        /// <summary>
        /// Delete an attribute.
        /// </summary>
        DeleteAttribute = 1671,

        /// <summary>
        /// Edit the name of a semi-association.
        /// </summary>
        EditSemiAssociation_Name = 1721,
        /// <summary>
        /// Edit the definition of a semi-association.
        /// </summary>
        EditSemiAssociation_Definition = 1722,
        /// <summary>
        /// Edit the comments of a semi-association.
        /// </summary>
        EditSemiAssociation_Comments = 1723,
        /// <summary>
        /// Edit the cardinality of a semi-association.
        /// </summary>
        EditSemiAssociation_Cardinality = 1724,
        /// <summary>
        /// Edit the IsSorted flag of a semi-association.
        /// </summary>
        EditSemiAssociation_IsSorted = 1725,
        /// <summary>
        /// Edit the role of a semi-association.
        /// </summary>
        EditSemiAssociation_Role = 1726,
        /// <summary>
        /// Edit the IsWhole flag of a semi-association.
        /// </summary>
        EditSemiAssociation_IsWhole = 1727,
        /// <summary>
        /// Edit the IsStrong flag of a semi-association.
        /// </summary>
        EditSemiAssociation_IsStrong = 1728,
        /// <summary>
        /// Edit the IsSubjective flag of a semi-association.
        /// </summary>
        EditSemiAssociation_IsSubjective = 1729,
        /// <summary>
        /// Edit the IsTemporal flag of a semi-association.
        /// </summary>
        EditSemiAssociation_IsTemporal = 1730,
        /// <summary>
        /// Edit the IsConstant flag of a semi-association.
        /// </summary>
        EditSemiAssociation_IsConstant = 1731,

        /// <summary>
        /// Create an association.
        /// </summary>
        CreateAssociation = 1811,
        /// <summary>
        /// Edit the comments of an association.
        /// </summary>
        EditAssociation_Comments = 1821,
        /// <summary>
        /// Delete an association.
        /// </summary>
        DeleteAssociation = 1871,

        /// <summary>
        /// Create an object.
        /// </summary>
        CreateObject = 2011,
        /// <summary>
        /// Edit the identifier of an object.
        /// </summary>
        EditObject_Identifier = 2021,
        /// <summary>
        /// Edit the certainty of an object.
        /// </summary>
        EditObject_Certainty = 2022,
        /// <summary>
        /// Edit the subjective qualifier of an object.
        /// </summary>
        EditObject_SubjectiveQualifier = 2023,
        /// <summary>
        /// Edit the temporal qualifier of an object.
        /// </summary>
        EditObject_TemporalQualifier = 2024,
        /// <summary>
        /// Edit the comments of an object.
        /// </summary>
        EditObject_Comments = 2025,
        /// <summary>
        /// Delete an object.
        /// </summary>
        DeleteObject = 2071,

        /// <summary>
        /// Create a value set.
        /// </summary>
        CreateValueSet = 2111,
        /// <summary>
        /// Edit the perspective qualifier of a value set.
        /// </summary>
        EditValueSet_PerspectiveQualifier = 2121,
        /// <summary>
        /// Edit the phase qualifier of a value set.
        /// </summary>
        EditValueSet_PhaseQualifier = 2122,
        /// <summary>
        /// Edit the comments of a value set.
        /// </summary>
        EditValueSet_Comments = 2123,
        /// <summary>
        /// Delete a value set.
        /// </summary>
        DeleteValueSet = 2171,

        /// <summary>
        /// Create a value.
        /// </summary>
        CreateValue = 2211,
        /// <summary>
        /// Edit the certainty of a value.
        /// </summary>
        EditValue_Certainty = 2221,
        /// <summary>
        /// Edit the comments of a value.
        /// </summary>
        EditValue_Comments = 2222,
        /// <summary>
        /// Edit the contents of a value.
        /// </summary>
        EditValue_Contents = 2223,
        /// <summary>
        /// Delete a value.
        /// </summary>
        DeleteValue = 2271,

        /// <summary>
        /// Edit the perspective qualifier of a reference set.
        /// </summary>
        EditReferenceSet_PerspectiveQualifier = 2321,
        /// <summary>
        /// Edit the phase qualifier of a reference set.
        /// </summary>
        EditReferenceSet_PhaseQualifier = 2322,
        /// <summary>
        /// Edit the comments of a reference set.
        /// </summary>
        EditReferenceSet_Comments = 2323,

        /// <summary>
        /// Edit the certainty of a reference.
        /// </summary>
        EditReference_Certainty = 2421,
        /// <summary>
        /// Edit the comments of a reference.
        /// </summary>
        EditReference_Comments = 2422,

        /// <summary>
        /// Create a link.
        /// </summary>
        CreateLink = 2511,
        /// <summary>
        /// Edit the reference to which a link points.
        /// </summary>
        EditLink_Reference = 2521,
        /// <summary>
        /// Edit the comments of a link.
        /// </summary>
        EditLink_Comments = 2522,
        /// <summary>
        /// Delete a link.
        /// </summary>
        DeleteLink = 2571
    }

    /// <summary>
    /// Defines modes for matching text.
    /// </summary>
    public enum TextMatchMode
    {
        /// <summary>
        /// The target string must be exactly the same as the searched substring.
        /// </summary>
        Equals = 0,
        /// <summary>
        /// The target string starts with the searched substring.
        /// </summary>
        StartsWith = 1,
        /// <summary>
        /// The target string ends with the searched substring.
        /// </summary>
        EndsWith = 2,
        /// <summary>
        /// The target string contains the searched substring.
        /// </summary>
        Contains = 3
    }

    /// <summary>
    /// Possible values for estimative certainty.
    /// </summary>
    public enum DegreeOfCertainty
    {
        /// <summary>
        /// Certain truth.
        /// </summary>
        Certain = 0,
        /// <summary>
        /// Probable truth.
        /// </summary>
        Probable = 1,
        /// <summary>
        /// Possible truth.
        /// </summary>
        Possible = 2,
        /// <summary>
        /// Improbable truth.
        /// </summary>
        Improbable = 3,
        /// <summary>
        /// Impossible truth.
        /// </summary>
        Impossible = 4
    }

    /// <summary>
    /// Possible values for basic data typing.
    /// </summary>
    public enum BaseDataType
    {
        /// <summary>
        /// Boolean data type.
        /// </summary>
        Boolean = 0,

        /// <summary>
        /// Number data type.
        /// </summary>
        Number = 1,

        /// <summary>
        /// Time data type.
        /// </summary>
        Time = 2,

        /// <summary>
        /// Text data type.
        /// </summary>
        Text = 3,

        /// <summary>
        /// Data data type.
        /// </summary>
        Data = 4
    };
}
