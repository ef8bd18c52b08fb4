/*
 * Lets the user pick a source class of an instance model, build an ordered list of column mappings
 * and set text-format options, all collected in a TabularExportJob that callers read through
 * Data_ExportJob once the dialog returns OK. SetUp must be called before the dialog is shown.
 * Choosing a class replaces the job with a new one, and almost every option control funnels its
 * change through UpdateJobFromUi, which copies all settings into the job and then refreshes button
 * states. Mapping commands change the job first and then call ShowColumnMappings, which rebuilds
 * the list view from the job's ColumnMappings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.DataExchange;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal partial class DlgExportData : Form
	{
		/// <summary>
		/// Instance model passed to SetUp; each new export job is built from it.
		/// </summary>
		InstanceModel m_imo;
		/// <summary>
		/// Stays null until a source class is selected; UpdateJobFromUi and UpdateUI check for
		/// null, and the mapping handlers run only once buttons enabled by a non-null job are used.
		/// </summary>
		TabularExportJob m_texj;

		//
		// Construction

		/// <summary>
		/// Constructor.
		/// </summary>
		public DlgExportData()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets up the dialog.
		/// </summary>
		/// <param name="imo">The instance model.</param>
		/// <param name="clInitial">The initial class for the export job, can be null.</param>
		public void SetUp( InstanceModel imo, Class clInitial )
		{
			m_imo = imo;
			// Classes are sorted by fully qualified name, and each entry is shown as the full text
			// produced by UIHelpers.
			mecbSourceClass.SetUp( imo.TypeModel.Classes.OrderBy( cl => cl.FullyQualifiedName ), me => UIHelpers.GetModelElementAsFullText( (Class)me ) );
			if( clInitial != null )
				mecbSourceClass.SelectedModelElement = clInitial;

			sqpDefaultPerspectiveQualifier.SetUp( imo );
			// The picker is disabled when the type model has no subjective aspect; ValidateData
			// asks for a qualifier only if some mapping's feature is subjective.
			sqpDefaultPerspectiveQualifier.Enabled = ( imo.TypeModel.SubjectiveAspect != null );

			tqpDefaultPhaseQualifier.SetUp( imo );
			tqpDefaultPhaseQualifier.Enabled = ( imo.TypeModel.TemporalAspect != null );

			// Arguments are value/display pairs and the first pair becomes the initial selection,
			// so the column separator starts as "," shown as "{comma}".
			SetUpTextCombo( cbColumnSeparator, ",", "{comma}", ";", "{semicolon}", "\t", "{tab}" );
			SetUpTextCombo( cbValueDelimiterBegin, "", "{none}", "\"", "{double quote}", "'", "{simple quote}" );
			SetUpTextCombo( cbValueDelimiterEnd, "", "{none}", "\"", "{double quote}", "'", "{simple quote}" );
			SetUpTextCombo( cbCollectionSeparator, ";", "{semicolon}" );
			SetUpTextCombo( cbLanguageSeparator, ":", "{colon}" );

			// Sets the button states before any class is chosen, when no job exists yet.
			UpdateUI();
		}

		/// <summary>
		/// Returns the prepared export job.
		/// </summary>
		internal TabularExportJob Data_ExportJob
		{
			get { return m_texj; }
		}

		//
		// Implementation

		private void ShowDialogHelp()
		{
			Facade.ShowContextHelpDialog( "ExportData" );
		}

		/// <summary>
		/// Copies every option, not only the one that changed, so a job created for a newly
		/// selected class picks up all current settings.
		/// </summary>
		private void UpdateJobFromUi()
		{
			if( m_texj != null )
			{
				m_texj.TargetFilename = txTargetFilename.Text;
				m_texj.UseColumnHeaders = chkUseColumnHeaders.Checked;
				m_texj.UseRowObjectIdentifiers = chkUseRowObjectIdentifiers.Checked;
				m_texj.UseMultilingualTexts = chkUseMultilingualTexts.Checked;
				m_texj.DefaultPerspectiveQualifier = sqpDefaultPerspectiveQualifier.Qualifier;
				m_texj.DefaultPhaseQualifier = tqpDefaultPhaseQualifier.Qualifier;
				m_texj.ColumnSeparator = GetTextComboSelectedValue( cbColumnSeparator );
				m_texj.ValueDelimiterBegin = GetTextComboSelectedValue( cbValueDelimiterBegin );
				m_texj.ValueDelimiterEnd = GetTextComboSelectedValue( cbValueDelimiterEnd );
				m_texj.CollectionSeparator = GetTextComboSelectedValue( cbCollectionSeparator );
				m_texj.LanguageSeparator = GetTextComboSelectedValue( cbLanguageSeparator );
			}
			// Runs even without a job so the enabled states stay current.
			UpdateUI();
		}

		private void ShowColumnMappings()
		{
			// The selection is remembered before the items are cleared and restored afterwards by
			// column name.
			var cm_sel = GetSelectedColumnMapping();

			lvColumnMappings.Items.Clear();
			foreach( var cm in m_texj.ColumnMappings )
			{
				var li = lvColumnMappings.Items.Add( cm.ColumnIndex.ToString() );
				li.SubItems.Add( UIHelpers.GetFeatureAsText( cm.Feature, true ) );
				li.SubItems.Add( cm.ColumnName );
				// Items.Find matches on this key; with duplicate column names the first matching
				// item gets the selection back, and a mapping with an empty name is not
				// reselected.
				li.Name = cm.ColumnName;
				// GetSelectedColumnMapping reads the mapping back from Tag.
				li.Tag = cm;
			}

			if( cm_sel != null && !string.IsNullOrEmpty( cm_sel.ColumnName ) )
			{
				var lis_sel = lvColumnMappings.Items.Find( cm_sel.ColumnName, false );
				if( lis_sel.Count() > 0 )
				{
					lis_sel.ElementAt( 0 ).Selected = true;
					lis_sel.ElementAt( 0 ).EnsureVisible();
				}
			}

			UpdateUI();
		}

		private void UpdateUI()
		{
			// I. Column Mapping Management
			buAddNewColumnMapping.Enabled = ( m_texj != null );
			buInferMenu.Enabled = ( m_texj != null );
			// Enabled whenever there are items, even with no selection; the "Selected" entry in
			// that menu is disabled separately.
			buDeleteMenu.Enabled = ( lvColumnMappings.Items.Count > 0 );
			miDeleteSelectedColumnMapping.Enabled = ( GetSelectedColumnMapping() != null );
			miDeleteAllColumnMappings.Enabled = ( lvColumnMappings.Items.Count > 0 );
			// The short-circuit means SelectedIndices[0] is read only when an item is selected;
			// with 3 items and index 2 selected, 2 < 2 is false, so the last row cannot move down.
			buMoveDownColumnMapping.Enabled = GetSelectedColumnMapping() != null && lvColumnMappings.SelectedIndices[ 0 ] < lvColumnMappings.Items.Count - 1;
			buMoveUpColumnMapping.Enabled = GetSelectedColumnMapping() != null && lvColumnMappings.SelectedIndices[ 0 ] > 0;
			buColumnMappingProperties.Enabled = ( GetSelectedColumnMapping() != null );
		}

		private ColumnMapping GetSelectedColumnMapping()
		{
			// MultiSelect is off, so there is at most one selected item.
			if( lvColumnMappings.SelectedItems.Count == 0 )
				return null;
			else
				return lvColumnMappings.SelectedItems[ 0 ].Tag as ColumnMapping;
		}

		private void SetSelectedColumnMapping( ColumnMapping cm )
		{
			// Null clears the selection; a mapping with an empty column name leaves the selection
			// unchanged because lookup is by name.
			if( cm == null )
			{
				lvColumnMappings.SelectedItems.Clear();
			}
			else if( !string.IsNullOrEmpty( cm.ColumnName ) )
			{
				var lis_sel = lvColumnMappings.Items.Find( cm.ColumnName, false );
				if( lis_sel.Count() > 0 )
				{
					lis_sel.ElementAt( 0 ).Selected = true;
					lis_sel.ElementAt( 0 ).EnsureVisible();
				}
			}
		}

		private bool ValidateData()
		{
			const int MinLengthUniqueName = 1;
			const int MaxLengthUniqueName = 250;

			if( !Validator.ValidateFieldComboBox( "Source Class", mecbSourceClass, false ) )
				return false;

			// The target file name must be 1 to 250 characters long.
			if( !Validator.ValidateFieldText( "Target File Name", txTargetFilename, MinLengthUniqueName, MaxLengthUniqueName ) )
				return false;

			// Validate that we have a perspective qualifier if we need it.
			if( m_texj.ColumnMappings.Any( cm => cm.Feature.IsSubjective ) )
				if( !Validator.ValidateFieldQualifierPicker( "Default Perspective Qualifier", sqpDefaultPerspectiveQualifier, false ) )
					return false;

			// Validate that we have a phase qualifier if we need it.
			if( m_texj.ColumnMappings.Any( cm => cm.Feature.IsTemporal ) )
				if( !Validator.ValidateFieldQualifierPicker( "Default Phase Qualifier", tqpDefaultPhaseQualifier, false ) )
					return false;

			return true;
		}

		/// <summary>
		/// Reads arguments two at a time, so their count must be even; (";", "{semicolon}") yields
		/// one item with Value ";" and Display "{semicolon}".
		/// </summary>
		private void SetUpTextCombo( ComboBox cb, params string[] strsContents )
		{
			var tcis = new List<TextComboItem>();
			for( int i = 0; i < strsContents.Length; i += 2 )
			{
				var tci = new TextComboItem( strsContents[ i ], strsContents[ i + 1 ] );
				tcis.Add( tci );
			}
			cb.Items.AddRange( tcis.ToArray() );
			cb.SelectedIndex = 0;
			cb.ValueMember = "Value";
			cb.DisplayMember = "Display";
		}

		private string GetTextComboSelectedValue( ComboBox cb )
		{
			// Text the user types that matches no item leaves SelectedItem null, and the raw text
			// is used, so typing "|" gives "|"; a chosen item gives its Value, so "{tab}" gives a
			// tab character.
			return ( cb.SelectedItem == null ) ? cb.Text : ( (TextComboItem)cb.SelectedItem ).Value;
		}

		//
		// ComboBox.TextComboItem

		private class TextComboItem
		{
			internal TextComboItem( string strValue, string strDisplay )
			{
				Value = strValue;
				Display = strDisplay;
			}
			public string Value { get; }
			public string Display { get; }
			// Shown where DisplayMember is not applied to this private class (as under Mono).
			public override string ToString() => Display;
		}

		//
		// Events

		private void DlgExportData_HelpButtonClicked( object sender, CancelEventArgs e )
		{
			ShowDialogHelp();
		}

		private void DlgExportData_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			ShowDialogHelp();
		}

		private void mecbSourceClass_SelectedModelElementChanged( object sender, EventArgs e )
		{
			// Every class change starts a fresh job, discarding the mappings built for the
			// previous class; UpdateJobFromUi then copies the current options onto it.
			m_texj = new TabularExportJob( m_imo, (Class)mecbSourceClass.SelectedModelElement );
			UpdateJobFromUi();

			ShowColumnMappings();
		}

		private void txTargetFilename_TextChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void chkUseColumnHeaders_CheckedChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void chkUseRowObjectIdentifiers_CheckedChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void chkUseMultilingualTexts_CheckedChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void sqpDefaultPerspectiveQualifier_SelectedQualifierChanged( object sender, CancelEventArgs e )
		{
			UpdateJobFromUi();
		}

		private void tqpDefaultPhaseQualifier_SelectedQualifierChanged( object sender, CancelEventArgs e )
		{
			UpdateJobFromUi();
		}

		private void cbColumnSeparator_TextChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void cbValueDelimiterBegin_TextChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void cbValueDelimiterEnd_TextChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void cbCollectionSeparator_TextChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void cbLanguageSeparator_TextChanged( object sender, EventArgs e )
		{
			UpdateJobFromUi();
		}

		private void buBrowseFilename_Click( object sender, EventArgs e )
		{
			var sfd = new SaveFileDialog();
			sfd.Title = "Export to File";
			sfd.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			sfd.DefaultExt = "txt";
			// On cancel the file name is left as it was.
			if( sfd.ShowDialog() != DialogResult.OK )
				return;

			// Setting Text raises TextChanged, which stores the name in the job.
			txTargetFilename.Text = sfd.FileName;
		}

		private void lvColumnMappings_SelectedIndexChanged( object sender, EventArgs e )
		{
			UpdateUI();
		}

		private void lvColumnMappings_DoubleClick( object sender, EventArgs e )
		{
			buColumnMappingProperties.PerformClick();
		}

		private void buAddNewColumnMapping_Click( object sender, EventArgs e )
		{
			var dlg = new DlgAddNewOrEditColumnMapping();
			// Passing null as the mapping opens the dialog for adding rather than editing.
			dlg.SetUp( m_texj.SourceClass, null, m_texj.UseColumnHeaders );
			if( dlg.ShowDialog() != DialogResult.OK )
				return;

			var cm = m_texj.AddColumnMapping( dlg.Data_Feature, dlg.Data_ColumnName );

			ShowColumnMappings();
			// The rebuild creates new list items, so the new mapping is selected afterwards.
			SetSelectedColumnMapping( cm );
		}

		private void buInferMenu_Click( object sender, EventArgs e )
		{
			this.cxmusInferColumnMappings.Show( buInferMenu, 0, buInferMenu.Height );
		}

		private void miInferColumnMappingsForAttributes_Click( object sender, EventArgs e )
		{
			// Snapshot taken because InferColumnMappings replaces the job's mappings.
			var cms_old = m_texj.ColumnMappings.ToList();
			m_texj.InferColumnMappings();
			// Only semi-association mappings are removed here; the old ones were already cleared
			// by the inference, so only inferred ones are affected. Old [A1] with inferred [A1,
			// A2, S1] leaves [A1, A2] before the restore.
			m_texj.ColumnMappings
				.Where( cm => cm.Feature is SemiAssociation )
				.ToList()
				.ForEach( cm => m_texj.DeleteColumnMapping( cm ) );
			RestoreColumnMappings( cms_old );

			ShowColumnMappings();
		}

		private void miInferColumnMappingsForSemiAssociations_Click( object sender, EventArgs e )
		{
			var cms_old = m_texj.ColumnMappings.ToList();
			m_texj.InferColumnMappings();
			m_texj.ColumnMappings
				.Where( cm => cm.Feature is ModellingEngine.Attribute )
				.ToList()
				.ForEach( cm => m_texj.DeleteColumnMapping( cm ) );
			RestoreColumnMappings( cms_old );

			ShowColumnMappings();
		}

		// InferColumnMappings clears the job, so the mappings held before are put back first and
		// the inferred ones follow, except those for a feature that is already mapped.
		private void RestoreColumnMappings( List<ColumnMapping> cms_old )
		{
			// Continuing the example: A1 is already mapped in the old list, so only A2 counts as
			// new, and the result is [A1, A2] with A1 keeping its earlier column name.
			var cms_new = m_texj.ColumnMappings
				.Where( cm => !cms_old.Any( cm_old => cm_old.Feature == cm.Feature ) )
				.ToList();
			m_texj.ClearColumnMappings();
			// Old mapping objects are put back as they were; the new ones are added again through
			// AddColumnMapping from their feature and column name.
			m_texj.ColumnMappings.AddRange( cms_old );
			cms_new.ForEach( cm => m_texj.AddColumnMapping( cm.Feature, cm.ColumnName ) );
		}

		private void miInferColumnMappinsForAll_Click( object sender, EventArgs e )
		{
			// Replaces the whole list, so mappings added by hand are not kept.
			m_texj.InferColumnMappings();
			ShowColumnMappings();
		}

		private void buDeleteMenu_Click( object sender, EventArgs e )
		{
			this.cxmusDeleteColumnMappings.Show( buDeleteMenu, 0, buDeleteMenu.Height );
		}

		private void miDeleteSelectedColumnMapping_Click( object sender, EventArgs e )
		{
			var cm = GetSelectedColumnMapping();
			// The "Selected" menu entry is enabled only when a mapping is selected.
			m_texj.DeleteColumnMapping( cm );

			ShowColumnMappings();
		}

		private void miDeleteColumnMappingsForAttributes_Click( object sender, EventArgs e )
		{
			// ToList takes a copy first so deleting does not change the sequence being enumerated.
			m_texj.ColumnMappings
				.Where( cm => cm.Feature is ModellingEngine.Attribute )
				.ToList()
				.ForEach( cm => m_texj.DeleteColumnMapping( cm ) );
			ShowColumnMappings();
		}

		private void miDeleteColumnMappingsForSemiAssociations_Click( object sender, EventArgs e )
		{
			m_texj.ColumnMappings
				.Where( cm => cm.Feature is SemiAssociation )
				.ToList()
				.ForEach( cm => m_texj.DeleteColumnMapping( cm ) );
			ShowColumnMappings();
		}

		private void miDeleteAllColumnMappings_Click( object sender, EventArgs e )
		{
			m_texj.ClearColumnMappings();
			ShowColumnMappings();
		}

		private void buMoveUpColumnMapping_Click( object sender, EventArgs e )
		{
			var cm = GetSelectedColumnMapping();
			// The Move Up button is enabled only when the selected row is not the first.
			m_texj.MoveColumnMappingUp( cm );

			ShowColumnMappings();
		}

		private void buMoveDownColumnMapping_Click( object sender, EventArgs e )
		{
			var cm = GetSelectedColumnMapping();
			m_texj.MoveColumnMappingDown( cm );

			ShowColumnMappings();
		}

		private void buColumnMappingProperties_Click( object sender, EventArgs e )
		{
			var cm = GetSelectedColumnMapping();
			var dlg = new DlgAddNewOrEditColumnMapping();
			dlg.SetUp( m_texj.SourceClass, cm, m_texj.UseColumnHeaders );
			if( dlg.ShowDialog() != DialogResult.OK )
				return;

			// The existing mapping object is edited in place, then reselected after the list is
			// rebuilt.
			cm.ColumnName = dlg.Data_ColumnName;
			cm.Feature = dlg.Data_Feature;
			ShowColumnMappings();
			SetSelectedColumnMapping( cm );
		}

		private void buOk_Click( object sender, EventArgs e )
		{
			if( !ValidateData() )
				return;

			// The OK button has no DialogResult of its own, so the dialog closes only when
			// validation passes here.
			DialogResult = DialogResult.OK;
		}
	}
}
