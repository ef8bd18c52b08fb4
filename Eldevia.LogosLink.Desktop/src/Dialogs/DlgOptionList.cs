/*
 * Edits the name of an option list and, in edit mode, manages its option items with add, edit,
 * merge and delete commands on a toolbar above a list view. SetUp must run before the dialog is
 * shown. It stores the dataset, mode and list, configures the list view, and calls ShowData. Each
 * item command opens a child dialog or a confirmation and changes the list's items directly. It
 * then marks the dataset dirty and calls ShowData to rebuild the view, which calls RefreshUI to
 * enable the commands that fit the selection. After an OK result the caller reads the entered name
 * through Data_Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;


namespace Eldevia.LogosLink.Desktop.Dialogs;


/// <summary>
/// A dialog for managing an option list and perhaps its option items
/// </summary>
public class DlgOptionList : Form
{
  // friends //

  /// <summary>
  /// Constructor
  /// </summary>
  public DlgOptionList() { InitializeComponent(); }

  /// <summary>
  /// Provides data access to the data within this dialog box, and sets up
  /// the user interface.
  /// </summary>
  internal void SetUp(LoadedDataset lds, DialogMode dmo, OptionList opl)
  {
    // Provide data access to the data within this dialog box, and set up the user interface //

    m_lds= lds;
    m_dmo= dmo;
    m_opl= opl;

    // Items are keyed in the list view by the text of their Id and shown by Name in the single
    // column.
    lvItems.PrepareForEntities<OptionItem>(opi => opi.Id.ToString());
    lvItems.SetColumnDetails<OptionItem>(chName, opi => opi.Name);

    switch (m_dmo)
    {
      case DialogMode.AddNew:
        Text= "Add New Option List";
        grpItems.Visible= false;
        // In add mode the item group is hidden and the form shrinks by the group's height plus the
        // margins between name box and group, so the bottom-anchored OK and Cancel buttons move up
        // with it.
        Height-= grpItems.Height + txName.Margin.Bottom + grpItems.Margin.Top;
        break;
      case DialogMode.Edit:
        Text= "Edit Option List";
        grpItems.Visible= true;
        break;
    }

    ShowData();
  }

  /// <summary>
  /// Presents data
  /// </summary>
  void ShowData()
  {
    switch (m_dmo)
    {
      // Nothing is shown in add mode, so the name box starts empty.
      case DialogMode.AddNew:
        break;
      case DialogMode.Edit:
        txName.Text= m_opl.Name;
        // The selection is captured before the list is cleared and restored after it is refilled,
        // so RefreshUI sees the restored selection rather than an empty one.
        var eSelected= GetSelectedOptionItems();
        lvItems.BeginUpdate();
        lvItems.ClearEntities();
          lvItems.AddEntities(UiUtils.SortItems(m_opl.Items));
        lvItems.EndUpdate();
        SetSelectedOptionItems(eSelected);
        RefreshUI();
        break;
    }
  }
  
  /// <summary>
  /// Updates the enabled state of the item commands
  /// </summary>
  void RefreshUI()
  {
    var eSelected= GetSelectedOptionItems();
    // Edit needs exactly one selected item, while merge and delete accept one or more.
    tsbuEdit.Enabled= eSelected.Count() == 1;
    tsbuMerge.Enabled= eSelected.Any();
    tsbuDelete.Enabled= eSelected.Any();
  }

  /// <summary>
  /// Validates the information on this form
  /// </summary>
  bool ValidateData()
  {
    // The name must be between 1 and 128 characters long.
    if (!txName.ValidateTextBox("Name", 1, 128, true))
      return false;
    return true;
  }

  /// <summary>
  /// Readback of the data entered on this dialog box
  /// </summary>
  internal string Data_Name => txName.Text.Trim();


  // handlers //

  // UI group: items

  /// <summary>
  /// Handles a click to the "New" button
  /// </summary>
  void tsbuAddNew_Click(object sender, EventArgs e)
  {
    var dlg= new DlgOptionItem();
    dlg.SetUp(DialogMode.AddNew, m_opl, null);
    if (dlg.ShowDialog() != DialogResult.OK)
      return;

    OptionItem opi;
    // On failure the error is shown and the handler returns before marking the dataset dirty or
    // refreshing the list.
    try { opi= m_opl.AddNewItem(dlg.Data_Name); opi.Description= dlg.Data_Description; }
    catch (Exception x) { CommonDialogs.ShowDlgException(dlg.Text, "The option item could not be added.", x); return; }

    m_lds.IsDirty= true;
    ShowData();
    // The new item is selected after ShowData, which otherwise would only restore the selection
    // from before the add.
    SetSelectedOptionItems([opi]);
    // Item changes are already applied to the list itself and are not undone by cancelling, so the
    // button is relabelled Close.
    buCancel.Text= "Close";
  }
  /// <summary>
  /// Handles a click to the "Edit" button
  /// </summary>
  void tsbuEdit_Click(object sender, EventArgs e)
  {
    // RefreshUI enables Edit only when exactly one item is selected, so the first selected item is
    // the one to edit.
    var opi= GetSelectedOptionItems().ElementAt(0);

    var dlg= new DlgOptionItem();
    dlg.SetUp(DialogMode.Edit, m_opl, opi);
    if (dlg.ShowDialog() != DialogResult.OK)
      return;

    try { opi.Name= dlg.Data_Name; opi.Description= dlg.Data_Description; }
    catch (Exception x) { CommonDialogs.ShowDlgException(dlg.Text, "The option item could not be modified.", x); return; }

    m_lds.IsDirty= true;
    ShowData();
    buCancel.Text= "Close";
  }
  /// <summary>
  /// Handles a click to the "Merge" button
  /// </summary>
  void tsbuMerge_Click(object sender, EventArgs e)
  {
    // The last item in selection order becomes the merge target and the others are preselected as
    // sources. For example, selecting A, B, C gives sources A, B and target C. With a single
    // selection the source list starts empty.
    var opis= GetSelectedOptionItems().ToList();
    var opisSource= opis.Count <= 1 ? Array.Empty<OptionItem>() : opis.SkipLast(1);
    var opiTarget= opis.Last();

    var dlg= new DlgMergeItems();
    // Every other item of the list is offered as a candidate source, so the sources chosen in the
    // merge dialog may differ from the preselected ones.
    dlg.SetUp(m_lds, UiUtils.CommonItemTypeToDisplay(opiTarget), m_opl.Items.Where(opi => opi != opiTarget), opisSource, (Item opi) => UiUtils.OptionItemToDisplay((OptionItem) opi), opiTarget);
    if (dlg.ShowDialog() != DialogResult.OK)
      return;

    // The merge uses the sources returned by the dialog, cast back from Item to OptionItem.
    try { opiTarget.Merge(dlg.Data_SourceItems.Cast<OptionItem>()); }
    catch (Exception x) { CommonDialogs.ShowDlgException("Merge Option Items", "The option items could not be merged.", x); return; }

    m_lds.IsDirty= true;

    ShowData();
    buCancel.Text= "Close";
  }
  /// <summary>
  /// Handles a click to the "Delete" button
  /// </summary>
  void tsbuDelete_Click(object sender, EventArgs e)
  {
    var opis= GetSelectedOptionItems();

    // A single item is named in the prompt, and several are described by their count.
    string strList= opis.Count()==1 ? "option item '" + UiUtils.ItemToDisplay(opis.ElementAt(0)) + "'" : DataConversion.Int32ToTextCount(opis.Count()) + " option items";
    if (!CommonDialogs.GetDlgConfirmation("Delete Option Items", "You are about to delete " + strList + ".\nAre you sure?"))
      return;
    
    // ToList fixes the selection before any item is deleted. Deletion stops at the first failure,
    // and items deleted before it stay deleted.
    try { opis.ToList().ForEach(opi => opi.Delete()); }
    catch (Exception x) { CommonDialogs.ShowDlgException("Delete Option Items", "Some option items could not be deleted.", x); return; }

    m_lds.IsDirty= true;

    ShowData();
    buCancel.Text= "Close";
  }
  
  /// <summary>
  /// Handles selection change in option list view
  /// </summary>
  void lvItems_SelectedIndexChanged(object sender,EventArgs e)
  {
    RefreshUI();
  }
  /// <summary>
  /// Handles double-click on option list view
  /// </summary>
  void lvItems_DoubleClick(object sender,EventArgs e)
  {
    // Double-click runs the same command as the Edit button.
    tsbuEdit.PerformClick();
  }

  /// <summary>
  /// Handles a click to the "Ok" button
  /// </summary>
  void buOk_Click(object? sender, EventArgs e)
  {
    if (!ValidateData())
      return;

    // Setting DialogResult closes the modal dialog, so OK is returned only once validation passes.
    DialogResult= DialogResult.OK;
  }

  // general //

  /// <summary>
  /// Clean-up of any resources being used
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
      components.Dispose();
    base.Dispose(disposing);
  }


  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
            buCancel= new Button();
            buOk= new Button();
            txName= new TextBox();
            label2= new Label();
            grpItems= new GroupBox();
            lvItems= new Eldevia.Basics.WinForms.Controls.BetterListView();
            chName= new ColumnHeader();
            tsItems= new ToolStrip();
            tsbuAddNew= new ToolStripButton();
            tsbuEdit= new ToolStripButton();
            tsbuMerge= new ToolStripButton();
            tsbuDelete= new ToolStripButton();
            grpItems.SuspendLayout();
            tsItems.SuspendLayout();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Anchor=  AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult=  DialogResult.Cancel;
            buCancel.Location=  new Point(361, 350);
            buCancel.Name= "buCancel";
            buCancel.Size=  new Size(75, 23);
            buCancel.TabIndex=  1008;
            buCancel.Text= "Cancel";
            buCancel.UseVisualStyleBackColor= true;
            // 
            // buOk
            // 
            buOk.Anchor=  AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location=  new Point(280, 350);
            buOk.Name= "buOk";
            buOk.Size=  new Size(75, 23);
            buOk.TabIndex=  1007;
            buOk.Text= "OK";
            buOk.UseVisualStyleBackColor= true;
            buOk.Click+= buOk_Click;
            // 
            // txName
            // 
            txName.Anchor=  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txName.Location=  new Point(100, 12);
            txName.Name= "txName";
            txName.Size=  new Size(336, 23);
            txName.TabIndex=  1;
            // 
            // label2
            // 
            label2.AutoSize= true;
            label2.Location=  new Point(12, 15);
            label2.Name= "label2";
            label2.Size=  new Size(42, 15);
            label2.TabIndex=  0;
            label2.Text= "&Name:";
            // 
            // grpItems
            // 
            grpItems.Anchor=  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpItems.Controls.Add(lvItems);
            grpItems.Controls.Add(tsItems);
            grpItems.Location=  new Point(12, 41);
            grpItems.Name= "grpItems";
            grpItems.Size=  new Size(424, 292);
            grpItems.TabIndex=  2;
            grpItems.TabStop=  false;
            grpItems.Text= "&Items";
            // 
            // lvItems
            // 
            lvItems.Columns.AddRange(new ColumnHeader[] { chName});
            lvItems.Dock=  System.Windows.Forms.DockStyle.Fill;
            lvItems.FullRowSelect= true;
            lvItems.HeaderStyle=  ColumnHeaderStyle.None;
            lvItems.Location=  new Point(3, 44);
            lvItems.Name= "lvItems";
            lvItems.Size=  new Size(418, 245);
            lvItems.TabIndex=  1;
            lvItems.UseCompatibleStateImageBehavior= false;
            lvItems.View=  View.Details;
            lvItems.SelectedIndexChanged+= lvItems_SelectedIndexChanged;
            lvItems.DoubleClick+= lvItems_DoubleClick;
            // 
            // chName
            // 
            chName.Text=  "Name";
            chName.Width=  390;
            // 
            // tsItems
            // 
            tsItems.GripStyle=  ToolStripGripStyle.Hidden;
            tsItems.Items.AddRange(new ToolStripItem[] { tsbuAddNew, tsbuEdit, tsbuMerge, tsbuDelete});
            tsItems.Location=  new Point(3, 19);
            tsItems.Name= "tsItems";
            tsItems.Size=  new Size(418, 25);
            tsItems.TabIndex=  0;
            tsItems.Text= "toolStrip1";
            // 
            // tsbuAddNew
            // 
            tsbuAddNew.DisplayStyle=  ToolStripItemDisplayStyle.Image;
            tsbuAddNew.Image=  Resources.AddNew;
            tsbuAddNew.ImageTransparentColor=  Color.Magenta;
            tsbuAddNew.Name= "tsbuAddNew";
            tsbuAddNew.Size=  new Size(23, 22);
            tsbuAddNew.ToolTipText=  "Add a new item";
            tsbuAddNew.Click+= tsbuAddNew_Click;
            // 
            // tsbuEdit
            // 
            tsbuEdit.DisplayStyle=  ToolStripItemDisplayStyle.Image;
            tsbuEdit.Image=  Resources.Properties;
            tsbuEdit.ImageTransparentColor=  Color.Magenta;
            tsbuEdit.Name= "tsbuEdit";
            tsbuEdit.Size=  new Size(23, 22);
            tsbuEdit.ToolTipText=  "Edit the selected item";
            tsbuEdit.Click+= tsbuEdit_Click;
            // 
            // tsbuMerge
            // 
            tsbuMerge.DisplayStyle=  ToolStripItemDisplayStyle.Image;
            tsbuMerge.Image=  Resources.Merge;
            tsbuMerge.ImageTransparentColor=  Color.Magenta;
            tsbuMerge.Name= "tsbuMerge";
            tsbuMerge.Size=  new Size(23, 22);
            tsbuMerge.ToolTipText=  "Merge the selected items into one";
            tsbuMerge.Click+= tsbuMerge_Click;
            // 
            // tsbuDelete
            // 
            tsbuDelete.DisplayStyle=  ToolStripItemDisplayStyle.Image;
            tsbuDelete.Image=  Resources.Delete;
            tsbuDelete.ImageTransparentColor=  Color.Magenta;
            tsbuDelete.Name= "tsbuDelete";
            tsbuDelete.Size=  new Size(23, 22);
            tsbuDelete.ToolTipText=  "Delete the selected items";
            tsbuDelete.Click+= tsbuDelete_Click;
            // 
            // DlgOptionList
            // 
            AcceptButton=  buOk;
            AutoScaleDimensions=  new SizeF(7F, 15F);
            AutoScaleMode=  AutoScaleMode.Font;
            CancelButton=  buCancel;
            ClientSize=  new Size(448, 385);
            Controls.Add(grpItems);
            Controls.Add(txName);
            Controls.Add(label2);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle=  FormBorderStyle.FixedDialog;
            MaximizeBox= false;
            MinimizeBox= false;
            Name= "DlgOptionList";
            ShowInTaskbar= false;
            StartPosition=  FormStartPosition.CenterParent;
            Text= "(DlgOptionList)";
            grpItems.ResumeLayout(false);
            grpItems.PerformLayout();
            tsItems.ResumeLayout(false);
            tsItems.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
  }

  #endregion

  /// <summary>
  /// Set by SetUp. The handlers change m_opl's items in place and flag m_lds as dirty after each
  /// change.
  /// </summary>
  private LoadedDataset m_lds;
  private DialogMode    m_dmo;
  private OptionList    m_opl;

  /// <summary>
  /// Reads the current selection from the list view as option items.
  /// </summary>
  private IEnumerable<OptionItem> GetSelectedOptionItems() => lvItems.GetSelectedEntities<OptionItem>();
  private void SetSelectedOptionItems(IEnumerable<OptionItem> opis) => lvItems.SetSelectedEntities(opis, false);

  private IContainer? components;
  private Button buCancel;
  private Button buOk;
  private TextBox txName;
  private Label label2;
  private GroupBox grpItems;
  private Eldevia.Basics.WinForms.Controls.BetterListView lvItems;
  private ColumnHeader chName;
  private ToolStrip tsItems;
  private ToolStripButton tsbuAddNew;
  private ToolStripButton tsbuEdit;
  private ToolStripButton tsbuMerge;
  private ToolStripButton tsbuDelete;
}
