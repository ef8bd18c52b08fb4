/*
 * Lets the user add, edit, reorder, sort and delete the custom properties that a
 * CustomPropertyManager declares for one owner type. Each change is written straight to the
 * manager. Adds, edits and deletes then rebuild the list through ShowData, which keeps the
 * selection by property name and calls RefreshUI to enable the buttons; moves and sorting change
 * the rows in place. The add and edit handlers open one of three editor dialogs, read their Data_
 * values after OK and copy them onto the property. Data_HasChanges becomes true after any change
 * that reached the manager, so the caller can tell whether anything was altered.
 */
using System;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;


namespace Eldevia.CustomProperties.UserInterface
{
	   internal partial class DlgCustomProperties : Form
	{
	   private readonly CustomPropertyManager m_cpman;

	   private readonly Type m_tyOwner;

	   /// <summary>
	   /// Mirrors chkIsSorted; while true, RefreshUI keeps Move Up and Move Down disabled so a
	   /// manual order cannot fight the list's ascending sort.
	   /// </summary>
	   private bool m_bIsSorted;

	   /// <summary>
	   /// Only set to true, never back to false, and only after an accepted dialog or a sort, move
	   /// or delete; cancelled dialogs leave it unchanged.
	   /// </summary>
	   internal bool Data_HasChanges { get; private set; }


	   public DlgCustomProperties(string strTitle, CustomPropertyManager cpman, Type tyOwner)
	   {
		  InitializeComponent();

		  Text = strTitle;
		  laMessage.Text = "&Custom properties for " + tyOwner.Name + ":";
		  m_cpman = cpman;
		  m_tyOwner = tyOwner;

		  m_bIsSorted = false;

		  Data_HasChanges = false;

		  // Must come after m_cpman and m_tyOwner are assigned, because ShowData reads both.
		  ShowData();
	   }


	   private void ShowData()
	   {
		  KeyedCollection<CustomProperty> aprops = m_cpman.GetDeclaredProperties(m_tyOwner);
		  // The selection is read before the rows are cleared, so it can be restored afterwards by
		  // name.
		  CustomProperty cpCurrent = GetSelectedProperty();

		  lvMain.BeginUpdate();

		  lvMain.Items.Clear();
		  foreach (CustomProperty cp in aprops)
		  {
			 ListViewItem lvi = lvMain.Items.Add(cp.Name);

			 lvi.SubItems.Add(cp.Kind.ToString());

			 lvi.SubItems.Add(GetPropertyTypeDisplay(cp));

			 lvi.SubItems.Add(cp.Description);

			 lvi.Tag = cp;
			 // Setting the item key lets SetSelectedProperty find the row again through Items.Find
			 // after a rebuild.
			 lvi.Name = cp.Name;
		  }

		  lvMain.EndUpdate();

		  SetSelectedProperty(cpCurrent);

		  RefreshUI();
	   }


	   private static string GetPropertyTypeDisplay(CustomProperty cp)
	   {
		  if (cp is OptionListCustomProperty aopt)
		  {
			 // An option list shows its options, joined with ", " through DataConversion.MakeList,
			 // in place of a type name.
			 return DataConversion.MakeList(aopt.Options, ", ", false, null);
		  }

		  string strType = cp.ValueTypeOrUnderlying.Name;

		  if (cp is CollectionCustomProperty accp)
		  {
			 // For example, a collection of Int32 with counts 1 and 5 shows "Int32 1..5".
			 strType += $" {accp.MinimumCount}..{accp.MaximumCount}";
		  }

		  if (cp is SimpleCustomProperty asp && asp.IsNullableType)
		  {
			 strType += " (allows null)";
		  }

		  // Only string kinds get the length suffix, for example "String (max 50)".
		  if (cp.TypeCode == ValueTypeCode.String || cp.TypeCode == ValueTypeCode.CommaDelimitedString)
		  {
			 strType += $" (max {cp.MaximumTextLength})";
		  }

		  return strType;
	   }


	   private CustomProperty GetSelectedProperty()
	   {
		  if (lvMain.SelectedItems.Count == 0)
		  {
			 return null;
		  }

		  return lvMain.SelectedItems[0].Tag as CustomProperty;
	   }


	   private void SetSelectedProperty(CustomProperty cp)
	   {
		  if (cp == null)
		  {
			 return;
		  }

		  // Matching is by name, so a property that was deleted or is not in the list leaves
		  // nothing selected.
		  ListViewItem[] aitem = lvMain.Items.Find(cp.Name, false);
		  if (aitem.Length == 0)
		  {
			 return;
		  }

		  aitem[0].Selected = true;

		  lvMain.EnsureVisible(aitem[0].Index);
	   }


