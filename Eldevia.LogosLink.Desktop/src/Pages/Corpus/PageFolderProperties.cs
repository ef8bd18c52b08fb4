/*
 * Shows a folder's name, directory and description, and writes edits back to the folder. SetUp
 * stores the folder before the base set-up, which then shows the data. Each edit is applied when
 * its text box validates, and a failed write cancels validation, so focus stays in the box. A
 * successful rename refreshes the read-only directory box.
 */
using Eldevia.LogosLink.CorpusEngine;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	/// <summary>
	/// Property page of a folder: its name, its directory and its description.
	/// </summary>
	internal class PageFolderProperties : PageCorpusElementProperties
	{
		private TextBox txName;
		private TextBox txPath;
		private TextBox txDescription;
		private System.Windows.Forms.Label laName;
		private System.Windows.Forms.Label laPath;
		private System.Windows.Forms.Label laDescription;

		public PageFolderProperties()
		{
			InitializeComponent();
			FocusOnShown = txName;
			UiUtils.SetPrincipalTextColour(txName);
		}

		/// <summary>
		/// Only the root folder gets a read-only name box. Other folders can be renamed.
		/// </summary>
		internal void SetUp(LoadedCorpus lcor, Folder fo)
		{
			// Set first, because the base set-up shows the data through CorpusElement.
			Folder = fo;
			// The root folder cannot be renamed.
			txName.ReadOnly = fo.IsRoot;
			base.SetUp(lcor, fo);
		}

		internal Folder Folder { get; private set; }

		protected internal override CorpusElement CorpusElement => Folder;

		protected internal override void RefreshSettings()
		{
			base.RefreshSettings();
			UiUtils.SetPrincipalTextColour(txName);
		}

		protected internal override void ShowData()
		{
			txName.Text = Folder.Name;
			txPath.Text = Folder.FullPath;
			txDescription.Text = Folder.Description;

			// The base data is shown only after this page's own boxes are filled.
			base.ShowData();
		}

		/// <summary>
		/// Only the name write passes RaiseElementChanged with Element as the update level. The
		/// description write passes neither.
		/// </summary>
		private void txName_Validating(object sender, CancelEventArgs e)
		{
			// The directory shown below follows the name.
			e.Cancel = !UiUtils.SetProperty(Folder, nameof(Folder.Name), txName.Text, "Name", txName, m_lcor, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
			// The directory is taken again from Folder.FullPath only after the name was written.
			if (!e.Cancel)
				txPath.Text = Folder.FullPath;
		}

		private void txDescription_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !UiUtils.SetProperty(Folder, nameof(Folder.Description), txDescription.Text, "Description", txDescription, m_lcor);
		}

		private void InitializeComponent()
		{
			txName = new TextBox();
			txPath = new TextBox();
			txDescription = new TextBox();
			laName = new System.Windows.Forms.Label();
			laPath = new System.Windows.Forms.Label();
			laDescription = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// laName
			// 
			laName.AutoSize = true;
			laName.Location = new Point(3, 60);
			laName.Name = "laName";
			laName.Text = "&Name:";
			// 
			// txName
			// 
			txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txName.Location = new Point(100, 57);
			txName.Name = "txName";
			txName.Size = new Size(921, 23);
			txName.TabIndex = 5;
			txName.Validating += txName_Validating;
			// 
			// laPath
			// 
			laPath.AutoSize = true;
			laPath.Location = new Point(3, 89);
			laPath.Name = "laPath";
			laPath.Text = "Directory:";
			// 
			// txPath
			// 
			txPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txPath.Location = new Point(100, 86);
			txPath.Name = "txPath";
			txPath.ReadOnly = true;
			txPath.Size = new Size(921, 23);
			txPath.TabIndex = 7;
			// 
			// laDescription
			// 
			laDescription.AutoSize = true;
			laDescription.Location = new Point(3, 118);
			laDescription.Name = "laDescription";
			laDescription.Text = "&Description:";
			// 
			// txDescription
			// 
			txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txDescription.Location = new Point(100, 115);
			txDescription.Multiline = true;
			txDescription.Name = "txDescription";
			txDescription.ScrollBars = ScrollBars.Vertical;
			txDescription.Size = new Size(921, 69);
			txDescription.TabIndex = 9;
			txDescription.Validating += txDescription_Validating;
			// 
			// PageFolderProperties
			// 
			Controls.Add(laName);
			Controls.Add(txName);
			Controls.Add(laPath);
			Controls.Add(txPath);
			Controls.Add(laDescription);
			Controls.Add(txDescription);
			Name = "PageFolderProperties";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
