/*
 * Shows a model's tags in an upper list sorted by name and, for the selected tag, the model
 * elements it tags in a lower list. Adding, deleting and editing tags and opening an element are
 * not done here: the control raises events carrying the model or tag, and a handler reports a
 * change by setting the args' Return, after which ShowData rebuilds the lists. ShowData keeps the
 * selected tag across the rebuild and fills the element list only after RefreshTagsUI has cleared
 * it. Buttons are enabled from the current selection and from whether the model is sealed.
 */
using System;
using System.Windows.Forms;
using ModellingModel = Eldevia.Selsaria.ModellingEngine.Model;
using System.Linq;

namespace Eldevia.Selsaria.ModelDesigner
{
    class UctlTags : UctlPageBase
    {
        internal UctlTags()
        {
            InitializeComponent();
            // Tag deletion on this page goes through buDeleteTag instead of the base page's
            // toolbar items.
            tstsepOne.Visible = false;
            tstbuDelete.Visible = false;
            // Gives the tag list a quarter of the height; with the designer height of 263 this is
            // 65.75, rounded to 66, replacing the designer's 134.
            splMain.SplitterDistance = Convert.ToInt32(splMain.Height * 0.25);
        }

        internal void SetUp(ModellingModel model)
        {
            base.SetUp(model);
            ShowData();
        }

        // requests handled by other UI;

        internal event ModelSelfEventHandler RequestAddNewTag;
        internal event ModelPartEventHandler RequestTagProperties;
        internal event ModelPartEventHandler RequestDeleteTag;
        internal event ModelPartEventHandler NavigateToModelElement;

        // Base class overridables.

        protected internal override object EditedEntity => Model;

        protected override string HelpTag => "Tags";

        protected internal override void ReloadData()
        {
            // Reloading re-runs the base SetUp with the current model, not just ShowData.
            SetUp(m_mo);
        }

        protected internal override void ShowData()
        {
            base.ShowData();

            // Read before Items.Clear, which drops the selection, so the same tag can be passed to
            // TryToSelectListViewItem after the rebuild.
            ModellingEngine.Tag selTa = GetSelectedTag();

            lvTags.Items.Clear();
            foreach (var ta in m_mo.Tags.OrderBy(ta => ta.Name))
            {
                var item = lvTags.Items.Add(ta.Name);
                item.SubItems.Add(ta.TaggedElements.Count.ToString());
                item.ImageKey = "Tag";
                // GetSelectedTag casts Tag back to the model tag, so every item must carry its tag
                // object here.
                item.Name = ta.Key;
                item.Tag = ta;
            }
            laTagCount.Text = UIHelpers.GetCountAsText(lvTags.Items.Count, "tag", "tags");


            // Only ShowTaggedElements writes this label again, and below it runs only when a tag
            // is selected.
            laElementCount.Text = string.Empty;


            TryToSelectListViewItem(lvTags, selTa);
            // RefreshTagsUI empties the element list, so ShowTaggedElements has to come after it.
            RefreshTagsUI();

            if (lvTags.SelectedItems.Count > 0)
            {
                ShowTaggedElements();
            }
        }

        ModellingEngine.Tag GetSelectedTag()
        {
            // MultiSelect is off, so at most one item is selected and the first is the selection.
            if (lvTags.SelectedItems.Count == 0) return null;
            return (ModellingEngine.Tag)lvTags.SelectedItems[0].Tag;
        }

        ModellingEngine.ModelElement GetSelectedModelElement()
        {
            if (lvTaggedElements.SelectedItems.Count == 0) return null;
            return (ModellingEngine.ModelElement)lvTaggedElements.SelectedItems[0].Tag;
        }

        void RefreshTagsUI()
        {
            ModellingEngine.Tag ta = GetSelectedTag();

            buAddNewTag.Enabled = !Model.IsSealed;
            // Deleting needs both an unsealed model and a selected tag; adding needs only an
            // unsealed model.
            buDeleteTag.Enabled = !Model.IsSealed && ta != null;
            buTagProperties.Enabled = ta != null;


            // The element list stays empty until ShowTaggedElements refills it; both callers shown
            // call that right after.
            ClearTaggedElements();

            RaiseUIChanged();
        }

        void RefreshTaggedElementsUI()
        {
            ModellingEngine.ModelElement me = GetSelectedModelElement();
            ModellingEngine.Tag ta = GetSelectedTag();
            buModelElementProperties.Enabled = me != null;
        }

