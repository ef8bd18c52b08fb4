/*
 * A WinForms control that shows a dataset's comments as a tree. Each commented element is a root
 * node, its top-level comments sit beneath it ordered by last edit time, and responses nest under
 * the comment they answer. SetUp must run first: it stores the dataset and a callback for the
 * active element, tells the tree how to key, label and pick icons for items, then builds the tree.
 * ShowData rebuilds the whole tree after a filter toggle, Reload, ActiveChanged, or a successful
 * edit, response or delete. Each successful change also marks the dataset dirty and raises
 * DataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;

namespace Eldevia.LogosLink.Desktop.Controls;

public class CommentsEditor : UserControl
{
    #region Fields and Constructors
    private LoadedDataset m_lds;
    /// <summary>
    /// Called only while the show-only-selected filter is checked. It is null before SetUp, hence
    /// the null-forgiving calls.
    /// </summary>
    private Func<Element>? m_funcGetActiveElement;
    #endregion
    public CommentsEditor()
    {
        this.InitializeComponent();

        // These keys match what the icon selector in SetUp returns for comments. Element nodes use
        // their runtime type name as the key instead.
        this.imglsMain.Images.Add("CommentOthers", Properties.Resources.CommentOthers);
        this.imglsMain.Images.Add("CommentSelf", Properties.Resources.CommentSelf);
    }

    internal void SetUp(LoadedDataset lds, Func<Element?> funcGetActiveElement)
    {
        m_lds = lds;
        m_funcGetActiveElement = funcGetActiveElement;
        
        // The key (item Id) is what FindEntity matches on when ShowData restores the selection.
        // The label and image selectors throw for any item that is neither a Comment nor an
        // Element.
        tvMain.PrepareForEntities<Item>(item => item.Id.ToString(),
            item =>
            {
                return item switch
                {
                    Comment comment => UiUtils.CommentToDisplay(comment),
                    Element elem => m_lds.ElementToDisplay(elem),
                    _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", item)
                };
            },
            item =>
            {
                return item switch
                {
                    Comment comment => comment.CreatorName == ServiceFacade.AppSettings.Settings.UserName ? "CommentSelf" : "CommentOthers",
                    Element elem => elem.GetType().Name,
                    _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", item)
                };
            });

        this.ShowData();
    }

    #region Public API
    /// <summary>
    /// Go To is enabled only when an element can be resolved, so a click always supplies one. A
    /// comment resolves to its target element.
    /// </summary>
    internal event ElementEventHandler NavRequested;
    protected void RaiseNavRequested(Element? e)
    {
        NavRequested?.Invoke(this, new ElementEventArgs(e));
    }

    internal event EventHandler DataChanged;
    private void RaiseDataChanged()
    {
        DataChanged?.Invoke(this, EventArgs.Empty);
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ImageList? ImageList
    {
        get => this.tvMain.ImageList;
        set => this.tvMain.ImageList = value;
    }

    /// <summary>
    /// Includes ancestor comments that GetCommentsToShow adds to complete the reply chains, not
    /// just the comments matching the filters.
    /// </summary>
    internal int CommentCount { get; private set; }

    internal void Reload()
    {
        this.ShowData();
    }

    /// <summary>
    /// Rebuilds only under the show-only-selected filter, since no other filter combination depends
    /// on the active element.
    /// </summary>
    internal void ActiveChanged()
    {
        if (this.tsbuShowOnlySelected.Checked)
        {
            this.ShowData();
        }
    }
    #endregion

    #region Event Handling Methods

    private void tsbuGoTo_Click(object sender, EventArgs e)
    {
        Element? elem = this.GetSelectedElement();
        this.RaiseNavRequested(elem);
    }

    private void tsbuShow_Click(object sender, EventArgs e)
    {
        // The null-forgiving operator relies on RefreshUI enabling this button only while a
        // comment is selected.
        Comment com = this.GetSelectedComment()!;
        DlgComment dlg = new();
        dlg.SetUp(this.m_lds, DialogMode.Edit, com.TargetElement, com);
        if (dlg.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        string sNew = dlg.Data_Text;
        // Unchanged text returns here, so the dataset is not marked dirty for a no-op edit.
        if (sNew == com.Text)
        {
            return;
        }
        try
        {
            // If the setter throws, the error is shown and the tree, dirty flag and event are left
            // untouched.
            com.Text = sNew;
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException(dlg.Text, "The comment could not be modified.", ex);
            return;
        }
        this.ShowData();
        this.m_lds.IsDirty = true;
        this.RaiseDataChanged();
    }

    private void tsbuRespond_Click(object sender, EventArgs e)
    {
        Comment comSource = this.GetSelectedComment()!;
        DlgComment dlg = new();
        // The dialog opens in AddNew mode with the selected comment as context. The new comment is
        // created as its response, so after ShowData it appears nested beneath it.
        dlg.SetUp(this.m_lds, DialogMode.AddNew, comSource.TargetElement, comSource);
        if (dlg.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        try
        {
            this.m_lds.Dataset.AddNewComment(comSource, dlg.Data_Text);
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException(dlg.Text, "The new comment could not be added.", ex);
            return;
        }
        this.ShowData();
        this.m_lds.IsDirty = true;
        this.RaiseDataChanged();
    }

    private void tsbuDelete_Click(object sender, EventArgs e)
    {
        Comment com = this.GetSelectedComment()!;
        bool bConfirm = CommonDialogs.GetDlgConfirmation("Delete Comment",
            "You are about to delete a comment plus any responses that it may have.\nAre you sure?",
            MessageBoxDefaultButton.Button1);
        if (!bConfirm)
        {
            return;
        }
        try
        {
            // As the prompt warns, the comment's responses go with it.
            com.Delete();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException("Delete Comment", "The comment could not be deleted.", ex);
            return;
        }
        this.ShowData();
        this.m_lds.IsDirty = true;
        this.RaiseDataChanged();
    }

    private void tsbuShowOnlyMine_Click(object sender, EventArgs e)
    {
        this.ShowData();
    }

    private void tsbuShowOnlySelected_Click(object sender, EventArgs e)
    {
        this.ShowData();
    }

    private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
    {
        this.RefreshUI();
    }

    /// <summary>
    /// The tree is configured not to expand or collapse on double-click, so this handler alone
    /// decides the action: comments open the Show dialog, elements trigger Go To. An empty
    /// selection does nothing.
    /// </summary>
    private void tvMain_DoubleClick(object sender, EventArgs e)
    {
        Item? item = this.GetSelectedItem();
        if (item is Comment)
        {
            this.tsbuShow.PerformClick();
        }
        else if (item is Element)
        {
            this.tsbuGoTo.PerformClick();
        }
        else if (item != null) throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", item);
    }

    #endregion

    #region Methods

    private void ShowData()
    {
        List<Comment> comsToShow = this.GetCommentsToShow();

        IEnumerable<Element> comElems =
            from com in comsToShow
            select com.TargetElement;
        // Distinct gives each element exactly one root node, even when it carries several
        // comments.
        IEnumerable<Element> elems = this.m_lds.SortElements(comElems.Distinct());
        // Captured before ClearNodes so the same item can be reselected by its Id key once the
        // tree is rebuilt.
        Item? itemBefore = this.GetSelectedItem();

        this.tvMain.BeginUpdate();
        this.tvMain.ClearNodes();
        foreach (Element elem in elems)
        {
            this.tvMain.AddEntity(elem, null);
            // Only top-level comments (no SourceComment) attach directly to the element. Responses
            // are added by the recursion in LoadComment.
            var comsForElem = from comFind in comsToShow
                where comFind.SourceComment == null && comFind.TargetElement == elem
                orderby comFind.LastEditTime
                select comFind;
            foreach (Comment com in comsForElem)
            {
                this.LoadComment(com, elem, comsToShow);
            }
        }
        this.tvMain.ExpandAll();
        this.tvMain.EndUpdate();

        if (itemBefore != null)
        {
            this.SetSelectedItem(itemBefore);
        }

        this.CommentCount = comsToShow.Count;
        this.RefreshUI();
    }

    /// <summary>
    /// Adds the comment under its parent's node, then recurses depth-first into its responses. The
    /// parent must already be in the tree for FindEntity to locate it. For example, with A answered
    /// by B, and B answered by C, the result is Element &gt; A &gt; B &gt; C, with siblings at each
    /// level ordered by LastEditTime.
    /// </summary>
    private void LoadComment(Comment com, Item itParent, List<Comment> comsToShow)
    {
        this.tvMain.AddEntity(com, this.tvMain.FindEntity(itParent));
        var comsForParent = from comFind in comsToShow // these target will never be elements but the dynamic is identical to the one on top, so ...
            where comFind.SourceComment == com
            orderby comFind.LastEditTime
            select comFind;
        foreach (Comment comFollowUp in comsForParent)
        {
            this.LoadComment(comFollowUp, com, comsToShow);
        }
    }

    private List<Comment> GetCommentsToShow()
    {
        List<Comment>? rv;
        if (this.tsbuShowOnlyMine.Checked)
        {
            if (this.tsbuShowOnlySelected.Checked)
            {
                // With no active element, the result is an empty list and the tree ends up empty.
                Element? elem = this.m_funcGetActiveElement!();
                rv = new();
                if (elem != null)
                {
                    var comsForElem = this.m_lds.Dataset.GetCommentsOfCurrentFor(elem);
                    rv.AddRange(comsForElem);
                }
            }
            else
            {
                rv = this.m_lds.Dataset.CommentsOfCurrent.ToList();
            }
        }
        else if (this.tsbuShowOnlySelected.Checked)
        {
            Element? elem = this.m_funcGetActiveElement!();
            rv = new();
            if (elem != null)
            {
                var comsForElem = this.m_lds.Dataset.GetCommentsFor(elem);
                rv.AddRange(comsForElem);
            }
        }
        else
        {
            rv = this.m_lds.Dataset.Comments.ToList();
        }

        // Iterates a snapshot because rv grows inside the loop. Ancestors are added so a matching
        // response still hangs under its full chain back to a top-level comment. For example, if
        // only reply C (to B, to A) matches the filter, A and B are added too. Ancestors already
        // present are skipped, so ancestors shared by several replies appear once.
        foreach (Comment com in rv.ToList())
        {
            rv.AddRange(com.GetAncestors().Except(rv));
        }
        return rv;
    }

    private Item? GetSelectedItem()
    {
        return this.tvMain.GetSelectedEntity<Item>();
    }

    private Element? GetSelectedElement()
    {
        Item? item = this.GetSelectedItem();
        if (item == null)
        {
            return null;
        }
        // A selected comment resolves to its target element, which is why Go To works on comment
        // nodes as well.
        Element elem = item switch
        {
            Element elemSel => elemSel,
            Comment comSel => comSel.TargetElement,
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", item)
        };
        return elem;
    }

    private Comment? GetSelectedComment()
    {
        return this.GetSelectedItem() as Comment;
    }

    private void SetSelectedItem(Item item)
    {
        TreeNode nd = this.tvMain.FindEntity(item);
        this.tvMain.SelectedNode = nd;
    }

    private void RefreshUI()
    {
        // Go To needs only an element, which a selected comment also provides. Show, Respond and
        // Delete need a selected comment.
        Element? elem = this.GetSelectedElement();
        Comment? com = this.GetSelectedComment();
        
        this.tsbuGoTo.Enabled = elem != null;
        this.tsbuShow.Enabled = com != null;
        this.tsbuRespond.Enabled = com != null;
        this.tsbuDelete.Enabled = com != null;
    }
    #endregion

    #region Designer

    private IContainer components;
    private ToolStrip tsMain;
    private ToolStripButton tsbuShow;
    private ToolStripButton tsbuRespond;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsbuDelete;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton tsbuShowOnlyMine;
    private ToolStripButton tsbuShowOnlySelected;
    private BetterTreeView tvMain;
    private ImageList imglsMain;
    private ToolStripButton tsbuGoTo;

    protected override void Dispose(bool disposing)
    {
        // The components container owns imglsMain, so disposing it releases the image list.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.tsMain = new ToolStrip();
        this.tsbuGoTo = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.tsbuShow = new ToolStripButton();
        this.tsbuRespond = new ToolStripButton();
        this.tsbuDelete = new ToolStripButton();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.tsbuShowOnlyMine = new ToolStripButton();
        this.tsbuShowOnlySelected = new ToolStripButton();
        this.tvMain = new BetterTreeView();
        this.imglsMain = new ImageList(this.components);
        this.tsMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsbuGoTo, this.toolStripSeparator1, this.tsbuShow, this.tsbuRespond, this.tsbuDelete, this.toolStripSeparator2, this.tsbuShowOnlyMine, this.tsbuShowOnlySelected });
        this.tsMain.Location = new Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new Size(300, 25);
        this.tsMain.TabIndex = 0;
        this.tsMain.Text = "toolStrip1";
        // 
        // tsbuGoTo
        // 
        this.tsbuGoTo.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuGoTo.Image = Properties.Resources.GoTo;
        this.tsbuGoTo.ImageTransparentColor = Color.Magenta;
        this.tsbuGoTo.Name = "tsbuGoTo";
        this.tsbuGoTo.Size = new Size(23, 22);
        this.tsbuGoTo.ToolTipText = "Go to the selected element";
        this.tsbuGoTo.Click += this.tsbuGoTo_Click;
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(6, 25);
        // 
        // tsbuShow
        // 
        this.tsbuShow.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuShow.Image = Properties.Resources.Properties;
        this.tsbuShow.ImageTransparentColor = Color.Magenta;
        this.tsbuShow.Name = "tsbuShow";
        this.tsbuShow.Size = new Size(23, 22);
        this.tsbuShow.ToolTipText = "Show the selected comment in full";
        this.tsbuShow.Click += this.tsbuShow_Click;
        // 
        // tsbuRespond
        // 
        this.tsbuRespond.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuRespond.Image = Properties.Resources.Reply;
        this.tsbuRespond.ImageTransparentColor = Color.Magenta;
        this.tsbuRespond.Name = "tsbuRespond";
        this.tsbuRespond.Size = new Size(23, 22);
        this.tsbuRespond.ToolTipText = "Respond to the selected comment";
        this.tsbuRespond.Click += this.tsbuRespond_Click;
        // 
        // tsbuDelete
        // 
        this.tsbuDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuDelete.Image = Properties.Resources.Delete;
        this.tsbuDelete.ImageTransparentColor = Color.Magenta;
        this.tsbuDelete.Name = "tsbuDelete";
        this.tsbuDelete.Size = new Size(23, 22);
        this.tsbuDelete.ToolTipText = "Delete the selected comment";
        this.tsbuDelete.Click += this.tsbuDelete_Click;
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new Size(6, 25);
        // 
        // tsbuShowOnlyMine
        // 
        this.tsbuShowOnlyMine.CheckOnClick = true;
        this.tsbuShowOnlyMine.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuShowOnlyMine.Image = Properties.Resources.User;
        this.tsbuShowOnlyMine.ImageTransparentColor = Color.Magenta;
        this.tsbuShowOnlyMine.Name = "tsbuShowOnlyMine";
        this.tsbuShowOnlyMine.Size = new Size(23, 22);
        this.tsbuShowOnlyMine.ToolTipText = "Show only my own comments";
        this.tsbuShowOnlyMine.Click += this.tsbuShowOnlyMine_Click;
        // 
        // tsbuShowOnlySelected
        // 
        this.tsbuShowOnlySelected.CheckOnClick = true;
        this.tsbuShowOnlySelected.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuShowOnlySelected.Image = Properties.Resources.Selected;
        this.tsbuShowOnlySelected.ImageTransparentColor = Color.Magenta;
        this.tsbuShowOnlySelected.Name = "tsbuShowOnlySelected";
        this.tsbuShowOnlySelected.Size = new Size(23, 22);
        this.tsbuShowOnlySelected.ToolTipText = "Show only the comments for the selected element";
        this.tsbuShowOnlySelected.Click += this.tsbuShowOnlySelected_Click;
        // 
        // tvMain
        // 
        this.tvMain.CollapseOrExpandOnDoubleClickMode = CollapseOrExpandOnDoubleClickMode.None;
        this.tvMain.Dock = DockStyle.Fill;
        this.tvMain.HideSelection = false;
        this.tvMain.HorizontalScroll = false;
        this.tvMain.ImageIndex = 0;
        this.tvMain.ImageList = this.imglsMain;
        this.tvMain.Location = new Point(0, 25);
        this.tvMain.Name = "tvMain";
        this.tvMain.SelectedImageIndex = 0;
        this.tvMain.Size = new Size(300, 475);
        this.tvMain.TabIndex = 1;
        this.tvMain.AfterSelect += this.tvMain_AfterSelect;
        this.tvMain.DoubleClick += this.tvMain_DoubleClick;
        // 
        // imglsMain
        // 
        this.imglsMain.ColorDepth = ColorDepth.Depth8Bit;
        this.imglsMain.ImageSize = new Size(16, 16);
        this.imglsMain.TransparentColor = Color.Transparent;
        // 
        // CommentsEditor
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tvMain);
        this.Controls.Add(this.tsMain);
        this.Name = "CommentsEditor";
        this.Size = new Size(300, 500);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
