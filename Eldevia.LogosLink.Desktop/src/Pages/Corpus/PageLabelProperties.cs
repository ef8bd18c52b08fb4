/*
 * Shows a corpus label's name and description, and writes edits back to it. SetUp stores the label
 * as CorpusLabel before the base set-up reads it through CorpusElement. Each text box writes its
 * value when it validates, and a failed write cancels validation, so focus stays in that box.
 */
using Eldevia.LogosLink.CorpusEngine;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	/// <summary>
	/// Property page of a label: its name and description.
	/// </summary>
	internal class PageLabelProperties : PageCorpusElementProperties
	{
		private TextBox txName;
		private TextBox txDescription;
		private System.Windows.Forms.Label laName;
		private System.Windows.Forms.Label laDescription;

		public PageLabelProperties()
		{
			InitializeComponent();
			FocusOnShown = txName;
			UiUtils.SetPrincipalTextColour(txName);
		}

		internal void SetUp(LoadedCorpus lcor, Label la)
		{
			// Set first, because the base set-up shows the data through CorpusElement.
			CorpusLabel = la;
			base.SetUp(lcor, la);
		}

		internal Label CorpusLabel { get; private set; }

		protected internal override CorpusElement CorpusElement => CorpusLabel;

		protected internal override void RefreshSettings()
		{
			base.RefreshSettings();
			UiUtils.SetPrincipalTextColour(txName);
		}

		/// <summary>
		/// The label's own fields are filled first, then the base page's data.
		/// </summary>
		protected internal override void ShowData()
		{
			txName.Text = CorpusLabel.Name;
			txDescription.Text = CorpusLabel.Description;

			base.ShowData();
		}

		private void txName_Validating(object sender, CancelEventArgs e)
		{
			// A rename passes RaiseElementChanged with the Element update level. The description
			// handler below does not.
			e.Cancel = !UiUtils.SetProperty(CorpusLabel, nameof(Label.Name), txName.Text, "Name", txName, m_lcor, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
		}

		private void txDescription_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !UiUtils.SetProperty(CorpusLabel, nameof(Label.Description), txDescription.Text, "Description", txDescription, m_lcor);
		}

		private void InitializeComponent()
		{
			txName = new TextBox();
			txDescription = new TextBox();
			laName = new System.Windows.Forms.Label();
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
			// laDescription
			// 
			laDescription.AutoSize = true;
			laDescription.Location = new Point(3, 89);
			laDescription.Name = "laDescription";
			laDescription.Text = "&Description:";
			// 
			// txDescription
			// 
			txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txDescription.Location = new Point(100, 86);
			txDescription.Multiline = true;
			txDescription.Name = "txDescription";
			txDescription.ScrollBars = ScrollBars.Vertical;
			txDescription.Size = new Size(921, 69);
			txDescription.TabIndex = 7;
			txDescription.Validating += txDescription_Validating;
			// 
			// PageLabelProperties
			// 
			Controls.Add(laName);
			Controls.Add(txName);
			Controls.Add(laDescription);
			Controls.Add(txDescription);
			Name = "PageLabelProperties";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