        void ShowTaggedElements()
        {
            ModellingEngine.Tag ta = GetSelectedTag();

            // Taken before Items.Clear below, which would drop the selection.
            ModellingEngine.ModelElement selME = GetSelectedModelElement();

            // With no tag selected the element list is left as it is.
            if (ta == null) return;

            lvTaggedElements.Items.Clear();
            foreach (ModellingEngine.ModelElement me in ta.TaggedElements)
            {
                var item = lvTaggedElements.Items.Add(UIHelpers.GetModelElementAsFullText(me));
                item.SubItems.Add(UIHelpers.GetModelElementKind(me));
                // The runtime type name is the image key, so it must match one of the keys set in
                // imglsMain, such as "Class" or "Property".
                item.ImageKey = me.GetType().Name;
                item.Name = me.Key;
                item.Tag = me;
            }
            laElementCount.Text = UIHelpers.GetCountAsText(lvTaggedElements.Items.Count, "element", "elements");

            TryToSelectListViewItem(lvTaggedElements, selME);

            RefreshTaggedElementsUI();

            RaiseUIChanged();
        }

        void ClearTaggedElements()
        {
            lvTaggedElements.Items.Clear();
            RefreshTaggedElementsUI();
        }

        ModellingEngine.Tag RaiseAddNewTag()
        {
            ModelSelfEventArgs e = new ModelSelfEventArgs(m_mo);
            RequestAddNewTag?.Invoke(this, e);
            // The handler puts the new tag in Return; if there is no handler or it leaves Return
            // unset, this yields null and no refresh follows.
            return e.Return as ModellingEngine.Tag;
        }

        bool RaiseTagProperties(ModellingEngine.Tag ta)
        {
            ModelPartEventArgs e = new ModelPartEventArgs(ta);
            RequestTagProperties?.Invoke(this, e);
            // A non-null Return is the only signal that the tag changed and the lists need
            // rebuilding.
            return e.Return != null;
        }

        bool RaiseDeleteTag(ModellingEngine.Tag ta)
        {
            ModelPartEventArgs e = new ModelPartEventArgs(ta);
            RequestDeleteTag?.Invoke(this, e);
            return e.Return != null;
        }

        void RaiseNavigateToModelElement(ModellingEngine.ModelElement me)
        {
            NavigateToModelElement?.Invoke(this, new ModelPartEventArgs(me));
        }

        // UI events.

        private void buAddNewTag_Click(object sender, EventArgs e)
        {
            var newTa = RaiseAddNewTag();
            if (newTa != null)
            {
                ShowData();
            }
            TryToSelectListViewItem(lvTags, newTa);
        }

        private void buDeleteTag_Click(object sender, EventArgs e)
        {
            var ta = GetSelectedTag();
            // The button is disabled when no tag is selected or the model is sealed, so a click
            // from it carries a selected tag.
            if (RaiseDeleteTag(ta) == true)
            {
                ShowData();
            }
        }

        private void buTagProperties_Click(object sender, EventArgs e)
        {
            var ta = GetSelectedTag();
            if (RaiseTagProperties(ta) == true)
            {
                ShowData();
            }
        }

        private void lvTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTagsUI();
            ShowTaggedElements();
        }

        private void lvTags_DoubleClick(object sender, EventArgs e)
        {
            ModellingEngine.Tag ta = GetSelectedTag();

            // Going through the button keeps double-click on the same path as a click on
            // Properties.
            if (ta != null) buTagProperties.PerformClick();
        }

