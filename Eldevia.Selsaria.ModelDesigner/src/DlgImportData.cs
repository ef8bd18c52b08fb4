/*
 * Builds a tabular import job from the dialog's fields: the source file, the target class, the
 * parsing options and the column mappings, all held in m_timj. SetUp must run before the dialog is
 * shown, since it fills the class list, the qualifier pickers and the separator combos. Pressing
 * Check, which Browse does too, creates a new job from the file, pushes the current options into
 * it and infers mappings; editing the file name discards the job again. Every option change goes
 * through UpdateJobFromUi, every mapping change goes to the job and is redrawn by
 * ShowColumnMappings, and OK closes the dialog only after ValidateData passes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal partial class DlgImportData : Form
	{
		public DlgImportData()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Lists only non-abstract classes, sorted by fully qualified name, and disables each
		/// qualifier picker when the type model has no matching aspect.
		/// </summary>
		public void SetUp(ModellingEngine.InstanceModel imo, ModellingEngine.Class clInitial)
		{
			m_imo = imo;
			mecbTargetClass.SetUp(from cl in imo.TypeModel.Classes where !cl.IsAbstract orderby cl.FullyQualifiedName select cl
			, new System.Func<ModellingEngine.ModelElement, string>(me => UIHelpers.GetModelElementAsFullText((ModellingEngine.Class)me)));
			if (clInitial != null) {
				mecbTargetClass.SelectedModelElement = clInitial;
			}
			sqpDefaultPerspectiveQualifier.SetUp(imo);
			sqpDefaultPerspectiveQualifier.Enabled = (imo.TypeModel.SubjectiveAspect != null);
			tqpDefaultPhaseQualifier.SetUp(imo);
			tqpDefaultPhaseQualifier.Enabled = (imo.TypeModel.TemporalAspect != null);
			// Arguments after the combo alternate as stored value and shown label; the first pair
			// becomes the default selection.
			SetUpTextCombo(cbColumnSeparator, ",", "{comma}", ";", "{semicolon}", "\t", "{tab}");
			SetUpTextCombo(cbValueDelimiterBegin, "", "{none}", "\"", "{double quote}", "'", "{simple quote}");
			SetUpTextCombo(cbValueDelimiterEnd, "", "{none}", "\"", "{double quote}", "'", "{simple quote}");
			SetUpTextCombo(cbCollectionSeparator, ";", "{semicolon}");
			SetUpTextCombo(cbLanguageSeparator, ":", "{colon}");
			UpdateUI();
		}
		/// <summary>
		/// Null until a file has been checked successfully, and reset to null whenever the file
		/// name text changes.
		/// </summary>
		internal DataExchange.TabularImportJob Data_ImportJob {
			get { return m_timj; }
		}
		private void ShowDialogHelp()
		{
			Facade.ShowContextHelpDialog("ImportData");
		}
		/// <summary>
		/// Copies every option into the job when one exists, then always refreshes button states,
		/// because several of them depend on UseColumnHeaders. TargetClass becomes null if the
		/// selected element is not a Class.
		/// </summary>
		private void UpdateJobFromUi() {
			if (m_timj != null) {
				m_timj.TargetClass = mecbTargetClass.SelectedModelElement as ModellingEngine.Class;
				m_timj.UseColumnHeaders = chkUseColumnHeaders.Checked;
				m_timj.UseRowObjectIdentifiers = chkUseRowObjectIdentifiers.Checked;
				m_timj.UseMultilingualTexts = chkUseMultilingualTexts.Checked;
				m_timj.DefaultPerspectiveQualifier = sqpDefaultPerspectiveQualifier.Qualifier;
				m_timj.DefaultPhaseQualifier = tqpDefaultPhaseQualifier.Qualifier;
				m_timj.ColumnSeparator = GetTextComboSelectedValue(cbColumnSeparator);
				m_timj.ValueDelimiterBegin = GetTextComboSelectedValue(cbValueDelimiterBegin);
				m_timj.ValueDelimiterEnd = GetTextComboSelectedValue(cbValueDelimiterEnd);
				m_timj.CollectionSeparator = GetTextComboSelectedValue(cbCollectionSeparator);
				m_timj.LanguageSeparator = GetTextComboSelectedValue(cbLanguageSeparator);
			}
			UpdateUI();
		}
		/// <summary>
		/// Remembers the selected mapping before clearing the list, then rebuilds one row per
		/// mapping. The row's Name is the column name, so Items.Find can restore the selection, and
		/// Tag holds the mapping for GetSelectedColumnMapping.
		/// </summary>
		private void ShowColumnMappings() {
			DataExchange.ColumnMapping cm = GetSelectedColumnMapping();
			lvColumnMappings.Items.Clear();
			if (m_timj != null) {
				foreach (DataExchange.ColumnMapping cm2 in m_timj.ColumnMappings) {
					ListViewItem lvi = lvColumnMappings.Items.Add(cm2.ColumnIndex.ToString());
					lvi.SubItems.Add(cm2.ColumnName);
					if (cm2.Feature == null) {
						lvi.SubItems.Add("(none)");
					} else {
						lvi.SubItems.Add(UIHelpers.GetFeatureAsText(cm2.Feature, true));
					}
					lvi.Name = cm2.ColumnName;
					lvi.Tag = cm2;
				}
				// If several rows share the column name, the first match is selected.
				if (cm != null) {
					ListViewItem[] lvis = lvColumnMappings.Items.Find(cm.ColumnName, false);
					if (lvis.Count() > 0) {
						lvis.ElementAt(0).Selected = true;
						lvis.ElementAt(0).EnsureVisible();
					}
				}
			}
			UpdateUI();
		}
		private void UpdateUI() {
			buAddNewColumnMapping.Enabled = (m_timj != null);
			buInferMenu.Enabled = (m_timj != null);
			buDeleteMenu.Enabled = (lvColumnMappings.Items.Count > 0);
			miDeleteSelectedColumnMapping.Enabled = (GetSelectedColumnMapping() != null);
			miDeleteAllColumnMappings.Enabled = (lvColumnMappings.Items.Count > 0);
			// The && chain only reaches SelectedIndices[0] once a selection is known to exist. For
			// example, with 3 rows and row 2 selected, 2 < 2 is false, so Down is disabled while
			// Up stays enabled. Both move buttons stay off while column headers are used.
			buMoveDownColumnMapping.Enabled = (m_timj != null) && !m_timj.UseColumnHeaders && (GetSelectedColumnMapping() != null) && (lvColumnMappings.SelectedIndices[0] < (lvColumnMappings.Items.Count - 1));
			buMoveUpColumnMapping.Enabled = (m_timj != null) && !m_timj.UseColumnHeaders && (GetSelectedColumnMapping() != null) && (lvColumnMappings.SelectedIndices[0] > 0);
			buColumnMappingProperties.Enabled = (GetSelectedColumnMapping() != null);
		}
		/// <summary>
		/// MultiSelect is off, so this is the single selected row's mapping, or null when nothing
		/// is selected.
		/// </summary>
		private DataExchange.ColumnMapping GetSelectedColumnMapping() {
			if (lvColumnMappings.SelectedItems.Count == 0) {
				return null;
			}
			return lvColumnMappings.SelectedItems[0].Tag as DataExchange.ColumnMapping;
		}
		/// <summary>
		/// Matches by column name, just as ShowColumnMappings does; null clears the selection.
		/// </summary>
		private void SetSelectedColumnMapping(DataExchange.ColumnMapping cm) {
			if (cm == null) {
				lvColumnMappings.SelectedItems.Clear();
				return;
			}
			ListViewItem[] lvis = lvColumnMappings.Items.Find(cm.ColumnName, false);
			if (lvis.Count() > 0) {
				lvis.ElementAt(0).Selected = true;
				lvis.ElementAt(0).EnsureVisible();
			}
		}
		/// <summary>
		/// Stops at the first failure, in this order: target class, file name of 1 to 250
		/// characters, a checked file, and a feature on every mapping. The qualifier pickers are
		/// required only when some mapped feature is subjective or temporal.
		/// </summary>
		private bool ValidateData()
		{
			if (!Validator.ValidateFieldComboBox("Source Class", mecbTargetClass, false)) {
				return false;
			}
			if (!Validator.ValidateFieldText("Target File Name", txSourceFilename, 1, 250)) {
				return false;
			}
			if (m_timj == null) {
				UIHelpers.ShowDlgExclamation("Validation", "The source file has not been checked. Press Check to read it.");
				return false;
			}
			// This check must stay ahead of the next two, because they read Feature.IsSubjective
			// and Feature.IsTemporal without a null test.
			if (m_timj.ColumnMappings.Any(cm => cm.Feature == null)) {
				UIHelpers.ShowDlgExclamation("Validation", "There are column mappings with no features.");
				return false;
			}
			if (m_timj.ColumnMappings.Any(cm => cm.Feature.IsSubjective)) {
				if (!Validator.ValidateFieldQualifierPicker("Default Perspective Qualifier", sqpDefaultPerspectiveQualifier, false)) {
					return false;
				}
			}
			if (m_timj.ColumnMappings.Any(cm => cm.Feature.IsTemporal)) {
				if (!Validator.ValidateFieldQualifierPicker("Default Phase Qualifier", tqpDefaultPhaseQualifier, false)) {
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Expects an even number of strings as value/display pairs, and selects the first item.
		/// </summary>
		private void SetUpTextCombo(ComboBox cb, params string[] strsContents)
		{
			List<TextComboItem> tcis = new List<TextComboItem>();
			for (int i = 0; i < strsContents.Length; i += 2) {
				TextComboItem tci = new TextComboItem(strsContents[i], strsContents[i + 1]);
				tcis.Add(tci);
			}
			cb.Items.AddRange(tcis.ToArray());
			cb.SelectedIndex = 0;
			cb.ValueMember = "Value";
			cb.DisplayMember = "Display";
		}
		/// <summary>
		/// The combos are editable, so when no item is selected, for example because the user typed
		/// a separator of their own, the raw text is used: typing "|" yields "|".
		/// </summary>
		private string GetTextComboSelectedValue(ComboBox cb)
		{
			if (cb.SelectedItem == null) {
				return cb.Text;
			}
			return ((TextComboItem)cb.SelectedItem).Value;
		}
		/// <summary>
		/// Instance model from SetUp; each new job is built against it.
		/// </summary>
		private ModellingEngine.InstanceModel m_imo = null;
		private DataExchange.TabularImportJob m_timj = null;
		/// <summary>
		/// Pairs the string handed to the job with the label shown in the combo.
		/// </summary>
		private class TextComboItem
		{
			internal TextComboItem(string strValue, string strDisplay)
			{
				Value = strValue;
				Display = strDisplay;
			}
			public string Value { get; }
			public string Display { get; }
			// Shown where DisplayMember is not applied to this private class (as under Mono).
			public override string ToString() => Display;
		}
		private void DlgImportData_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ShowDialogHelp();
		}
		private void DlgImportData_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowDialogHelp();
		}
		/// <summary>
		/// Drops the job so that mappings from another file cannot carry over; the user must press
		/// Check again.
		/// </summary>
		private void txSourceFilename_TextChanged(object sender, System.EventArgs e)
		{
			m_timj = null;
			ShowColumnMappings();
		}
		/// <summary>
		/// Setting Text fires TextChanged, which drops the old job, before the Check click builds a
		/// new one.
		/// </summary>
		private void buBrowseFilename_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Import from File";
			dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			dlg.DefaultExt = "txt";
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}
			txSourceFilename.Text = dlg.FileName;
			buCheckFile.PerformClick();
		}
		/// <summary>
		/// UpdateJobFromUi runs before InferColumnMappings so inference sees the current target
		/// class and header setting. Any exception shows a message. If the constructor throws,
		/// m_timj keeps its old value; if a later step throws, it holds the new job.
		/// </summary>
		private void buCheckFile_Click(object sender, System.EventArgs e)
		{
			try {
				m_timj = new DataExchange.TabularImportJob(m_imo, txSourceFilename.Text);
				UpdateJobFromUi();
				m_timj.InferColumnMappings();
			}
			catch {
				UIHelpers.ShowDlgExclamation(this.Text, "The file '" + txSourceFilename.Text + "' could not be processed. Make sure it exists and is readable.");
				return;
			}
			ShowColumnMappings();
		}
		/// <summary>
		/// Re-runs inference for the newly chosen class and redraws the list, but only once a file
		/// has been checked.
		/// </summary>
		private void mecbTargetClass_SelectedModelElementChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
			if (m_timj != null) {
				m_timj.InferColumnMappings();
				ShowColumnMappings();
			}
		}
		/// <summary>
		/// This handler and the option handlers below only push settings into the job; they never
		/// re-infer mappings.
		/// </summary>
		private void chkUseColumnHeaders_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}
		private void chkUseRowObjectIdentifiers_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}
		private void chkUseMultilingualTexts_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}
		private void sqpDefaultPerspectiveQualifier_SelectedQualifierChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UpdateJobFromUi();
		}

		private void tqpDefaultPhaseQualifier_SelectedQualifierChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UpdateJobFromUi();
		}

		private void cbColumnSeparator_TextChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}

		private void cbValueDelimiterBegin_TextChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}

		private void cbValueDelimiterEnd_TextChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}

		private void cbCollectionSeparator_TextChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}

		private void cbLanguageSeparator_TextChanged(object sender, System.EventArgs e)
		{
			UpdateJobFromUi();
		}
		private void lvColumnMappings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// PerformClick does nothing while the Properties button is disabled, so double-clicking
		/// without a selection has no effect.
		/// </summary>
		private void lvColumnMappings_DoubleClick(object sender, System.EventArgs e)
		{
			buColumnMappingProperties.PerformClick();
		}

		/// <summary>
		/// A null mapping tells the edit dialog that this is a new mapping. The column is keyed by
		/// name when headers are used and by index otherwise, and the new mapping is selected after
		/// the redraw.
		/// </summary>
		private void buAddNewColumnMapping_Click(object sender, System.EventArgs e)
		{
			DlgAddNewOrEditColumnMapping dlg = new DlgAddNewOrEditColumnMapping();
			dlg.SetUp(m_timj.TargetClass, null, m_timj.UseColumnHeaders);
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}
			DataExchange.ColumnMapping cm;
			if (m_timj.UseColumnHeaders) {
				cm = m_timj.AddColumnMapping(dlg.Data_Feature, dlg.Data_ColumnName);
			} else {
				cm = m_timj.AddColumnMapping(dlg.Data_Feature, dlg.Data_ColumnIndex);
			}
			ShowColumnMappings();
			SetSelectedColumnMapping(cm);
		}

		private void buInferMenu_Click(object sender, System.EventArgs e)
		{
			cxmusInferColumnMappings.Show(buInferMenu, 0, buInferMenu.Height);
		}

		/// <summary>
		/// Infers all mappings and then deletes the semi-association ones. ToList takes a snapshot
		/// first, so the job's collection is not changed while it is being enumerated.
		/// </summary>
		private void miInferColumnMappingsForAttributes_Click(object sender, System.EventArgs e)
		{
			m_timj.InferColumnMappings();
			m_timj.ColumnMappings.Where(cm => cm.Feature is ModellingEngine.SemiAssociation).ToList().ForEach(cm => {
				m_timj.DeleteColumnMapping(cm);
			});
			ShowColumnMappings();
		}

		/// <summary>
		/// Mirrors the attributes case, removing attribute mappings after a full inference.
		/// </summary>
		private void miInferColumnMappingsForSemiAssociations_Click(object sender, System.EventArgs e)
		{
			m_timj.InferColumnMappings();
			m_timj.ColumnMappings.Where(cm => cm.Feature is ModellingEngine.Attribute).ToList().ForEach(cm => {
				m_timj.DeleteColumnMapping(cm);
			});
			ShowColumnMappings();
		}

		private void miInferColumnMappinsForAll_Click(object sender, System.EventArgs e)
		{
			m_timj.InferColumnMappings();
			ShowColumnMappings();
		}

		/// <summary>
		/// Drops the menu down from the button's lower left corner.
		/// </summary>
		private void buDeleteMenu_Click(object sender, System.EventArgs e)
		{
			cxmusDeleteColumnMappings.Show(buDeleteMenu, 0, buDeleteMenu.Height);
		}

		/// <summary>
		/// UpdateUI enables this item only while a row is selected.
		/// </summary>
		private void miDeleteSelectedColumnMapping_Click(object sender, System.EventArgs e)
		{
			DataExchange.ColumnMapping cm = GetSelectedColumnMapping();
			m_timj.DeleteColumnMapping(cm);
			ShowColumnMappings();
		}

		private void miDeleteColumnMappingsForAttributes_Click(object sender, System.EventArgs e)
		{
			m_timj.ColumnMappings.Where(cm => cm.Feature is ModellingEngine.Attribute).ToList().ForEach(cm => {
				m_timj.DeleteColumnMapping(cm);
			});
			ShowColumnMappings();
		}

		private void miDeleteColumnMappingsForSemiAssociations_Click(object sender, System.EventArgs e)
		{
			m_timj.ColumnMappings.Where(cm => cm.Feature is ModellingEngine.SemiAssociation).ToList().ForEach(cm => {
				m_timj.DeleteColumnMapping(cm);
			});
			ShowColumnMappings();
		}

		private void miDeleteAllColumnMappings_Click(object sender, System.EventArgs e)
		{
			m_timj.ClearColumnMappings();
			ShowColumnMappings();
		}

		/// <summary>
		/// The job reorders the mappings, and ShowColumnMappings then restores the selection by
		/// column name.
		/// </summary>
		private void buMoveUpColumnMapping_Click(object sender, System.EventArgs e)
		{
			DataExchange.ColumnMapping cm = GetSelectedColumnMapping();
			m_timj.MoveColumnMappingUp(cm);
			ShowColumnMappings();
		}

		private void buMoveDownColumnMapping_Click(object sender, System.EventArgs e)
		{
			DataExchange.ColumnMapping cm = GetSelectedColumnMapping();
			m_timj.MoveColumnMappingDown(cm);
			ShowColumnMappings();
		}

		/// <summary>
		/// Edits the mapping in place. Depending on header mode, only its name or only its index is
		/// updated, along with its feature.
		/// </summary>
		private void buColumnMappingProperties_Click(object sender, System.EventArgs e)
		{
			DataExchange.ColumnMapping cm = GetSelectedColumnMapping();
			DlgAddNewOrEditColumnMapping dlg = new DlgAddNewOrEditColumnMapping();
			dlg.SetUp(m_timj.TargetClass, cm, m_timj.UseColumnHeaders);
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}
			if (m_timj.UseColumnHeaders) {
				cm.ColumnName = dlg.Data_ColumnName;
			} else {
				cm.ColumnIndex = dlg.Data_ColumnIndex;
			}
			cm.Feature = dlg.Data_Feature;
			ShowColumnMappings();
			SetSelectedColumnMapping(cm);
		}

		/// <summary>
		/// buOk has no DialogResult of its own, so invalid input keeps the modal dialog open;
		/// setting DialogResult here is what closes it.
		/// </summary>
		private void buOk_Click(object sender, System.EventArgs e)
		{
			if (!ValidateData()) {
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
