/*
 * Helpers for DevExpress charts, heatmaps and menus, dataset file names, committing editor values
 * to model objects and building display strings. Enum menus get one item per BetterEnumType entry,
 * each tagged with its value and showing the image from the field's ResourceImageAttribute.
 * Manual-collection menus filter the corpus collections, sort them and fall back to a disabled
 * "(none)" entry. Every SetProperty overload returns true without side effects when nothing
 * differs. Otherwise it applies the value inside a try block: on failure it shows a validation
 * dialog, refocuses the editor and returns false; on success it marks the LoadedDataset dirty
 * before notifying.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Attributes;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;

namespace Eldevia.LogosLink.Desktop;
/// <summary>Provides general user interface utilities.</summary>
internal static partial class UiUtils
{
 #region Charts

 /// <summary>
 /// Casting Diagram to XYDiagram throws if the chart uses another diagram type; turning on
 /// automatic visual ranges for both axes drops any zoom or scroll.
 /// </summary>
 internal static void ResetZoomAndScroll(this ChartControl cha)
 {
  XYDiagram xyd	 = (XYDiagram)cha.Diagram;
  xyd.AxisX.VisualRange.Auto = true;
  xyd.AxisY.VisualRange.Auto = true;
 }

 #endregion
 #region Heatmaps

 /// <summary>
 /// Each side grows by 20% and Convert.ToInt32 rounds the result, e.g. a width of 333 becomes
 /// 399.6, rounded to 400.
 /// </summary>
 internal static void MakeLarger(this HeatmapControl hm)
 {
  hm.Width = Convert.ToInt32(hm.Width * 1.2);
  hm.Height = Convert.ToInt32(hm.Height * 1.2);
 }

 /// <summary>
 /// This is the inverse of MakeLarger, dividing by the same factor, e.g. 600 / 1.2 = 500.
 /// </summary>
 internal static void MakeSmaller(this HeatmapControl hm)
 {
  hm.Width = Convert.ToInt32(hm.Width / 1.2);
  hm.Height = Convert.ToInt32(hm.Height / 1.2);
 }

 #endregion
 #region Enums

 /// <summary>
 /// Items are added unchecked. GetField needs each item's Name to be a field name of T, and an enum
 /// field without ResourceImageAttribute gets no image.
 /// </summary>
 internal static void LoadPopupMenuEnum<T>(PopupMenu pmu,
	 														 BetterEnumType<T> bet, IEnumerable<int> isGroupStartIndexes = null)
	 														 where T : Enum
 {
  pmu.ItemLinks.Clear();
  foreach (BetterEnumItem<T> bei in bet.AllItems)
  {
   ResourceImageAttribute ria = typeof(T).GetField(bei.Name).GetCustomAttribute<
																			ResourceImageAttribute>();
   BarCheckItem biOption = new(pmu.Manager, false)
   {
    Caption = bei.Text,
    Tag = bei.Value,
	   ImageOptions = { Image = ria?.ResourceImage }
   };
   // After AddItem, ItemLinks.Count - 1 is the zero-based index of the new link, so the index {2}
   // starts a group at the third item; a null list starts none.
   pmu.AddItem(biOption).BeginGroup = isGroupStartIndexes?.Contains(pmu.ItemLinks.Count - 1) == true;
  }
 }

 /// <summary>
 /// isSeparatorPositions must not be null. Its positions are indexes into the item list as it
 /// stands before any separator is inserted.
 /// </summary>
 internal static void LoadDropDownMenuEnum<T>(ToolStripDropDownButton tsddbu,
	 																					BetterEnumType<T> bet,
	 																					IEnumerable<int> isSeparatorPositions) where T : Enum
 {
  tsddbu.DropDownItems.Clear();
  foreach (BetterEnumItem<T> bei in bet.AllItems)
  {
   ResourceImageAttribute ria = typeof(T).GetField(bei.Name).GetCustomAttribute<
																			ResourceImageAttribute>();
   ToolStripMenuItem tsmiOption = new(bei.Text, ria?.ResourceImage)
	  {
		  CheckOnClick = true,
		  Tag = bei.Value
	  };
   tsddbu.DropDownItems.Add(tsmiOption);
  }

  // This assumes ascending positions, so inserting from the back leaves earlier indexes valid:
  // with items A–F and {2, 4}, inserting at 4 and then at 2 gives A B | C D | E F.
  foreach (int i in isSeparatorPositions.Reverse()) //index changes when we insert
   tsddbu.DropDownItems.Insert(i, new ToolStripSeparator());
 }

 #endregion
 #region ManualCollections

 /// <summary>
 /// A collection is offered when at least one of the documents is not yet in it. With empty docs no
 /// collection qualifies and only the "(none)" entry appears.
 /// </summary>
 internal static void LoadManualCollectionList_AddDocuments(PopupMenu pmu, LoadedCorpus lcor,
	 																						 IEnumerable<Document> docs, ItemClickEventHandler itceh)
 {
  IEnumerable<ManualCollection> mcols = lcor.Corpus.ManualCollections.Where(
		mcol => docs.Any(doc => !mcol.Documents.Contains(doc)));
  LoadManualCollectionList_DocumentsImpl(pmu, mcols, itceh);
 }

 /// <summary>
 /// A collection is offered when it already holds at least one of the documents.
 /// </summary>
 internal static void LoadManualCollectionList_RemoveDocuments(PopupMenu pmu, LoadedCorpus lcor,
	 																							IEnumerable<Document> docs, ItemClickEventHandler itceh)
 {
  IEnumerable<ManualCollection> mcols = lcor.Corpus.ManualCollections.Where(
		mcol => docs.Any(doc => mcol.Documents.Contains(doc)));
  LoadManualCollectionList_DocumentsImpl(pmu, mcols, itceh);
 }

 /// <summary>
 /// Each button carries its collection in Tag and gets the caller's click handler.
 /// </summary>
 private static void LoadManualCollectionList_DocumentsImpl(PopupMenu pmu,
	 																					IEnumerable<ManualCollection> mcols,
	 																					ItemClickEventHandler itceh)
 {
  mcols = SortCollections(mcols);
  pmu.ItemLinks.Clear();
  if (mcols.Any())
  {
   foreach (ManualCollection mcol in mcols)
   {
    BarButtonItem biaMCol = new(pmu.Manager, mcol.Name)
    {
	    ImageOptions = { Image = Resources.ManualCollection }, Tag = mcol
    };
    biaMCol.ItemClick += itceh;
    pmu.AddItem(biaMCol);
   }
  }
  else
  {
   // The disabled placeholder keeps the popup from opening empty.
   BarButtonItem biNone = new(pmu.Manager, "(none)") { Enabled = false };
   pmu.AddItem(biNone);
  }
 }

 /// <summary>
 /// This is the ToolStrip counterpart of the PopupMenu overload, with the same filter.
 /// </summary>
 internal static void LoadManualCollectionList_AddDocuments(ToolStripMenuItem tsmi,
	 																									LoadedCorpus lcor,
	 																									IEnumerable<Document> docs,
	 																									EventHandler eh)
 {
  IEnumerable<ManualCollection> mcols = lcor.Corpus.ManualCollections.Where(
		mcol => docs.Any(doc => !mcol.Documents.Contains(doc)));
  LoadManualCollectionList_DocumentsImpl(tsmi, mcols, eh);
 }

 /// <summary>
 /// This is the ToolStrip counterpart with the removal filter.
 /// </summary>
 internal static void LoadManualCollectionList_RemoveDocuments(ToolStripMenuItem tsmi,
	 																									LoadedCorpus lcor,
	 																									IEnumerable<Document> docs,
	 																									EventHandler eh)
 {
  IEnumerable<ManualCollection> mcols = lcor.Corpus.ManualCollections.Where(
		mcol => docs.Any(doc => mcol.Documents.Contains(doc)));
  LoadManualCollectionList_DocumentsImpl(tsmi, mcols, eh);
 }

 /// <summary>
 /// This mirrors the PopupMenu builder, with a Click handler and a disabled "(none)" item when no
 /// collection qualifies.
 /// </summary>
 private static void LoadManualCollectionList_DocumentsImpl(ToolStripMenuItem tsmi,
	 																				 IEnumerable<ManualCollection> mcols,
	 																				 EventHandler eh)
 {
  mcols = SortCollections(mcols);
  tsmi.DropDownItems.Clear();
  if (mcols.Any())
  {
   foreach (ManualCollection mcol in mcols)
   {
    ToolStripMenuItem tsmiMCol = new(mcol.Name, Resources.ManualCollection) { Tag = mcol };
    tsmiMCol.Click += eh;
    tsmi.DropDownItems.Add(tsmiMCol);
   }
  }
  else
  {
   ToolStripMenuItem tsmiNone = new("(none)") { Enabled = false };
   tsmi.DropDownItems.Add(tsmiNone);
  }
 }

 #endregion
 #region Files

 /// <summary>
 /// Matching is case-insensitive, e.g. "Notes.LLC" gives ".llc", which has its dot stripped to
 /// match "llc" → Corpus. A name without an extension, or with an unlisted one, gives Unknown.
 /// </summary>
 internal static DatasetKind GetDatasetKindFromFilename(string strFilename)
 {
  string strExtension = Path.GetExtension(strFilename).ToLower();
  if (strExtension.Length == 0)
   return DatasetKind.Unknown;

  return strExtension.Substring(1) switch
  {
	  "llc" => DatasetKind.Corpus,
	  "llx" => DatasetKind.Context,
	  "llo" => DatasetKind.Ontology,
	  "lla" => DatasetKind.ArgumentationModel,
	  "llq" => DatasetKind.QuestionSet,
	  "lly" => DatasetKind.AgencyModel,
	  _ => DatasetKind.Unknown
  };
 }

 /// <summary>
 /// Unlike GetDatasetKindFromFilename, this has no Unknown fallback. Callers must pass a name with
 /// one of the six listed extensions, and any other extension throws the exception built by
 /// ExceptionUtils.
 /// </summary>
 internal static Bitmap GetDatasetImage32FromFilename(string strFilename)
 {
  string strExtension = Path.GetExtension(strFilename).ToLower().Substring(1);
  return strExtension switch
  {
	  "llc" => Resources.Corpus32,
	  "llx" => Resources.Context32,
	  "llo" => Resources.Ontology32,
	  "lla" => Resources.ArgumentationModel32,
	  "llq" => Resources.QuestionSet32,
	  "lly" => Resources.AgencyModel32,
	  _ => throw ExceptionUtils.NewInvalidOperationException(
			 "Unknown file extension: '" + strExtension + "'.")
  };
 }

 #endregion
 #region SetProperty

 /// <summary>
 /// Returns false only when setting failed. A value that did not change still counts as success but
 /// does not reach acNotify.
 /// </summary>
 internal static bool SetProperty(object oTarget,
	 															 string strPropertyName, object oValue,
	 															 string strName,
	 															 Control ctl, LoadedDataset lds, Action<string> acNotify = null)
 {
  SetPropertyResult sptr = SetPropertyImpl(oTarget, strPropertyName, oValue, strName, ctl, lds);
  if (sptr == SetPropertyResult.Error)
   return false;

  if (sptr == SetPropertyResult.ValueChanged && acNotify != null)
   acNotify(strPropertyName); //only notify on an actual value change

  return true;
 }

 /// <summary>
 /// Same as the overload above, but the callback receives the caller-chosen update level instead of
 /// the property name.
 /// </summary>
 internal static bool SetProperty(object oTarget, string strPropertyName, object oValue,
	 															 string strName,
	 															 Control ctl, LoadedDataset lds,
	 															 Action<ElementChangeEventArgs.ChangeUpdateLevel> acNotify,
	 															 ElementChangeEventArgs.ChangeUpdateLevel chul =
		 															 ElementChangeEventArgs.ChangeUpdateLevel.None)
 {
  SetPropertyResult sptr = SetPropertyImpl(oTarget, strPropertyName, oValue, strName, ctl, lds);
  if (sptr == SetPropertyResult.Error)
   return false;

  if (sptr == SetPropertyResult.ValueChanged && acNotify != null)
   acNotify(chul); //only notify on an actual value change

  return true; //sptr == SetPropertyResult.NoValueChange is also true here
 }

 /// <summary>
 /// Syncs a collection property with the token editor's selection by calling named add and remove
 /// methods through reflection.
 /// </summary>
 internal static bool SetProperty<T>(object oTarget, string strPropertyName,
	 																	string strAddMethodName,
	 																	string strRemoveMethodName,
	 																	string strName,
	 																	CorpusElementTokenEditor toked,
	 																	LoadedDataset lds,
	 																	Action<ElementChangeEventArgs.ChangeUpdateLevel>
		 																	acNotify,
	 																	ElementChangeEventArgs.ChangeUpdateLevel chul =
		 																	ElementChangeEventArgs.
			 																	ChangeUpdateLevel.None)
	 																	where T : CorpusElement
 {
  Type tp = oTarget.GetType();
  // ToList snapshots the current elements. The lazily evaluated Except queries then run against
  // this copy rather than the live collection that the add and remove calls change.
  List<T> lstCurrent = ((IEnumerable<T>)tp.GetProperty(strPropertyName).GetValue(oTarget))
   .ToList();
  IEnumerable<T> isSelected = toked.GetSelectedElements<T>();
  // Except is a set difference by default equality. With current {A, B} and selection {B, C}, C is
  // added and A is removed.
  IEnumerable<T> isToAdd = isSelected.Except(lstCurrent);
  IEnumerable<T> isToRemove = lstCurrent.Except(isSelected);

  if (!isToAdd.Any() && !isToRemove.Any())
   return true;

  MethodInfo miAdd = tp.GetMethod(strAddMethodName);
  MethodInfo miRemove = tp.GetMethod(strRemoveMethodName);

  try
  {
   // Removals run before additions.
   foreach (T tToRemove in isToRemove)
    miRemove!.Invoke(oTarget, [tToRemove]);

   foreach (T tToAdd in isToAdd)
    miAdd!.Invoke(oTarget, [tToAdd]);
  }
  catch (Exception e)
  {
   // MethodInfo.Invoke wraps exceptions thrown by the target method in TargetInvocationException;
   // unwrapping shows the model's own message.
   Exception eActual = e is TargetInvocationException ? e.InnerException : e;
   //any validation exception
   CommonDialogs.ShowDlgException("Validation",
																	"The value for '" + strName + "' could not be set.", eActual);
   toked.Focus();

   return false;
  }

  lds.IsDirty = true;
  acNotify?.Invoke(chul);
  return true;
 }

 /// <summary>
 /// This is the OptionItem counterpart of the generic token-editor overload, with the same
 /// snapshot, diff and remove-then-add order.
 /// </summary>
 internal static bool SetProperty(object oTarget, string strPropertyName,
	 																	string strAddMethodName,
	 																	string strRemoveMethodName,
	 																	string strName,
	 																	OptionListTokenEditor opltoked,
	 																	LoadedDataset lds,
	 																	Action<ElementChangeEventArgs.ChangeUpdateLevel>
		 																	acNotify,
	 																	ElementChangeEventArgs.ChangeUpdateLevel chul =
		 																	ElementChangeEventArgs.
			 																	ChangeUpdateLevel.None)
 {
  Type tp = oTarget.GetType();
  List<OptionItem> lstCurrent = ((IEnumerable<OptionItem>)tp.GetProperty(strPropertyName).GetValue(oTarget))
   .ToList();
  IEnumerable<OptionItem> isSelected = opltoked.GetSelectedOptionItems();
  IEnumerable<OptionItem> isToAdd = isSelected.Except(lstCurrent);
  IEnumerable<OptionItem> isToRemove = lstCurrent.Except(isSelected);

  if (!isToAdd.Any() && !isToRemove.Any())
   return true;

  MethodInfo miAdd = tp.GetMethod(strAddMethodName);
  MethodInfo miRemove = tp.GetMethod(strRemoveMethodName);

  try
  {
   foreach (OptionItem opToRemove in isToRemove)
    miRemove!.Invoke(oTarget, [opToRemove]);

   foreach (OptionItem opToAdd in isToAdd)
    miAdd!.Invoke(oTarget, [opToAdd]);
  }
  catch (Exception e)
  {
   Exception eActual = e is TargetInvocationException ? e.InnerException : e;
   //any validation exception
   CommonDialogs.ShowDlgException("Validation",
																	"The value for '" + strName + "' could not be set.", eActual);
   opltoked.Focus();

   return false;
  }

  lds.IsDirty = true;
  acNotify?.Invoke(chul);
  return true;
 }

 /// <summary>
 /// A null context means there is nothing to commit, so it counts as success.
 /// </summary>
 internal static bool SetProperty(LinkedContextElementEditor.LinkedContextOps lkcxops,
	 															 LinkedContextElementEditor lkcxed,
	 															 LoadedDataset lds, Context cx,
	 															 Action<ElementChangeEventArgs.ChangeUpdateLevel>
																	acNotify,
	 															 ElementChangeEventArgs.ChangeUpdateLevel
																	chul = ElementChangeEventArgs.ChangeUpdateLevel.None)
 {
  if (cx is null)
   return true;

  // A null getter counts as unchanged. SequenceEqual is order-sensitive, so the same elements in a
  // different order count as a change. If any one of the three differs, every non-null setter is
  // called, including those for unchanged lists.
  if ((lkcxops.GetThemes == null || lkcxops.GetThemes()
	    .SequenceEqual(lkcxed.SelectedThemes))
	    && (lkcxops.GetPositions == null
	        || lkcxops.GetPositions().SequenceEqual(lkcxed.SelectedPositions))
	    && (lkcxops.GetAgents == null || lkcxops.GetAgents().SequenceEqual(lkcxed.SelectedAgents)))
   return true;

  try
  {
   lkcxops.SetThemes?.Invoke(lkcxed.SelectedThemes);
   lkcxops.SetPositions?.Invoke(lkcxed.SelectedPositions);
   lkcxops.SetAgents?.Invoke(lkcxed.SelectedAgents);
  }
  catch (Exception e)
  {
   Exception eActual = e is TargetInvocationException ? e.InnerException : e;
   //any validation exception
   CommonDialogs.ShowDlgException("Validation",
																	"The linked context elements could not be set.", eActual);
   lkcxed.Focus();

   return false;
  }

  lds.IsDirty = true;
  acNotify?.Invoke(chul);
  return true;
 }

 /// <summary>
 /// Unlike the linked-context overload, the getter and setter are called without null checks, so
 /// both must be supplied.
 /// </summary>
 internal static bool SetProperty(LinkedPositionAdherencesEditor.LinkedContextOps lkpoadops,
	 															 LinkedPositionAdherencesEditor lkpoaded,
	 															 LoadedDataset lds, Context cx,
	 															 Action<ElementChangeEventArgs.ChangeUpdateLevel>
																	acNotify,
	 															 ElementChangeEventArgs.ChangeUpdateLevel
		 															chul = ElementChangeEventArgs.ChangeUpdateLevel
			 															.None)
 {
  if (cx is null)
   return true;

  // The comparison is order-sensitive, as in the linked-context overload.
  if (lkpoadops.GetPositionAdherences().SequenceEqual(lkpoaded.SelectedPositionAdherences))
   return true;

  try
  {
   lkpoadops.SetPositionAdherences(lkpoaded.SelectedPositionAdherences);
  }
  catch (Exception e)
  {
   Exception eActual = e is TargetInvocationException ? e.InnerException : e;
   //any validation exception
   CommonDialogs.ShowDlgException("Validation",
																	"The linked position adherences could not be set.", eActual);
   lkpoaded.Focus();

   return false;
  }

  lds.IsDirty = true;
  acNotify?.Invoke(chul);
  return true;
 }

 /// <summary>
 /// Only the Text values decide whether CopyFrom runs.
 /// </summary>
 internal static bool SetProperty(TextContent txconTarget, TextContent txconSource,
	 															 TextContentEditor txconed, LoadedDataset lds,
	 															 Action<ElementChangeEventArgs.ChangeUpdateLevel>
																	acNotify = null,
	 															 ElementChangeEventArgs.ChangeUpdateLevel
																	chul = ElementChangeEventArgs.ChangeUpdateLevel.None)
 {
  if (txconSource.Text == txconTarget.Text)
   return true;

  try
  {
   txconTarget.CopyFrom(txconSource);
  }
  catch (Exception e)
  {
   Exception eActual = e is TargetInvocationException ? e.InnerException : e;
   //any validation exception
   CommonDialogs.ShowDlgException("Validation",
																	"The text content could not be set.", eActual);
   txconed.Focus();

   return false;
  }

  lds.IsDirty = true;
  acNotify?.Invoke(chul);
  return true;
 }

 /// <summary>
 /// The value is looked up by the editor's property name, so obTarget must have a value registered
 /// under that name.
 /// </summary>
 internal static bool SetProperty(CustomPropertyManager cpman, ICustomPropertyManaged obTarget,
	 															CustomValueEditor cve, LoadedDataset lds,
	 															Action<ElementChangeEventArgs.ChangeUpdateLevel>
																	acNotify,
	 															ElementChangeEventArgs.ChangeUpdateLevel
																	chul = ElementChangeEventArgs.ChangeUpdateLevel.None)
 {
  CustomValue cvSource = cpman.GetValues(obTarget)[cve.CustomProperty.Name];
  // Validation runs before the equality check, so invalid content returns false even when it
  // matches the stored value.
  if (!cve.ValidateAndShowMessage())
   return false;

  if (cvSource.ContentEquals(cve.Content))
   return true;

  // This overload has no try block, so an exception from SetContentFromObject reaches the caller.
  cvSource.SetContentFromObject(cve.Content);
  lds.IsDirty = true;
  acNotify?.Invoke(chul);
  return true;
 }

 /// <summary>
 /// Returns NoValueChange, ValueChanged or Error; the public overloads turn these into a bool and
 /// decide whether to notify.
 /// </summary>
 private static SetPropertyResult SetPropertyImpl(object oTarget, string strPropertyName,
	 																								object oValue, string strName, Control ctl,
	 																								LoadedDataset lds)
 {
  PropertyInfo pi = oTarget.GetType().GetProperty(strPropertyName);
  object oCurrent = pi.GetValue(oTarget);

  // Object.Equals compares boxed values by value, so an int property holding 5 and a boxed 5 count
  // as equal. A null current value with a non-null new value goes on to the setter.
  if ((oCurrent == null && oValue == null) || (oCurrent != null && oCurrent.Equals(oValue)))
   return SetPropertyResult.NoValueChange;

  try
  {
   // A value of the wrong type makes SetValue throw ArgumentException, and that is reported in the
   // same validation dialog.
   pi.SetValue(oTarget, oValue);
  }
  catch (Exception e)
  {
   Exception eActual = e is TargetInvocationException ? e.InnerException : e;
   //any validation exception
   CommonDialogs.ShowDlgException("Validation",
																	"The value for '" + strName + "' could not be set.", eActual);
   ctl.Focus();

   return SetPropertyResult.Error;
  }

  lds.IsDirty = true;
  return SetPropertyResult.ValueChanged;
 }

 #endregion
 #region Utils

 /// <summary>
 /// A null dataset gives an empty string. Otherwise the result is the kind's display text, the
 /// quoted name and the GUID text, in that order.
 /// </summary>
 internal static string DatasetToDisplay(Dataset ds)
  => ds == null
	  ? string.Empty
	  : $"{Common.BetterEnums.DatasetKindEnum.AllItems[
				ds.Kind].Text} '{ds.Name}' {DataConversion.GuidToText(ds.Guid)}";

 internal static string LoadedDatasetToDisplay(LoadedDataset lds)
  => DatasetToDisplay(lds?.Dataset);

 /// <summary>
 /// The provider part puts the GUID before the quoted name, the reverse of DatasetToDisplay. The
 /// element kind, id and name are appended after a semicolon only when ProviderElementKind is not
 /// null.
 /// </summary>
 internal static string LoadedDatasetProviderToDisplay(LoadedDataset lds)
 {
  if (lds?.Provider == null)
   return string.Empty;

  string str
   = $"{Common.BetterEnums.DatasetKindEnum.AllItems[
			  lds.Provider.ProviderDatasetKind].Text} {
     DataConversion.GuidToText(lds.Provider.ProviderDatasetGuid)} '{lds.Provider.ProviderDatasetName
	   }'";
  if (lds.Provider.ProviderElementKind != null)
   str += $"; {lds.Provider.ProviderElementKind} {
     lds.Provider.ProviderElementId} '{
	   lds.Provider.ProviderElementName}'";

  return str;
 }

 #endregion
}
