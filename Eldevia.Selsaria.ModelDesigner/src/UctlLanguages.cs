/*
 * Shows a model's languages in a list sorted by name, and enables the add, delete, properties and
 * make-default buttons according to the selection and whether the model is sealed. The control
 * never changes languages itself. Each button raises a request event carrying the model or the
 * selected language. A handler signals success by setting a non-null Return, and only then does
 * ShowData rebuild the list. ShowData keeps the selection across the rebuild and ends with
 * RefreshLanguagesUI, which in turn calls RaiseUIChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal class UctlLanguages : UctlPageBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imglsMain;
		private System.Windows.Forms.Label laLanguageCount;
		private System.Windows.Forms.Button buLanguageProperties;
		private System.Windows.Forms.Button buDeleteLanguage;
		private System.Windows.Forms.Button buAddNewLanguage;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.ListView lvLanguages;
		private System.Windows.Forms.ColumnHeader chCode;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chIsDefault;
		private System.Windows.Forms.Button buMakeDefault;

		protected internal override object EditedEntity
		{
			get { return (Model); }
		}

		protected override string HelpTag
		{
			get { return ("Languages"); }
		}

		/// <summary>
		/// Re-runs the full set-up against the model already held, which rebuilds the list.
		/// </summary>
		protected internal override void ReloadData()
		{
			SetUp(this.m_mo);
		}

		protected internal override void ShowData()
		{
			base.ShowData();

			// The selection is read before Clear, because clearing the items drops it; the same
			// language object is selected again after the rebuild.
			Language langSelected = GetSelectedLanguage();

			lvLanguages.Items.Clear();
			
			foreach (Language lang in m_mo.Languages.OrderBy(lang => lang.Name))
			{
				ListViewItem lviNew;

				lviNew = lvLanguages.Items.Add(lang.Name);
				lviNew.SubItems.Add(lang.Description);
				// The Default column stays blank for non-default languages instead of showing a
				// false value.
				lviNew.SubItems.Add(lang.IsDefault ? UIHelpers.GetBoolAsText(lang.IsDefault) : string.Empty);

				// This key must match the key given to the image list in InitializeComponent, or
				// the item gets no icon.
				lviNew.ImageKey = "Language";
				lviNew.Name = lang.Key;
				lviNew.Tag = lang;
			}

			this.laLanguageCount.Text = UIHelpers.GetCountAsText(lvLanguages.Items.Count, "language", "languages");

			TryToSelectListViewItem(lvLanguages, langSelected);
			RefreshLanguagesUI();
		}

		private Language GetSelectedLanguage()
		{
			// MultiSelect is off, so at most one item can be selected, and index 0 is that item.
			if (lvLanguages.SelectedItems.Count == 0)
			{
				return (null);
			}
			else
			{
				return ((Language)lvLanguages.SelectedItems[0].Tag);
			}
		}

		internal UctlLanguages()
		{
			InitializeComponent();

			// Hides the separator and delete button of the inherited toolbar, because this page
			// has its own Delete button.
			this.tstsepOne.Visible = false;
			this.tstbuDelete.Visible = false;
		}

		internal void SetUp(Model mo)
		{
			base.SetUp(mo);
			ShowData();
			RefreshLanguagesUI();
		}

		internal event ModelSelfEventHandler RequestAddNewLanguage;

		internal event ModelPartEventHandler RequestLanguageProperties;

		internal event ModelPartEventHandler RequestDeleteLanguage;

		internal event ModelPartEventHandler RequestSetLanguageAsDefault;

		private void RefreshLanguagesUI()
		{
			Language langSelected = GetSelectedLanguage();

			this.buAddNewLanguage.Enabled = !this.Model.IsSealed;
			// The default language can never be deleted from here, and a sealed model allows
			// neither adding nor deleting; Properties stays enabled even when the model is sealed.
			this.buDeleteLanguage.Enabled = (!this.Model.IsSealed && (langSelected != null) && (langSelected.IsDefault == false));
			this.buLanguageProperties.Enabled = (langSelected != null);
			this.buMakeDefault.Enabled = (langSelected != null)&&(langSelected.IsDefault == false);

			RaiseUIChanged();
		}

		/// <summary>
		/// Returns the language the handler created, or null when there is no subscriber or the
		/// handler leaves Return unset.
		/// </summary>
		private Language RaiseAddNewLanguage()
		{
			ModelSelfEventArgs e = new ModelSelfEventArgs(this.m_mo);
			RequestAddNewLanguage?.Invoke(this, e);
			return (e.Return as Language);
		}

		private bool RaiseLanguageProperties(Language ta)
		{
			ModelPartEventArgs e = new ModelPartEventArgs(ta);
			RequestLanguageProperties?.Invoke(this, e);
			// With no subscriber Return stays null, so this returns false and the caller skips the
			// refresh.
			return (e.Return != null);
		}

		private bool RaiseDeleteLanguage(Language ta)
		{
			ModelPartEventArgs e = new ModelPartEventArgs(ta);
			RequestDeleteLanguage?.Invoke(this, e);
			return (e.Return != null);
		}

		private bool RaiseSetLanguageAsDefault(Language lang)
		{
			ModelPartEventArgs e = new ModelPartEventArgs(lang);
			RequestSetLanguageAsDefault?.Invoke(this, e);
			return (e.Return != null);
		}

		private void buAddNewLanguage_Click(object sender, EventArgs e)
		{
			Language aNew = RaiseAddNewLanguage();
			if (aNew != null)
				ShowData();
			TryToSelectListViewItem(lvLanguages, aNew);
		}

		private void buDeleteLanguage_Click(object sender, EventArgs e)
		{
			Language lang = GetSelectedLanguage();
			if (RaiseDeleteLanguage(lang))
				ShowData();
		}

		private void buLanguageProperties_Click(object sender, EventArgs e)
		{
			Language lang = GetSelectedLanguage();
			if (RaiseLanguageProperties(lang))
				ShowData();
		}

		private void buMakeDefault_Click(object sender, EventArgs e)
		{
			Language lang = GetSelectedLanguage();
			if (RaiseSetLanguageAsDefault(lang))
				ShowData();
		}

		private void lvLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshLanguagesUI();
		}

		/// <summary>
		/// Routes through the Properties button, so a double-click follows the same path as
		/// clicking that button.
		/// </summary>
		private void lvLanguages_DoubleClick(object sender, EventArgs e)
		{
			if (GetSelectedLanguage() != null)
				buLanguageProperties.PerformClick();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the buttons are anchored top-right and the list to all four edges, so
		/// the list grows with the control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctlLanguages));
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.laLanguageCount = new System.Windows.Forms.Label();
			this.buLanguageProperties = new System.Windows.Forms.Button();
			this.buDeleteLanguage = new System.Windows.Forms.Button();
			this.buAddNewLanguage = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.lvLanguages = new System.Windows.Forms.ListView();
			this.chCode = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chIsDefault = new System.Windows.Forms.ColumnHeader();
			this.buMakeDefault = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// imglsMain
			// 
			this.imglsMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglsMain.ImageStream")));
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			this.imglsMain.Images.SetKeyName(0, "Language");
			// 
			// laLanguageCount
			// 
			this.laLanguageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.laLanguageCount.AutoSize = true;
			this.laLanguageCount.Location = new System.Drawing.Point(306, 192);
			this.laLanguageCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.laLanguageCount.Name = "laLanguageCount";
			this.laLanguageCount.Size = new System.Drawing.Size(97, 13);
			this.laLanguageCount.TabIndex = 7;
			this.laLanguageCount.Text = "(laLanguageCount)";
			// 
			// buLanguageProperties
			// 
			this.buLanguageProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buLanguageProperties.Location = new System.Drawing.Point(306, 103);
			this.buLanguageProperties.Name = "buLanguageProperties";
			this.buLanguageProperties.Size = new System.Drawing.Size(84, 23);
			this.buLanguageProperties.TabIndex = 5;
			this.buLanguageProperties.Text = "Properties";
			this.buLanguageProperties.UseVisualStyleBackColor = true;
			this.buLanguageProperties.Click += new System.EventHandler(this.buLanguageProperties_Click);
			// 
			// buDeleteLanguage
			// 
			this.buDeleteLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buDeleteLanguage.Location = new System.Drawing.Point(306, 74);
			this.buDeleteLanguage.Name = "buDeleteLanguage";
			this.buDeleteLanguage.Size = new System.Drawing.Size(84, 23);
			this.buDeleteLanguage.TabIndex = 4;
			this.buDeleteLanguage.Text = "Delete";
			this.buDeleteLanguage.UseVisualStyleBackColor = true;
			this.buDeleteLanguage.Click += new System.EventHandler(this.buDeleteLanguage_Click);
			// 
			// buAddNewLanguage
			// 
			this.buAddNewLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buAddNewLanguage.Location = new System.Drawing.Point(306, 45);
			this.buAddNewLanguage.Name = "buAddNewLanguage";
			this.buAddNewLanguage.Size = new System.Drawing.Size(84, 23);
			this.buAddNewLanguage.TabIndex = 3;
			this.buAddNewLanguage.Text = "Add New...";
			this.buAddNewLanguage.UseVisualStyleBackColor = true;
			this.buAddNewLanguage.Click += new System.EventHandler(this.buAddNewLanguage_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(3, 29);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(63, 13);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Languages:";
			// 
			// lvLanguages
			// 
			this.lvLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvLanguages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chCode,
			this.chName,
			this.chIsDefault});
			this.lvLanguages.FullRowSelect = true;
			this.lvLanguages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvLanguages.HideSelection = false;
			this.lvLanguages.LargeImageList = this.imglsMain;
			this.lvLanguages.Location = new System.Drawing.Point(3, 45);
			this.lvLanguages.MultiSelect = false;
			this.lvLanguages.Name = "lvLanguages";
			this.lvLanguages.Size = new System.Drawing.Size(297, 160);
			this.lvLanguages.SmallImageList = this.imglsMain;
			this.lvLanguages.TabIndex = 2;
			this.lvLanguages.UseCompatibleStateImageBehavior = false;
			this.lvLanguages.View = System.Windows.Forms.View.Details;
			this.lvLanguages.SelectedIndexChanged += new System.EventHandler(this.lvLanguages_SelectedIndexChanged);
			this.lvLanguages.DoubleClick += new System.EventHandler(this.lvLanguages_DoubleClick);
			// 
			// chCode
			// 
			this.chCode.Text = "Code";
			this.chCode.Width = 80;
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 180;
			// 
			// chIsDefault
			// 
			this.chIsDefault.Text = "Default";
			this.chIsDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// buMakeDefault
			// 
			this.buMakeDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buMakeDefault.Location = new System.Drawing.Point(306, 132);
			this.buMakeDefault.Name = "buMakeDefault";
			this.buMakeDefault.Size = new System.Drawing.Size(84, 23);
			this.buMakeDefault.TabIndex = 6;
			this.buMakeDefault.Text = "Make Default";
			this.buMakeDefault.UseVisualStyleBackColor = true;
			this.buMakeDefault.Click += new System.EventHandler(this.buMakeDefault_Click);
			// 
			// UctlLanguages
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buMakeDefault);
			this.Controls.Add(this.laLanguageCount);
			this.Controls.Add(this.buLanguageProperties);
			this.Controls.Add(this.buDeleteLanguage);
			this.Controls.Add(this.buAddNewLanguage);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.lvLanguages);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "UctlLanguages";
			this.Size = new System.Drawing.Size(393, 227);
			this.Controls.SetChildIndex(this.lvLanguages, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.buAddNewLanguage, 0);
			this.Controls.SetChildIndex(this.buDeleteLanguage, 0);
			this.Controls.SetChildIndex(this.buLanguageProperties, 0);
			this.Controls.SetChildIndex(this.laLanguageCount, 0);
			this.Controls.SetChildIndex(this.buMakeDefault, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
