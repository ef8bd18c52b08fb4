/*
 * Builds and evaluates one node of a boolean filter tree. Each AddNew method constructs a typed
 * simple criterion with this node as its owner, appends it to Parts and returns it so the caller
 * can go on configuring it. AddNewCompoundCriterion nests a further node that is filled the same
 * way. Evaluation walks Parts in insertion order and folds their Check results with
 * PartBoolOperator, and ToString walks them in the same order to print the expression. Clone and
 * AddCriterion add copies owned by the receiving node, whereas LoadCriterion appends the given
 * instance itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.CorpusEngine.Filters;


/// <summary>
/// A node of the filter's boolean tree whose parts are simple criteria or nested compound criteria,
/// joined by one operator. A node with no owning compound criterion is the root.
/// </summary>
public class CompoundFilterCriterion : FilterCriterion
{
    /// <summary>
    /// Insertion order is the order parts are printed in and evaluated in.
    /// </summary>
    public FilterCriterionCollection<FilterCriterion> Parts {get;} = new FilterCriterionCollection<FilterCriterion>();
    /// <summary>
    /// Internal, so code outside the assembly gets nested nodes only from AddNewCompoundCriterion
    /// or Clone. Passing a null cfcOwner makes the node a root, since IsRoot tests only that owner.
    /// </summary>
    internal CompoundFilterCriterion(Filter filOwner, CompoundFilterCriterion? cfcOwner, CompoundCriterionPartBoolOp ccbop): base(filOwner, cfcOwner)
    {
        // The operator is stored without any check here. An unsupported value is only noticed when
        // CheckDocument reaches its default branch and throws InvalidOperationException.
        PartBoolOperator = ccbop;
    }

    /// <summary>
    /// A compound criterion has no test value and refers to no property of its own.
    /// </summary>
    public override bool IsUsingTestValue => false;
    /// <summary>
    /// The node itself reads no document property, so a collective mode has no several values to
    /// spread a test over. Its simple parts answer this for themselves.
    /// </summary>
    public override bool IsCollectiveProperty => false;
    public override string ToString()
    {
        // Builds a parenthesised, lower-cased expression, for example "(Title Contains x and (A or
        // B))". An empty node prints as "()".
        return $"({String.Join($" {PartBoolOperator.ToString().ToLower()} ", from fc in Parts select fc.ToString())})";
    }
    /// <summary>
    /// Both ToString and CheckDocument read this on every call, so changing it later re-combines
    /// the existing parts without rebuilding them, for example turning "(A and B)" into "(A or B)".
    /// </summary>
    public CompoundCriterionPartBoolOp PartBoolOperator {get; set;}
    /// <summary>
    /// Ownership is fixed at construction. AddNewCompoundCriterion always passes this node as
    /// owner, and Clone without an owner keeps the original one, so a clone of the root is again a
    /// root.
    /// </summary>
    public bool IsRoot => OwnerCompoundFilterCriterion == null;
    /// <summary>
    /// Returns a new collection, so adding to or removing from it leaves this tree unchanged.
    /// Direct simple parts come first, then each nested node's simple parts in order, depth-first.
    /// </summary>
    public FilterCriterionCollection<SimpleFilterCriterion> GetFlattenedSimpleParts()
    {
        // OfType keeps insertion order and skips nested compound nodes, which are handled next.
        FilterCriterionCollection<SimpleFilterCriterion> sfcs = new FilterCriterionCollection<SimpleFilterCriterion>(Parts.OfType<SimpleFilterCriterion>());
        // Each nested node recurses, and its whole flattened list is handed to Add after all of
        // this node's direct simple parts. For Parts [A, (B, (C)), D] the direct pass yields A, D
        // and the nested node yields B, C, giving A, D, B, C.
        Parts.OfType<CompoundFilterCriterion>().ForEach(cfc => sfcs.Add(cfc.GetFlattenedSimpleParts()));
        return sfcs;
    }
    public CompoundFilterCriterion AddNewCompoundCriterion(CompoundCriterionPartBoolOp ccbop)
    {
        // The new node shares this criterion's owning filter and takes this node as its owner, so
        // it is never a root.
        CompoundFilterCriterion cfc = new CompoundFilterCriterion(OwnerFilter, this, ccbop);
        // Appended last, so the new node is evaluated and printed after every existing part. The
        // caller fills it through the returned reference.
        Parts.Add(cfc);
        return cfc;
    }
    /**********************/
    /* Document  criteria */
    /**********************/
    #region Document criteria implement

    public TextFilterCriterion AddNewCriterionForKey(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        // Every AddNew method below follows the same three steps: construct the criterion with
        // this node as owner and a fixed property, append it to Parts, and return it. Text
        // criteria default their test value to an empty string rather than null.
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.Key, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForTitle(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.Title, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public ReferenceFilterCriterion<Author> AddNewCriterionForAuthors(ReferenceCriterionOp rfcop, Author? auTestValue = null)
    {
        // Reference, integer, option, enum, boolean and document criteria default their test value
        // to null instead, and forward it unchanged.
        ReferenceFilterCriterion<Author> rfc = new ReferenceFilterCriterion<Author>(this, ReferenceCriterionProperty.Authors, rfcop, auTestValue);
        Parts.Add(rfc);
        return rfc;
    }
    public IntegerFilterCriterion AddNewCriterionForAuthorCount(IntegerCriterionOp ifcop, int? iqTestValue = null)
    {
        IntegerFilterCriterion ifc = new IntegerFilterCriterion(this, IntegerCriterionProperty.AuthorCount, ifcop, iqTestValue);
        Parts.Add(ifc);
        return ifc;
    }
    public TextFilterCriterion AddNewCriterionForAuthorGivenName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.AuthorGivenName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForAuthorFamilyName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.AuthorFamilyName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForAuthorFullName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.AuthorFullName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForAuthorNickname(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.AuthorNickname, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public OptionFilterCriterion AddNewCriterionForAuthorGender(OptionCriterionOp ofcop, [AllowNull] OptionItem opiTestValue = null)
    {
        OptionFilterCriterion ofc = new OptionFilterCriterion(this, OptionCriterionProperty.AuthorGender, ofcop, opiTestValue);
        Parts.Add(ofc);
        return ofc;
    }
    /// <summary>
    /// Date criteria have no default test value. The caller must supply one even for the blank and
    /// not-blank operators, which ignore it.
    /// </summary>
    public DateTimeFilterCriterion AddNewCriterionForAuthorDateOfBirth(DateTimeCriterionOp dtfcop, FuzzyDateTime fdtTestValue)
    {
        DateTimeFilterCriterion dtfc = new DateTimeFilterCriterion(this, DateTimeCriterionProperty.AuthorDateOfBirth, dtfcop, fdtTestValue);
        Parts.Add(dtfc);
        return dtfc;
    }
    public TextFilterCriterion AddNewCriterionForAuthorOrganisation(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.AuthorOrganisation, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public OptionFilterCriterion AddNewCriterionForAuthorCountry(OptionCriterionOp ofcop, [AllowNull] OptionItem opiTestValue = null)
    {
        OptionFilterCriterion ofc = new OptionFilterCriterion(this, OptionCriterionProperty.AuthorCountry, ofcop, opiTestValue);
        Parts.Add(ofc);
        return ofc;
    }
    public TextFilterCriterion AddNewCriterionForAuthorDescription(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.AuthorDescription, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public DateTimeFilterCriterion AddNewCriterionForPublicationDate(DateTimeCriterionOp dtfcop, FuzzyDateTime fdtTestValue)
    {
        // Same shape as the date-of-birth method, but publication date is a single value, so the
        // collective application mode has no effect on this criterion.
        DateTimeFilterCriterion dtfc = new DateTimeFilterCriterion(this, DateTimeCriterionProperty.PublicationDate, dtfcop, fdtTestValue);
        Parts.Add(dtfc);
        return dtfc;
    }
    public OptionFilterCriterion AddNewCriterionForKind(OptionCriterionOp ofcop, [AllowNull] OptionItem opiTestValue = null)
    {
        OptionFilterCriterion ofc = new OptionFilterCriterion(this, OptionCriterionProperty.Kind, ofcop, opiTestValue);
        Parts.Add(ofc);
        return ofc;
    }
    public TextFilterCriterion AddNewCriterionForSourceId(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.SourceId, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForSourceDetails(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.SourceDetails, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForSourceURL(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.SourceURL, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForSourceDOI(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.SourceDOI, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public EnumFilterCriterion AddNewCriterionForLanguage(EnumCriterionOp efcop, [AllowNull] Enum eTestValue = null)
    {
        // The test value is typed as the base Enum, so any enum value compiles here. Nothing in
        // this method checks which enum it belongs to.
        EnumFilterCriterion efc = new EnumFilterCriterion(this, EnumCriterionProperty.Language, efcop, eTestValue);
        Parts.Add(efc);
        return efc;
    }
    public TextFilterCriterion AddNewCriterionForDescription(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.Description, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public BooleanFilterCriterion AddNewCriterionForDiscard(BooleanCriterionOp bfcop, bool? bqTestValue = null)
    {
        BooleanFilterCriterion bfc = new BooleanFilterCriterion(this, BooleanCriterionProperty.Discard, bfcop, bqTestValue);
        Parts.Add(bfc);
        return bfc;
    }
    /********************/
    /* Label  criteria */
    /********************/
    public ReferenceFilterCriterion<Label> AddNewCriterionForLabels(ReferenceCriterionOp rfcop, Label? laTestValue = null)
    {
        // Labels, topics and folders use the same generic reference criterion as authors, with the
        // item type as the type argument.
        ReferenceFilterCriterion<Label> rfc = new ReferenceFilterCriterion<Label>(this, ReferenceCriterionProperty.Labels, rfcop, laTestValue);
        Parts.Add(rfc);
        return rfc;
    }
    public IntegerFilterCriterion AddNewCriterionForLabelCount(IntegerCriterionOp ifcop, int? iqTestValue = null)
    {
        IntegerFilterCriterion ifc = new IntegerFilterCriterion(this, IntegerCriterionProperty.LabelCount, ifcop, iqTestValue);
        Parts.Add(ifc);
        return ifc;
    }
    public TextFilterCriterion AddNewCriterionForLabelName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.LabelName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForLabelDescription(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.LabelDescription, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    /********************/
    /* Topic  criteria */
    /********************/
    public ReferenceFilterCriterion<Topic> AddNewCriterionForTopics(ReferenceCriterionOp rfcop, Topic? toTestValue = null)
    {
        ReferenceFilterCriterion<Topic> rfc = new ReferenceFilterCriterion<Topic>(this, ReferenceCriterionProperty.Topics, rfcop, toTestValue);
        Parts.Add(rfc);
        return rfc;
    }
    public IntegerFilterCriterion AddNewCriterionForTopicCount(IntegerCriterionOp ifcop, int? iqTestValue = null)
    {
        IntegerFilterCriterion ifc = new IntegerFilterCriterion(this, IntegerCriterionProperty.TopicCount, ifcop, iqTestValue);
        Parts.Add(ifc);
        return ifc;
    }
    public TextFilterCriterion AddNewCriterionForTopicName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.TopicName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForTopicFullName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.TopicFullName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForTopicDescription(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.TopicDescription, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    /********************/
    /* Folder   criteria */
    /********************/
    public ReferenceFilterCriterion<Folder> AddNewCriterionForFolder(ReferenceCriterionOp rfcop, Folder? foTestValue = null)
    {
        ReferenceFilterCriterion<Folder> rfc = new ReferenceFilterCriterion<Folder>(this, ReferenceCriterionProperty.Folder, rfcop, foTestValue);
        Parts.Add(rfc);
        return rfc;
    }
    public TextFilterCriterion AddNewCriterionForFolderName(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.FolderName, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForFolderRelativePath(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.FolderRelativePath, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    public TextFilterCriterion AddNewCriterionForFolderDescription(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.FolderDescription, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    /********************/
    /*  File  criteria */
    /********************/
    public FileFilterCriterion AddNewCriterionForFile(FileCriterionProperty ffcprop, FileCriterionOp fxfcop)
    {
        // Here the caller picks the file property, unlike the other AddNew methods, and no test
        // value is passed at all.
        FileFilterCriterion ffc = new FileFilterCriterion(this, ffcprop, fxfcop);
        Parts.Add(ffc);
        return ffc;
    }
    /********************/
    /*  Custom Property  criteria */
    /********************/
    public SimpleCustomPropertyFilterCriterion AddNewCriterionForSimpleCustomProperty(SimpleCustomProperty scp, SimpleCustomPropertyCriterionOp scpfcop, [AllowNull] object obTestValue = null)
    {
        // The custom property object, not an enum member, identifies what is tested. The test
        // value is an untyped object forwarded unchanged.
        SimpleCustomPropertyFilterCriterion scpfc = new SimpleCustomPropertyFilterCriterion(this, scp, scpfcop, obTestValue);
        Parts.Add(scpfc);
        return scpfc;
    }
    public OptionListCustomPropertyFilterCriterion AddNewCriterionForOptionListCustomProperty(OptionListCustomProperty olcp, OptionListCustomPropertyCriterionOp olcpfcop, [AllowNull] string strTestValue = null)
    {
        // The default here is null, unlike the empty string used by the built-in text criteria.
        OptionListCustomPropertyFilterCriterion olcpfc = new OptionListCustomPropertyFilterCriterion(this, olcp, olcpfcop, strTestValue);
        Parts.Add(olcpfc);
        return olcpfc;
    }
    public CollectionCustomPropertyFilterCriterion AddNewCriterionForCollectionCustomProperty(CollectionCustomProperty ccp, CollectionCustomPropertyCriterionOp ccpfcop, object? obTestValue = null)
    {
        // A null test value becomes an empty object array, so the collection criterion always
        // receives a non-null value.
        CollectionCustomPropertyFilterCriterion ccpfc = new CollectionCustomPropertyFilterCriterion(this, ccp, ccpfcop, obTestValue ?? Array.Empty<object>());
        Parts.Add(ccpfc);
        return ccpfc;
    }
    /********************/
    /* Content   criteria */
    /********************/
    public TextFilterCriterion AddNewCriterionForContent(TextCriterionOp txfcop, [AllowNull] string strTestValue = "")
    {
        // Content uses the same text criterion as the metadata fields; only the property member
        // differs.
        TextFilterCriterion txfc = new TextFilterCriterion(this, TextCriterionProperty.Content, txfcop, strTestValue);
        Parts.Add(txfc);
        return txfc;
    }
    /********************/
    /*  Misc.   criteria */
    /********************/
    public DateTimeFilterCriterion AddNewCriterionForInclusionDate(DateTimeCriterionOp dtfcop, FuzzyDateTime fdtTestValue)
    {
        // The document's inclusion date is converted to a FuzzyDateTime from its date and time
        // value before comparison, and it is also a single-valued property.
        DateTimeFilterCriterion dtfc = new DateTimeFilterCriterion(this, DateTimeCriterionProperty.InclusionDate, dtfcop, fdtTestValue);
        Parts.Add(dtfc);
        return dtfc;
    }
    public DocumentReferenceFilterCriterion AddNewCriterionForDocumentReference(DocumentReferenceCriterionOp drefcop, Document? docTestValue = null)
    {
        // This method and the collection method take no property argument, because the criterion
        // type itself fixes what is compared. A null test value is forwarded as given.
        DocumentReferenceFilterCriterion dsrc = new DocumentReferenceFilterCriterion(this, drefcop, docTestValue);
        Parts.Add(dsrc);
        return dsrc;
    }
    public CollectionFilterCriterion AddNewCriterionForCollection(CollectionCriterionOp colfcop, Collection? colTestValue = null)
    {
        CollectionFilterCriterion dsrc = new CollectionFilterCriterion(this, colfcop, colTestValue);
        Parts.Add(dsrc);
        return dsrc;
    }
    #endregion
    /// <summary>
    /// The template is cloned and owned by this node, so later changes to the template do not
    /// affect the added part.
    /// </summary>
    public FilterCriterion AddCriterion(FilterCriterion fcTemplate)
    {
        // Clone is virtual, so any criterion type can serve as a template. A compound template is
        // copied deep with all its parts, and the copy is owned by this node whatever the
        // template's owner was.
        FilterCriterion fc = fcTemplate.Clone(this);
        Parts.Add(fc);
        return fc;
    }
    /// <summary>
    /// Removes only the given instance. A criterion that is not a part of this node is left
    /// untouched.
    /// </summary>
    public void DeleteCriterion(FilterCriterion fc)
    {
        Parts.Remove(fc);
    }
    public void ClearCriteria()
    {
        // Afterwards the node prints as "()" and, through the empty case in CheckDocument, matches
        // every document.
        Parts.Clear();
    }
    /// <summary>
    /// Deep copy. Each part is cloned with the new node as its owner, so the copy shares no parts
    /// with this tree. Without a new owner, the copy keeps this node's owner, but it is not added
    /// to that owner's Parts.
    /// </summary>
    public override FilterCriterion Clone(CompoundFilterCriterion? cfcOwner = null)
    {
        // The copy also takes negation and PartBoolOperator. Its owner is cfcOwner when given,
        // otherwise the original owner.
        CompoundFilterCriterion cfc = new CompoundFilterCriterion(OwnerFilter, cfcOwner ?? OwnerCompoundFilterCriterion, PartBoolOperator) {IsNegated = IsNegated};
        // Parts are cloned in their original order, so the copy prints the same expression and
        // evaluates its parts in the same sequence.
        foreach(FilterCriterion fcPart in Parts)
            cfc.Parts.Add(fcPart.Clone(cfc));
        return cfc;
    }
    /// <summary>
    /// Appends the given instance itself, not a clone. The caller must already have built it with
    /// this node as its owner.
    /// </summary>
    internal void LoadCriterion(FilterCriterion fc)
    {
        Parts.Add(fc);
    }
    /// <summary>
    /// An empty node matches every document, whichever operator it uses.
    /// </summary>
    private protected override bool CheckDocument(Document doc)
    {
        if(Parts.Count == 0)
            return true;
        // Aggregate evaluates every part, even after the result is settled, so every nested Check
        // runs for each document. It would throw on an empty sequence, which is why the empty case
        // returns first.
        IEnumerable<bool> partResults = Parts.Select(fc => fc.Check(doc));
        // Worked case: part results [false, true, false] fold to true with Or and to false with
        // And. A single part's result is returned directly, since Aggregate calls the lambda only
        // between elements.
        return PartBoolOperator switch
        {
            CompoundCriterionPartBoolOp.And => partResults.Aggregate((b1, b2) => b1 && b2),
            CompoundCriterionPartBoolOp.Or => partResults.Aggregate((b1, b2) => b1 || b2),
            _ => throw new InvalidOperationException($"Unknown compound criterion Boolean operator '{PartBoolOperator}'.")
        };
    }
}
