namespace Eldevia.Selsaria.ModelDesigner
{
	partial class DlgExportData
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buCancel = new System.Windows.Forms.Button();
			this.buOk = new System.Windows.Forms.Button();
			this.mecbSourceClass = new Eldevia.Selsaria.ModelDesigner.Controls.ModelElementComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txTargetFilename = new System.Windows.Forms.TextBox();
			this.buBrowseFilename = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buColumnMappingProperties = new System.Windows.Forms.Button();
			this.buMoveDownColumnMapping = new System.Windows.Forms.Button();
			this.buMoveUpColumnMapping = new System.Windows.Forms.Button();
			this.buDeleteMenu = new System.Windows.Forms.Button();
			this.buInferMenu = new System.Windows.Forms.Button();
			this.buAddNewColumnMapping = new System.Windows.Forms.Button();
			this.lvColumnMappings = new System.Windows.Forms.ListView();
			this.chIndex = new System.Windows.Forms.ColumnHeader();
			this.chFeature = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbValueDelimiterEnd = new System.Windows.Forms.ComboBox();
			this.cbLanguageSeparator = new System.Windows.Forms.ComboBox();
			this.cbCollectionSeparator = new System.Windows.Forms.ComboBox();
			this.cbValueDelimiterBegin = new System.Windows.Forms.ComboBox();
			this.cbColumnSeparator = new System.Windows.Forms.ComboBox();
			this.chkUseMultilingualTexts = new System.Windows.Forms.CheckBox();
			this.sqpDefaultPerspectiveQualifier = new Eldevia.Selsaria.ModelDesigner.Controls.SubjectiveQualifierPicker();
			this.tqpDefaultPhaseQualifier = new Eldevia.Selsaria.ModelDesigner.Controls.TemporalQualifierPicker();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.chkUseRowObjectIdentifiers = new System.Windows.Forms.CheckBox();
			this.chkUseColumnHeaders = new System.Windows.Forms.CheckBox();
			this.cxmusInferColumnMappings = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.miInferColumnMappingsForAttributes = new System.Windows.Forms.ToolStripMenuItem();
			this.miInferColumnMappingsForSemiAssociations = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miInferColumnMappinsForAll = new System.Windows.Forms.ToolStripMenuItem();
			this.cxmusDeleteColumnMappings = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.miDeleteSelectedColumnMapping = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.miDeleteColumnMappingsForAttributes = new System.Windows.Forms.ToolStripMenuItem();
			this.miDeleteColumnMappingsForSemiAssociations = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.miDeleteAllColumnMappings = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.cxmusInferColumnMappings.SuspendLayout();
			this.cxmusDeleteColumnMappings.SuspendLayout();
			this.SuspendLayout();
			// 
			// buCancel
			// 
			this.buCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point( 590, 478 );
			this.buCancel.Margin = new System.Windows.Forms.Padding( 2 );
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buCancel.TabIndex = 1004;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			this.buOk.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buOk.Location = new System.Drawing.Point( 511, 478 );
			this.buOk.Margin = new System.Windows.Forms.Padding( 2 );
			this.buOk.Name = "buOk";
			this.buOk.Size = new System.Drawing.Size( 75, 23 );
			this.buOk.TabIndex = 1003;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new System.EventHandler( this.buOk_Click );
			// 
			// mecbSourceClass
			// 
			this.mecbSourceClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mecbSourceClass.FormattingEnabled = true;
			this.mecbSourceClass.Location = new System.Drawing.Point( 100, 12 );
			this.mecbSourceClass.Name = "mecbSourceClass";
			this.mecbSourceClass.SelectedModelElement = null;
			this.mecbSourceClass.Size = new System.Drawing.Size( 200, 21 );
			this.mecbSourceClass.TabIndex = 1;
			this.mecbSourceClass.SelectedModelElementChanged += new System.EventHandler( this.mecbSourceClass_SelectedModelElementChanged );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 12, 15 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 71, 13 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Source &class:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 12, 42 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 86, 13 );
			this.label2.TabIndex = 2;
			this.label2.Text = "Target &file name:";
			// 
			// txTargetFilename
			// 
			this.txTargetFilename.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txTargetFilename.Location = new System.Drawing.Point( 100, 39 );
			this.txTargetFilename.Name = "txTargetFilename";
			this.txTargetFilename.Size = new System.Drawing.Size( 558, 20 );
			this.txTargetFilename.TabIndex = 3;
			this.txTargetFilename.TextChanged += new System.EventHandler( this.txTargetFilename_TextChanged );
			// 
			// buBrowseFilename
			// 
			this.buBrowseFilename.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buBrowseFilename.Location = new System.Drawing.Point( 583, 65 );
			this.buBrowseFilename.Name = "buBrowseFilename";
			this.buBrowseFilename.Size = new System.Drawing.Size( 75, 23 );
			this.buBrowseFilename.TabIndex = 4;
			this.buBrowseFilename.Text = "&Browse...";
			this.buBrowseFilename.UseVisualStyleBackColor = true;
			this.buBrowseFilename.Click += new System.EventHandler( this.buBrowseFilename_Click );
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox1.Controls.Add( this.buColumnMappingProperties );
			this.groupBox1.Controls.Add( this.buMoveDownColumnMapping );
			this.groupBox1.Controls.Add( this.buMoveUpColumnMapping );
			this.groupBox1.Controls.Add( this.buDeleteMenu );
			this.groupBox1.Controls.Add( this.buInferMenu );
			this.groupBox1.Controls.Add( this.buAddNewColumnMapping );
			this.groupBox1.Controls.Add( this.lvColumnMappings );
			this.groupBox1.Location = new System.Drawing.Point( 12, 94 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 652, 224 );
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "&Column mappings";
			// 
			// buColumnMappingProperties
			// 
			this.buColumnMappingProperties.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buColumnMappingProperties.Location = new System.Drawing.Point( 571, 164 );
			this.buColumnMappingProperties.Name = "buColumnMappingProperties";
			this.buColumnMappingProperties.Size = new System.Drawing.Size( 75, 23 );
			this.buColumnMappingProperties.TabIndex = 6;
			this.buColumnMappingProperties.Text = "&Properties";
			this.buColumnMappingProperties.UseVisualStyleBackColor = true;
			this.buColumnMappingProperties.Click += new System.EventHandler( this.buColumnMappingProperties_Click );
			// 
			// buMoveDownColumnMapping
			// 
			this.buMoveDownColumnMapping.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buMoveDownColumnMapping.Location = new System.Drawing.Point( 571, 135 );
			this.buMoveDownColumnMapping.Name = "buMoveDownColumnMapping";
			this.buMoveDownColumnMapping.Size = new System.Drawing.Size( 75, 23 );
			this.buMoveDownColumnMapping.TabIndex = 5;
			this.buMoveDownColumnMapping.Text = "Move &Down";
			this.buMoveDownColumnMapping.UseVisualStyleBackColor = true;
			this.buMoveDownColumnMapping.Click += new System.EventHandler( this.buMoveDownColumnMapping_Click );
			// 
			// buMoveUpColumnMapping
			// 
			this.buMoveUpColumnMapping.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buMoveUpColumnMapping.Location = new System.Drawing.Point( 571, 106 );
			this.buMoveUpColumnMapping.Name = "buMoveUpColumnMapping";
			this.buMoveUpColumnMapping.Size = new System.Drawing.Size( 75, 23 );
			this.buMoveUpColumnMapping.TabIndex = 4;
			this.buMoveUpColumnMapping.Text = "Move &Up";
			this.buMoveUpColumnMapping.UseVisualStyleBackColor = true;
			this.buMoveUpColumnMapping.Click += new System.EventHandler( this.buMoveUpColumnMapping_Click );
			// 
			// buDeleteMenu
			// 
			this.buDeleteMenu.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buDeleteMenu.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.UnfoldDown;
			this.buDeleteMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buDeleteMenu.Location = new System.Drawing.Point( 571, 77 );
			this.buDeleteMenu.Name = "buDeleteMenu";
			this.buDeleteMenu.Size = new System.Drawing.Size( 75, 23 );
			this.buDeleteMenu.TabIndex = 3;
			this.buDeleteMenu.Text = "D&elete";
			this.buDeleteMenu.UseVisualStyleBackColor = true;
			this.buDeleteMenu.Click += new System.EventHandler( this.buDeleteMenu_Click );
			// 
			// buInferMenu
			// 
			this.buInferMenu.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buInferMenu.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.UnfoldDown;
			this.buInferMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buInferMenu.Location = new System.Drawing.Point( 571, 48 );
			this.buInferMenu.Name = "buInferMenu";
			this.buInferMenu.Size = new System.Drawing.Size( 75, 23 );
			this.buInferMenu.TabIndex = 2;
			this.buInferMenu.Text = "&Infer";
			this.buInferMenu.UseVisualStyleBackColor = true;
			this.buInferMenu.Click += new System.EventHandler( this.buInferMenu_Click );
			// 
			// buAddNewColumnMapping
			// 
			this.buAddNewColumnMapping.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buAddNewColumnMapping.Location = new System.Drawing.Point( 571, 19 );
			this.buAddNewColumnMapping.Name = "buAddNewColumnMapping";
			this.buAddNewColumnMapping.Size = new System.Drawing.Size( 75, 23 );
			this.buAddNewColumnMapping.TabIndex = 1;
			this.buAddNewColumnMapping.Text = "Add &New...";
			this.buAddNewColumnMapping.UseVisualStyleBackColor = true;
			this.buAddNewColumnMapping.Click += new System.EventHandler( this.buAddNewColumnMapping_Click );
			// 
			// lvColumnMappings
			// 
			this.lvColumnMappings.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lvColumnMappings.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lvColumnMappings.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.chIndex,
			this.chFeature,
			this.chName} );
			this.lvColumnMappings.FullRowSelect = true;
			this.lvColumnMappings.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvColumnMappings.HideSelection = false;
			this.lvColumnMappings.Location = new System.Drawing.Point( 6, 19 );
			this.lvColumnMappings.MultiSelect = false;
			this.lvColumnMappings.Name = "lvColumnMappings";
			this.lvColumnMappings.Size = new System.Drawing.Size( 559, 199 );
			this.lvColumnMappings.TabIndex = 0;
			this.lvColumnMappings.UseCompatibleStateImageBehavior = false;
			this.lvColumnMappings.View = System.Windows.Forms.View.Details;
			this.lvColumnMappings.SelectedIndexChanged += new System.EventHandler( this.lvColumnMappings_SelectedIndexChanged );
			this.lvColumnMappings.DoubleClick += new System.EventHandler( this.lvColumnMappings_DoubleClick );
			// 
			// chIndex
			// 
			this.chIndex.Text = "Index";
			this.chIndex.Width = 45;
			// 
			// chFeature
			// 
			this.chFeature.Text = "Feature";
			this.chFeature.Width = 300;
			// 
			// chName
			// 
			this.chName.Text = "Title";
			this.chName.Width = 180;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox2.Controls.Add( this.cbValueDelimiterEnd );
			this.groupBox2.Controls.Add( this.cbLanguageSeparator );
			this.groupBox2.Controls.Add( this.cbCollectionSeparator );
			this.groupBox2.Controls.Add( this.cbValueDelimiterBegin );
			this.groupBox2.Controls.Add( this.cbColumnSeparator );
			this.groupBox2.Controls.Add( this.chkUseMultilingualTexts );
			this.groupBox2.Controls.Add( this.sqpDefaultPerspectiveQualifier );
			this.groupBox2.Controls.Add( this.tqpDefaultPhaseQualifier );
			this.groupBox2.Controls.Add( this.label9 );
			this.groupBox2.Controls.Add( this.label8 );
			this.groupBox2.Controls.Add( this.label5 );
			this.groupBox2.Controls.Add( this.label4 );
			this.groupBox2.Controls.Add( this.label7 );
			this.groupBox2.Controls.Add( this.label6 );
			this.groupBox2.Controls.Add( this.label3 );
			this.groupBox2.Controls.Add( this.chkUseRowObjectIdentifiers );
			this.groupBox2.Controls.Add( this.chkUseColumnHeaders );
			this.groupBox2.Location = new System.Drawing.Point( 12, 324 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 652, 149 );
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "&Options";
			// 
			// cbValueDelimiterEnd
			// 
			this.cbValueDelimiterEnd.FormattingEnabled = true;
			this.cbValueDelimiterEnd.Location = new System.Drawing.Point( 329, 120 );
			this.cbValueDelimiterEnd.Name = "cbValueDelimiterEnd";
			this.cbValueDelimiterEnd.Size = new System.Drawing.Size( 100, 21 );
			this.cbValueDelimiterEnd.TabIndex = 12;
			this.cbValueDelimiterEnd.TextChanged += new System.EventHandler( this.cbValueDelimiterEnd_TextChanged );
			// 
			// cbLanguageSeparator
			// 
			this.cbLanguageSeparator.FormattingEnabled = true;
			this.cbLanguageSeparator.Location = new System.Drawing.Point( 566, 120 );
			this.cbLanguageSeparator.Name = "cbLanguageSeparator";
			this.cbLanguageSeparator.Size = new System.Drawing.Size( 80, 21 );
			this.cbLanguageSeparator.TabIndex = 16;
			this.cbLanguageSeparator.TextChanged += new System.EventHandler( this.cbLanguageSeparator_TextChanged );
			// 
			// cbCollectionSeparator
			// 
			this.cbCollectionSeparator.FormattingEnabled = true;
			this.cbCollectionSeparator.Location = new System.Drawing.Point( 566, 94 );
			this.cbCollectionSeparator.Name = "cbCollectionSeparator";
			this.cbCollectionSeparator.Size = new System.Drawing.Size( 80, 21 );
			this.cbCollectionSeparator.TabIndex = 14;
			this.cbCollectionSeparator.TextChanged += new System.EventHandler( this.cbCollectionSeparator_TextChanged );
			// 
			// cbValueDelimiterBegin
			// 
			this.cbValueDelimiterBegin.FormattingEnabled = true;
			this.cbValueDelimiterBegin.Location = new System.Drawing.Point( 329, 94 );
			this.cbValueDelimiterBegin.Name = "cbValueDelimiterBegin";
			this.cbValueDelimiterBegin.Size = new System.Drawing.Size( 100, 21 );
			this.cbValueDelimiterBegin.TabIndex = 10;
			this.cbValueDelimiterBegin.TextChanged += new System.EventHandler( this.cbValueDelimiterBegin_TextChanged );
			// 
			// cbColumnSeparator
			// 
			this.cbColumnSeparator.FormattingEnabled = true;
			this.cbColumnSeparator.Location = new System.Drawing.Point( 104, 94 );
			this.cbColumnSeparator.Name = "cbColumnSeparator";
			this.cbColumnSeparator.Size = new System.Drawing.Size( 80, 21 );
			this.cbColumnSeparator.TabIndex = 8;
			this.cbColumnSeparator.TextChanged += new System.EventHandler( this.cbColumnSeparator_TextChanged );
			// 
			// chkUseMultilingualTexts
			// 
			this.chkUseMultilingualTexts.AutoSize = true;
			this.chkUseMultilingualTexts.Checked = true;
			this.chkUseMultilingualTexts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseMultilingualTexts.Location = new System.Drawing.Point( 6, 65 );
			this.chkUseMultilingualTexts.Name = "chkUseMultilingualTexts";
			this.chkUseMultilingualTexts.Size = new System.Drawing.Size( 124, 17 );
			this.chkUseMultilingualTexts.TabIndex = 2;
			this.chkUseMultilingualTexts.Text = "Use multilingual texts";
			this.chkUseMultilingualTexts.UseVisualStyleBackColor = true;
			this.chkUseMultilingualTexts.CheckedChanged += new System.EventHandler( this.chkUseMultilingualTexts_CheckedChanged );
			// 
			// sqpDefaultPerspectiveQualifier
			// 
			this.sqpDefaultPerspectiveQualifier.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.sqpDefaultPerspectiveQualifier.Location = new System.Drawing.Point( 329, 17 );
			this.sqpDefaultPerspectiveQualifier.Name = "sqpDefaultPerspectiveQualifier";
			this.sqpDefaultPerspectiveQualifier.Qualifier = null;
			this.sqpDefaultPerspectiveQualifier.Size = new System.Drawing.Size( 282, 20 );
			this.sqpDefaultPerspectiveQualifier.TabIndex = 4;
			this.sqpDefaultPerspectiveQualifier.SelectedQualifierChanged += new System.ComponentModel.CancelEventHandler( this.sqpDefaultPerspectiveQualifier_SelectedQualifierChanged );
			// 
			// tqpDefaultPhaseQualifier
			// 
			this.tqpDefaultPhaseQualifier.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tqpDefaultPhaseQualifier.Location = new System.Drawing.Point( 329, 43 );
			this.tqpDefaultPhaseQualifier.Name = "tqpDefaultPhaseQualifier";
			this.tqpDefaultPhaseQualifier.Qualifier = null;
			this.tqpDefaultPhaseQualifier.Size = new System.Drawing.Size( 282, 20 );
			this.tqpDefaultPhaseQualifier.TabIndex = 6;
			this.tqpDefaultPhaseQualifier.SelectedQualifierChanged += new System.ComponentModel.CancelEventHandler( this.tqpDefaultPhaseQualifier_SelectedQualifierChanged );
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 182, 20 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 141, 13 );
			this.label9.TabIndex = 3;
			this.label9.Text = "Default perspective qualifier:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 208, 46 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 115, 13 );
			this.label8.TabIndex = 5;
			this.label8.Text = "Default phase qualifier:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 224, 123 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 99, 13 );
			this.label5.TabIndex = 11;
			this.label5.Text = "Value delimiter end:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 216, 97 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 107, 13 );
			this.label4.TabIndex = 9;
			this.label4.Text = "Value delimiter begin:";
			// 
			// label7
			// 
			this.label7.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 455, 123 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 105, 13 );
			this.label7.TabIndex = 15;
			this.label7.Text = "Language separator:";
			// 
			// label6
			// 
			this.label6.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 457, 97 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 103, 13 );
			this.label6.TabIndex = 13;
			this.label6.Text = "Collection separator:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 6, 97 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 92, 13 );
			this.label3.TabIndex = 7;
			this.label3.Text = "Column separator:";
			// 
			// chkUseRowObjectIdentifiers
			// 
			this.chkUseRowObjectIdentifiers.AutoSize = true;
			this.chkUseRowObjectIdentifiers.Checked = true;
			this.chkUseRowObjectIdentifiers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseRowObjectIdentifiers.Location = new System.Drawing.Point( 6, 42 );
			this.chkUseRowObjectIdentifiers.Name = "chkUseRowObjectIdentifiers";
			this.chkUseRowObjectIdentifiers.Size = new System.Drawing.Size( 144, 17 );
			this.chkUseRowObjectIdentifiers.TabIndex = 1;
			this.chkUseRowObjectIdentifiers.Text = "Use row object identifiers";
			this.chkUseRowObjectIdentifiers.UseVisualStyleBackColor = true;
			this.chkUseRowObjectIdentifiers.CheckedChanged += new System.EventHandler( this.chkUseRowObjectIdentifiers_CheckedChanged );
			// 
			// chkUseColumnHeaders
			// 
			this.chkUseColumnHeaders.AutoSize = true;
			this.chkUseColumnHeaders.Checked = true;
			this.chkUseColumnHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseColumnHeaders.Location = new System.Drawing.Point( 6, 19 );
			this.chkUseColumnHeaders.Name = "chkUseColumnHeaders";
			this.chkUseColumnHeaders.Size = new System.Drawing.Size( 123, 17 );
			this.chkUseColumnHeaders.TabIndex = 0;
			this.chkUseColumnHeaders.Text = "Use column headers";
			this.chkUseColumnHeaders.UseVisualStyleBackColor = true;
			this.chkUseColumnHeaders.CheckedChanged += new System.EventHandler( this.chkUseColumnHeaders_CheckedChanged );
			// 
			// cxmusInferColumnMappings
			// 
			this.cxmusInferColumnMappings.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.miInferColumnMappingsForAttributes,
			this.miInferColumnMappingsForSemiAssociations,
			this.toolStripMenuItem1,
			this.miInferColumnMappinsForAll} );
			this.cxmusInferColumnMappings.Name = "cxmusAddColumnMappings";
			this.cxmusInferColumnMappings.Size = new System.Drawing.Size( 172, 76 );
			// 
			// miInferColumnMappingsForAttributes
			// 
			this.miInferColumnMappingsForAttributes.Name = "miInferColumnMappingsForAttributes";
			this.miInferColumnMappingsForAttributes.Size = new System.Drawing.Size( 171, 22 );
			this.miInferColumnMappingsForAttributes.Text = "&Attributes";
			this.miInferColumnMappingsForAttributes.Click += new System.EventHandler( this.miInferColumnMappingsForAttributes_Click );
			// 
			// miInferColumnMappingsForSemiAssociations
			// 
			this.miInferColumnMappingsForSemiAssociations.Name = "miInferColumnMappingsForSemiAssociations";
			this.miInferColumnMappingsForSemiAssociations.Size = new System.Drawing.Size( 171, 22 );
			this.miInferColumnMappingsForSemiAssociations.Text = "&Semi-Associations";
			this.miInferColumnMappingsForSemiAssociations.Click += new System.EventHandler( this.miInferColumnMappingsForSemiAssociations_Click );
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size( 168, 6 );
			// 
			// miInferColumnMappinsForAll
			// 
			this.miInferColumnMappinsForAll.Name = "miInferColumnMappinsForAll";
			this.miInferColumnMappinsForAll.Size = new System.Drawing.Size( 171, 22 );
			this.miInferColumnMappinsForAll.Text = "A&ll";
			this.miInferColumnMappinsForAll.Click += new System.EventHandler( this.miInferColumnMappinsForAll_Click );
			// 
			// cxmusDeleteColumnMappings
			// 
			this.cxmusDeleteColumnMappings.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.miDeleteSelectedColumnMapping,
			this.toolStripMenuItem2,
			this.miDeleteColumnMappingsForAttributes,
			this.miDeleteColumnMappingsForSemiAssociations,
			this.toolStripMenuItem3,
			this.miDeleteAllColumnMappings} );
			this.cxmusDeleteColumnMappings.Name = "cxmusDeleteColumnMappings";
			this.cxmusDeleteColumnMappings.Size = new System.Drawing.Size( 172, 104 );
			// 
			// miDeleteSelectedColumnMapping
			// 
			this.miDeleteSelectedColumnMapping.Name = "miDeleteSelectedColumnMapping";
			this.miDeleteSelectedColumnMapping.Size = new System.Drawing.Size( 171, 22 );
			this.miDeleteSelectedColumnMapping.Text = "&Selected";
			this.miDeleteSelectedColumnMapping.Click += new System.EventHandler( this.miDeleteSelectedColumnMapping_Click );
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size( 168, 6 );
			// 
			// miDeleteColumnMappingsForAttributes
			// 
			this.miDeleteColumnMappingsForAttributes.Name = "miDeleteColumnMappingsForAttributes";
			this.miDeleteColumnMappingsForAttributes.Size = new System.Drawing.Size( 171, 22 );
			this.miDeleteColumnMappingsForAttributes.Text = "&Attributes";
			this.miDeleteColumnMappingsForAttributes.Click += new System.EventHandler( this.miDeleteColumnMappingsForAttributes_Click );
			// 
			// miDeleteColumnMappingsForSemiAssociations
			// 
			this.miDeleteColumnMappingsForSemiAssociations.Name = "miDeleteColumnMappingsForSemiAssociations";
			this.miDeleteColumnMappingsForSemiAssociations.Size = new System.Drawing.Size( 171, 22 );
			this.miDeleteColumnMappingsForSemiAssociations.Text = "&Semi-Associations";
			this.miDeleteColumnMappingsForSemiAssociations.Click += new System.EventHandler( this.miDeleteColumnMappingsForSemiAssociations_Click );
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size( 168, 6 );
			// 
			// miDeleteAllColumnMappings
			// 
			this.miDeleteAllColumnMappings.Name = "miDeleteAllColumnMappings";
			this.miDeleteAllColumnMappings.Size = new System.Drawing.Size( 171, 22 );
			this.miDeleteAllColumnMappings.Text = "A&ll";
			this.miDeleteAllColumnMappings.Click += new System.EventHandler( this.miDeleteAllColumnMappings_Click );
			// 
			// DlgExportData
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size( 676, 512 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.buBrowseFilename );
			this.Controls.Add( this.txTargetFilename );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.mecbSourceClass );
			this.Controls.Add( this.buCancel );
			this.Controls.Add( this.buOk );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgExportData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export Data";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.DlgExportData_HelpButtonClicked );
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.DlgExportData_HelpRequested );
			this.groupBox1.ResumeLayout( false );
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.cxmusInferColumnMappings.ResumeLayout( false );
			this.cxmusDeleteColumnMappings.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buOk;
		private Eldevia.Selsaria.ModelDesigner.Controls.ModelElementComboBox mecbSourceClass;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txTargetFilename;
		private System.Windows.Forms.Button buBrowseFilename;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView lvColumnMappings;
		private System.Windows.Forms.ColumnHeader chIndex;
		private System.Windows.Forms.ColumnHeader chFeature;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.Button buAddNewColumnMapping;
		private System.Windows.Forms.Button buColumnMappingProperties;
		private System.Windows.Forms.Button buMoveDownColumnMapping;
		private System.Windows.Forms.Button buMoveUpColumnMapping;
		private System.Windows.Forms.Button buDeleteMenu;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkUseRowObjectIdentifiers;
		private System.Windows.Forms.CheckBox chkUseColumnHeaders;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private Eldevia.Selsaria.ModelDesigner.Controls.TemporalQualifierPicker tqpDefaultPhaseQualifier;
		private Eldevia.Selsaria.ModelDesigner.Controls.SubjectiveQualifierPicker sqpDefaultPerspectiveQualifier;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buInferMenu;
		private System.Windows.Forms.ContextMenuStrip cxmusInferColumnMappings;
		private System.Windows.Forms.ToolStripMenuItem miInferColumnMappingsForAttributes;
		private System.Windows.Forms.ToolStripMenuItem miInferColumnMappingsForSemiAssociations;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miInferColumnMappinsForAll;
		private System.Windows.Forms.ContextMenuStrip cxmusDeleteColumnMappings;
		private System.Windows.Forms.ToolStripMenuItem miDeleteSelectedColumnMapping;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem miDeleteColumnMappingsForAttributes;
		private System.Windows.Forms.ToolStripMenuItem miDeleteColumnMappingsForSemiAssociations;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem miDeleteAllColumnMappings;
		private System.Windows.Forms.CheckBox chkUseMultilingualTexts;
		private System.Windows.Forms.ComboBox cbColumnSeparator;
		private System.Windows.Forms.ComboBox cbValueDelimiterEnd;
		private System.Windows.Forms.ComboBox cbValueDelimiterBegin;
		private System.Windows.Forms.ComboBox cbLanguageSeparator;
		private System.Windows.Forms.ComboBox cbCollectionSeparator;
	}
}
