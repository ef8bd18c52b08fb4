using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages;

using Eldevia.LogosLink.Desktop.Controls;
using System.Drawing;


/// <summary>
/// A page for viewing the properties of a DCSTG.Element.
/// </summary>
internal class PageElementProperties : PageDatasetTab
{
    private System.ComponentModel.IContainer components;
    private ToolStrip tsMain2;
    private ToolStripButton tsbuSync;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsbuReload;
    private ToolStripButton tsbuDelete;
    private Label label1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton tsbuToggleBookmark;
    private ToolStripButton tsbuAddNewComment;
    protected TextBox txKey;


    /// <summary>
    /// Creates a new, blank PageElementProperties.
    /// </summary>
    public PageElementProperties()
    {
        InitializeComponent();

        // Tell the tab control to merge if this tab is chosen, and use the given ToolStrip as the tab-specific tool bar
        MergeToolStrip(tsMain2);
    }


    /// <summary>
    /// Sets up this PageElementProperties to show the contents of the given element.
    /// </summary>
    /// <param name="e">An element.</param>
    protected void SetUp(Element e)
    {
        // The title pairs the element type's singular display name with its key, so two element
        // types that share a key still get different titles.
        base.SetUp(e.Key, $"{UiUtils.ItemTypeToDisplay(e).Singular} {e.Key}");
        // Each concrete element type used with this page needs an image under its own runtime type
        // name.
        ImageKey = e.GetType().Name;  // i.e. "Solution" or "Criterion"
        // ShowData reads the Element property, not e, so a derived class must already return this
        // same element before SetUp is called.
        ShowData();
    }


    /// <summary>
    /// Raised when the user selects an element to open it on a different page.
    /// </summary>
    internal event ElementAndPanelEventHandler NavRequested;

    /// <summary>
    /// Fires the NavRequested event.
    /// </summary>
    protected void RaiseNavRequested(Element e, BetterTabControl.Panel epa)
    {
        // With no subscribers each Raise method does nothing; the page never acts on the request
        // itself.
        NavRequested?.Invoke(this, new ElementAndPanelEventArgs(e, epa));
    }


    /// <summary>
    /// Raised when the user selects an element to find or show.
    /// </summary>
    internal event ElementEventHandler SyncRequested;

    /// <summary>
    /// Raised when the user selects an element to find or show.
    /// </summary>
    private void RaiseSyncRequested()
    {
        SyncRequested?.Invoke(this, new ElementEventArgs(Element));
    }


    /// <summary>
    /// Raised when the user selects an element to delete.
    /// </summary>
    internal event ElementEventHandler DeleteElementRequested;

    /// <summary>
    /// Fires the ElementDeleteRequested event.
    /// </summary>
    protected void RaiseDeleteElementRequested(Element e)
    {
        DeleteElementRequested?.Invoke(this, new ElementEventArgs(e));
    }


    /// <summary>
    /// Raised when the user selects elements to delete.
    /// </summary>
    internal event ElementsEventHandler DeleteElementsRequested;

    /// <summary>
    /// Fires the ElementsDeleteRequested event.
    /// </summary>
    protected void RaiseDeleteElementsRequested(IEnumerable<Element> es)
    {
        DeleteElementsRequested?.Invoke(this, new ElementsEventArgs(es));
    }


    /// <summary>
    /// Raised when the element handled by this tab changed its contents.
    /// </summary>
    internal event ElementChangeEventHandler ElementChanged;

