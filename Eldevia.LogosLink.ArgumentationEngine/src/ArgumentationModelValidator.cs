using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Can validate an argumentation model.
/// </summary>
/// <param name="arm">The <see cref="ArgumentationModel"/> to be validated.</param>
public class ArgumentationModelValidator(ArgumentationModel arm)
  : DatasetValidator<ArgumentationModel, ArgumentationModelElement>(arm)
{
  /// <inheritdoc />
  protected override void DoValidate()
  {
    // The checks run in this order, so discourse results are reported before argumentation
    // results, and illocutionary force results come last.
    ValidateDiscourse();
    ValidateArgumentation();
    ValidateIllocutionaryForces();
  }

  private void ValidateDiscourse()
  {
    // Locutions’ start times must be in ascending order.
    for (int iLoc = 0; iLoc < Dataset.Locutions.Count - 1; iLoc++)
    {
      Locution locCurrent = Dataset.Locutions.ElementAt(iLoc);
      Locution locNext = Dataset.Locutions.ElementAt(iLoc+1);

      // Pairs where either start time is missing are skipped, so the two locutions on each side of
      // an untimed one are never compared with each other. Equal start times are reported.
      if (locCurrent.StartTime is not null && locNext.StartTime is not null && locCurrent.StartTime >= locNext.StartTime)
      {
        AddResult($"Locution {locNext.Key} goes after locution {locCurrent.Key}, but its start time is not posterior.", locNext);
      }
    }

    // In a discourse with more than one locution, each locution should be involved in at least one transition.
    if (Dataset.Locutions.Count > 1)
    {
      // A discourse with a single locution is exempt, because there is nothing for it to
      // transition to.
      foreach (Locution loc in Dataset.Locutions)
      {
        if (loc.IncomingTransition is null
          && loc.OutgoingTransitions.Count == 0)
        {
          AddResult($"Locution {loc.Key} should be involved in at least one transition.", loc);
        }
      }
    }

    // If the type of a transition is “Adding”, “Alternating”, “Contrasting” or “Embedding”, 
    // its final locutions must belong all to the same speaker, 
    // which must be the same as its initial locution’s speaker.
    foreach (Transition tra in Dataset.Transitions.Where(tra => tra.Type == TransitionType.Adding
                                                          || tra.Type == TransitionType.Alternating
                                                          || tra.Type == TransitionType.Contrasting
                                                          || tra.Type == TransitionType.Embedding))
    {
      // Distinct collapses repeated speakers, so a count above one means the final locutions are
      // spread over several speakers.
      IEnumerable<Speaker> setsFinalLocutionsSpeakers = tra.FinalLocutions.Select(loc => loc.Speaker).Distinct();

      if (setsFinalLocutionsSpeakers.Count() > 1 || setsFinalLocutionsSpeakers.ElementAt(0) != tra.InitialLocution.Speaker)
      {
        AddResult($"The type of transition {tra.Key} requires that initial and final locutions belong to the same speaker.", tra);
      }
    }

    // If the type of a transition is “TurnTaking” or “Reporting”, 
    // the speakers of its final locutions must be different from the speaker of its initial locution.
    foreach (Transition tra in Dataset.Transitions.Where(tra => tra.Type == TransitionType.TurnTaking
                                                               || tra.Type == TransitionType.Reporting))
    {
      IEnumerable<Speaker> setsFinalLocutionsSpeakers = tra.FinalLocutions.Select(loc => loc.Speaker).Distinct();

      // One final locution by the initial speaker is enough to report the transition.
      if (setsFinalLocutionsSpeakers.Contains(tra.InitialLocution.Speaker))
      {
        AddResult($"The type of transition {tra.Key} requires that initial and final locutions belong to different speakers.", tra);
      }
    }
  }

  private void ValidateArgumentation()
  {
    // The speaker of a proposition pointed by an illocutionary force is necessarily the same as the speaker of its anchor locution.
    foreach (Proposition prop in Dataset.Propositions)
    {
      // Only forces anchored to a locution are checked. A missing force or one anchored to a
      // transition fails the pattern, so it is skipped.
      if (prop.IncomingIllocutionaryForce?.AbstractAnchor is Locution locAnchor && prop.Speaker != locAnchor.Speaker)
      {
        AddResult($"The speaker of proposition {prop.Key} is different to the speaker of its anchor locution {locAnchor.Key}.", prop);
      }
    }

    foreach (Proposition prop in Dataset.Propositions)
    {
      // Aspects not listed here are not checked. Impossible aspects reject only True, and
      // necessary aspects reject only False, so any other truth value passes.
      switch (prop.OntologicalAspect)
      {
        case OntologicalAspect.LogicallyImpossible:
        case OntologicalAspect.NaturallyImpossible:
        case OntologicalAspect.SociallyImpossible:
          if (prop.TruthValue == TriValue.True)
          {
            AddResult($"The truth value of proposition {prop.Key} cannot be {prop.TruthValue.AsString} because its ontological aspect is {BetterEnums.OntologicalAspectEnum.AllItems[prop.OntologicalAspect].Text}.", prop);
          }
          break;
        case OntologicalAspect.LogicallyNecessary:
        case OntologicalAspect.NaturallyNecessary:
        case OntologicalAspect.SociallyNecessary:
          if (prop.TruthValue == TriValue.False)
          {
            AddResult($"The truth value of proposition {prop.Key} cannot be {prop.TruthValue.AsString} because its ontological aspect is {BetterEnums.OntologicalAspectEnum.AllItems[prop.OntologicalAspect].Text}.", prop);
          }
          break;
      }
    }

    // All Rephrases must be pointing upstream in the dialogue.
    foreach (Rephrase rph in Dataset.Rephrases ) 
    {
      // Combined orientation is reported here as well, because only Upstream passes: every source
      // must come after the target.
      if (rph.Orientation != DiscourseOrientation.Upstream)
      {
        AddResult($"Rephrase {rph.Key} is not pointing upstream in the discourse.", rph);
      }
    }

    // If the type of a Rephrase is “ChangeOfMind”,
    // its source and target propositions must belong to the same speaker.
    foreach (Rephrase rph in Dataset.Rephrases.Where(rph => rph.Type == RephraseType.ChangeOfMind))
    {
      if (rph.Source.Speaker != rph.Target.Speaker)
      {
        AddResult($"The type of rephrase {rph.Key} requires that source and target propositions belong to the same speaker.", rph);
      }
    }

    // The source proposition of a Conflict must belong to a different speaker than its target proposition, if a proposition.
    foreach (Conflict cfl in Dataset.Conflicts)
    {
      // Conflicts that target an inference are not checked for speakers.
      if (cfl.Target is Proposition prop && cfl.Source.Speaker == prop.Speaker)
      {
        AddResult($"The conflict {cfl.Key} requires that source and target propositions belong to different speakers.", cfl);
      }
    }

    // Inferences must not be redundant.
    foreach (Inference infPrimary in Dataset.Inferences)
    {
      // Premises are compared as sets, so order and repeated premises do not matter. For example,
      // {A, B} => C is redundant with {B, A, A} => C.
      HashSet<Proposition> hstPremises = new HashSet<Proposition>(infPrimary.Premises);

      // Each pair is visited twice, so a redundant pair produces two results, one on each
      // inference. The same holds for conflicts and rephrases below.
      foreach (Inference inf in Dataset.Inferences.Where(inf => inf != infPrimary))
      {
        if (infPrimary.Conclusion == inf.Conclusion && hstPremises.SetEquals(inf.Premises))
        {
          AddResult($"Inference {inf.Key} is redundant with {infPrimary.Key}.", inf);
        }
      }
    }

    // Conflicts must not be redundant.
    foreach (Conflict cflPrimary in Dataset.Conflicts)
    {
      foreach (Conflict cfl in Dataset.Conflicts.Where(cfl => cfl != cflPrimary))
      {
        // Source and target must match exactly; a conflict and its reverse are not redundant.
        if (cflPrimary.Target == cfl.Target && cflPrimary.Source == cfl.Source)
        {
          AddResult($"Conflict {cfl.Key} is redundant with {cflPrimary.Key}.", cfl);
        }
      }
    }

    // Rephrases must not be redundant.
    foreach (Rephrase rphPrimary in Dataset.Rephrases)
    {
      foreach (Rephrase rph in Dataset.Rephrases.Where(rph => rph != rphPrimary))
      {
        if (rphPrimary.Target == rph.Target && rphPrimary.Source == rph.Source)
        {
          AddResult($"Rephrase {rph.Key} is redundant with {rphPrimary.Key}.", rph);
        }
      }
    }
  }

  private void ValidateIllocutionaryForces()
  {
    // All argumentation elements should have an incoming illocutionary force.
    foreach (ArgumentationElement are in Dataset.ArgumentationElements)
    {
      // This applies to every argumentation element, including propositions and relations.
      if (are.AbstractIncomingIllocutionaryForce == null)
      {
        AddResult("Argumentation element " + are.Key + " should have an incoming illocutionary force.", are);
      }
    }
  }
}
