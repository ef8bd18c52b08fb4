/*
 * Shared WinForms helpers for the desktop client. They cover how windows hand over to each other,
 * the prompt to save before a window closes, filling image lists from resources, colours,
 * collapsing tree nodes, word wrapping, and DevExpress chart and heatmap setup. The windows keep
 * their state in MainWindow, ActiveWindow and the DatasetWindows collection. A new dataset window
 * takes over the main window's bounds or is offset from the active window, and the main window is
 * hidden. When the last dataset window closes, the main window comes back at that window's place
 * and size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;


internal static partial class UiUtils
   {
       static WndMain m_wndMain;
       /// <summary>
       /// Must be set before PositionAndShowNewWindow or ProcessWindowClosing runs, since both use
       /// it without a null check.
       /// </summary>
       internal static WndMain MainWindow { get => m_wndMain; set => m_wndMain = value; }
       /// <summary>
       /// Read by PositionAndShowNewWindow only while the main window is hidden, so it must refer
       /// to an open window by then.
       /// </summary>
       internal static WndBase ActiveWindow { get; set; }

       /// <summary>
       /// Shared width constants for grid columns, grouped by the kind of value a column holds;
       /// file names get the widest column at 360.
       /// </summary>
       internal const int ColumnWidth_Key = 90;
       internal const int ColumnWidth_Code = 90;
       internal const int ColumnWidth_Identifier = 105;
       internal const int ColumnWidth_Kind = 150;
       internal const int ColumnWidth_Name = 120;
       internal const int ColumnWidth_TextRange = 90;
       internal const int ColumnWidth_Boolean = 75;
       internal const int ColumnWidth_Number = 75;
       internal const int ColumnWidth_Percent = 90;
       internal const int ColumnWidth_TimeSpan = 90;
       internal const int ColumnWidth_Enum = 150;
       internal const int ColumnWidth_UserName = 90;
       internal const int ColumnWidth_Email = 150;
       internal const int ColumnWidth_Element = 120;
       internal const int ColumnWidth_ShortText = 150;
       internal const int ColumnWidth_Filename = 360;


       /// <summary>
       /// MakeLarger multiplies by 1.2 and MakeSmaller divides by 1.2, so one of each roughly
       /// cancels out; e.g. 501 becomes 601 (601.2 rounded), then 501 (500.83 rounded).
       /// </summary>
       const double km_dResizeFactor = 0.2;

       /// <summary>
       /// Returns true when the new window replaced a visible main window and took its exact
       /// bounds. Returns false when it was placed at the active window's position plus
       /// ms_szNewWindowOffset, so windows opened in a row cascade instead of stacking.
       /// </summary>
       internal static bool PositionAndShowNewWindow(WndBase wnd)
      {
      WndBase wndCurrent;
      Size szOffset;
      bool bResult;
   if (MainWindow.Visible)
               {
           wndCurrent = MainWindow;
           szOffset = Size.Empty;
           bResult = true; }
           else
               {
           wndCurrent = ActiveWindow;
           szOffset = ms_szNewWindowOffset;
           bResult = false;
           }
      // There is no case for Minimized, so a minimized source leaves wnd's own location and size
      // unchanged.
      switch (wndCurrent.WindowState)
      {
    case FormWindowState.Normal:
    wnd.Location = wndCurrent.Location + szOffset;
    wnd.Size = wndCurrent.Size;
    break;

    case FormWindowState.Maximized:
    // A maximized form reports the maximized screen area as Location and Size, so RestoreBounds is
    // copied instead; that way the new window un-maximizes to the source's normal bounds.
    wnd.Location = wndCurrent.RestoreBounds.Location + szOffset;
    wnd.Size = wndCurrent.RestoreBounds.Size;
    wnd.WindowState = FormWindowState.Maximized;
    break;
      }
       wnd.Show();
       // The main window is hidden whichever branch ran; ProcessWindowClosing brings it back when
       // the last dataset window closes.
       MainWindow.Hide();
       return bResult;
}

/// <summary>
/// Returns the first dataset window whose loaded dataset compares equal to ds with ==, or null if
/// none has it open.
/// </summary>
internal static WndDataset GetDatasetWindow(Dataset ds) => DatasetWindows.
   FirstOrDefault(wnd => wnd.LoadedDataset.Dataset == ds);

/// <summary>
/// Returns null when no window holds ds. Otherwise it restores the window from minimized, brings it
/// to the front, and, if an element is given, navigates to that element by its Id.
/// </summary>
internal static WndDataset ActivateDatasetWindow(Dataset ds, Element e = null)
{
WndDataset wnd;
wnd = GetDatasetWindow(ds);
if (wnd == null)
return null;

if (wnd.WindowState == FormWindowState.Minimized)
wnd.WindowState = FormWindowState.Normal;
wnd.BringToFront();

if (e != null)
wnd.ShowElement(e.Id);

return wnd;
}

/// <summary>
/// Rebuilds the menu from scratch on each call: one check item per open dataset window, with the
/// caller's own window checked, then a separate Close All group.
/// </summary>
internal static void LoadWindowList(PopupMenu pu, WndDataset wndOwner)
{
pu.ItemLinks.Clear();

foreach (WndDataset wnd in DatasetWindows)
{
var bci = new BarCheckItem(pu.Manager, wnd ==  wndOwner)
{
Caption = wnd.Title,
Tag = wnd.LoadedDataset,
};
// The handler looks the window up again by dataset at click time. If that window has closed
// meanwhile, ActivateDatasetWindow returns null and nothing happens.
bci.ItemClick += (_, e) => ActivateDatasetWindow(
                ((LoadedDataset) e.Item.Tag).Dataset);
// Kinds not listed here leave the item without an image.
switch (wnd.LoadedDataset.Dataset.Kind)
{
case DatasetKind.Corpus:
bci.ImageOptions.Image = Properties.Resources.Corpus;
break;

case DatasetKind.Context:
bci.ImageOptions.Image = Properties.Resources.Context;
break;

case DatasetKind.Ontology:
bci.ImageOptions.Image = Properties.Resources.Ontology;
break;

case DatasetKind.ArgumentationModel:
bci.ImageOptions.Image = Properties.Resources.ArgumentationModel;
break;

case DatasetKind.QuestionSet:
bci.ImageOptions.Image = Properties.Resources.QuestionSet;
break;

case DatasetKind.AgencyModel:
bci.ImageOptions.Image = Properties.Resources.AgencyModel;
break;
}
pu.AddItem(bci);
}
var bi = new BarButtonItem(pu.Manager, "Close All");
bi.ItemClick += (_, _) => ServiceFacade.DoCloseAllWindows();
pu.AddItem(bi).BeginGroup = true;
}

/// <summary>
/// Decides whether a closing window may close (e.Cancel). When the last dataset window goes, it
/// restores the main window to ptWindowLocation and the closing window's size. The main window is
/// then either shown again or closed, as bIsSoftClose says.
/// </summary>
internal static void ProcessWindowClosing(
        WndBase wnd, System.Drawing.Point ptWindowLocation,
        FormClosingEventArgs e, bool bIsSoftClose)
{
// Closing the main window itself is never blocked; every other window is then treated as a
// WndDataset.
if (wnd is WndMain)
{
e.Cancel = false;
return;
}
WndDataset wndDataset = (WndDataset) wnd;
// Only unsaved datasets that are not embedded in another dataset prompt. Embedded ones
// (EmbeddedOwnerInfo set) and clean ones close without a question.
if (wndDataset.LoadedDataset.IsDirty &&
                wndDataset.LoadedDataset.Dataset.EmbeddedOwnerInfo == null)
{ // starting point of ‘Save before closing’ (55)
bool bProceedWithClosing;
// The owning corpus is read-only, so saving is impossible; the user can only confirm discarding.
// The second button is the default, so pressing Enter does not throw the changes away.
if (wndDataset.LoadedDataset.IsOwnerCorpusReadOnly) {
bProceedWithClosing
   = CommonDialogs.GetDlgConfirmation(wndDataset.Title,
   "This dataset is read-only, so it can't be saved.\nYou can use the Save As command to make a copy before closing it.\nDo you want to close it now and discard your changes?",
   MessageBoxDefaultButton.Button2);
}
else {
DialogResult result
   = CommonDialogs.GetDlgYesNoCancel(wndDataset.Title,
   "Would you like to save your changes?",
   MessageBoxDefaultButton.Button1);
switch (result) {
case DialogResult.Yes:
   // Closing goes ahead only if the save reports success; a failed or abandoned save keeps the
   // window open with its changes.
   bProceedWithClosing = ServiceFacade.DoSaveDataset(wndDataset.LoadedDataset);
   break;

case DialogResult.No:
   bProceedWithClosing = true;
   break;

case DialogResult.Cancel:
   bProceedWithClosing = false;
   break;

default:
   // Any other dialog result is treated as a programming error and throws.
   throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<DialogResult>(
     "dialog result", result);
}
}
if (!bProceedWithClosing) {
e.Cancel = true;
return;
}
} // ending point of ‘Save before closing’ (55)

// Windows owned by this one are closed before it leaves DatasetWindows, so none are left pointing
// to a closed owner.
CloseOwnedDatasetWindows(wndDataset);

DatasetWindows.Remove(wndDataset);

// Only the last dataset window hands its place back to the main window. For a maximized window
// only the state is copied, and the main window keeps its previous normal size.
if (DatasetWindows.Count == 0)
{
MainWindow.Location = ptWindowLocation;
if (wndDataset.WindowState == FormWindowState.Maximized)
MainWindow.WindowState = wndDataset.WindowState;
   else
       MainWindow.Size = wndDataset.Size;
if (bIsSoftClose)
MainWindow.Show();
else
MainWindow.Close();
}
e.Cancel = false;
    }

    /// <summary>
    /// ToList takes a copy first, so DatasetWindows is not being enumerated while each Close runs
    /// and possibly changes it.
    /// </summary>
    static void CloseOwnedDatasetWindows(WndDataset wndOwner)
   => DatasetWindows.Where(wnd => wnd.OwnerDatasetWindow == wndOwner)
.ToList().ForEach(wnd => wnd.Close());

   /// <summary>
   /// Each LoadImageList_ method adds bitmaps under string keys that items later use to pick their
   /// icon. Some keys such as Default, Denotation and Speaker appear in more than one of these
   /// lists, so a caller loading several of them into the same image list adds the same key twice.
   /// </summary>
   internal static void LoadImageList_Common(BetterImageList bimgls)
   {
       bimgls.AddImage("Default", Properties.Resources.Default);
   }

   internal static void LoadImageList_TreeFolders(BetterImageList bimgls)
   {
       bimgls.AddImage("TreeFolder_Closed", Properties.Resources.TreeFolder_Closed);
       bimgls.AddImage("TreeFolder_Open", Properties.Resources.TreeFolder_Open);
       bimgls.AddImage("Default", Properties.Resources.Default);
   }

   internal static void LoadImageList_FileManagement(BetterImageList bimgls)
   {
       bimgls.AddImage("Directory", Properties.Resources.Directory);
       bimgls.AddImage("File", Properties.Resources.File);
       bimgls.AddImage("File_Text", Properties.Resources.File_Text);
       bimgls.AddImage("File_Source", Properties.Resources.File_Source);
       bimgls.AddImage("File_Context", Properties.Resources.File_Context);
       bimgls.AddImage("File_Ontology", Properties.Resources.File_Ontology);
       bimgls.AddImage("File_ArgumentationModel", Properties.Resources.File_ArgumentationModel);
       bimgls.AddImage("File_QuestionSet", Properties.Resources.File_QuestionSet);
       bimgls.AddImage("File_AgencyModel", Properties.Resources.File_AgencyModel);
       bimgls.AddImage("File_System", Properties.Resources.File_System);
       bimgls.AddImage("Assigned", Properties.Resources.Assigned);
       bimgls.AddImage("Unassigned", Properties.Resources.Unassigned);
       bimgls.AddImage("NoAssignment", Properties.Resources.NoAssignment);
   }

   internal static void LoadImageList_CommonItems(BetterImageList bimgls)
   {
       bimgls.AddImage("Bookmark", Properties.Resources.Bookmark);
       bimgls.AddImage("Comment", Properties.Resources.Comment);
       bimgls.AddImage("CommentNone", Properties.Resources.CommentNone);
       bimgls.AddImage("CommentSelf", Properties.Resources.CommentSelf);
       bimgls.AddImage("CommentOthers", Properties.Resources.CommentOthers);
       bimgls.AddImage("Message", Properties.Resources.Message);
       bimgls.AddImage("MessageList", Properties.Resources.MessageList);
       bimgls.AddImage("Validation", Properties.Resources.Validation);
       bimgls.AddImage("ErrorMessages", Properties.Resources.ErrorMessages);
       bimgls.AddImage("Stats", Properties.Resources.Stats);
   }

   internal static void LoadImageList_Team(BetterImageList bimgls)
   {
       bimgls.AddImage("Analyst", Properties.Resources.Analyst);
   }

   internal static void LoadImageList_Context(BetterImageList bimgls)
   {
       bimgls.AddImage("Issue", Properties.Resources.Issue);
       bimgls.AddImage("Theme", Properties.Resources.Theme);
       bimgls.AddImage("Position", Properties.Resources.Position);
       bimgls.AddImage("Agent", Properties.Resources.Agent);
       bimgls.AddImage("AdherenceDegree_StrongOpposition", Properties.Resources.AdherenceDegree_StrongOpposition);
       bimgls.AddImage("AdherenceDegree_ModerateOpposition", Properties.Resources.AdherenceDegree_ModerateOpposition);
       bimgls.AddImage("AdherenceDegree_Neutrality", Properties.Resources.AdherenceDegree_Neutrality);
       bimgls.AddImage("AdherenceDegree_ModerateSupport", Properties.Resources.AdherenceDegree_ModerateSupport);
       bimgls.AddImage("AdherenceDegree_StrongSupport", Properties.Resources.AdherenceDegree_StrongSupport);
   }

   internal static void LoadImageList_Ontology(BetterImageList bimgls)
   {
       bimgls.AddImage("TermList", Properties.Resources.TermList);
       bimgls.AddImage("Term", Properties.Resources.Term);
       bimgls.AddImage("TermOccurrence", Properties.Resources.TermOccurrence);
       bimgls.AddImage("Category", Properties.Resources.Category);
       bimgls.AddImage("Atom", Properties.Resources.Atom);
       bimgls.AddImage("Property", Properties.Resources.Property);
       bimgls.AddImage("Connection", Properties.Resources.Connection);
       bimgls.AddImage("Association", Properties.Resources.Association);
       bimgls.AddImage("Value", Properties.Resources.Value);
       bimgls.AddImage("Reference", Properties.Resources.Reference);
       bimgls.AddImage("Link", Properties.Resources.Link);
       bimgls.AddImage("Denotation", Properties.Resources.Denotation);
   }

   internal static void LoadImageList_ArgumentationModel(BetterImageList bimgls)
   {
       bimgls.AddImage("Speaker", Properties.Resources.Speaker);
       bimgls.AddImage("Locution", Properties.Resources.Locution);
       bimgls.AddImage("Transition", Properties.Resources.Transition);
       bimgls.AddImage("Proposition", Properties.Resources.Proposition);
       bimgls.AddImage("Denotation", Properties.Resources.Denotation);
       bimgls.AddImage("Inference", Properties.Resources.Inference);
       bimgls.AddImage("Conflict", Properties.Resources.Conflict);
       bimgls.AddImage("Rephrase", Properties.Resources.Rephrase);
       bimgls.AddImage("Asserting", Properties.Resources.Asserting);
       bimgls.AddImage("PopularConceding", Properties.Resources.PopularConceding);
       bimgls.AddImage("Directing", Properties.Resources.Directing);
       bimgls.AddImage("Declaring", Properties.Resources.Declaring);
       bimgls.AddImage("Challenging", Properties.Resources.Challenging);
       bimgls.AddImage("Questioning", Properties.Resources.Questioning);
       bimgls.AddImage("Agreeing", Properties.Resources.Agreeing);
       bimgls.AddImage("Disagreeing", Properties.Resources.Disagreeing);
       bimgls.AddImage("Arguing", Properties.Resources.Arguing);
       bimgls.AddImage("Restating", Properties.Resources.Restating);
   }

   internal static void LoadImageList_QuestionSet(BetterImageList bimgls)
   {
       bimgls.AddImage("EntityList", Properties.Resources.EntityList);
       bimgls.AddImage("QuestionGroup", Properties.Resources.QuestionGroup);
       bimgls.AddImage("Question", Properties.Resources.Question);
       bimgls.AddImage("TextQuestion", Properties.Resources.TextQuestion);
       bimgls.AddImage("ItemisedQuestion", Properties.Resources.ItemisedQuestion);
       bimgls.AddImage("OptionListQuestion", Properties.Resources.OptionListQuestion);
       bimgls.AddImage("AgentQuestion", Properties.Resources.AgentQuestion);
   }

   internal static void LoadImageList_AgencyModel(BetterImageList bimgls)
   {
       bimgls.AddImage("Entity", Properties.Resources.Entity);
       bimgls.AddImage("Speaker", Properties.Resources.Speaker);
       bimgls.AddImage("Response", Properties.Resources.Response);
       bimgls.AddImage("ResponseBlank", Properties.Resources.ResponseBlank);
       bimgls.AddImage("ResponseComplete", Properties.Resources.ResponseComplete);
       bimgls.AddImage("ResponseSemiComplete", Properties.Resources.ResponseSemiComplete);
       bimgls.AddImage("ResponsePart", Properties.Resources.ResponsePart);
   }

   internal static void LoadImageList_Corpus(BetterImageList bimgls)
   {
       bimgls.AddImage("Folder", Properties.Resources.Folder);
       bimgls.AddImage("Label", Properties.Resources.Label);
       bimgls.AddImage("Topic", Properties.Resources.Topic);
       bimgls.AddImage("Author", Properties.Resources.Author);
       bimgls.AddImage("Document", Properties.Resources.Document);
       bimgls.AddImage("DocumentReference", Properties.Resources.DocumentReference);
       bimgls.AddImage("Collection", Properties.Resources.Collection);
       bimgls.AddImage("ManualCollection", Properties.Resources.ManualCollection);
       bimgls.AddImage("SmartCollection", Properties.Resources.SmartCollection);
       bimgls.AddImage("RandomCollection", Properties.Resources.RandomCollection);
       bimgls.AddImage("VolatileCollection", Properties.Resources.VolatileCollection);
       bimgls.AddImage("SearchAndReplace", Properties.Resources.SearchAndReplace);
       bimgls.AddImage("FindDuplicates", Properties.Resources.FindDuplicates);
       bimgls.AddImage("FileManagement", Properties.Resources.FileManagement);
       // These four management icons use the 32-pixel resource variants but are stored under keys
       // without the size suffix.
       bimgls.AddImage("Folder_Manage", Properties.Resources.Folder_Manage32);
       bimgls.AddImage("Label_Manage", Properties.Resources.Label_Manage32);
       bimgls.AddImage("Topic_Manage", Properties.Resources.Topic_Manage32);
       bimgls.AddImage("Author_Manage", Properties.Resources.Author_Manage32);
       bimgls.AddImage("Collection_Manage", Properties.Resources.Collection_Manage);
   }

   internal static void LoadImageList_Datasets(BetterImageList bimgls)
   {
       bimgls.AddImage("Corpus", Properties.Resources.Corpus);
       bimgls.AddImage("Context", Properties.Resources.Context);
       bimgls.AddImage("Ontology", Properties.Resources.Ontology);
       bimgls.AddImage("ArgumentationModel", Properties.Resources.ArgumentationModel);
       bimgls.AddImage("QuestionSet", Properties.Resources.QuestionSet);
       bimgls.AddImage("AgencyModel", Properties.Resources.AgencyModel);
   }

   internal static void LoadImageList_Analytics(BetterImageList bimgls)
   {
// Scans every resource for the current UI culture (trying parent cultures as well) and adds each
// one whose key starts with "Analytics", under its full key. Each such resource must be a Bitmap
// for the cast below to succeed.
foreach ((string, object) tu in
Properties.Resources.ResourceManager
.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, true)
.Cast<DictionaryEntry>().Select(de =>
(((string) de.Key), de.Value)).Where(tu => tu.Item1.StartsWith("Analytics")))
{
bimgls.AddImage(tu.Item1, (Bitmap) tu.Item2);
}
   }

   internal static void SetPrincipalTextColour(Control ctl)
   {
       // The colour is read from settings at call time, so a control needs another call to follow
       // a later change to the setting.
       ctl.ForeColor = ServiceFacade.AppSettings.Settings.PageDisplay.PrincipalTextColour;
   }

   /// <summary>
   /// Returns the system text colour for enabled content and the system grey text colour for
   /// disabled content.
   /// </summary>
   internal static Color GetForeColorEnabled(bool bIsEnabled)
   {
       if(bIsEnabled)
           return Color.FromKnownColor(KnownColor.ControlText);

       return Color.FromKnownColor(KnownColor.GrayText);
   }

   internal static Color GetForeColorOverall(bool bIsOverall)
    {
if (bIsOverall)
   return Color.FromArgb(255, 255, 220);

return Color.FromKnownColor(KnownColor.Window); }

   /// <summary>
   /// Recursively collapses a node when all its children are leaf-type elements, or when none of
   /// its children have children of their own; otherwise it expands the node and repeats on the
   /// children. Matching uses the exact runtime type of Tag, so subclasses of a listed type do not
   /// count. A child with a null Tag is not a leaf.
   /// </summary>
   internal static void ShowGroupNodesOnly(IEnumerable<TreeNode> tnos, List<Type> tysElementTypesThatCountAsLeaves)
   {
       foreach (var tno in tnos)
       {
           var lsubSubNodes = tno.Nodes.Cast<TreeNode>().ToList();
           // All is true for an empty list, so a node with no children always takes the collapse
           // branch. Example: children A (leaf type) and B (has children, other type) fail both
           // tests because of B, so the node expands and both are visited.
           if (lsubSubNodes.All(tnoSubSub => tnoSubSub.Tag != null && tysElementTypesThatCountAsLeaves.Contains(tnoSubSub.Tag.GetType()))
               || lsubSubNodes.All(tnoSub => tnoSub.Nodes.Count == 0))
               tno.Collapse();
           else
           {
               tno.Expand();
               ShowGroupNodesOnly(lsubSubNodes, tysElementTypesThatCountAsLeaves);
           }
       }
   }

   /// <summary>
   /// Greedy word wrap: words are split on single spaces and added to the current line while the
   /// measured width stays within fMaxWidth. Example with a limit of 100 and words "aa", "bb",
   /// "cc": "aa bb" measures 85 and fits, "aa bb cc" measures 130 and does not, giving "aa bb" and
   /// "cc". Lines are joined with Environment.NewLine.
   /// </summary>
   internal static string WrapTextLine(string strLine, float fMaxWidth, Graphics g, Font fnt)
{
var ass = strLine.Split(' ');
var lNewLines = new List<string>();
var sbNewLine = string.Empty;
foreach (var st in ass) {
var sNewLine = string.IsNullOrEmpty(sbNewLine)
   ? st : (sbNewLine + " " + st);
// measure the width of the string
// in the given font style
// if the width of the string is
// more than the required width then
var size = g.MeasureString(sNewLine, fnt);
if (size.Width > fMaxWidth) {
// The current line is full, so it is emitted and the word that did not fit starts the next line;
// that word is measured alone only when the next word is added.
if (!string.IsNullOrEmpty(sbNewLine)) {
lNewLines.Add(sbNewLine);
sbNewLine = st;
}
else {
// A single word wider than the limit is never broken. It goes out as a line of its own, and the
// following word starts a fresh line.
lNewLines.Add(st);
sbNewLine = string.Empty;
}
}
else
   sbNewLine = sNewLine;
}
// Flushes the last partial line; an empty input leaves nothing here and returns an empty string.
if (!string.IsNullOrEmpty(sbNewLine))
   lNewLines.Add(sbNewLine);

return string.Join(Environment.NewLine, lNewLines);
}

   /// <summary>
   /// Configures a heatmap: no header text or legend, Tahoma 9 axis titles that can be hidden, a
   /// reversed Y axis, and visible labels and tooltips. Cell colours run from Color_Heatmap_Low to
   /// Color_Heatmap_High.
   /// </summary>
   internal static void SetUp(this DevExpress.XtraCharts.Heatmap.HeatmapControl hm, bool bShowAxisTitles = true)
   {
       hm.Text = string.Empty; // do not set the standard header
       hm.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
       hm.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9);
       hm.AxisX.Title.Visibility = bShowAxisTitles ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
       hm.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9);
       hm.AxisY.Title.Visibility = bShowAxisTitles ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
       hm.AxisY.Reverse = true;
       hm.Label.Visible = true;
       hm.ToolTipEnabled = true;

       var provider = new DevExpress.XtraCharts.Heatmap.HeatmapRangeColorProvider
       {
       ApproximateColors = true, // Interpolate colors between stops
       Palette = new DevExpress.XtraCharts.Palette("Heatmap")
       {
           Color_Heatmap_Low,
           Color_Heatmap_High
       }
       };
       // The low colour is pinned to the absolute value 0, and the high colour to 100 percent of
       // the data range; ApproximateColors blends the cells in between.
       provider.RangeStops.Add(new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop(0.0, DevExpress.XtraCharts.Heatmap.HeatmapRangeStopType.Absolute));
       provider.RangeStops.Add(new DevExpress.XtraCharts.Heatmap.HeatmapRangeStop(1.0, DevExpress.XtraCharts.Heatmap.HeatmapRangeStopType.Percentage));
       hm.ColorProvider = provider;

       // workaround for better display of numbers
       hm.Label.Pattern = AdjustDataDisplayPattern(hm.Label.Pattern);
   }

   static string AdjustDataDisplayPattern(string strPattern)
   {
        string strResult = strPattern;
    var strTokenFind = "{V}";
    var strTokenInsert = "{V:0;;\u200B}"; // the zero-value section is U+200B ZERO WIDTH SPACE, so that zero values are shown blank
    // The middle section is left empty, so negative values use the first section's format.
    strResult = strResult.Replace(strTokenFind, strTokenInsert);
// add as many decimals as defined within the control+characters
    // (the long stated below is deemed to be safe as a control value,
    // assuming that it is unlikely that anyone ever needs more decimals)
        foreach (int i in Enumerable.Range(1, 6))
           {
            var strTokenFind2 = "N" + i.ToString(); //(where [i] is the number of decimals (defined externally by a single-digit character))
            // Only single-digit N codes from 1 to 6 are rewritten; N0 and any other format code
            // stay as they are.
            var strTokenInsert2 = "0." + new string('0', i) + ";;\u200B";
            strResult = strResult.
                Replace(strTokenFind2, strTokenInsert2);
            }
   // to handle percentages, as defined within the control+characters
   // (the long stated below is deemed to be safe as a control value,
   // assuming that it is unlikely that anyone ever needs more decimals)
       foreach (int i in Enumerable.Range(1, 4))
       {
       // "0.0%" cannot match inside "0.00%", so each length of percent format is changed only by
       // its own pass of the loop.
       var strTokenFind2 = "0." + new string('0', i) + "%"; //(where [i] is the number of decimals (defined externally by a single-digit character))
           var strTokenInsert2 = strTokenFind2 + ";;\u200B";
           strResult = strResult.
               Replace(strTokenFind2, strTokenInsert2);
           }
        return strResult;
        }

    /// <summary>
    /// Grows the chart by 20% in each dimension, rounding to whole pixels.
    /// </summary>
    internal static void MakeLarger(this DevExpress.XtraCharts.ChartControl cha)
    {
    cha.Width = Convert.ToInt32(cha.Width * (1 + km_dResizeFactor));
    cha.Height = Convert.ToInt32(cha.Height * (1 + km_dResizeFactor));
    }

    /// <summary>
    /// Shrinks the chart by dividing by 1.2, which undoes one MakeLarger apart from rounding.
    /// </summary>
    internal static void MakeSmaller(this DevExpress.XtraCharts.ChartControl cha)
    {
    cha.Width = Convert.ToInt32(cha.Width / (1 + km_dResizeFactor));
    cha.Height = Convert.ToInt32(cha.Height / (1 + km_dResizeFactor));
    }

    /// <summary>
    /// Runs the action on the object and returns the object, so a new page can be set up inside an
    /// expression.
    /// </summary>
    internal static T SetAnd<T>(this T o, Action<T> ac)
    {
    // When T is a value type, ac gets a copy, so any changes it makes do not show in the returned
    // value.
    ac(o);
    return o;
    }

    }
