/*
 * Creates new argumentation elements in the loaded model, with one method per element kind and one
 * modal dialog per kind. Every method follows the same sequence. It sets up the dialog with the
 * loaded model and the caller's suggested values, shows it, and returns null unless the user
 * confirms with OK. Otherwise it builds the element from the dialog's Data_ values between
 * BeginLongOperation and EndLongOperation. Creation errors are caught, reported through
 * CommonDialogs.ShowDlgException and turned into a null result. On success the window calls
 * ShowData and, except in the batch method, selects the new element in the tree; it then may open
 * property pages and sets the model's IsDirty flag.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndArgumentationModel : WndDataset
{
    #region Elements

    #region Locutions

    /// <summary>
    /// Lets the user confirm or adjust a new locution for the given speaker and text range, then
    /// adds it to the model. The arguments only seed the dialog: the locution is built from
    /// Data_Speaker and Data_Range, so the user's edits take effect. Null is returned both when the
    /// dialog is cancelled and when creation throws, so a caller cannot tell these two cases apart
    /// from the result alone.
    /// </summary>
    internal Locution? DoInsertNewLocution(
        Speaker sp,
        TextRange tr)
    {
        DlgNewLocution dlgNewLocution = new();

        dlgNewLocution.SetUp(LoadedArgumentationModel,
            sp,
            tr);

        // Any result other than OK, for example Cancel or closing the window, returns before
        // anything has been added, so the model stays untouched.
        if (dlgNewLocution.ShowDialog() != DialogResult.OK)
            return null;

        // BeginLongOperation is paired with EndLongOperation in the finally block below. The end
        // call therefore runs on success, after an exception, and before the catch block's return
        // takes effect.
        BeginLongOperation("Creating new locution...");
        Locution newLocution;
        try
        {
            newLocution = LoadedArgumentationModel.ArgumentationModel.AddNewLocution(
                dlgNewLocution.Data_Speaker,
                dlgNewLocution.Data_Range);
        }

        catch (Exception exc)
        {
            // The dialog's caption (Form.Text) is used as the error title. The exception is
            // reported here and not rethrown, so callers only see a null result.
            CommonDialogs.ShowDlgException(dlgNewLocution.Text,
                $"The locution could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        // These steps run only after a successful creation, and only after EndLongOperation has
        // already run in the finally block.
        ShowData();
        SetSelectedElement_Tree(newLocution);

        // EditAfterAddNew is read after the dialog has closed; when it is set, the element's
        // property page opens once it has been selected in the tree.
        if (dlgNewLocution.EditAfterAddNew)
            OpenElementPropertyPage(newLocution);

        // The model is marked as changed only on the success path; both cancel and failure return
        // before this line is reached.
        LoadedArgumentationModel.IsDirty = true;

        return newLocution;
    }
    #endregion

    #region Denotations

    /// <summary>
    /// Adds a denotation to a locution. locOwner and tr only preselect values in the dialog. The
    /// denotation is attached to Data_Locution, which the user may have changed, using Data_Range
    /// and Data_Target, so its owner is not necessarily locOwner.
    /// </summary>
    internal Denotation? DoInsertNewDenotation(
        Locution locOwner,
        TextRange tr)
    {
        DlgNewDenotation dlgNewDenotation = new();

        dlgNewDenotation.SetUp(LoadedArgumentationModel,
            locOwner,
            tr);

        if (dlgNewDenotation.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new denotation...");
        Denotation newDenotation;
        try
        {
            // Here the locution itself creates the denotation, whereas locutions and transitions
            // are created through the ArgumentationModel object.
            newDenotation = dlgNewDenotation.Data_Locution.AddNewDenotation(
                dlgNewDenotation.Data_Range,
                dlgNewDenotation.Data_Target);
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewDenotation.Text,
                $"The denotation could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newDenotation);

        if (dlgNewDenotation.EditAfterAddNew)
            OpenElementPropertyPage(newDenotation);

        LoadedArgumentationModel.IsDirty = true;

        return newDenotation;
    }

    // Mass creation
    private List<Denotation>? DoInsertNewDenotationsBatch(
        TextRange trSource,
        Speaker sp)
    {
        // Creates several denotations at once. The text covered by trSource is read from the
        // model's text content and handed to the dialog. The dialog then supplies the list of
        // (locution, range) pairs to create, all sharing one Data_Target.
        string textToFind = LoadedArgumentationModel.ArgumentationModel.TextContent.GetTextFromRange(trSource);

        DlgNewDenotationsBatch dlgNewDenotationsBatch = new();

        // The speaker is passed to the dialog together with the extracted text; the source range
        // itself is not passed on.
        dlgNewDenotationsBatch.SetUp(LoadedArgumentationModel,
            textToFind,
            sp);

        if (dlgNewDenotationsBatch.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new denotations...");
        // Collects the created denotations in the dialog's order, so they can be returned and, if
        // requested, opened for editing.
        List<Denotation> newDens = [];
        try
        {
            // Each pair yields one denotation through its locution's AddNewDenotation; three
            // pairs, for example, produce three denotations with the same target. An exception in
            // any iteration ends the loop and leads to a null result.
            foreach ((Locution locDen, TextRange trDen) in dlgNewDenotationsBatch.Data_DenotationSpecs)
            {
                Denotation newDen = locDen.AddNewDenotation(trDen,
                    dlgNewDenotationsBatch.Data_Target);

                newDens.Add(newDen);
            }
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewDenotationsBatch.Text,
                $"The denotations could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        // Unlike the single-element methods, this one selects no element in the tree.
        ShowData();

        // With EditAfterAddNew set, one property page opens for each new denotation.
        if (dlgNewDenotationsBatch.EditAfterAddNew)
            newDens.ForEach(den => OpenElementPropertyPage(den));

        // An empty spec list also reaches this point. The method then returns an empty list rather
        // than null, and the model is still marked dirty.
        LoadedArgumentationModel.IsDirty = true;

        return newDens;
    }
    #endregion
    #endregion

    #region Transitions

    /// <summary>
    /// Creates a transition from one initial locution to a set of final locutions. The arguments
    /// only seed the dialog: the model receives Data_InitialLocution and Data_FinalLocutions, and
    /// the dialog's Data_Type is copied onto the new transition.
    /// </summary>
    internal Transition? DoInsertNewTransition(
        Locution locInitial,
        IEnumerable<Locution> locsFinal)
    {
        DlgNewTransition dlgNewTransition = new();

        dlgNewTransition.SetUp(LoadedArgumentationModel,
            locInitial,
            locsFinal);

        if (dlgNewTransition.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new transition...");
        Transition newTra;
        try
        {
            newTra = LoadedArgumentationModel.ArgumentationModel.AddNewTransition(
                dlgNewTransition.Data_InitialLocution,
                dlgNewTransition.Data_FinalLocutions);

            // The type is assigned after creation but still inside the try, so an exception here
            // also leads to the error dialog and a null result.
            newTra.Type = dlgNewTransition.Data_Type;
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewTransition.Text,
                $"The transition could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newTra);

        if (dlgNewTransition.EditAfterAddNew)
            OpenElementPropertyPage(newTra);

        LoadedArgumentationModel.IsDirty = true;

        return newTra;
    }
    #endregion

    #region Propositions

    /// <summary>
    /// Creates a proposition for a speaker and, depending on the dialog's choice, an illocutionary
    /// force that links it to an anchor locution. locAnchor and sp only seed the dialog. The
    /// content comes from Data_Content and the anchor from Data_AnchorLocution.
    /// </summary>
    internal Proposition? DoInsertNewProposition(
        Locution locAnchor,
        Speaker sp)
    {
        DlgNewProposition dlgNewProposition = new();

        dlgNewProposition.SetUp(LoadedArgumentationModel,
            locAnchor,
            sp);

        if (dlgNewProposition.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new proposition...");
        Proposition newProp;
        try
        {
            newProp = LoadedArgumentationModel.ArgumentationModel.AddNewProposition(
                dlgNewProposition.Data_Speaker,
                dlgNewProposition.Data_Content);

            // A null kind means the proposition is created on its own. Each other handled kind
            // adds exactly one force element of that kind between the anchor locution and the new
            // proposition.
            switch (dlgNewProposition.Data_AddIllocutionaryForceKind)
            {
                // Nothing to do
                case null:
                    break;

                // Asserting and questioning are the only two kinds in this switch whose type is
                // set, both to Unknown; the other forces are created without further settings.
                case AddIllocutionaryForceKind.Asserting:
                    Asserting asserting = LoadedArgumentationModel.ArgumentationModel.AddNewAsserting(
                        dlgNewProposition.Data_AnchorLocution,
                        newProp);

                    // Standard type
                    asserting.Type = AssertingType.Unknown;

                    break;

                case AddIllocutionaryForceKind.Questioning:
                    Questioning questioning = LoadedArgumentationModel.ArgumentationModel.AddNewQuestioning(
                        dlgNewProposition.Data_AnchorLocution,
                        newProp);

                    // Standard type
                    questioning.Type = QuestioningType.Unknown;

                    break;

                case AddIllocutionaryForceKind.Challenging:
                    LoadedArgumentationModel.ArgumentationModel.AddNewChallenging(
                        dlgNewProposition.Data_AnchorLocution,
                        newProp);

                    break;

                case AddIllocutionaryForceKind.PopularConceding:
                    LoadedArgumentationModel.ArgumentationModel.AddNewPopularConceding(
                        dlgNewProposition.Data_AnchorLocution,
                        newProp);

                    break;

                case AddIllocutionaryForceKind.Directing:
                    // Here the result is discarded explicitly, while the neighbouring cases simply
                    // ignore it; the effect is the same.
                    _ = LoadedArgumentationModel.ArgumentationModel.AddNewDirecting(
                        dlgNewProposition.Data_AnchorLocution,
                        newProp);

                    break;

                case AddIllocutionaryForceKind.Declaring:
                    LoadedArgumentationModel.ArgumentationModel.AddNewDeclaring(
                        dlgNewProposition.Data_AnchorLocution,
                        newProp);

                    break;

                default:
                    // Any kind not listed above throws inside the try block, so it is reported
                    // through the error dialog and the method returns null. .Value cannot fail
                    // here because the null case is matched earlier.
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("add illocutionary force kind",
                        dlgNewProposition.Data_AddIllocutionaryForceKind.Value);
            }
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewProposition.Text,
                $"The proposition could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newProp);

        if (dlgNewProposition.EditAfterAddNew)
            OpenElementPropertyPage(newProp);

        LoadedArgumentationModel.IsDirty = true;

        return newProp;
    }
    #endregion

    #region Inferences

    /// <summary>
    /// Creates an inference from premises to a conclusion, taking its type from Data_Type. When the
    /// dialog supplies an anchor transition, an arguing element of type Unknown is also created
    /// that ties that transition to the new inference. Without an anchor, only the inference is
    /// added.
    /// </summary>
    internal Inference? DoInsertNewInference(
        IEnumerable<Proposition> propsPremises,
        Proposition propConclusion)
    {
        DlgNewInference dlgNewInference = new();

        dlgNewInference.SetUp(LoadedArgumentationModel,
            propsPremises,
            propConclusion);

        if (dlgNewInference.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new inference...");
        Inference newInference;
        try
        {
            newInference = LoadedArgumentationModel.ArgumentationModel.AddNewInference(
                dlgNewInference.Data_Premises,
                dlgNewInference.Data_Conclusion);

            newInference.Type = dlgNewInference.Data_Type;

            if (dlgNewInference.Data_AnchorTransition is not null)
            {
                Arguing newArguing = LoadedArgumentationModel.ArgumentationModel.AddNewArguing(
                    dlgNewInference.Data_AnchorTransition,
                    newInference);

                newArguing.Type = ArguingType.Unknown;
            }
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewInference.Text,
                $"The inference could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newInference);

        if (dlgNewInference.EditAfterAddNew)
            OpenElementPropertyPage(newInference);

        LoadedArgumentationModel.IsDirty = true;

        return newInference;
    }
    #endregion

    #region Conflicts

    /// <summary>
    /// Creates a conflict from a source proposition to a target, both taken from the dialog; the
    /// target parameter is typed as any ArgumentationElement, not only a proposition. No type is
    /// set on the conflict itself. An optional anchor transition adds a disagreeing of type Unknown
    /// that links that transition to the conflict.
    /// </summary>
    internal Conflict? DoInsertNewConflict(
        Proposition propSource,
        ArgumentationElement areTarget)
    {
        DlgNewConflict dlgNewConflict = new();

        dlgNewConflict.SetUp(LoadedArgumentationModel,
            propSource,
            areTarget);

        if (dlgNewConflict.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new conflict...");
        Conflict newConflict;
        try
        {
            newConflict = LoadedArgumentationModel.ArgumentationModel.AddNewConflict(
                dlgNewConflict.Data_SourceProposition,
                dlgNewConflict.Data_TargetArgumentationElement);

            if (dlgNewConflict.Data_AnchorTransition is not null)
            {
                Disagreeing newDisagreeing = LoadedArgumentationModel.ArgumentationModel.AddNewDisagreeing(
                    dlgNewConflict.Data_AnchorTransition,
                    newConflict);

                newDisagreeing.Type = DisagreeingType.Unknown;
            }
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewConflict.Text,
                $"The conflict could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newConflict);

        if (dlgNewConflict.EditAfterAddNew)
            OpenElementPropertyPage(newConflict);

        LoadedArgumentationModel.IsDirty = true;

        return newConflict;
    }
    #endregion

    #region Rephrases

    /// <summary>
    /// Creates a rephrase between two propositions and copies the dialog's Data_Type onto it. When
    /// an anchor transition is given, the dialog's force kind decides which element links the
    /// transition to the rephrase: an agreeing of type Unknown or a restating.
    /// </summary>
    internal Rephrase? DoInsertNewRephrase(
        Proposition propSource,
        Proposition propTarget)
    {
        DlgNewRephrase dlgNewRephrase = new();

        dlgNewRephrase.SetUp(LoadedArgumentationModel,
            propSource,
            propTarget);

        if (dlgNewRephrase.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new rephrase...");
        Rephrase newRephrase;
        try
        {
            newRephrase = LoadedArgumentationModel.ArgumentationModel.AddNewRephrase(
                dlgNewRephrase.Data_SourceProposition,
                dlgNewRephrase.Data_TargetProposition);

            newRephrase.Type = dlgNewRephrase.Data_Type;

            // The if has no braces, so it governs the whole switch. Without an anchor transition,
            // no force kind is examined at all and the unexpected-kind exception cannot occur.
            if (dlgNewRephrase.Data_AnchorTransition is not null)
                switch (dlgNewRephrase.Data_IllocutionaryForceKind)
                {
                    case AddIllocutionaryForceKind.Agreeing:
                        Agreeing newAgreeing = LoadedArgumentationModel.ArgumentationModel.AddNewAgreeing(
                            dlgNewRephrase.Data_AnchorTransition,
                            newRephrase);

                        newAgreeing.Type = AgreeingType.Unknown;

                        break;

                    case AddIllocutionaryForceKind.Restating:
                        _ = LoadedArgumentationModel.ArgumentationModel.AddNewRestating(
                            dlgNewRephrase.Data_AnchorTransition,
                            newRephrase);

                        break;

                    // Only Agreeing and Restating are accepted. Any other value, for example
                    // Asserting, throws inside the try and ends in the error dialog and a null
                    // result.
                    default:
                        throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("illocutionary force kind",
                            dlgNewRephrase.Data_IllocutionaryForceKind);
                }
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewRephrase.Text,
                $"The rephrase could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newRephrase);

        if (dlgNewRephrase.EditAfterAddNew)
            OpenElementPropertyPage(newRephrase);

        LoadedArgumentationModel.IsDirty = true;

        return newRephrase;
    }
    #endregion

    #region Illocutionary forces

    /// <summary>
    /// Creates an asserting that ties an anchor locution to a content proposition. Besides
    /// Data_Type, the dialog's ironic and metaphorical flags are copied; these three values are the
    /// only settings applied beyond the two links.
    /// </summary>
    internal Asserting? DoInsertNewAsserting(
        Locution locAnchor,
        Proposition propContent)
    {
        DlgNewAsserting dlgNewAsserting = new();

        dlgNewAsserting.SetUp(LoadedArgumentationModel,
            locAnchor,
            propContent);

        if (dlgNewAsserting.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new asserting...");
        Asserting newAsserting;
        try
        {
            newAsserting = LoadedArgumentationModel.ArgumentationModel.AddNewAsserting(
                dlgNewAsserting.Data_AnchorLocution,
                dlgNewAsserting.Data_ContentProposition);

            newAsserting.Type = dlgNewAsserting.Data_Type;
            newAsserting.IsIronic = dlgNewAsserting.Data_IsIronic;
            newAsserting.IsMetaphorical = dlgNewAsserting.Data_IsMetaphorical;
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewAsserting.Text,
                $"The asserting could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newAsserting);

        if (dlgNewAsserting.EditAfterAddNew)
            OpenElementPropertyPage(newAsserting);

        LoadedArgumentationModel.IsDirty = true;

        return newAsserting;
    }

    /// <summary>
    /// Follows the same flow as the asserting method, but for a questioning; only Data_Type is
    /// copied onto the new element.
    /// </summary>
    internal Questioning? DoInsertNewQuestioning(
        Locution locAnchor,
        Proposition propContent)
    {
        DlgNewQuestioning dlgNewQuestioning = new();

        dlgNewQuestioning.SetUp(LoadedArgumentationModel,
            locAnchor,
            propContent);

        if (dlgNewQuestioning.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new questioning...");
        Questioning newQuestioning;
        try
        {
            newQuestioning = LoadedArgumentationModel.ArgumentationModel.AddNewQuestioning(
                dlgNewQuestioning.Data_AnchorLocution,
                dlgNewQuestioning.Data_ContentProposition);

            newQuestioning.Type = dlgNewQuestioning.Data_Type;
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewQuestioning.Text,
                $"The questioning could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newQuestioning);

        if (dlgNewQuestioning.EditAfterAddNew)
            OpenElementPropertyPage(newQuestioning);

        LoadedArgumentationModel.IsDirty = true;

        return newQuestioning;
    }

    /// <summary>
    /// Creates a challenging from the dialog's anchor locution and content proposition; no type or
    /// other setting is applied after creation.
    /// </summary>
    internal Challenging? DoInsertNewChallenging(
        Locution locAnchor,
        Proposition propContent)
    {
        DlgNewChallenging dlgNewChallenging = new();

        dlgNewChallenging.SetUp(LoadedArgumentationModel,
            locAnchor,
            propContent);

        if (dlgNewChallenging.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new challenging...");
        Challenging newChallenging;
        try
        {
            newChallenging = LoadedArgumentationModel.ArgumentationModel.AddNewChallenging(
                dlgNewChallenging.Data_AnchorLocution,
                dlgNewChallenging.Data_ContentProposition);
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewChallenging.Text,
                $"The challenging could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newChallenging);

        if (dlgNewChallenging.EditAfterAddNew)
            OpenElementPropertyPage(newChallenging);

        LoadedArgumentationModel.IsDirty = true;

        return newChallenging;
    }

    /// <summary>
    /// Creates a popular conceding from the dialog's anchor locution and content proposition, with
    /// no settings beyond the two links.
    /// </summary>
    internal PopularConceding? DoInsertNewPopularConceding(
        Locution locAnchor,
        Proposition propContent)
    {
        DlgNewPopularConceding dlgNewPopularConceding = new();

        dlgNewPopularConceding.SetUp(LoadedArgumentationModel,
            locAnchor,
            propContent);

        if (dlgNewPopularConceding.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new popular conceding...");
        PopularConceding newPopularConceding;
        try
        {
            newPopularConceding = LoadedArgumentationModel.ArgumentationModel.AddNewPopularConceding(
                dlgNewPopularConceding.Data_AnchorLocution,
                dlgNewPopularConceding.Data_ContentProposition);
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewPopularConceding.Text,
                $"The popular conceding could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newPopularConceding);

        if (dlgNewPopularConceding.EditAfterAddNew)
            OpenElementPropertyPage(newPopularConceding);

        LoadedArgumentationModel.IsDirty = true;

        return newPopularConceding;
    }

    /// <summary>
    /// Creates a directing from the dialog's anchor locution and content proposition; nothing else
    /// is set on it.
    /// </summary>
    internal Directing? DoInsertNewDirecting(
        Locution locAnchor,
        Proposition propContent)
    {
        DlgNewDirecting dlgNewDirecting = new();

        dlgNewDirecting.SetUp(LoadedArgumentationModel,
            locAnchor,
            propContent);

        if (dlgNewDirecting.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new directing...");
        Directing newDirecting;
        try
        {
            newDirecting = LoadedArgumentationModel.ArgumentationModel.AddNewDirecting(
                dlgNewDirecting.Data_AnchorLocution,
                dlgNewDirecting.Data_ContentProposition);
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewDirecting.Text,
                $"The directing could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newDirecting);

        if (dlgNewDirecting.EditAfterAddNew)
            OpenElementPropertyPage(newDirecting);

        LoadedArgumentationModel.IsDirty = true;

        return newDirecting;
    }

    /// <summary>
    /// Creates a declaring from the dialog's anchor locution and content proposition; nothing else
    /// is set on it.
    /// </summary>
    internal Declaring? DoInsertNewDeclaring(
        Locution locAnchor,
        Proposition propContent)
    {
        DlgNewDeclaring dlgNewDeclaring = new();

        dlgNewDeclaring.SetUp(LoadedArgumentationModel,
            locAnchor,
            propContent);

        if (dlgNewDeclaring.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new declaring...");
        Declaring newDeclaring;
        try
        {
            newDeclaring = LoadedArgumentationModel.ArgumentationModel.AddNewDeclaring(
                dlgNewDeclaring.Data_AnchorLocution,
                dlgNewDeclaring.Data_ContentProposition);
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewDeclaring.Text,
                $"The declaring could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newDeclaring);

        if (dlgNewDeclaring.EditAfterAddNew)
            OpenElementPropertyPage(newDeclaring);

        LoadedArgumentationModel.IsDirty = true;

        return newDeclaring;
    }
    #endregion

    #region Propositional attitudes

    /// <summary>
    /// Creates an arguing that anchors an inference to a transition; both come from the dialog, and
    /// its Data_Type is copied. DoInsertNewInference creates the same kind of element itself, fixed
    /// to type Unknown, when an anchor transition is chosen there.
    /// </summary>
    internal Arguing? DoInsertNewArguing(
        Transition traAnchor,
        Inference infContent)
    {
        DlgNewArguing dlgNewArguing = new();

        dlgNewArguing.SetUp(LoadedArgumentationModel,
            traAnchor,
            infContent);

        if (dlgNewArguing.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new arguing...");
        Arguing newArguing;
        try
        {
            newArguing = LoadedArgumentationModel.ArgumentationModel.AddNewArguing(
                dlgNewArguing.Data_AnchorTransition,
                dlgNewArguing.Data_ContentInference);

            newArguing.Type = dlgNewArguing.Data_Type;
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewArguing.Text,
                $"The arguing could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newArguing);

        if (dlgNewArguing.EditAfterAddNew)
            OpenElementPropertyPage(newArguing);

        LoadedArgumentationModel.IsDirty = true;

        return newArguing;
    }

    /// <summary>
    /// Creates an agreeing that links a transition to a rephrase, taking its type from the dialog.
    /// DoInsertNewRephrase can also create one, fixed to type Unknown.
    /// </summary>
    internal Agreeing? DoInsertNewAgreeing(
        Transition traAnchor,
        Rephrase rphContent)
    {
        DlgNewAgreeing dlgNewAgreeing = new();

        dlgNewAgreeing.SetUp(LoadedArgumentationModel,
            traAnchor,
            rphContent);

        if (dlgNewAgreeing.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new agreeing...");
        Agreeing newAgreeing;
        try
        {
            newAgreeing = LoadedArgumentationModel.ArgumentationModel.AddNewAgreeing(
                dlgNewAgreeing.Data_AnchorTransition,
                dlgNewAgreeing.Data_ContentRephrase);

            newAgreeing.Type = dlgNewAgreeing.Data_Type;
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewAgreeing.Text,
                $"The agreeing could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newAgreeing);

        if (dlgNewAgreeing.EditAfterAddNew)
            OpenElementPropertyPage(newAgreeing);

        LoadedArgumentationModel.IsDirty = true;

        return newAgreeing;
    }

    /// <summary>
    /// Creates a disagreeing that links a transition to a conflict, taking its type from the
    /// dialog. DoInsertNewConflict creates the same element with type Unknown when it has an anchor
    /// transition.
    /// </summary>
    internal Disagreeing? DoInsertNewDisagreeing(
        Transition traAnchor,
        Conflict cflContent)
    {
        DlgNewDisagreeing dlgNewDisagreeing = new();

        dlgNewDisagreeing.SetUp(LoadedArgumentationModel,
            traAnchor,
            cflContent);

        if (dlgNewDisagreeing.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new disagreeing...");
        Disagreeing newDisagreeing;
        try
        {
            newDisagreeing = LoadedArgumentationModel.ArgumentationModel.AddNewDisagreeing(
                dlgNewDisagreeing.Data_AnchorTransition,
                dlgNewDisagreeing.Data_ContentConflict);

            newDisagreeing.Type = dlgNewDisagreeing.Data_Type;
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewDisagreeing.Text,
                $"The disagreeing could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newDisagreeing);

        if (dlgNewDisagreeing.EditAfterAddNew)
            OpenElementPropertyPage(newDisagreeing);

        LoadedArgumentationModel.IsDirty = true;

        return newDisagreeing;
    }

    /// <summary>
    /// Creates a restating that links a transition to a rephrase. No type is set, which matches the
    /// restating branch in DoInsertNewRephrase.
    /// </summary>
    internal Restating? DoInsertNewRestating(
        Transition traAnchor,
        Rephrase rphContent)
    {
        DlgNewRestating dlgNewRestating = new();

        dlgNewRestating.SetUp(LoadedArgumentationModel,
            traAnchor,
            rphContent);

        if (dlgNewRestating.ShowDialog() != DialogResult.OK)
            return null;

        BeginLongOperation("Creating new restating...");
        Restating newRestating;
        try
        {
            newRestating = LoadedArgumentationModel.ArgumentationModel.AddNewRestating(
                dlgNewRestating.Data_AnchorTransition,
                dlgNewRestating.Data_ContentRephrase);
        }

        catch (Exception exc)
        {
            CommonDialogs.ShowDlgException(dlgNewRestating.Text,
                $"The restating could not be created.",
                exc);
            return null;
        }

        finally
        {
            EndLongOperation();
        }

        ShowData();
        SetSelectedElement_Tree(newRestating);

        if (dlgNewRestating.EditAfterAddNew)
            OpenElementPropertyPage(newRestating);

        // As in every method here, the flag is set last, after the tree selection and property
        // page steps have run.
        LoadedArgumentationModel.IsDirty = true;

        return newRestating;
    }
    #endregion
}
