/*
 * Turns LogosLink model objects, or their CLR types, into ItemTypeName values that hold a singular
 * and a plural display name. ItemTypeToDisplay and ElementTypeToDisplay test the argument against
 * each engine's base type and pass it to that engine's overload. Those overloads either return
 * literal name pairs or look up the element's kind in a BetterEnums table, which the static
 * imports bring in, and convert it with ItemTypeName.FromKindEnum. Most engines have one overload
 * taking a Type and one taking an instance, and every chain stops at its first match. A null
 * instance yields ItemTypeName.Empty, while an unmatched instance or type throws the exception
 * that ExceptionUtils builds for an unexpected type.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;
using Eldevia.LogosLink.OntologyEngine;
using static Eldevia.LogosLink.OntologyEngine.BetterEnums;
using Eldevia.LogosLink.ArgumentationEngine;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.LogosLink.AgencyEngine;
using static Eldevia.LogosLink.AgencyEngine.BetterEnums;
using Eldevia.LogosLink.CorpusEngine;
using static Eldevia.LogosLink.CorpusEngine.BetterEnums;
using Eldevia.LogosLink.TeamEngine;


namespace Eldevia.LogosLink.Desktop {
  //----------------------------------------------------------------------------
  static internal partial class UiUtils {
    /// <summary>
    /// Dispatches on runtime type, and each engine overload receives the instance already cast by
    /// the pattern match. A null item returns Empty before any test. There is no branch for
    /// TeamElement or for the common types handled by CommonItemTypeToDisplay, so such an item
    /// reaches the throw unless it also matches one of the listed types.
    /// </summary>
    static internal ItemTypeName ItemTypeToDisplay(Item? it) {
      if (it == null)
        return ItemTypeName.Empty;
      else if (it is ContextElement ce)
        return ContextElementTypeToDisplay(ce);
      else if (it is OntologyItem oi)
        return OntologyItemTypeToDisplay(oi);
      else if (it is OntologyElement oe)
        return OntologyElementTypeToDisplay(oe);
      else if (it is ArgumentationModelElement ame)
        return ArgumentationModelElementTypeToDisplay(ame);
      else if (it is QuestionSetElement qse)
        return QuestionSetElementTypeToDisplay(qse);
      else if (it is AgencyModelElement aei)
        return AgencyModelElementTypeToDisplay(aei);
      else if (it is CorpusItem di)
        return CorpusItemTypeToDisplay(di);
      else if (it is CorpusElement de)
        return CorpusElementTypeToDisplay(de);
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", it);
    }

    /// <summary>
    /// Works like ItemTypeToDisplay but on a Type, and covers element types only, so a type
    /// assignable to OntologyItem or CorpusItem and to none of the listed element bases throws.
    /// ty.IsAssignableTo is called without a null check, so ty must not be null. The exception
    /// reports ty.Name rather than the Type itself.
    /// </summary>
    internal static ItemTypeName ElementTypeToDisplay(Type ty) {
      if (ty.IsAssignableTo(typeof(ContextElement)))
        return ContextElementTypeToDisplay(ty);
      else if (ty.IsAssignableTo(typeof(OntologyElement)))
        return OntologyElementTypeToDisplay(ty);
      else if (ty.IsAssignableTo(typeof(ArgumentationModelElement)))
        return ArgumentationModelElementTypeToDisplay(ty);
      else if (ty.IsAssignableTo(typeof(QuestionSetElement)))
        return QuestionSetElementTypeToDisplay(ty);
      else if (ty.IsAssignableTo(typeof(AgencyModelElement)))
        return AgencyModelElementTypeToDisplay(ty);
      else if (ty.IsAssignableTo(typeof(CorpusElement)))
        return CorpusElementTypeToDisplay(ty);
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", ty.Name);
    }


    /// <summary>
    /// Names the shared item types, for which ItemTypeToDisplay has no branch. Each result is built
    /// with a third constructor argument of string.Empty, which the engine-specific overloads leave
    /// out.
    /// </summary>
    internal static ItemTypeName CommonItemTypeToDisplay(Item? it) {
      if (it == null)
        return ItemTypeName.Empty;
      else if (it is OptionList)
        return new ItemTypeName("Option List", "Option Lists", "");
      else if (it is OptionItem)
        return new ItemTypeName("Option Item", "Option Items", "");
      else if (it is Bookmark)
        return new ItemTypeName("Bookmark", "Bookmarks", "");
      else if (it is Comment)
        return new ItemTypeName("Comment", "Comments", "");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", it);
    }


    /// <summary>
    /// The null-conditional test makes a null ty compare as not true, so it falls through to the
    /// throw instead of raising NullReferenceException. The engine Type overloads below use the
    /// same pattern in every branch. Analyst is the only team element type that gets a name.
    /// </summary>
    internal static ItemTypeName TeamElementTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(Analyst)) == true)
        return new ItemTypeName("Analyst", "Analysts");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("team element", ty);
    }


    /// <summary>
    /// Instance counterpart of the overload above: null gives Empty, an Analyst gets its name, and
    /// anything else throws.
    /// </summary>
    internal static ItemTypeName TeamElementTypeToDisplay(TeamElement? tme) {
      if (tme == null)
        return ItemTypeName.Empty;
      else if (tme is Analyst)
        return new ItemTypeName("Analyst", "Analysts");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("team element", tme);
    }


    /// <summary>
    /// Names here are string literals, whereas the instance overload below reads them from the
    /// context kind table. Changing a kind's display text therefore means updating both places. The
    /// first base that ty is assignable to decides the name.
    /// </summary>
    internal static ItemTypeName ContextElementTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(Issue)) == true)
        return new ItemTypeName("Issue", "Issues");
      else if (ty?.IsAssignableTo(typeof(Theme)) == true)
        return new ItemTypeName("Theme", "Themes");
      else if (ty?.IsAssignableTo(typeof(Position)) == true)
        return new ItemTypeName("Position", "Positions");
      else if (ty?.IsAssignableTo(typeof(Agent)) == true)
        return new ItemTypeName("Agent", "Agents");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("context element", ty);
    }


    /// <summary>
    /// Uses the element's ElementKind to look up its entry in ContextElementKindEnum.AllItems and
    /// converts it with FromKindEnum. No type tests are needed because the element carries its own
    /// kind.
    /// </summary>
    internal static ItemTypeName ContextElementTypeToDisplay(ContextElement? cxe) {
      if (cxe == null)
        return ItemTypeName.Empty;
      else
        return ItemTypeName.FromKindEnum(ContextElementKindEnum.AllItems[cxe.ElementKind]);
    }
    

    /// <summary>
    /// These tests ignore TermList.Kind, so every term list is named "Term List".
    /// TermListTypeToDisplay gives the kind-specific name instead.
    /// </summary>
    internal static ItemTypeName OntologyItemTypeToDisplay(OntologyItem? onit) {
      if (onit == null)
        return ItemTypeName.Empty;
      else if (onit is TermList)
        return new ItemTypeName("Term List", "Term Lists");
      else if (onit is Term)
        return new ItemTypeName("Term", "Terms");
      else if (onit is TermOccurrence)
        return new ItemTypeName("Term Occurrence", "Term Occurrences");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology item", onit);
    }


    /// <summary>
    /// Names a term list after the kind in its Kind property. For example, a list whose Kind is
    /// Verbs yields "Verb"/"Verbs". Any value outside the four cases throws the unexpected-enum
    /// exception, so a new TermListKind value needs a case here. Kind is read without a null check,
    /// so tel must not be null.
    /// </summary>
    internal static ItemTypeName TermListTypeToDisplay(TermList tel) {
      switch (tel.Kind) {
        case TermListKind.CategoryNouns: return new ItemTypeName("Category Noun", "Category Nouns");
        case TermListKind.AtomNouns: return new ItemTypeName("Atom Noun", "Atom Nouns");
        case TermListKind.Adjectives: return new ItemTypeName("Adjective", "Adjectives");
        case TermListKind.Verbs: return new ItemTypeName("Verb", "Verbs");
        default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("term list kind", tel.Kind);
      }
    }


    /// <summary>
    /// Entity and Denotation are qualified with OntologyEngine because AgencyEngine and
    /// ArgumentationEngine also declare those names and both namespaces are imported. Checks run
    /// from top to bottom, and the first assignable base wins.
    /// </summary>
    internal static ItemTypeName OntologyElementTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(Category)) == true)
        return new ItemTypeName("Category", "Categories");
      else if (ty?.IsAssignableTo(typeof(Atom)) == true)
        return new ItemTypeName("Atom", "Atoms");
      else if (ty?.IsAssignableTo(typeof(OntologyEngine.Entity)) == true)
        return new ItemTypeName("Entity", "Entities");
      else if (ty?.IsAssignableTo(typeof(Property)) == true)
        return new ItemTypeName("Property", "Properties");
      else if (ty?.IsAssignableTo(typeof(Connection)) == true)
        return new ItemTypeName("Connection", "Connections");
      else if (ty?.IsAssignableTo(typeof(Feature)) == true)
        return new ItemTypeName("Feature", "Features");
      else if (ty?.IsAssignableTo(typeof(Association)) == true)
        return new ItemTypeName("Association", "Associations");
      else if (ty?.IsAssignableTo(typeof(Value)) == true)
        return new ItemTypeName("Value", "Values");
      else if (ty?.IsAssignableTo(typeof(Reference)) == true)
        return new ItemTypeName("Reference", "References");
      else if (ty?.IsAssignableTo(typeof(Facet)) == true)
        return new ItemTypeName("Facet", "Facets");
      else if (ty?.IsAssignableTo(typeof(Link)) == true)
        return new ItemTypeName("Link", "Links");
      else if (ty?.IsAssignableTo(typeof(OntologyEngine.Denotation)) == true)
        return new ItemTypeName("Denotation", "Denotations");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", ty);
    }


    /// <summary>
    /// Same kind-table lookup as the context overload, keyed by ElementKind in
    /// OntologyElementKindEnum.AllItems.
    /// </summary>
    internal static ItemTypeName OntologyElementTypeToDisplay(OntologyElement? one) {
      if (one == null)
        return ItemTypeName.Empty;
      else
        return ItemTypeName.FromKindEnum(OntologyElementKindEnum.AllItems[one.ElementKind]);
    }


    internal static ItemTypeName ArgumentationModelElementTypeToDisplay(Type ty) {
      ArgumentationModelElementKind amek;
      // Speaker is engine-qualified because AgencyEngine and ArgumentationEngine both declare one
      // and both namespaces are imported, so the bare name would be ambiguous. The specific
      // relation and force types come before ArgumentationRelation and IllocutionaryForce, so only
      // a type matching none of them maps to the general kind.
      if (ty?.IsAssignableTo(typeof(ArgumentationEngine.Speaker)) == true) amek = ArgumentationModelElementKind.Speaker;
      else if (ty?.IsAssignableTo(typeof(Locution)) == true) amek = ArgumentationModelElementKind.Locution;
      else if (ty?.IsAssignableTo(typeof(ArgumentationEngine.Denotation)) == true) amek = ArgumentationModelElementKind.Denotation;
      else if (ty?.IsAssignableTo(typeof(Transition)) == true) amek = ArgumentationModelElementKind.Transition;
      else if (ty?.IsAssignableTo(typeof(Proposition)) == true) amek = ArgumentationModelElementKind.Proposition;
      else if (ty?.IsAssignableTo(typeof(Inference)) == true) amek = ArgumentationModelElementKind.Inference;
      else if (ty?.IsAssignableTo(typeof(Conflict)) == true) amek = ArgumentationModelElementKind.Conflict;
      else if (ty?.IsAssignableTo(typeof(Rephrase)) == true) amek = ArgumentationModelElementKind.Rephrase;
      else if (ty?.IsAssignableTo(typeof(ArgumentationRelation)) == true) amek = ArgumentationModelElementKind.ArgumentationRelation;
      else if (ty?.IsAssignableTo(typeof(Asserting)) == true) amek = ArgumentationModelElementKind.Asserting;
      else if (ty?.IsAssignableTo(typeof(Questioning)) == true) amek = ArgumentationModelElementKind.Questioning;
      else if (ty?.IsAssignableTo(typeof(Challenging)) == true) amek = ArgumentationModelElementKind.Challenging;
      else if (ty?.IsAssignableTo(typeof(PopularConceding)) == true) amek = ArgumentationModelElementKind.PopularConceding;
      else if (ty?.IsAssignableTo(typeof(Directing)) == true) amek = ArgumentationModelElementKind.Directing;
      else if (ty?.IsAssignableTo(typeof(Declaring)) == true) amek = ArgumentationModelElementKind.Declaring;
      else if (ty?.IsAssignableTo(typeof(Arguing)) == true) amek = ArgumentationModelElementKind.Arguing;
      else if (ty?.IsAssignableTo(typeof(Agreeing)) == true) amek = ArgumentationModelElementKind.Agreeing;
      else if (ty?.IsAssignableTo(typeof(Disagreeing)) == true) amek = ArgumentationModelElementKind.Disagreeing;
      else if (ty?.IsAssignableTo(typeof(Restating)) == true) amek = ArgumentationModelElementKind.Restating;
      else if (ty?.IsAssignableTo(typeof(IllocutionaryForce)) == true) amek = ArgumentationModelElementKind.IllocutionaryForce;
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("argumentation model element", ty);
      // Unlike the other Type overloads, this one resolves a kind first and takes its text from
      // ArgumentationModelElementKindEnum. The Type and instance paths therefore share one source
      // of names. For example, a type assignable to Inference becomes the kind Inference and is
      // looked up in AllItems.
      return ItemTypeName.FromKindEnum(ArgumentationModelElementKindEnum.AllItems[amek]);
    }


    /// <summary>
    /// Combines the element's kind name with an optional subtype label taken from its own Type
    /// value.
    /// </summary>
    internal static ItemTypeName ArgumentationModelElementTypeToDisplay(ArgumentationModelElement? arme) {
      if (arme == null)
        return ItemTypeName.Empty;
      // Only eight element classes supply a subtype label, each read from its own type table. For
      // example, a Transition uses TransitionTypeEnum.AllItems[tr.Type].Text. Conflict, Speaker,
      // Locution and the remaining forces get string.Empty. The conditional chain stops at the
      // first pattern that matches.
      var s
        = (arme is Transition tr) ? TransitionTypeEnum.AllItems[tr.Type].Text
        : (arme is Inference inf) ? InferenceTypeEnum.AllItems[inf.Type].Text
        : (arme is Rephrase rep) ? RephraseTypeEnum.AllItems[rep.Type].Text
        : (arme is Asserting ass) ? AssertingTypeEnum.AllItems[ass.Type].Text
        : (arme is Questioning que) ? QuestioningTypeEnum.AllItems[que.Type].Text
        : (arme is Arguing arg) ? ArguingTypeEnum.AllItems[arg.Type].Text
        : (arme is Agreeing agr) ? AgreeingTypeEnum.AllItems[agr.Type].Text
        : (arme is Disagreeing dag) ? DisagreeingTypeEnum.AllItems[dag.Type].Text
        : string.Empty;
      // The kind entry still supplies the main name, and s goes to FromKindEnum as an extra
      // argument next to it.
      return ItemTypeName.FromKindEnum(ArgumentationModelElementKindEnum.AllItems[arme.ElementKind], s);
    }


    /// <summary>
    /// Question is tested last. A type that matches one of the specific question classes therefore
    /// gets that class's name, and only a type assignable to Question and to none of those above is
    /// called plain "Question".
    /// </summary>
    internal static ItemTypeName QuestionSetElementTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(EntityList)) == true)
        return new ItemTypeName("Entity List", "Entity Lists");
      else if (ty?.IsAssignableTo(typeof(QuestionGroup)) == true)
        return new ItemTypeName("Question Group", "Question Groups");
      else if (ty?.IsAssignableTo(typeof(TextQuestion)) == true)
        return new ItemTypeName("Text Question", "Text Questions");
      else if (ty?.IsAssignableTo(typeof(ItemisedQuestion)) == true)
        return new ItemTypeName("Itemised Question", "Itemised Questions");
      else if (ty?.IsAssignableTo(typeof(OptionListQuestion)) == true)
        return new ItemTypeName("Option List Question", "Option List Questions");
      else if (ty?.IsAssignableTo(typeof(AgentQuestion)) == true)
        return new ItemTypeName("Agent Question", "Agents Questions");
      else if (ty?.IsAssignableTo(typeof(Question)) == true)
        return new ItemTypeName("Question", "Questions");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("question set element", ty);
    }


    /// <summary>
    /// Kind-table lookup keyed by ElementKind in QuestionSetElementKindEnum.AllItems; null gives
    /// Empty.
    /// </summary>
    internal static ItemTypeName QuestionSetElementTypeToDisplay(QuestionSetElement? qste) {
      if (qste == null)
        return ItemTypeName.Empty;
      else
        return ItemTypeName.FromKindEnum(QuestionSetElementKindEnum.AllItems[qste.ElementKind]);
    }


    /// <summary>
    /// Speaker and Entity are qualified with AgencyEngine because ArgumentationEngine and
    /// OntologyEngine declare types with the same names.
    /// </summary>
    internal static ItemTypeName AgencyModelElementTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(AgencyEngine.Speaker)) == true)
        return new ItemTypeName("Speaker", "Speakers");
      else if (ty?.IsAssignableTo(typeof(AgencyEngine.Entity)) == true)
        return new ItemTypeName("Entity", "Entities");
      else if (ty?.IsAssignableTo(typeof(Response)) == true)
        return new ItemTypeName("Response", "Responses");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("agency model element", ty);
    }


    /// <summary>
    /// Kind-table lookup keyed by ElementKind in AgencyModelElementKindEnum.AllItems; null gives
    /// Empty.
    /// </summary>
    internal static ItemTypeName AgencyModelElementTypeToDisplay(AgencyModelElement? ayme) {
      if (ayme == null)
        return ItemTypeName.Empty;
      else
        return ItemTypeName.FromKindEnum(AgencyModelElementKindEnum.AllItems[ayme.ElementKind]);
    }


    /// <summary>
    /// Collection comes after the four specific collection types, so only a type that matches none
    /// of them is named plain "Collection".
    /// </summary>
    internal static ItemTypeName CorpusItemTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(ManualCollection)) == true)
        return new ItemTypeName("Manual Collection", "Manual Collections");
      else if (ty?.IsAssignableTo(typeof(SmartCollection)) == true)
        return new ItemTypeName("Smart Collection", "Smart Collections");
      else if (ty?.IsAssignableTo(typeof(RandomCollection)) == true)
        return new ItemTypeName("Random Collection", "Random Collections");
      else if (ty?.IsAssignableTo(typeof(VolatileCollection)) == true)
        return new ItemTypeName("Volatile Collection", "Volatile Collections");
      else if (ty?.IsAssignableTo(typeof(Collection)) == true)
        return new ItemTypeName("Collection", "Collections");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus item", ty);
    }


    /// <summary>
    /// Unlike the Type overload, this one has no plain Collection branch. A CorpusItem that is none
    /// of the four specific types throws here, even though its Type could still map to "Collection"
    /// above.
    /// </summary>
    internal static ItemTypeName CorpusItemTypeToDisplay(CorpusItem? corit) {
      if (corit == null)
        return ItemTypeName.Empty;
      else if (corit is ManualCollection)
        return new ItemTypeName("Manual Collection", "Manual Collections");
      else if (corit is SmartCollection)
        return new ItemTypeName("Smart Collection", "Smart Collections");
      else if (corit is RandomCollection)
        return new ItemTypeName("Random Collection", "Random Collections");
      else if (corit is VolatileCollection)
        return new ItemTypeName("Volatile Collection", "Volatile Collections");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus item", corit);
    }


    /// <summary>
    /// Literal names for corpus element types. Label is qualified with CorpusEngine, and a null ty
    /// fails every test and ends in the throw.
    /// </summary>
    internal static ItemTypeName CorpusElementTypeToDisplay(Type ty) {
      if (ty?.IsAssignableTo(typeof(Folder)) == true)
        return new ItemTypeName("Folder", "Folders");
      else if (ty?.IsAssignableTo(typeof(CorpusEngine.Label)) == true)
        return new ItemTypeName("Label", "Labels");
      else if (ty?.IsAssignableTo(typeof(Topic)) == true)
        return new ItemTypeName("Topic", "Topics");
      else if (ty?.IsAssignableTo(typeof(Author)) == true)
        return new ItemTypeName("Author", "Authors");
      else if (ty?.IsAssignableTo(typeof(Document)) == true)
        return new ItemTypeName("Document", "Documents");
      else if (ty?.IsAssignableTo(typeof(DocumentReference)) == true)
        return new ItemTypeName("Document Reference", "Document References");
      else
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", ty);
    }


    /// <summary>
    /// Kind-table lookup keyed by ElementKind in CorpusElementKindEnum.AllItems, like the other
    /// instance overloads; null gives Empty.
    /// </summary>
    internal static ItemTypeName CorpusElementTypeToDisplay(CorpusElement? core) {
      if (core == null)
        return ItemTypeName.Empty;
      else
        return ItemTypeName.FromKindEnum(CorpusElementKindEnum.AllItems[core.ElementKind]);
    }
  }
}
