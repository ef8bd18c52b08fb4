/*
 * Part of a static UI helper that turns filter criteria into readable text, holds shared colours,
 * enum wrappers and the list of open dataset windows, asks the user for text, and picks a
 * configured highlight for model elements. A document-reference criterion's text is built in
 * steps: operator text, an optional test value, then a collective-mode prefix, then a NOT prefix,
 * so the negation wraps everything added before it. Each highlight lookup scans its list in the
 * app settings and returns the first entry whose kind equals the element's kind and one of whose
 * texts the element matches, or null if none does.
 */
using System.Drawing.Imaging;
using System.IO.Compression;
using DevExpress.LookAndFeel;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataTypes;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using DevExpress.XtraTreeList;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.DecisionKeyWizard.UserInterface;
using Eldevia.LanguageProfiler.Engine;

namespace Eldevia.LogosLink.Desktop;

internal static partial class UiUtils
{
    #region Internal Static Methods

    /// <summary>
    /// With operator text "T", test document shown as "D", collective mode text "m" and negation
    /// set, the result is "NOT M Document References t &lt;D&gt;": the operator text is lower-cased
    /// and the mode text is upper-cased.
    /// </summary>
    internal static string FilterCriterionToDisplay(DocumentReferenceFilterCriterion dreffc)
    {
        string strDisplay = "Document References "
                            + CorpusEngine.BetterEnums.DocumentReferenceCriterionOpEnum.AllItems[dreffc.Operator].Text.ToLower();
        // The test value is added in angle brackets only when the criterion uses one; otherwise
        // the text ends at the operator.
        if (dreffc.IsUsingTestValue)
        {
            strDisplay = strDisplay + " <" + DocumentToDisplay(dreffc.TestValue) + ">";
        }

        // The collective prefix must be added before negation, so that "NOT" ends up outermost and
        // also covers the mode word.
        strDisplay = FilterCriterionAddCollectivePropertyApplicationMode(strDisplay, dreffc);
        strDisplay = FilterCriterionAddNegated(strDisplay, dreffc);
        return strDisplay;
    }

    #endregion

    #region Constants

    private static readonly Size ms_szNewWindowOffset = new(50, 50);

    #endregion

    #region Fields

    /// <summary>
    /// Shared, static list of dataset windows that starts empty; the property cannot be reassigned,
    /// but callers can add to and remove from the list.
    /// </summary>
    internal static List<WndDataset> DatasetWindows { get; } = [];

    #endregion

    #region Public Fields

    internal static readonly Color ColorFill_Folders = Color.FromArgb(255, 219, 111);

    internal static readonly Color ColorFill_Labels = Color.FromArgb(195, 214, 155);

    internal static readonly Color ColorFill_Topics = Color.FromArgb(217, 150, 148);

    internal static readonly Color ColorFill_Authors = Color.FromArgb(141, 179, 226);

    internal static readonly Color ColorFill_Documents = Color.FromArgb(127, 127, 127);

    internal static readonly Color ColorLine_Folders = Color.FromArgb(255, 192, 0);

    internal static readonly Color ColorLine_Labels = Color.FromArgb(0, 176, 80);

    internal static readonly Color ColorLine_Topics = Color.FromArgb(192, 0, 0);

    internal static readonly Color ColorLine_Authors = Color.FromArgb(0, 112, 192);

    internal static readonly Color ColorLine_Documents = Color.FromArgb(63, 63, 63);

    /// <summary>
    /// Low and high ends of the collocation scatter colour range, from light grey to red.
    /// </summary>
    internal static readonly Color Color_CollocationScatter_Low = Color.LightGray;

    internal static readonly Color Color_CollocationScatter_Hight = Color.Red;

    /// <summary>
    /// Low and high ends of the heatmap colour range, from white to blue 0,128,255.
    /// </summary>
    internal static readonly Color Color_Heatmap_Low = Color.White;

    internal static readonly Color Color_Heatmap_High = Color.FromArgb(0, 128, 255);

    /// <summary>
    /// Each wrapper is created once when the class is initialised and shared by all callers.
    /// </summary>
    internal static BetterEnumType<TemporalResolution> TemporalResolutionEnum { get; } = new();

    internal static BetterEnumType<OlderFormatFileOpenAction> OlderFormatFileOpenActionEnum { get; } = new();

    internal static BetterEnumType<CorpusOrganiseMode> CorpusOrganiseModeEnum { get; } = new();

    internal static BetterEnumType<CorpusViewBy> CorpusViewByEnum { get; } = new();

    internal static BetterEnumType<ContextViewBy> ContextViewByEnum { get; } = new();

    internal static BetterEnumType<OntologyOrganiseMode> OntologyOrganiseModeEnum { get; } = new();

    internal static BetterEnumType<OntologyViewBy> OntologyViewByEnum { get; } = new();

    internal static BetterEnumType<ArgumentationModelViewBy> ArgumentationModelViewByEnum { get; } = new();

    internal static BetterEnumType<QuestionSetViewBy> QuestionSetViewByEnum { get; } = new();

    internal static BetterEnumType<AgencyModelViewBy> AgencyModelViewByEnum { get; } = new();

    internal static BetterEnumType<AddIllocutionaryForceKind> AddIllocutionaryForceKindEnum { get; } = new();