	   private void RefreshUI()
	   {
		  CustomProperty cpSel = GetSelectedProperty();
		  buEdit.Enabled = cpSel != null;
		  buMoveUp.Enabled = cpSel != null && !m_bIsSorted;
		  buMoveDown.Enabled = cpSel != null && !m_bIsSorted;
		  buDelete.Enabled = cpSel != null;
		  // Delete All needs rows in the list, not a selection.
		  buDeleteAll.Enabled = lvMain.Items.Count > 0;
	   }


	   private static int MoveListItem(ListView lv, int iPos, int iDirection)
	   {
		  int iPosNew = iPos + iDirection;
		  // Returns -1 at either end, for example moving row 0 up gives -1, so callers leave the
		  // manager untouched.
		  if (iPosNew < 0 || iPosNew >= lv.Items.Count)
		  {
			 return -1;
		  }

		  ListViewItem lvi = lv.Items[iPos];
		  lv.Items.Remove(lvi);
		  // With rows A, B, C and B at 1 moved by -1, B is removed and inserted at 0, giving B, A,
		  // C.
		  lv.Items.Insert(iPosNew, lvi);

		  return iPosNew;
	   }


	   private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
	   {
		  RefreshUI();
	   }

	   private void lvMain_DoubleClick(object sender, EventArgs e)
	   {
		  // PerformClick raises Click only while the button is enabled, so a double-click with no
		  // selection does nothing.
		  buEdit.PerformClick();
	   }

	   private void chkIsSorted_CheckedChanged(object sender, EventArgs e)
	   {
		  m_bIsSorted = chkIsSorted.Checked;

		  if (m_bIsSorted)
		  {
			 lvMain.Sorting = SortOrder.Ascending;
			 // The manager's order is sorted too, so the stored order matches what the list shows;
			 // unchecking does not restore the earlier order.
			 m_cpman.SortProperties(m_tyOwner);
			 Data_HasChanges = true;
		  }
		  else
		  {
			 lvMain.Sorting = SortOrder.None;
		  }

		  RefreshUI();
	   }

	   private void buAddSimple_Click(object sender, EventArgs e)
	   {
		  DlgSimpleCustomProperty dlg = new DlgSimpleCustomProperty();
		  dlg.SetUp(m_tyOwner, null);
		  DialogResult dr = dlg.ShowDialog();
		  if (dr != DialogResult.OK)
		  {
			 return;
		  }

		  SimpleCustomProperty cp = m_cpman.AddNewSimpleProperty(m_tyOwner, dlg.Data_Name, dlg.Data_ValueType);
		  cp.MaximumTextLength = dlg.Data_MaximumTextLength;
		  cp.Description = dlg.Data_Description;

		  Data_HasChanges = true;
		  ShowData();
		  // ShowData restored the earlier selection; since MultiSelect is false, this moves the
		  // selection to the new property.
		  SetSelectedProperty(cp);
	   }

	   private void buAddOptionList_Click(object sender, EventArgs e)
	   {
		  DlgOptionListCustomProperty dlg = new DlgOptionListCustomProperty();
		  dlg.SetUp(m_tyOwner, null);
		  DialogResult dr = dlg.ShowDialog();
		  if (dr != DialogResult.OK)
		  {
			 return;
		  }

		  OptionListCustomProperty cp = m_cpman.AddNewOptionListProperty(m_tyOwner, dlg.Data_Name, dlg.Data_Options);
		  cp.IsSorted = dlg.Data_IsSorted;
		  cp.Description = dlg.Data_Description;

		  Data_HasChanges = true;
		  ShowData();
		  SetSelectedProperty(cp);
	   }

	   private void buAddCollection_Click(object sender, EventArgs e)
	   {
		  DlgCollectionCustomProperty dlg = new DlgCollectionCustomProperty();
		  dlg.SetUp(m_tyOwner, null);
		  DialogResult dr = dlg.ShowDialog();
		  if (dr != DialogResult.OK)
		  {
			 return;
		  }

		  CollectionCustomProperty cp =
			 m_cpman.AddNewCollectionProperty(m_tyOwner, dlg.Data_Name, dlg.Data_ItemName, dlg.Data_ValueType);
		  cp.MaximumTextLength = dlg.Data_MaximumTextLength;
		  // The maximum is raised to short.MaxValue before the minimum is assigned, so the minimum
		  // never meets an old maximum below it; the real maximum follows.
		  cp.MaximumCount = short.MaxValue;
		  cp.MinimumCount = dlg.Data_MinimumCount;
		  cp.MaximumCount = dlg.Data_MaximumCount;
		  cp.Description = dlg.Data_Description;

		  Data_HasChanges = true;
		  ShowData();
		  SetSelectedProperty(cp);
	   }

