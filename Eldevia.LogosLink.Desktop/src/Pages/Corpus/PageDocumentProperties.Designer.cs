namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    partial class PageDocumentProperties
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.txTitle = new System.Windows.Forms.TextBox();
            this.tokedAuthors = new Eldevia.LogosLink.Desktop.Controls.CorpusElementTokenEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.fdtxPublicationDate = new Eldevia.Basics.WinForms.Controls.FuzzyDateTimeBox();
            this.label4 = new System.Windows.Forms.Label();
            this.oplcbKind = new Eldevia.LogosLink.Desktop.Controls.OptionListComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txInclusionDate = new System.Windows.Forms.TextBox();
            this.grpSource = new System.Windows.Forms.GroupBox();
            this.utxSourceUrl = new Eldevia.Basics.WinForms.Controls.UrlTextBox();
            this.buAutoSourceId = new System.Windows.Forms.Button();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.txSourceDetails = new System.Windows.Forms.TextBox();
            this.txSourceDoi = new System.Windows.Forms.TextBox();
            this.txSourceId = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.splSourceAndCustomProperties = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.grpCustomProperties = new System.Windows.Forms.GroupBox();
            this.cvspaMain = new Eldevia.CustomProperties.UserInterface.CustomValueSetPanel();
            this.tokedLabels = new Eldevia.LogosLink.Desktop.Controls.CorpusElementTokenEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tokedTopics = new Eldevia.LogosLink.Desktop.Controls.CorpusElementTokenEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.txDescription = new System.Windows.Forms.TextBox();
            this.buAutoTitle = new System.Windows.Forms.Button();
            this.tabBottom = new System.Windows.Forms.TabControl();
            this.tapText = new System.Windows.Forms.TabPage();
            this.buCreateTextFile = new System.Windows.Forms.Button();
            this.txconedMain = new Eldevia.LogosLink.Desktop.Controls.TextContentEditor();
            this.tapSource = new System.Windows.Forms.TabPage();
            this.sdocfivMain = new Eldevia.LogosLink.Desktop.Controls.SourceDocumentFileViewer();
            this.tapDocumentReferences = new System.Windows.Forms.TabPage();
            this.tlpDocumentReferences = new System.Windows.Forms.TableLayoutPanel();
            this.grpOutgoingDocumentReferences = new System.Windows.Forms.GroupBox();
            this.eledOutgoingDocumentReferences = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND();
            this.grpIncomingDocumentReferences = new System.Windows.Forms.GroupBox();
            this.eledIncomingDocumentReferences = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND();
            this.tapFiles = new System.Windows.Forms.TabPage();
            this.docfiedAgencyModel = new Eldevia.LogosLink.Desktop.Controls.DocumentFileEditor();
            this.docfiedArgumentationModel = new Eldevia.LogosLink.Desktop.Controls.DocumentFileEditor();
            this.docfiedOntology = new Eldevia.LogosLink.Desktop.Controls.DocumentFileEditor();
            this.docfiedContext = new Eldevia.LogosLink.Desktop.Controls.DocumentFileEditor();
            this.docfiedSource = new Eldevia.LogosLink.Desktop.Controls.DocumentFileEditor();
            this.docfiedText = new Eldevia.LogosLink.Desktop.Controls.DocumentFileEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.dnFolder = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.label14 = new System.Windows.Forms.Label();
            this.splMain = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.chkDiscard = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tokedAuthors.Properties)).BeginInit();
            this.grpSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splSourceAndCustomProperties)).BeginInit();
            this.splSourceAndCustomProperties.Panel1.SuspendLayout();
            this.splSourceAndCustomProperties.Panel2.SuspendLayout();
            this.splSourceAndCustomProperties.SuspendLayout();
            this.grpCustomProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tokedLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokedTopics.Properties)).BeginInit();
            this.tabBottom.SuspendLayout();
            this.tapText.SuspendLayout();
            this.tapSource.SuspendLayout();
            this.tapDocumentReferences.SuspendLayout();
            this.tlpDocumentReferences.SuspendLayout();
            this.grpOutgoingDocumentReferences.SuspendLayout();
            this.grpIncomingDocumentReferences.SuspendLayout();
            this.tapFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "&Title:";
            // 
            // txTitle
            // 
            this.txTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txTitle.Location = new System.Drawing.Point(97, 0);
            this.txTitle.Name = "txTitle";
            this.txTitle.Size = new System.Drawing.Size(892, 23);
            this.txTitle.TabIndex = 1;
            this.txTitle.Validating += new System.ComponentModel.CancelEventHandler(this.txTitle_Validating);
            // 
            // tokedAuthors
            // 
            this.tokedAuthors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tokedAuthors.Location = new System.Drawing.Point(97, 29);
            this.tokedAuthors.Name = "tokedAuthors";
            this.tokedAuthors.Properties.Separators.AddRange(new string[] {
            ","});
            this.tokedAuthors.Size = new System.Drawing.Size(921, 20);
            this.tokedAuthors.TabIndex = 4;
            this.tokedAuthors.Validating += new System.ComponentModel.CancelEventHandler(this.tokedAuthors_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "&Authors:";
            // 
            // fdtxPublicationDate
            // 
            this.fdtxPublicationDate.Location = new System.Drawing.Point(97, 55);
            this.fdtxPublicationDate.Name = "fdtxPublicationDate";
            this.fdtxPublicationDate.Size = new System.Drawing.Size(135, 23);
            this.fdtxPublicationDate.TabIndex = 6;
            this.fdtxPublicationDate.Validating += new System.ComponentModel.CancelEventHandler(this.fdtxPublicationDate_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = "&Publication date:";
            // 
            // oplcbKind
            // 
            this.oplcbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oplcbKind.FormattingEnabled = true;
            this.oplcbKind.Location = new System.Drawing.Point(288, 55);
            this.oplcbKind.Name = "oplcbKind";
            this.oplcbKind.SelectedEntity = null;
            this.oplcbKind.Size = new System.Drawing.Size(200, 23);
            this.oplcbKind.TabIndex = 8;
            this.oplcbKind.UseNone = true;
            this.oplcbKind.Validating += new System.ComponentModel.CancelEventHandler(this.oplcbKind_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(248, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "&Kind:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(796, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "I&nclusion date:";
            // 
            // txInclusionDate
            // 
            this.txInclusionDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txInclusionDate.Location = new System.Drawing.Point(886, 28);
            this.txInclusionDate.Name = "txInclusionDate";
            this.txInclusionDate.Size = new System.Drawing.Size(135, 23);
            this.txInclusionDate.TabIndex = 6;
            this.txInclusionDate.Validating += new System.ComponentModel.CancelEventHandler(this.txInclusionDate_Validating);
            // 
            // grpSource
            // 
            this.grpSource.Controls.Add(this.utxSourceUrl);
            this.grpSource.Controls.Add(this.buAutoSourceId);
            this.grpSource.Controls.Add(this.txSourceDetails);
            this.grpSource.Controls.Add(this.txSourceDoi);
            this.grpSource.Controls.Add(this.txSourceId);
            this.grpSource.Controls.Add(this.label10);
            this.grpSource.Controls.Add(this.label9);
            this.grpSource.Controls.Add(this.label8);
            this.grpSource.Controls.Add(this.label7);
            this.grpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSource.Location = new System.Drawing.Point(0, 0);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(542, 136);
            this.grpSource.TabIndex = 0;
            this.grpSource.TabStop = false;
            this.grpSource.Text = "Source";
            // 
            // utxSourceUrl
            // 
            this.utxSourceUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxSourceUrl.Location = new System.Drawing.Point(97, 103);
            this.utxSourceUrl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.utxSourceUrl.Name = "utxSourceUrl";
            this.utxSourceUrl.Size = new System.Drawing.Size(438, 23);
            this.utxSourceUrl.TabIndex = 8;
            this.utxSourceUrl.Validating += new System.ComponentModel.CancelEventHandler(this.utxSourceUrl_Validating);
            // 
            // buAutoSourceId
            // 
            this.buAutoSourceId.FlatAppearance.BorderSize = 0;
            this.buAutoSourceId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buAutoSourceId.ImageList = this.imglsMain;
            this.buAutoSourceId.Location = new System.Drawing.Point(223, 22);
            this.buAutoSourceId.Name = "buAutoSourceId";
            this.buAutoSourceId.Size = new System.Drawing.Size(23, 23);
            this.buAutoSourceId.TabIndex = 2;
            this.buAutoSourceId.UseVisualStyleBackColor = true;
            this.buAutoSourceId.Click += new System.EventHandler(this.buAutoSourceId_Click);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txSourceDetails
            // 
            this.txSourceDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txSourceDetails.Location = new System.Drawing.Point(97, 51);
            this.txSourceDetails.Multiline = true;
            this.txSourceDetails.Name = "txSourceDetails";
            this.txSourceDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txSourceDetails.Size = new System.Drawing.Size(439, 46);
            this.txSourceDetails.TabIndex = 6;
            this.txSourceDetails.Validating += new System.ComponentModel.CancelEventHandler(this.txSourceDetails_Validating);
            // 
            // txSourceDoi
            // 
            this.txSourceDoi.Location = new System.Drawing.Point(288, 22);
            this.txSourceDoi.MaximumSize = new System.Drawing.Size(300, 0);
            this.txSourceDoi.Name = "txSourceDoi";
            this.txSourceDoi.Size = new System.Drawing.Size(247, 23);
            this.txSourceDoi.TabIndex = 4;
            this.txSourceDoi.Validating += new System.ComponentModel.CancelEventHandler(this.txSourceDoi_Validating);
            // 
            // txSourceId
            // 
            this.txSourceId.Location = new System.Drawing.Point(97, 22);
            this.txSourceId.Name = "txSourceId";
            this.txSourceId.Size = new System.Drawing.Size(120, 23);
            this.txSourceId.TabIndex = 1;
            this.txSourceId.Validating += new System.ComponentModel.CancelEventHandler(this.txSourceId_Validating);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(252, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 15);
            this.label10.TabIndex = 3;
            this.label10.Text = "D&OI:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 15);
            this.label9.TabIndex = 7;
            this.label9.Text = "&URL:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 15);
            this.label8.TabIndex = 5;
            this.label8.Text = "D&etails:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "&Id:";
            // 
            // splSourceAndCustomProperties
            // 
            this.splSourceAndCustomProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splSourceAndCustomProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.splSourceAndCustomProperties.Location = new System.Drawing.Point(0, 84);
            this.splSourceAndCustomProperties.Name = "splSourceAndCustomProperties";
            // 
            // splSourceAndCustomProperties.Panel1
            // 
            this.splSourceAndCustomProperties.Panel1.Controls.Add(this.grpSource);
            // 
            // splSourceAndCustomProperties.Panel2
            // 
            this.splSourceAndCustomProperties.Panel2.Controls.Add(this.grpCustomProperties);
            this.splSourceAndCustomProperties.Size = new System.Drawing.Size(1018, 136);
            this.splSourceAndCustomProperties.SplitterDistance = 542;
            this.splSourceAndCustomProperties.TabIndex = 9;
            // 
            // grpCustomProperties
            // 
            this.grpCustomProperties.Controls.Add(this.cvspaMain);
            this.grpCustomProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCustomProperties.Location = new System.Drawing.Point(0, 0);
            this.grpCustomProperties.Name = "grpCustomProperties";
            this.grpCustomProperties.Size = new System.Drawing.Size(472, 136);
            this.grpCustomProperties.TabIndex = 0;
            this.grpCustomProperties.TabStop = false;
            this.grpCustomProperties.Text = "Custom p&roperties";
            // 
            // cvspaMain
            // 
            this.cvspaMain.AutoScroll = true;
            this.cvspaMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cvspaMain.Location = new System.Drawing.Point(3, 19);
            this.cvspaMain.Name = "cvspaMain";
            this.cvspaMain.Size = new System.Drawing.Size(466, 114);
            this.cvspaMain.TabIndex = 0;
            this.cvspaMain.Validating += new Eldevia.CustomProperties.UserInterface.CustomValuePanelCancelEventHandler(this.cvspaMain_Validating);
            // 
            // tokedLabels
            // 
            this.tokedLabels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tokedLabels.Location = new System.Drawing.Point(97, 226);
            this.tokedLabels.Name = "tokedLabels";
            this.tokedLabels.Properties.Separators.AddRange(new string[] {
            ","});
            this.tokedLabels.Size = new System.Drawing.Size(921, 20);
            this.tokedLabels.TabIndex = 11;
            this.tokedLabels.Validating += new System.ComponentModel.CancelEventHandler(this.tokedLabels_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(0, 228);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 15);
            this.label11.TabIndex = 10;
            this.label11.Text = "&Labels:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(0, 254);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 15);
            this.label12.TabIndex = 12;
            this.label12.Text = "Topi&cs:";
            // 
            // tokedTopics
            // 
            this.tokedTopics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tokedTopics.Location = new System.Drawing.Point(97, 252);
            this.tokedTopics.Name = "tokedTopics";
            this.tokedTopics.Properties.Separators.AddRange(new string[] {
            ","});
            this.tokedTopics.Size = new System.Drawing.Size(921, 20);
            this.tokedTopics.TabIndex = 13;
            this.tokedTopics.Validating += new System.ComponentModel.CancelEventHandler(this.tokedTopics_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(0, 281);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 15);
            this.label13.TabIndex = 14;
            this.label13.Text = "&Description:";
            // 
            // txDescription
            // 
            this.txDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txDescription.Location = new System.Drawing.Point(97, 278);
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txDescription.Size = new System.Drawing.Size(921, 40);
            this.txDescription.TabIndex = 15;
            this.txDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txDescription_Validating);
            // 
            // buAutoTitle
            // 
            this.buAutoTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buAutoTitle.FlatAppearance.BorderSize = 0;
            this.buAutoTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buAutoTitle.ImageList = this.imglsMain;
            this.buAutoTitle.Location = new System.Drawing.Point(995, 0);
            this.buAutoTitle.Name = "buAutoTitle";
            this.buAutoTitle.Size = new System.Drawing.Size(23, 23);
            this.buAutoTitle.TabIndex = 2;
            this.buAutoTitle.UseVisualStyleBackColor = true;
            this.buAutoTitle.Click += new System.EventHandler(this.buAutoTitle_Click);
            // 
            // tabBottom
            // 
            this.tabBottom.Controls.Add(this.tapText);
            this.tabBottom.Controls.Add(this.tapSource);
            this.tabBottom.Controls.Add(this.tapDocumentReferences);
            this.tabBottom.Controls.Add(this.tapFiles);
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.Location = new System.Drawing.Point(0, 0);
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.SelectedIndex = 0;
            this.tabBottom.Size = new System.Drawing.Size(1017, 354);
            this.tabBottom.TabIndex = 0;
            this.tabBottom.SelectedIndexChanged += new System.EventHandler(this.tabBottom_SelectedIndexChanged);
            // 
            // tapText
            // 
            this.tapText.Controls.Add(this.buCreateTextFile);
            this.tapText.Controls.Add(this.txconedMain);
            this.tapText.Location = new System.Drawing.Point(4, 24);
            this.tapText.Name = "tapText";
            this.tapText.Padding = new System.Windows.Forms.Padding(3);
            this.tapText.Size = new System.Drawing.Size(1009, 326);
            this.tapText.TabIndex = 0;
            this.tapText.Text = "Text";
            this.tapText.UseVisualStyleBackColor = true;
            // 
            // buCreateTextFile
            // 
            this.buCreateTextFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buCreateTextFile.Location = new System.Drawing.Point(451, 162);
            this.buCreateTextFile.Name = "buCreateTextFile";
            this.buCreateTextFile.Size = new System.Drawing.Size(107, 23);
            this.buCreateTextFile.TabIndex = 1;
            this.buCreateTextFile.Text = "Create Text File";
            this.buCreateTextFile.UseVisualStyleBackColor = true;
            this.buCreateTextFile.Click += new System.EventHandler(this.buCreateTextFile_Click);
            // 
            // txconedMain
            // 
            this.txconedMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txconedMain.Location = new System.Drawing.Point(3, 3);
            this.txconedMain.Name = "txconedMain";
            this.txconedMain.Size = new System.Drawing.Size(1003, 320);
            this.txconedMain.TabIndex = 0;
            this.txconedMain.UseHighlighting = false;
            this.txconedMain.Validating += new System.ComponentModel.CancelEventHandler(this.txconedMain_Validating);
            // 
            // tapSource
            // 
            this.tapSource.Controls.Add(this.sdocfivMain);
            this.tapSource.Location = new System.Drawing.Point(4, 24);
            this.tapSource.Name = "tapSource";
            this.tapSource.Padding = new System.Windows.Forms.Padding(3);
            this.tapSource.Size = new System.Drawing.Size(1009, 326);
            this.tapSource.TabIndex = 1;
            this.tapSource.Text = "Source";
            this.tapSource.UseVisualStyleBackColor = true;
            // 
            // sdocfivMain
            // 
            this.sdocfivMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sdocfivMain.Location = new System.Drawing.Point(3, 3);
            this.sdocfivMain.Name = "sdocfivMain";
            this.sdocfivMain.Size = new System.Drawing.Size(1003, 320);
            this.sdocfivMain.TabIndex = 0;
            // 
            // tapDocumentReferences
            // 
            this.tapDocumentReferences.Controls.Add(this.tlpDocumentReferences);
            this.tapDocumentReferences.Location = new System.Drawing.Point(4, 24);
            this.tapDocumentReferences.Name = "tapDocumentReferences";
            this.tapDocumentReferences.Padding = new System.Windows.Forms.Padding(3);
            this.tapDocumentReferences.Size = new System.Drawing.Size(1009, 326);
            this.tapDocumentReferences.TabIndex = 2;
            this.tapDocumentReferences.Text = "References";
            this.tapDocumentReferences.UseVisualStyleBackColor = true;
            // 
            // tlpDocumentReferences
            // 
            this.tlpDocumentReferences.ColumnCount = 2;
            this.tlpDocumentReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDocumentReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDocumentReferences.Controls.Add(this.grpOutgoingDocumentReferences, 0, 0);
            this.tlpDocumentReferences.Controls.Add(this.grpIncomingDocumentReferences, 1, 0);
            this.tlpDocumentReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDocumentReferences.Location = new System.Drawing.Point(3, 3);
            this.tlpDocumentReferences.Name = "tlpDocumentReferences";
            this.tlpDocumentReferences.RowCount = 1;
            this.tlpDocumentReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDocumentReferences.Size = new System.Drawing.Size(1003, 320);
            this.tlpDocumentReferences.TabIndex = 0;
            // 
            // grpOutgoingDocumentReferences
            // 
            this.grpOutgoingDocumentReferences.Controls.Add(this.eledOutgoingDocumentReferences);
            this.grpOutgoingDocumentReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutgoingDocumentReferences.Location = new System.Drawing.Point(3, 3);
            this.grpOutgoingDocumentReferences.Name = "grpOutgoingDocumentReferences";
            this.grpOutgoingDocumentReferences.Size = new System.Drawing.Size(495, 314);
            this.grpOutgoingDocumentReferences.TabIndex = 0;
            this.grpOutgoingDocumentReferences.TabStop = false;
            this.grpOutgoingDocumentReferences.Text = "&Outgoing";
            // 
            // eledOutgoingDocumentReferences
            // 
            this.eledOutgoingDocumentReferences.AutoWidthColumn = null;
            this.eledOutgoingDocumentReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eledOutgoingDocumentReferences.ImageList = this.imglsMain;
            this.eledOutgoingDocumentReferences.Location = new System.Drawing.Point(3, 19);
            this.eledOutgoingDocumentReferences.Name = "eledOutgoingDocumentReferences";
            this.eledOutgoingDocumentReferences.Size = new System.Drawing.Size(489, 292);
            this.eledOutgoingDocumentReferences.TabIndex = 0;
            // 
            // grpIncomingDocumentReferences
            // 
            this.grpIncomingDocumentReferences.Controls.Add(this.eledIncomingDocumentReferences);
            this.grpIncomingDocumentReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIncomingDocumentReferences.Location = new System.Drawing.Point(504, 3);
            this.grpIncomingDocumentReferences.Name = "grpIncomingDocumentReferences";
            this.grpIncomingDocumentReferences.Size = new System.Drawing.Size(496, 314);
            this.grpIncomingDocumentReferences.TabIndex = 1;
            this.grpIncomingDocumentReferences.TabStop = false;
            this.grpIncomingDocumentReferences.Text = "&Incoming";
            // 
            // eledIncomingDocumentReferences
            // 
            this.eledIncomingDocumentReferences.AutoWidthColumn = null;
            this.eledIncomingDocumentReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eledIncomingDocumentReferences.ImageList = this.imglsMain;
            this.eledIncomingDocumentReferences.Location = new System.Drawing.Point(3, 19);
            this.eledIncomingDocumentReferences.Name = "eledIncomingDocumentReferences";
            this.eledIncomingDocumentReferences.Size = new System.Drawing.Size(490, 292);
            this.eledIncomingDocumentReferences.TabIndex = 0;
            // 
            // tapFiles
            // 
            this.tapFiles.Controls.Add(this.docfiedAgencyModel);
            this.tapFiles.Controls.Add(this.docfiedArgumentationModel);
            this.tapFiles.Controls.Add(this.docfiedOntology);
            this.tapFiles.Controls.Add(this.docfiedContext);
            this.tapFiles.Controls.Add(this.docfiedSource);
            this.tapFiles.Controls.Add(this.docfiedText);
            this.tapFiles.Controls.Add(this.label20);
            this.tapFiles.Controls.Add(this.label19);
            this.tapFiles.Controls.Add(this.label18);
            this.tapFiles.Controls.Add(this.label17);
            this.tapFiles.Controls.Add(this.label16);
            this.tapFiles.Controls.Add(this.label15);
            this.tapFiles.Location = new System.Drawing.Point(4, 24);
            this.tapFiles.Name = "tapFiles";
            this.tapFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tapFiles.Size = new System.Drawing.Size(1009, 326);
            this.tapFiles.TabIndex = 3;
            this.tapFiles.Text = "Files";
            this.tapFiles.UseVisualStyleBackColor = true;
            // 
            // docfiedAgencyModel
            // 
            this.docfiedAgencyModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docfiedAgencyModel.Location = new System.Drawing.Point(140, 161);
            this.docfiedAgencyModel.Name = "docfiedAgencyModel";
            this.docfiedAgencyModel.Size = new System.Drawing.Size(864, 23);
            this.docfiedAgencyModel.TabIndex = 11;
            // 
            // docfiedArgumentationModel
            // 
            this.docfiedArgumentationModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docfiedArgumentationModel.Location = new System.Drawing.Point(140, 132);
            this.docfiedArgumentationModel.Name = "docfiedArgumentationModel";
            this.docfiedArgumentationModel.Size = new System.Drawing.Size(864, 23);
            this.docfiedArgumentationModel.TabIndex = 9;
            // 
            // docfiedOntology
            // 
            this.docfiedOntology.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docfiedOntology.Location = new System.Drawing.Point(140, 103);
            this.docfiedOntology.Name = "docfiedOntology";
            this.docfiedOntology.Size = new System.Drawing.Size(864, 23);
            this.docfiedOntology.TabIndex = 7;
            // 
            // docfiedContext
            // 
            this.docfiedContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docfiedContext.Location = new System.Drawing.Point(140, 74);
            this.docfiedContext.Name = "docfiedContext";
            this.docfiedContext.Size = new System.Drawing.Size(864, 23);
            this.docfiedContext.TabIndex = 5;
            // 
            // docfiedSource
            // 
            this.docfiedSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docfiedSource.Location = new System.Drawing.Point(140, 35);
            this.docfiedSource.Name = "docfiedSource";
            this.docfiedSource.Size = new System.Drawing.Size(864, 23);
            this.docfiedSource.TabIndex = 3;
            // 
            // docfiedText
            // 
            this.docfiedText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docfiedText.Location = new System.Drawing.Point(140, 6);
            this.docfiedText.Name = "docfiedText";
            this.docfiedText.Size = new System.Drawing.Size(864, 23);
            this.docfiedText.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 161);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(87, 15);
            this.label20.TabIndex = 10;
            this.label20.Text = "Age&ncy model:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 132);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(128, 15);
            this.label19.TabIndex = 8;
            this.label19.Text = "&Argumentation model:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 15);
            this.label18.TabIndex = 6;
            this.label18.Text = "&Ontology:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 74);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 15);
            this.label17.TabIndex = 4;
            this.label17.Text = "&Context:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 15);
            this.label16.TabIndex = 2;
            this.label16.Text = "&Source:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "&Text:";
            // 
            // dnFolder
            // 
            this.dnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnFolder.Location = new System.Drawing.Point(97, 324);
            this.dnFolder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnFolder.Name = "dnFolder";
            this.dnFolder.Size = new System.Drawing.Size(920, 23);
            this.dnFolder.TabIndex = 17;
            this.dnFolder.NavRequested += new System.EventHandler(this.dnFolder_NavRequested);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(0, 327);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 15);
            this.label14.TabIndex = 16;
            this.label14.Text = "&Folder:";
            // 
            // splMain
            // 
            this.splMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.splMain.Location = new System.Drawing.Point(3, 57);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.dnFolder);
            this.splMain.Panel1.Controls.Add(this.buAutoTitle);
            this.splMain.Panel1.Controls.Add(this.label13);
            this.splMain.Panel1.Controls.Add(this.splSourceAndCustomProperties);
            this.splMain.Panel1.Controls.Add(this.tokedAuthors);
            this.splMain.Panel1.Controls.Add(this.txTitle);
            this.splMain.Panel1.Controls.Add(this.oplcbKind);
            this.splMain.Panel1.Controls.Add(this.label14);
            this.splMain.Panel1.Controls.Add(this.label3);
            this.splMain.Panel1.Controls.Add(this.fdtxPublicationDate);
            this.splMain.Panel1.Controls.Add(this.label2);
            this.splMain.Panel1.Controls.Add(this.txDescription);
            this.splMain.Panel1.Controls.Add(this.tokedTopics);
            this.splMain.Panel1.Controls.Add(this.label11);
            this.splMain.Panel1.Controls.Add(this.label5);
            this.splMain.Panel1.Controls.Add(this.label12);
            this.splMain.Panel1.Controls.Add(this.label4);
            this.splMain.Panel1.Controls.Add(this.tokedLabels);
            this.splMain.Panel1MinSize = 335;
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.tabBottom);
            this.splMain.Size = new System.Drawing.Size(1017, 708);
            this.splMain.SplitterDistance = 350;
            this.splMain.TabIndex = 7;
            // 
            // chkDiscard
            // 
            this.chkDiscard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDiscard.AutoSize = true;
            this.chkDiscard.Location = new System.Drawing.Point(710, 30);
            this.chkDiscard.Name = "chkDiscard";
            this.chkDiscard.Size = new System.Drawing.Size(65, 19);
            this.chkDiscard.TabIndex = 4;
            this.chkDiscard.Text = "Di&scard";
            this.chkDiscard.UseVisualStyleBackColor = true;
            this.chkDiscard.Validating += new System.ComponentModel.CancelEventHandler(this.chkDiscard_Validating);
            // 
            // PageDocumentProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDiscard);
            this.Controls.Add(this.txInclusionDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.splMain);
            this.Name = "PageDocumentProperties";
            this.Controls.SetChildIndex(this.splMain, 0);
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txInclusionDate, 0);
            this.Controls.SetChildIndex(this.chkDiscard, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tokedAuthors.Properties)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            this.splSourceAndCustomProperties.Panel1.ResumeLayout(false);
            this.splSourceAndCustomProperties.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splSourceAndCustomProperties)).EndInit();
            this.splSourceAndCustomProperties.ResumeLayout(false);
            this.grpCustomProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tokedLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokedTopics.Properties)).EndInit();
            this.tabBottom.ResumeLayout(false);
            this.tapText.ResumeLayout(false);
            this.tapSource.ResumeLayout(false);
            this.tapDocumentReferences.ResumeLayout(false);
            this.tlpDocumentReferences.ResumeLayout(false);
            this.grpOutgoingDocumentReferences.ResumeLayout(false);
            this.grpIncomingDocumentReferences.ResumeLayout(false);
            this.tapFiles.ResumeLayout(false);
            this.tapFiles.PerformLayout();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel1.PerformLayout();
            this.splMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txTitle;
        private Controls.CorpusElementTokenEditor tokedAuthors;
        private System.Windows.Forms.Label label3;
        private Basics.WinForms.Controls.FuzzyDateTimeBox fdtxPublicationDate;
        private System.Windows.Forms.Label label4;
        private Controls.OptionListComboBox oplcbKind;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txInclusionDate;
        private System.Windows.Forms.GroupBox grpSource;
        private Basics.WinForms.Controls.BetterSplitContainer splSourceAndCustomProperties;
        private System.Windows.Forms.GroupBox grpCustomProperties;
        private System.Windows.Forms.TextBox txSourceId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buAutoSourceId;
        private System.Windows.Forms.TextBox txSourceDetails;
        private Basics.WinForms.Controls.UrlTextBox utxSourceUrl;
        private System.Windows.Forms.TextBox txSourceDoi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Controls.CorpusElementTokenEditor tokedLabels;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Controls.CorpusElementTokenEditor tokedTopics;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txDescription;
        private System.Windows.Forms.Button buAutoTitle;
        private System.Windows.Forms.TabControl tabBottom;
        private System.Windows.Forms.TabPage tapText;
        private System.Windows.Forms.TabPage tapSource;
        private Basics.WinForms.Controls.DisplayNav dnFolder;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tapDocumentReferences;
        private Controls.TextContentEditor txconedMain;
        private System.Windows.Forms.TabPage tapFiles;
        private Controls.DocumentFileEditor docfiedText;
        private System.Windows.Forms.Label label15;
        private Controls.DocumentFileEditor docfiedSource;
        private System.Windows.Forms.Label label16;
        private Controls.DocumentFileEditor docfiedAgencyModel;
        private Controls.DocumentFileEditor docfiedArgumentationModel;
        private Controls.DocumentFileEditor docfiedOntology;
        private Controls.DocumentFileEditor docfiedContext;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private Controls.SourceDocumentFileViewer sdocfivMain;
        private Basics.WinForms.Controls.BetterSplitContainer splMain;
        private System.Windows.Forms.TableLayoutPanel tlpDocumentReferences;
        private System.Windows.Forms.GroupBox grpOutgoingDocumentReferences;
        private Controls.OwnedElementListEditorAND eledOutgoingDocumentReferences;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.GroupBox grpIncomingDocumentReferences;
        private Controls.OwnedElementListEditorAND eledIncomingDocumentReferences;
        private System.Windows.Forms.CheckBox chkDiscard;
        private CustomProperties.UserInterface.CustomValueSetPanel cvspaMain;
        private System.Windows.Forms.Button buCreateTextFile;
    }
}