    #endregion

    #region Display Methods

    /// <summary>
    /// Returns null only when the dialog is cancelled; any other dialog result returns the entered
    /// text. The operation name is lower-cased before it is passed to the dialog.
    /// </summary>
    internal static string GetTextToAdd(string strOperation)
    {
        DlgAddText dlg = new();
        dlg.SetUp(strOperation.ToLower());
        if (dlg.ShowDialog() == DialogResult.Cancel)
        {
            return null;
        }

        return dlg.Data_Text;
    }

    #endregion

    #region Highlighted Text

    /// <summary>
    /// Order in the settings list decides which highlight wins when several match; an element kind
    /// with no configured entry gives null.
    /// </summary>
    internal static Highlight<ContextElementKind> GetApplicableHighlight(ContextElement cxe)
    {
        return ServiceFacade.AppSettings.Highlights.ContextHighlights.FirstOrDefault(
            hi => ContextEngine.BetterEnums.ContextElementKindEnum.AllItems[cxe.ElementKind].Equals(hi.BetterEnumItem)
                  && hi.Texts.Any(strText => cxe.MatchesText(strText, false, false)));
    }

    /// <summary>
    /// Unlike the context, argumentation, question-set and agency lookups, this one passes true as
    /// the third argument of MatchesText, as the corpus lookup does.
    /// </summary>
    internal static Highlight<OntologyElementKind> GetApplicableHighlight(OntologyElement one)
    {
        return ServiceFacade.AppSettings.Highlights.OntologyHighlights.FirstOrDefault(
            hi => OntologyEngine.BetterEnums.OntologyElementKindEnum.AllItems[one.ElementKind].Equals(hi.BetterEnumItem)
                  && hi.Texts.Any(strText => one.MatchesText(strText, false, true)));
    }

    internal static Highlight<ArgumentationModelElementKind> GetApplicableHighlight(ArgumentationModelElement arme)
    {
        return ServiceFacade.AppSettings.Highlights.ArgumentationModelHighlights.FirstOrDefault(
            hi => ArgumentationEngine.BetterEnums.ArgumentationModelElementKindEnum.AllItems[arme.ElementKind].Equals(hi.BetterEnumItem)
                  && hi.Texts.Any(strText => arme.MatchesText(strText, false, false)));
    }

    internal static Highlight<QuestionSetElementKind> GetApplicableHighlight(QuestionSetElement qste)
    {
        return ServiceFacade.AppSettings.Highlights.QuestionSetHighlights.FirstOrDefault(
            hi => AgencyEngine.BetterEnums.QuestionSetElementKindEnum.AllItems[qste.ElementKind].Equals(hi.BetterEnumItem)
                  && hi.Texts.Any(strText => qste.MatchesText(strText, false, false)));
    }

    internal static Highlight<AgencyModelElementKind> GetApplicableHighlight(AgencyModelElement ayme)
    {
        return ServiceFacade.AppSettings.Highlights.AgencyModelHighlights.FirstOrDefault(
            hi => AgencyEngine.BetterEnums.AgencyModelElementKindEnum.AllItems[ayme.ElementKind].Equals(hi.BetterEnumItem)
                  && hi.Texts.Any(strText => ayme.MatchesText(strText, false, false)));
    }

    internal static Highlight<CorpusElementKind> GetApplicableHighlight(CorpusElement core)
    {
        return ServiceFacade.AppSettings.Highlights.CorpusHighlights.FirstOrDefault(hi =>
            CorpusEngine.BetterEnums.CorpusElementKindEnum.AllItems[core.ElementKind].Equals(hi.BetterEnumItem)
            && hi.Texts.Any(strText => core.MatchesText(strText, false, true)));
    }

    /// <summary>
    /// Only criteria on collective properties get the upper-cased mode text as a prefix; all others
    /// come back unchanged.
    /// </summary>
    private static string FilterCriterionAddCollectivePropertyApplicationMode(string strDisplay,
        SimpleFilterCriterion sfc)
    {
        if (sfc.IsCollectiveProperty)
        {
            strDisplay = CorpusEngine.BetterEnums.CriterionCollectivePropertyApplicationModeEnum
                             .AllItems[sfc.CollectivePropertyApplicationMode].Text.ToUpper()
                         + " " + strDisplay;
        }

        return strDisplay;
    }

    /// <summary>
    /// An empty display string is never negated. Square brackets are added only for a compound
    /// criterion with more than one part, so "A AND B" becomes "NOT [A AND B]" and a single
    /// criterion "X" becomes "NOT X".
    /// </summary>
    private static string FilterCriterionAddNegated(string strDisplay, FilterCriterion fc)
    {
        if (strDisplay.Length > 0 && fc.IsNegated)
        {
            if (fc is CompoundFilterCriterion cfc && cfc.Parts.Count > 1)
            {
                strDisplay = "NOT [" + strDisplay + "]";
            }
            else
            {
                strDisplay = "NOT " + strDisplay;
            }
        }

        return strDisplay;
    }

    #endregion

    /// <summary>
    /// Members start at 1, so the default value 0 matches none of the named results.
    /// </summary>
    private enum SetPropertyResult { NoValueChange = 1, ValueChanged = 2, Error = 3 }
}