	   private void buEdit_Click(object sender, EventArgs e)
	   {
		  CustomProperty cp = GetSelectedProperty();

		  DlgCustomProperty dlg;
		  // The selection cannot be null here because Edit is enabled only with a selection; any
		  // other property type throws.
		  switch (cp)
		  {
		     case SimpleCustomProperty sp:
			    {
				        DlgSimpleCustomProperty dlgSimple = new DlgSimpleCustomProperty();
				        dlgSimple.SetUp(m_tyOwner, sp);
				        dlg = dlgSimple;
			        break;
		        }
		     case OptionListCustomProperty op:
			    {
				        DlgOptionListCustomProperty dlgOption = new DlgOptionListCustomProperty();
				        dlgOption.SetUp(m_tyOwner, op);
				        dlg = dlgOption;
			        break;
		        }
		     case CollectionCustomProperty ccp:
			    {
				        DlgCollectionCustomProperty dlgCollection = new DlgCollectionCustomProperty();
				        dlgCollection.SetUp(m_tyOwner, ccp);
				        dlg = dlgCollection;
			        break;
		        }
		     default:
			    throw new ArgumentOutOfRangeException(nameof(cp));
	     }

		  DialogResult dr = dlg.ShowDialog();
		  if (dr != DialogResult.OK)
		  {
			 return;
		  }

		  // Maximum text length may only grow; a smaller value is refused with a warning while the
		  // other edits are still applied.
		  if (dlg.Data_MaximumTextLength >= cp.MaximumTextLength)
		  {
			 cp.MaximumTextLength = dlg.Data_MaximumTextLength;
		  }
		  else
		  {
			 CommonDialogs.ShowDlgExclamation(Text, "Maximum text length will cannot be set to a lower value than current.");
		  }

		  if (!(cp is SimpleCustomProperty))
		  {
			 switch (cp)
			 {
				case OptionListCustomProperty aop:
				    DlgOptionListCustomProperty dlgOption = (DlgOptionListCustomProperty)dlg;
				   // Options are replaced as a whole, not merged with the old ones.
				   aop.RemoveAllOptions();
				   aop.AddOptions(dlgOption.Data_Options);
				   aop.IsSorted = dlgOption.Data_IsSorted;
				   break;
				case CollectionCustomProperty accp:
				    DlgCollectionCustomProperty dlgCollection = (DlgCollectionCustomProperty)dlg;
				   accp.MaximumCount = short.MaxValue;
				   accp.MinimumCount = dlgCollection.Data_MinimumCount;
				   accp.MaximumCount = dlgCollection.Data_MaximumCount;
				   break;
				default:
				   throw new ArgumentOutOfRangeException(nameof(cp));
		  }
	     }

		  cp.Description = dlg.Data_Description;

		  Data_HasChanges = true;
		  ShowData();
	   }

	   private void buMoveUp_Click(object sender, EventArgs e)
	   {
		  ListView.SelectedIndexCollection coll = lvMain.SelectedIndices;
		  // Move Up is enabled only with a selection, so index 0 of the selected indices exists.
		  int iPosition = coll[0];

		  CustomProperty cpSel = GetSelectedProperty();
		  int iPosNew = MoveListItem(lvMain, iPosition, -1);
		  if (iPosNew > -1)
		  {
			 // Re-selects the moved row at its new index.
			 coll.Add(iPosNew);

			 // The manager is moved only when the row actually moved, keeping the two orders in
			 // step.
			 m_cpman.MovePropertyUp(cpSel);
			 Data_HasChanges = true;

			 RefreshUI();
		  }
	   }

	   private void buMoveDown_Click(object sender, EventArgs e)
	   {
		  ListView.SelectedIndexCollection coll = lvMain.SelectedIndices;
		  int iPosition = coll[0];

		  CustomProperty cpSel = GetSelectedProperty();
		  int iPosNew = MoveListItem(lvMain, iPosition, 1);
		  if (iPosNew > -1)
		  {
			 // Same as for Move Up, but with direction +1; the last row cannot move down.
			 coll.Add(iPosNew);

			 m_cpman.MovePropertyDown(cpSel);
			 Data_HasChanges = true;

			 RefreshUI();
		  }
	   }

	   private void buDelete_Click(object sender, EventArgs e)
	   {
		  CustomProperty cp = GetSelectedProperty();
		  if (!CommonDialogs.GetDlgConfirmation(Text, $"You are about to delete custom property '{cp.Name}' for type {m_tyOwner.Name}.\r\nAre you sure?", MessageBoxDefaultButton.Button1))
		  {
			 return;
		  }

		  // Runs only after the user confirms the deletion.
		  m_cpman.DeleteProperty(cp);

		  Data_HasChanges = true;
		  ShowData();
	   }

	   private void buDeleteAll_Click(object sender, EventArgs e)
	   {
		  if (!CommonDialogs.GetDlgConfirmation(Text, "You are about to delete all custom property for this type.\r\nAre you sure?", MessageBoxDefaultButton.Button1))
		  {
			 return;
		  }

		  // Removes every property declared for m_tyOwner; ShowData then finds no rows, which
		  // disables Delete All.
		  m_cpman.DeleteAllProperties(m_tyOwner);

		  Data_HasChanges = true;
		  ShowData();
	   }
     }
}