    /// <summary>
    /// Fires the ElementChanged event.
    /// </summary>
    /// <param name="chul">How much of the dataset has changed due to this change.</param>
    protected void RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel chul)
    {
        ElementChanged?.Invoke(this, new ElementChangeEventArgs(Element, chul));
    }


    /// <summary>
    /// Raised when the element(s) handled by this tab changed their text ranges.
    /// </summary>
    internal event ElementEventHandler TextRangeChanged;

    /// <summary>
    /// Fires the TextRangeChanged event.
    /// </summary>
    protected void RaiseTextRangeChanged(Element e)
    {
        TextRangeChanged?.Invoke(this, new ElementEventArgs(e));
    }


    /// <summary>
    /// Raised when the user toggles the bookmark for the element handled by this tab.
    /// </summary>
    internal event ElementEventHandler ToggleElementBookmarkRequested;

    /// <summary>
    /// Raised when the user toggles the bookmark for the element handled by this tab.
    /// </summary>
    private void RaiseToggleElementBookmarkRequested()
    {
        ToggleElementBookmarkRequested?.Invoke(this, new ElementEventArgs(Element));
    }


    /// <summary>
    /// Raised when the user adds a comment for the element handled by this tab.
    /// </summary>
    internal event ElementEventHandler AddNewElementCommentRequested;

    /// <summary>
    /// Raised when the user adds a comment for the element handled by this tab.
    /// </summary>
    private void RaiseAddNewElementCommentRequested()
    {
        AddNewElementCommentRequested?.Invoke(this, new ElementEventArgs(Element));
    }


    /// <summary>
    /// Gets the element being edited.  Derived classes must override this accessor to
    /// provide the correct element.
    /// </summary>
    protected internal virtual Element Element => throw ExceptionUtils.NewNotImplementedException_Derived();


    /// <summary>
    /// Shows the contents of the element handled by this tab in the UI.
    /// </summary>
    protected internal override void ShowData()
    {
        // The key box is read-only, so this is the only place its text is set.
        txKey.Text = Element.Key;

        base.ShowData();
    }


    /// <summary>
    /// Sets the current UI state to match whatever is selected, or sets the UI
    /// to empty defaults if nothing is selected.
    /// </summary>
    protected internal override void RefreshUI()
    {
        // Update this tab's tool bar's bookmark button to match the new selection
        tsbuToggleBookmark.Checked = Element.IsBookmarkedByCurrent;

        // Precedence is your own comment, then comments by others only, then none; a comment of
        // your own wins even when others have commented too.
        if (Element.IsCommentedByCurrent)
        {
            tsbuAddNewComment.Image = Properties.Resources.CommentSelf;
        }
        else
        {
            if (Element.IsCommented)
            {
                tsbuAddNewComment.Image = Properties.Resources.CommentOthers;
            }
            else
            {
                tsbuAddNewComment.Image = Properties.Resources.CommentNone;
            }
        }
    }


    private void tsbuSync_Click(object sender, EventArgs e)
    {
        RaiseSyncRequested();
    }

    private void tsbuReload_Click(object sender, EventArgs e)
    {
        // Reload only re-reads the element into the UI and raises no event, so any edits not saved
        // to the element are dropped.
        ShowData();
    }

    private void tsbuDelete_Click(object sender, EventArgs e)
    {
        // Deletion is only requested here; whoever handles the event decides whether it happens.
        RaiseDeleteElementRequested(Element);
    }

    private void tsbuBookmark_Click(object sender, EventArgs e)
    {
        RaiseToggleElementBookmarkRequested();
    }

    private void tsbuAddNewComment_Click(object sender, EventArgs e)
    {
        RaiseAddNewElementCommentRequested();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">If true, disposes of all managed resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tsMain2 = new System.Windows.Forms.ToolStrip();
        this.tsbuSync = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbuReload = new System.Windows.Forms.ToolStripButton();
        this.tsbuDelete = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbuToggleBookmark = new System.Windows.Forms.ToolStripButton();
        this.tsbuAddNewComment = new System.Windows.Forms.ToolStripButton();
        this.label1 = new System.Windows.Forms.Label();
        this.txKey = new System.Windows.Forms.TextBox();
        this.tsMain2.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain2
        // 
        this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuSync,
            this.toolStripSeparator1,
            this.tsbuReload,
            this.tsbuDelete,
            this.toolStripSeparator2,
            this.tsbuToggleBookmark,
            this.tsbuAddNewComment});
        this.tsMain2.Location = new System.Drawing.Point(0, 25);
        this.tsMain2.Name = "tsMain2";
        this.tsMain2.Size = new System.Drawing.Size(1024, 25);
        this.tsMain2.TabIndex = 1;
        this.tsMain2.Visible = false;
        // 
        // tsbuSync
        // 
        this.tsbuSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuSync.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Sync;
        this.tsbuSync.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuSync.Name = "tsbuSync";
        this.tsbuSync.Size = new System.Drawing.Size(23, 22);
        this.tsbuSync.ToolTipText = "Find this element in the tree or list";
        this.tsbuSync.Click += tsbuSync_Click;
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // tsbuReload
        // 
        this.tsbuReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuReload.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Refresh;
        this.tsbuReload.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuReload.Name = "tsbuReload";
        this.tsbuReload.Size = new System.Drawing.Size(23, 22);
        this.tsbuReload.ToolTipText = "Discard last changes and reload the original data";
        this.tsbuReload.Click += tsbuReload_Click;
        // 
        // tsbuDelete
        // 
        this.tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
        this.tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuDelete.Name = "tsbuDelete";
        this.tsbuDelete.Size = new System.Drawing.Size(23, 22);
        this.tsbuDelete.ToolTipText = "Delete this element";
        this.tsbuDelete.Click += tsbuDelete_Click;
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // tsbuToggleBookmark
        // 
        this.tsbuToggleBookmark.CheckOnClick = true;
        this.tsbuToggleBookmark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuToggleBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
        this.tsbuToggleBookmark.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuToggleBookmark.Name = "tsbuToggleBookmark";
        this.tsbuToggleBookmark.Size = new System.Drawing.Size(23, 22);
        this.tsbuToggleBookmark.ToolTipText = "Toggle bookmark for this element";
        this.tsbuToggleBookmark.Click += tsbuBookmark_Click;
        // 
        // tsbuAddNewComment
        // 
        this.tsbuAddNewComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbuAddNewComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
        this.tsbuAddNewComment.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbuAddNewComment.Name = "tsbuAddNewComment";
        this.tsbuAddNewComment.Size = new System.Drawing.Size(23, 22);
        this.tsbuAddNewComment.ToolTipText = "Add a new comment for this element";
        this.tsbuAddNewComment.Click += tsbuAddNewComment_Click;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(3, 31);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(29, 15);
        this.label1.TabIndex = 2;
        this.label1.Text = "&Key:";
        // 
        // txKey
        // 
        this.txKey.Location = new System.Drawing.Point(100, 28);
        this.txKey.Name = "txKey";
        this.txKey.ReadOnly = true;
        this.txKey.Size = new System.Drawing.Size(100, 23);
        this.txKey.TabIndex = 3;
        // 
        // PageElementProperties
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.txKey);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.tsMain2);
        this.Name = "PageElementProperties";
        this.Size = new System.Drawing.Size(1024, 768);
        this.Controls.SetChildIndex(this.tsMain2, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.txKey, 0);
        this.tsMain2.ResumeLayout(false);
        this.tsMain2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
