/*
 * Orders the items of the argumentation model, the question set and the agency model, plus
 * collections, for display according to a view-by mode. Each sorter switches on the mode to pick
 * one or two LINQ ordering keys and returns the resulting ordered query without materialising it,
 * so the keys are read only when the caller enumerates the result. The two dispatching methods
 * look at the first element of a base-typed sequence and hand the whole sequence to the matching
 * typed sorter. An unrecognised mode throws the exception built by ExceptionUtils as soon as the
 * method is called, not when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Common;
using Speaker = Eldevia.LogosLink.AgencyEngine.Speaker;

namespace Eldevia.LogosLink.Desktop;

internal static partial class UiUtils {
  /// <summary>
  /// Key mode orders by Id alone, while Sequence orders by Index and breaks ties by Id, so equal
  /// indices still come out in a fixed order; for example (Index 2, Id 7), (1, 9), (1, 4) comes out
  /// as (1, 4), (1, 9), (2, 7).
  /// </summary>
  internal static IEnumerable<Inference> SortInferences(IEnumerable<Inference> infs, ArgumentationModelViewBy armvby) { IOrderedEnumerable<Inference> intvnc; switch (armvby) { case ArgumentationModelViewBy.Key: intvnc = infs.OrderBy(inf => inf.Id); break; case ArgumentationModelViewBy.Sequence: intvnc = infs.OrderBy(inf => inf.Index).ThenBy(inf => inf.Id); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("argumentation model view by", armvby); } return intvnc; }
  /// <summary>
  /// Follows the same Key and Sequence rules as SortInferences, applied to conflicts.
  /// </summary>
  internal static IEnumerable<Conflict> SortConflicts(IEnumerable<Conflict> cfls, ArgumentationModelViewBy armvby) { IOrderedEnumerable<Conflict> intvnc; switch (armvby) { case ArgumentationModelViewBy.Key: intvnc = cfls.OrderBy(cfl => cfl.Id); break; case ArgumentationModelViewBy.Sequence: intvnc = cfls.OrderBy(cfl => cfl.Index).ThenBy(cfl => cfl.Id); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("argumentation model view by", armvby); } return intvnc; }
  /// <summary>
  /// Follows the same Key and Sequence rules as SortInferences, applied to rephrases.
  /// </summary>
  internal static IEnumerable<Rephrase> SortRephrases(IEnumerable<Rephrase> rphs, ArgumentationModelViewBy armvby) { IOrderedEnumerable<Rephrase> intvnc; switch (armvby) { case ArgumentationModelViewBy.Key: intvnc = rphs.OrderBy(rph => rph.Id); break; case ArgumentationModelViewBy.Sequence: intvnc = rphs.OrderBy(rph => rph.Index).ThenBy(rph => rph.Id); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("argumentation model view by", armvby); } return intvnc; }
  /// <summary>
  /// Generic over IllocutionaryForce subtypes so callers get their own element type back with the
  /// same Id or Index-then-Id ordering as the other argumentation sorters.
  /// </summary>
  internal static IEnumerable<T> SortIllocutionaryForces<T>(IEnumerable<T> ilos, ArgumentationModelViewBy armvby) where T : IllocutionaryForce { IOrderedEnumerable<T> intvnc; switch (armvby) { case ArgumentationModelViewBy.Key: intvnc = ilos.OrderBy(ifo => ifo.Id); break; case ArgumentationModelViewBy.Sequence: intvnc = ilos.OrderBy(ifo => ifo.Index).ThenBy(ifo => ifo.Id); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("argumentation model view by", armvby); } return intvnc; }

  /// <summary>
  /// Sorts a sequence that holds one kind of question set element, choosing the typed sorter from
  /// the first element's runtime type.
  /// </summary>
  internal static IEnumerable<QuestionSetElement> SortQuestionSetElements(IEnumerable<QuestionSetElement> qstes, QuestionSetViewBy qstvby) {
    // An empty input is returned unchanged before First is called. Only the first element is
    // type-tested, so the sequence must be all one kind, otherwise Cast fails during enumeration.
    // The source is also enumerated more than once: by Any, by First and by the sort.
    if (!qstes.Any()) return qstes; var qste = qstes.First(); IEnumerable<QuestionSetElement> sqstes; if (qste is EntityList) sqstes = SortEntityLists(qstes.Cast<EntityList>(), qstvby);
    else if (qste is QuestionGroup) sqstes = SortQuestionGroups(qstes.Cast<QuestionGroup>(), qstvby);
    else if (qste is Question) sqstes = SortQuestions(qstes.Cast<Question>(), qstvby);
    else throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("question set element", qste);
    // The typed sorter's result is returned as the base element type, which works because
    // IEnumerable is covariant.
    return sqstes;
  }
  /// <summary>
  /// Only Key and Identifier use their own keys; CodeOrName, Name and Sequence all order entity
  /// lists by Name.
  /// </summary>
  internal static IEnumerable<EntityList> SortEntityLists(IEnumerable<EntityList> enls, QuestionSetViewBy qstvby) { IOrderedEnumerable<EntityList> intvnc; switch (qstvby) { case QuestionSetViewBy.Key: intvnc = enls.OrderBy(enl => enl.Id); break; case QuestionSetViewBy.Identifier: intvnc = enls.OrderBy(enl => enl.Identifier); break; case QuestionSetViewBy.CodeOrName: intvnc = enls.OrderBy(enl => enl.Name); break; case QuestionSetViewBy.Name: intvnc = enls.OrderBy(enl => enl.Name); break; case QuestionSetViewBy.Sequence: intvnc = enls.OrderBy(enl => enl.Name); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("question set view by", qstvby); } return intvnc; }
  /// <summary>
  /// CodeOrName orders groups by FullCode and Sequence by FullIndex, so these two modes can give
  /// different orders for the same groups.
  /// </summary>
  internal static IEnumerable<QuestionGroup> SortQuestionGroups(IEnumerable<QuestionGroup> qugs, QuestionSetViewBy qstvby) { IOrderedEnumerable<QuestionGroup> intvnc; switch (qstvby) { case QuestionSetViewBy.Key: intvnc = qugs.OrderBy(qug => qug.Id); break; case QuestionSetViewBy.Identifier: intvnc = qugs.OrderBy(qug => qug.Identifier); break; case QuestionSetViewBy.CodeOrName: intvnc = qugs.OrderBy(qug => qug.FullCode); break; case QuestionSetViewBy.Name: intvnc = qugs.OrderBy(qug => qug.Name); break; case QuestionSetViewBy.Sequence: intvnc = qugs.OrderBy(qug => qug.FullIndex); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("question set view by", qstvby); } return intvnc; }
  /// <summary>
  /// Same ordering as the QuestionSetViewBy overload, but driven by the agency model's view mode so
  /// agency screens can list question groups.
  /// </summary>
  internal static IEnumerable<QuestionGroup> SortQuestionGroups(IEnumerable<QuestionGroup> qugs, AgencyModelViewBy aymvby) { IOrderedEnumerable<QuestionGroup> intvnc; switch (aymvby) { case AgencyModelViewBy.Key: intvnc = qugs.OrderBy(qug => qug.Id); break; case AgencyModelViewBy.Identifier: intvnc = qugs.OrderBy(qug => qug.Identifier); break; case AgencyModelViewBy.CodeOrName: intvnc = qugs.OrderBy(qug => qug.FullCode); break; case AgencyModelViewBy.Name: intvnc = qugs.OrderBy(qug => qug.Name); break; case AgencyModelViewBy.Sequence: intvnc = qugs.OrderBy(qug => qug.FullIndex); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("agency model view by", aymvby); } return intvnc; }

  /// <summary>
  /// Orders questions for the question set view; each mode maps to one key, except CodeOrName,
  /// which uses two.
  /// </summary>
  internal static IEnumerable<Question> SortQuestions(IEnumerable<Question> qus, QuestionSetViewBy qstvby) {
    IOrderedEnumerable<Question> intvnc; switch (qstvby) {
      case QuestionSetViewBy.Key: intvnc = qus.OrderBy(qu => qu.Id); break;
      case QuestionSetViewBy.Identifier: intvnc = qus.OrderBy(qu => qu.Identifier); break;
      // Questions are grouped by their owning group's FullCode and then ordered by Index inside
      // that group; for example A/2, B/1, A/1 becomes A/1, A/2, B/1. Every question must have an
      // owner group when this is enumerated.
      case QuestionSetViewBy.CodeOrName: intvnc = qus.OrderBy(qu => qu.OwnerQuestionGroup.FullCode).ThenBy(qu => qu.Index); break;
      case QuestionSetViewBy.Name: intvnc = qus.OrderBy(qu => qu.Wording); break;
      // Sequence relies on FullIndex alone, with no tie-break key; LINQ's OrderBy is stable, so
      // equal keys keep their input order.
      case QuestionSetViewBy.Sequence: intvnc = qus.OrderBy(qu => qu.FullIndex); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("question set view by", qstvby);
    } return intvnc;
  }
  /// <summary>
  /// Mirrors the QuestionSetViewBy overload key for key, so questions appear in the same order in
  /// agency views and question set views.
  /// </summary>
  internal static IEnumerable<Question> SortQuestions(IEnumerable<Question> qus, AgencyModelViewBy aymvby) {
    IOrderedEnumerable<Question> intvnc; switch (aymvby) {
      case AgencyModelViewBy.Key: intvnc = qus.OrderBy(qu => qu.Id); break;
      case AgencyModelViewBy.Identifier: intvnc = qus.OrderBy(qu => qu.Identifier); break;
      // Same group-code-then-index ordering as the question set overload, so a question's place
      // follows its owner group's FullCode.
      case AgencyModelViewBy.CodeOrName: intvnc = qus.OrderBy(qu => qu.OwnerQuestionGroup.FullCode).ThenBy(qu => qu.Index); break;
      case AgencyModelViewBy.Name: intvnc = qus.OrderBy(qu => qu.Wording); break;
      case AgencyModelViewBy.Sequence: intvnc = qus.OrderBy(qu => qu.FullIndex); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("agency model view by", aymvby);
    } return intvnc;
  }

  /// <summary>
  /// Sorts a sequence of one kind of agency model element, dispatching on the first element's type
  /// as SortQuestionSetElements does.
  /// </summary>
  internal static IEnumerable<AgencyModelElement> SortAgencyModelElements(IEnumerable<AgencyModelElement> aymes, AgencyModelViewBy aymvby) {
    // Returns an empty input as it is. A mixed sequence fails in Cast once its result is
    // enumerated, because only the first element decides which sorter is used.
    if (!aymes.Any()) return aymes; var ayme = aymes.First(); IEnumerable<AgencyModelElement> saymes; if (ayme is Speaker) saymes = SortSpeakers(aymes.Cast<Speaker>(), aymvby);
    else if (ayme is Entity) saymes = SortEntities(aymes.Cast<Entity>(), aymvby);
    else if (ayme is Response) saymes = SortResponses(aymes.Cast<Response>(), aymvby);
    else throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("agency model element", ayme);
    return saymes;
  }
  /// <summary>
  /// Only Key orders speakers by Id; Identifier, CodeOrName, Name and Sequence all order them by
  /// Name.
  /// </summary>
  internal static IEnumerable<Speaker> SortSpeakers(IEnumerable<Speaker> sps, AgencyModelViewBy onvby) { IOrderedEnumerable<Speaker> intvnc; switch (onvby) { case AgencyModelViewBy.Key: intvnc = sps.OrderBy(sp => sp.Id); break; case AgencyModelViewBy.Identifier: intvnc = sps.OrderBy(sp => sp.Name); break; case AgencyModelViewBy.CodeOrName: intvnc = sps.OrderBy(sp => sp.Name); break; case AgencyModelViewBy.Name: intvnc = sps.OrderBy(sp => sp.Name); break; case AgencyModelViewBy.Sequence: intvnc = sps.OrderBy(sp => sp.Name); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("agency model view by", onvby); } return intvnc; }
  /// <summary>
  /// Entities follow the speaker rules: Id for Key, and Name for every other mode.
  /// </summary>
  internal static IEnumerable<Entity> SortEntities(IEnumerable<Entity> ens, AgencyModelViewBy onvby) { IOrderedEnumerable<Entity> intvnc; switch (onvby) { case AgencyModelViewBy.Key: intvnc = ens.OrderBy(en => en.Id); break; case AgencyModelViewBy.Identifier: intvnc = ens.OrderBy(en => en.Name); break; case AgencyModelViewBy.CodeOrName: intvnc = ens.OrderBy(en => en.Name); break; case AgencyModelViewBy.Name: intvnc = ens.OrderBy(en => en.Name); break; case AgencyModelViewBy.Sequence: intvnc = ens.OrderBy(en => en.Name); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("agency model view by", onvby); } return intvnc; }
  /// <summary>
  /// Apart from Key, which uses the response's own Id, responses are ordered by properties of their
  /// TargetQuestion. This lines them up with the questions they answer, for example by the
  /// question's FullIndex under Sequence.
  /// </summary>
  internal static IEnumerable<Response> SortResponses(IEnumerable<Response> res, AgencyModelViewBy onvby) { IOrderedEnumerable<Response> intvnc; switch (onvby) { case AgencyModelViewBy.Key: intvnc = res.OrderBy(re => re.Id); break; case AgencyModelViewBy.Identifier: intvnc = res.OrderBy(re => re.TargetQuestion.Identifier); break; case AgencyModelViewBy.CodeOrName: intvnc = res.OrderBy(re => re.TargetQuestion.FullCode); break; case AgencyModelViewBy.Name: intvnc = res.OrderBy(re => re.TargetQuestion.Wording); break; case AgencyModelViewBy.Sequence: intvnc = res.OrderBy(re => re.TargetQuestion.FullIndex); break; default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("agency model view by", onvby); } return intvnc; }

  /// <summary>
  /// Collections have no view mode and are always ordered by Name.
  /// </summary>
  internal static IEnumerable<T> SortCollections<T>(IEnumerable<T> cols) where T : Collection => cols.OrderBy(col => col.Name);
}
