/*
 * Checks an argumentation model for consistency problems and records each one as a result tied to
 * the offending element, without changing the model or stopping at the first problem. DoValidate
 * runs three passes in a fixed order: discourse order and the speakers across transitions, then
 * proposition, rephrase, conflict and inference rules including duplicate detection, and finally
 * the presence of incoming illocutionary forces. Every check reads the model given to the
 * constructor through Dataset and reports through AddResult.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Dataset is the model passed to the constructor, and every check reads it.
    /// </summary>
    public class ArgumentationModelValidator : Common.DatasetValidator<ArgumentationModel, ArgumentationModelElement>
    {
        #region Public constructors

        public ArgumentationModelValidator(ArgumentationModel arm) : base(arm)
        {
        }

        #endregion Public constructors

        #region Protected methods

        /// <summary>
        /// Results are added in the order of these three passes, so discourse problems are listed
        /// first.
        /// </summary>
        protected override void DoValidate()
        {
            ValidateDiscourse();
            ValidateArgumentation();
            ValidateIllocutionaryForces();
        }

        #endregion Protected methods

        #region Private methods

        private void ValidateDiscourse()
        {
            // Turn-level locutions should be temporally in order.

            for (var i = 0 ; i < Dataset.Locutions.Count - 1 ; i++) {
                // Only neighbours in list order are compared. With fewer than two locutions the
                // loop body never runs.
                var locCurrent = Dataset.Locutions.ElementAt(i);
                var locNext = Dataset.Locutions.ElementAt(i + 1);

                // A pair is skipped when either start time is null, so a locution with no time
                // breaks the chain and its two neighbours are not compared with each other. Equal
                // times are flagged: 5s followed by 5s fails because the check uses >=.
                if (locCurrent.StartTime != null && locNext.StartTime != null &&
                    locCurrent.StartTime >= locNext.StartTime)
                    AddResult($"Locution {locNext.Key} goes after locution {locCurrent.Key}, but its " +
                              "start time is not posterior.", locNext);
            }

            // All locutions should be involved in at least one transition.

            if (Dataset.Locutions.Count > 1) {
                // Runs only when there are at least two locutions, so a lone locution is never
                // flagged for having no transition.
                foreach (var item in Dataset.Locutions) {
                    // Either an incoming transition or any outgoing one is enough to pass.
                    if (item.IncomingTransition == null && item.OutgoingTransitions.Count == 0)
                        AddResult($"Locution {item.Key} should be involved in at least one transition.", item);
                }
            }

            // Transitions of type Adding, Alternating, Contrasting and Embedding
            // should transition between locutions of the same speaker.

            foreach (var tra in Dataset.Transitions.Where(tra =>
                         tra.Type == TransitionType.Adding ||
                         tra.Type == TransitionType.Alternating ||
                         tra.Type == TransitionType.Contrasting ||
                         tra.Type == TransitionType.Embedding)) {
                // The set is empty if a transition has no final locutions.
                var set = tra.FinalLocutions.Select(loc => loc.Speaker).Distinct();
                // Fails when final locutions have no speaker or more than one speaker, or when their
                // single speaker differs from the initial one.
                if (set.Count() != 1 || set.ElementAt(0) != tra.InitialLocution.Speaker)
                    AddResult($"The type of transition {tra.Key} requires that initial and final locutions " +
                              "belong to the same speaker.", tra);
            }

            // Transitions of type TurnTaking or Reporting should transition between
            // locutions of different speakers.

            foreach (var tra in Dataset.Transitions.Where(tra =>
                         tra.Type == TransitionType.TurnTaking || tra.Type == TransitionType.Reporting)) {
                // Fails when any final locution shares the initial speaker. A transition with no
                // final locutions passes here, unlike the same-speaker check above, which fails on
                // an empty set.
                if (tra.FinalLocutions.Select(loc => loc.Speaker).Distinct().Contains(tra.InitialLocution.Speaker))
                    AddResult($"The type of transition {tra.Key} requires that initial and final locutions " +
                              "belong to different speakers.", tra);
            }
        }

        private void ValidateArgumentation()
        {
            // The speaker of a proposition should be the same than the speaker of the corresponding
            // anchor locution.

            foreach (var pro in Dataset.Propositions) {
                // Only propositions whose incoming force is anchored in a Locution are checked; a
                // null force or a force with a different anchor is skipped.
                if (pro.IncomingIllocutionaryForce?.AbstractAnchor is Locution loc &&
                    pro.Speaker != loc.Speaker)
                    AddResult($"The speaker of proposition {pro.Key} is different to the speaker of its " +
                              $"anchor locution {loc.Key}.", pro);
            }

            // The truth value of a proposition should be consistent with its ontological aspect.

            foreach (var pro in Dataset.Propositions)
                switch (pro.OntologicalAspect) {
                    // Impossible aspects reject only True, necessary aspects reject only False,
                    // and any other aspect or truth value passes.
                    case OntologicalAspect.LogicallyImpossible:
                    case OntologicalAspect.NaturallyImpossible:
                    case OntologicalAspect.SociallyImpossible:
                        if (pro.TruthValue == TriValue.True)
                            AddResult(
                                $"The truth value of proposition {pro.Key} cannot be {pro.TruthValue.AsString} " +
                                $"because its ontological aspect is " +
                                $"{BetterEnums.OntologicalAspectEnum.AllItems[pro.OntologicalAspect].Text}.",
                                pro);

                        break;
                    case OntologicalAspect.LogicallyNecessary:
                    case OntologicalAspect.NaturallyNecessary:
                    case OntologicalAspect.SociallyNecessary:
                        if (pro.TruthValue == TriValue.False)
                            AddResult(
                                $"The truth value of proposition {pro.Key} cannot be {pro.TruthValue.AsString} " +
                                $"because its ontological aspect is " +
                                $"{BetterEnums.OntologicalAspectEnum.AllItems[pro.OntologicalAspect].Text}.",
                                pro);

                        break;
                }

            // Rephrases are pointing upstream.

            foreach (var rph in Dataset.Rephrases) {
                // Orientation is Upstream only when every source comes after the target, so
                // Downstream and Combined relations are both flagged.
                if (rph.Orientation != DiscourseOrientation.Upstream)
                    AddResult($"Rephrase {rph.Key} is not pointing upstream in the discourse.", rph);
            }

            // Rephrases of type ChangeOfMind should link propositions of the same speaker.

            foreach (var rph in Dataset.Rephrases.Where(rph => rph.Type == RephraseType.ChangeOfMind)) {
                // Only ChangeOfMind rephrases carry this speaker rule; other types may link any
                // speakers.
                if (rph.Source.Speaker != rph.Target.Speaker)
                    AddResult($"The type of rephrase {rph.Key} requires that source and target propositions " +
                              "belong to the same speaker.", rph);
            }

            // Conflicts should link propositions of different speakers.

            foreach (var cfl in Dataset.Conflicts) {
                // The check is skipped when the target is not a proposition or its speaker is
                // null.
                if ((cfl.Target as Proposition)?.Speaker is Speaker spk && cfl.Source.Speaker == spk)
                    AddResult($"The conflict {cfl.Key} requires that source and target propositions belong " +
                              "to different speakers.", cfl);
            }

            // Inferences should be unique.

            foreach (var infPrimary in Dataset.Inferences) {
                // Premises are compared as sets, so order and repeats are ignored: premises P1,P2
                // and P2,P1 with the same conclusion count as equal.
                var setPrimaryPremises = new HashSet<Proposition>(infPrimary.Premises);
                // Each redundant pair is reported twice, once from each side: A redundant with B
                // and B redundant with A.
                foreach (var inf in Dataset.Inferences.Where(inf => inf != infPrimary)) {
                    if (infPrimary.Conclusion == inf.Conclusion && setPrimaryPremises.SetEquals(inf.Premises))
                        AddResult($"Inference {inf.Key} is redundant with {infPrimary.Key}.", inf);
                }
            }

            // Conflicts should be unique.

            foreach (var cflPrimary in Dataset.Conflicts) {
                // Same pairwise scan as for inferences, so a duplicated conflict also yields two
                // results.
                foreach (var cfl in Dataset.Conflicts.Where(cfl => cfl != cflPrimary)) {
                    if (cflPrimary.Target == cfl.Target && cflPrimary.Source == cfl.Source) {
                        AddResult($"Conflict {cfl.Key} is redundant with {cflPrimary.Key}.", cfl);
                    }
                }
            }

            // Rephrases should be unique.

            foreach (var rphPrimary in Dataset.Rephrases) {
                foreach (var rph in Dataset.Rephrases.Where(rph => rph != rphPrimary)) {
                    // Source and target must both match; a reversed rephrase is not counted as a
                    // duplicate.
                    if (rphPrimary.Target == rph.Target && rphPrimary.Source == rph.Source) {
                        AddResult($"Rephrase {rph.Key} is redundant with {rphPrimary.Key}.", rph);
                    }
                }
            }
        }

        private void ValidateIllocutionaryForces()
        {
            // All argumentation elements should have an incoming illocutionary force.

            foreach (var are in Dataset.ArgumentationElements) {
                // Checks the abstract force, so any kind of incoming force satisfies the rule.
                if (are.AbstractIncomingIllocutionaryForce == null)
                    AddResult($"Argumentation element {are.Key} should have an incoming illocutionary force.",
                        are);
            }
        }

        #endregion Private methods
    }
}