        private void lvTaggedElements_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an element takes the same path as its Properties button, which asks
            // for navigation to that element.
            buModelElementProperties.PerformClick();
        }

        private void lvTaggedElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTaggedElementsUI();
        }

        private void buModelElementProperties_Click(object sender, EventArgs e)
        {
            ModellingEngine.ModelElement me = GetSelectedModelElement();
            RaiseNavigateToModelElement(me);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.SplitContainer splMain;
        private System.Windows.Forms.Button buTagProperties;
        private System.Windows.Forms.Button buDeleteTag;
        private System.Windows.Forms.Button buAddNewTag;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ListView lvTags;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chElementCount;
        private System.Windows.Forms.Button buModelElementProperties;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lvTaggedElements;
        private System.Windows.Forms.ColumnHeader chElementName;
        private System.Windows.Forms.ColumnHeader chElementKind;
        private System.Windows.Forms.Label laTagCount;
        private System.Windows.Forms.Label laElementCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container owns imglsMain, which was created with it.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image keys set below must match the "Tag" key and the model element type names used
        /// as ImageKey in the lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctlTags));
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.splMain = new System.Windows.Forms.SplitContainer();
            this.laTagCount = new System.Windows.Forms.Label();
            this.buTagProperties = new System.Windows.Forms.Button();
            this.buDeleteTag = new System.Windows.Forms.Button();
            this.buAddNewTag = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.lvTags = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chElementCount = new System.Windows.Forms.ColumnHeader();
            this.laElementCount = new System.Windows.Forms.Label();
            this.buModelElementProperties = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lvTaggedElements = new System.Windows.Forms.ListView();
            this.chElementName = new System.Windows.Forms.ColumnHeader();
            this.chElementKind = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imglsMain
            // 
            this.imglsMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglsMain.ImageStream")));
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imglsMain.Images.SetKeyName(0, "Tag");
            this.imglsMain.Images.SetKeyName(1, "Package");
            this.imglsMain.Images.SetKeyName(2, "EnumeratedType");
            this.imglsMain.Images.SetKeyName(3, "EnumeratedItem");
            this.imglsMain.Images.SetKeyName(4, "Class");
            this.imglsMain.Images.SetKeyName(5, "Property");
            this.imglsMain.Images.SetKeyName(6, "Attribute");
            this.imglsMain.Images.SetKeyName(7, "SemiAssociation");
            this.imglsMain.Images.SetKeyName(8, "Association");
            this.imglsMain.Images.SetKeyName(9, "Object");
            this.imglsMain.Images.SetKeyName(10, "ValueSet");
            this.imglsMain.Images.SetKeyName(11, "Value");
            this.imglsMain.Images.SetKeyName(12, "ReferenceSet");
            this.imglsMain.Images.SetKeyName(13, "Reference");
            // 
            // splMain
            // 
            this.splMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.splMain.Location = new System.Drawing.Point(0, 32);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.laTagCount);
            this.splMain.Panel1.Controls.Add(this.buTagProperties);
            this.splMain.Panel1.Controls.Add(this.buDeleteTag);
            this.splMain.Panel1.Controls.Add(this.buAddNewTag);
            this.splMain.Panel1.Controls.Add(this.Label1);
            this.splMain.Panel1.Controls.Add(this.lvTags);
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.laElementCount);
            this.splMain.Panel2.Controls.Add(this.buModelElementProperties);
            this.splMain.Panel2.Controls.Add(this.label2);
            this.splMain.Panel2.Controls.Add(this.lvTaggedElements);
            this.splMain.Size = new System.Drawing.Size(393, 263);
            this.splMain.SplitterDistance = 134;
            this.splMain.TabIndex = 1;
            // 
            // laTagCount
            // 
            this.laTagCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.laTagCount.AutoSize = true;
            this.laTagCount.Location = new System.Drawing.Point(312, 114);
            this.laTagCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.laTagCount.Name = "laTagCount";
            this.laTagCount.Size = new System.Drawing.Size(68, 13);
            this.laTagCount.TabIndex = 8;
            this.laTagCount.Text = "(laTagCount)";
            // 
            // buTagProperties
            // 
            this.buTagProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buTagProperties.Location = new System.Drawing.Point(315, 74);
            this.buTagProperties.Name = "buTagProperties";
            this.buTagProperties.Size = new System.Drawing.Size(75, 23);
            this.buTagProperties.TabIndex = 4;
            this.buTagProperties.Text = "Properties";
            this.buTagProperties.UseVisualStyleBackColor = true;
            this.buTagProperties.Click += new System.EventHandler(this.buTagProperties_Click);
            // 
            // buDeleteTag
            // 
            this.buDeleteTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buDeleteTag.Location = new System.Drawing.Point(315, 45);
            this.buDeleteTag.Name = "buDeleteTag";
            this.buDeleteTag.Size = new System.Drawing.Size(75, 23);
            this.buDeleteTag.TabIndex = 3;
            this.buDeleteTag.Text = "Delete";
            this.buDeleteTag.UseVisualStyleBackColor = true;
            this.buDeleteTag.Click += new System.EventHandler(this.buDeleteTag_Click);
            // 
            // buAddNewTag
            // 
            this.buAddNewTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buAddNewTag.Location = new System.Drawing.Point(315, 16);
            this.buAddNewTag.Name = "buAddNewTag";
            this.buAddNewTag.Size = new System.Drawing.Size(75, 23);
            this.buAddNewTag.TabIndex = 2;
            this.buAddNewTag.Text = "Add New...";
            this.buAddNewTag.UseVisualStyleBackColor = true;
            this.buAddNewTag.Click += new System.EventHandler(this.buAddNewTag_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(3, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(34, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Tags:";
            // 
            // lvTags
            // 
            this.lvTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chElementCount});
            this.lvTags.FullRowSelect = true;
            this.lvTags.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvTags.HideSelection = false;
            this.lvTags.LargeImageList = this.imglsMain;
            this.lvTags.Location = new System.Drawing.Point(3, 16);
            this.lvTags.MultiSelect = false;
            this.lvTags.Name = "lvTags";
            this.lvTags.Size = new System.Drawing.Size(306, 112);
            this.lvTags.SmallImageList = this.imglsMain;
            this.lvTags.TabIndex = 1;
            this.lvTags.UseCompatibleStateImageBehavior = false;
            this.lvTags.View = System.Windows.Forms.View.Details;
            this.lvTags.SelectedIndexChanged += new System.EventHandler(this.lvTags_SelectedIndexChanged);
            this.lvTags.DoubleClick += new System.EventHandler(this.lvTags_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 180;
            // 
            // chElementCount
            // 
            this.chElementCount.Text = "Element count";
            this.chElementCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chElementCount.Width = 80;
            // 
            // laElementCount
            // 
            this.laElementCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.laElementCount.AutoSize = true;
            this.laElementCount.Location = new System.Drawing.Point(312, 101);
            this.laElementCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.laElementCount.Name = "laElementCount";
            this.laElementCount.Size = new System.Drawing.Size(87, 13);
            this.laElementCount.TabIndex = 8;
            this.laElementCount.Text = "(laElementCount)";
            // 
            // buModelElementProperties
            // 
            this.buModelElementProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buModelElementProperties.Location = new System.Drawing.Point(315, 16);
            this.buModelElementProperties.Name = "buModelElementProperties";
            this.buModelElementProperties.Size = new System.Drawing.Size(75, 23);
            this.buModelElementProperties.TabIndex = 3;
            this.buModelElementProperties.Text = "Properties";
            this.buModelElementProperties.UseVisualStyleBackColor = true;
            this.buModelElementProperties.Click += new System.EventHandler(this.buModelElementProperties_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tagged elements:";
            // 
            // lvTaggedElements
            // 
            this.lvTaggedElements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTaggedElements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chElementName,
            this.chElementKind});
            this.lvTaggedElements.FullRowSelect = true;
            this.lvTaggedElements.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvTaggedElements.HideSelection = false;
            this.lvTaggedElements.LargeImageList = this.imglsMain;
            this.lvTaggedElements.Location = new System.Drawing.Point(3, 16);
            this.lvTaggedElements.MultiSelect = false;
            this.lvTaggedElements.Name = "lvTaggedElements";
            this.lvTaggedElements.Size = new System.Drawing.Size(306, 99);
            this.lvTaggedElements.SmallImageList = this.imglsMain;
            this.lvTaggedElements.TabIndex = 1;
            this.lvTaggedElements.UseCompatibleStateImageBehavior = false;
            this.lvTaggedElements.View = System.Windows.Forms.View.Details;
            this.lvTaggedElements.SelectedIndexChanged += new System.EventHandler(this.lvTaggedElements_SelectedIndexChanged);
            this.lvTaggedElements.DoubleClick += new System.EventHandler(this.lvTaggedElements_DoubleClick);
            // 
            // chElementName
            // 
            this.chElementName.Text = "Name";
            this.chElementName.Width = 300;
            // 
            // chElementKind
            // 
            this.chElementKind.Text = "Kind";
            this.chElementKind.Width = 100;
            // 
            // UctlTags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splMain);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UctlTags";
            this.Size = new System.Drawing.Size(393, 314);
            this.Controls.SetChildIndex(this.splMain, 0);
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel1.PerformLayout();
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    #endregion
    }
}
