/*
 * Collects the options for a full-text search of a loaded model: the search text, which fields to
 * search, the match mode and case sensitivity. SetUp must be called before the dialog is shown. It
 * enables only the target checkboxes that fit the model's kind, checks every enabled one and
 * defaults the match mode to Contains. buOk_Click closes the dialog with OK only after
 * ValidateData passes, and the caller then reads the Data_ properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.Scripting;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal partial class DlgFullTextSearch : Form
	{
		public DlgFullTextSearch()
		{
			InitializeComponent();
		}

		public void SetUp(LoadedModel lmo)
		{
			// Name, Discriminant and Role apply only to a TypeModel, and Identifier and Content
			// only to an InstanceModel. For a model of neither kind, only Description, Definition
			// and Comments stay enabled.
			chkSearchTargetName.Enabled = (lmo.Model is TypeModel);
			chkSearchTargetDiscriminant.Enabled = (lmo.Model is TypeModel);
			chkSearchTargetRole.Enabled = (lmo.Model is TypeModel);
			chkSearchTargetIdentifier.Enabled = (lmo.Model is InstanceModel);
			chkSearchTargetContent.Enabled = (lmo.Model is InstanceModel);
			// This must run after the Enabled flags are set, because SetAllSearchTargets skips
			// disabled boxes. Disabled targets therefore stay unchecked and never reach
			// Data_SearchTarget.
			SetAllSearchTargets(true);
			UIHelpers.LoadEnumComboBox(cbTextMatchMode, typeof(TextMatchMode), false);
			UIHelpers.SetEnumComboBoxSelection(cbTextMatchMode, TextMatchMode.Contains);
			laContextModel.Text = lmo.AsText;
			laContextLanguage.Text = lmo.Model.DefaultLanguage.AsText;
		}
		internal string Data_Text => txText.Text;
		internal SearchTarget Data_SearchTarget
		{
			get
			{
				// The flag set is built by OR-ing one flag per checked box, so with Name and
				// Comments checked the result is Name | Comments.
				SearchTarget lxResult = 0;
				if(chkSearchTargetName.Checked) lxResult |= SearchTarget.Name;
				if(chkSearchTargetDiscriminant.Checked) lxResult |= SearchTarget.Discriminant;
				if(chkSearchTargetRole.Checked) lxResult |= SearchTarget.Role;
				if(chkSearchTargetIdentifier.Checked) lxResult |= SearchTarget.Identifier;
				if(chkSearchTargetContent.Checked) lxResult |= SearchTarget.Content;
				if(chkSearchTargetDescription.Checked) lxResult |= SearchTarget.Description;
				if(chkSearchTargetDefinition.Checked) lxResult |= SearchTarget.Definition;
				if(chkSearchTargetComments.Checked) lxResult |= SearchTarget.Comments;
				return lxResult;
			}
		}
		internal TextMatchMode Data_TextMatchMode => UIHelpers.GetEnumComboBoxSelection<TextMatchMode>(cbTextMatchMode).Value;
		internal bool Data_CaseSensitive => chkCaseSensitive.Checked;

		private void ShowDialogHelp()
		{
			Facade.ShowContextHelpDialog("FullTextSearch");
		}
		private void SetAllSearchTargets(bool bValue)
		{
			// Only the CheckBox children of the group box are changed, so the All and None buttons
			// are left alone.
			foreach(CheckBox lxCheckbox in grbSearchTargets.Controls.OfType<CheckBox>())
			{
				if(lxCheckbox.Enabled) lxCheckbox.Checked = bValue;
			}
		}
		private bool ValidateData()
		{
			if(!Validator.ValidateFieldText("Text", txText, 1, 4000)) return false;
			// An empty flag set means that no target is checked.
			if(Data_SearchTarget == default(SearchTarget)) { UIHelpers.ShowDlgExclamation("Validation", "Please select at least one search target."); return false; }
			return true;
		}

		private void DlgFullTextSearch_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ShowDialogHelp();
		}
		private void DlgFullTextSearch_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowDialogHelp();
		}
		private void buCheckAllSearchTargets_Click(object sender, EventArgs e)
		{
			SetAllSearchTargets(true);
		}
		private void buUncheckAllSearchTargets_Click(object sender, EventArgs e)
		{
			SetAllSearchTargets(false);
		}
		private void buOk_Click(object sender, EventArgs e)
		{
			if(!ValidateData()) return;
			// Setting DialogResult closes the modal form, while a failed validation leaves the
			// dialog open.
			this.DialogResult = DialogResult.OK;
		}
	}
}
