/*
 * A page of seven buttons, each of which starts the creation of one dataset kind. The constructor
 * builds the designer controls and then registers seven 32-pixel images under string keys in a
 * BetterImageList that wraps imglsMain. SetUp later binds each button to its image by the same
 * key. Each click first raises the operation-triggered notification and then calls the matching
 * ServiceFacade creation method. ProcessDpiScaling rescales the image list after the base scaling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Pages
{
    internal class PageDatasetNew : PageDatasetOperation
    {
        /// <summary>
        /// Wraps the designer's imglsMain so that images can be added by key and rescaled for DPI.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        private IContainer components;
        private Label laNewLineSeparator;
        protected Button buNewCorpusFromPackage;
        protected Button buNewAgencyModel;
        protected Button buNewQuestionSet;
        protected Button buNewArgumentationModel;
        private Label label5;
        private Label label6;
        private Label label19;
        protected Button buNewOntology;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label3;
        private Label label4;
        protected Button buNewContext;
        private Label label9;
        protected Button buNewCorpus;
        private Label label8;
        private Label label13;
        private Label label2;
        private Label label10;
        private Label label1;
        private ImageList imglsMain;
        
        /////////////
        // Creation
        /////////////
        
        #region Creation

        public PageDatasetNew()
        {
            InitializeComponent();

            // This must come after InitializeComponent, because imglsMain is null until that
            // method creates it.
            m_bimglsMain = new BetterImageList(imglsMain);
            m_bimglsMain.AddImage("Corpus_New32", Resources.Corpus_New32);
            m_bimglsMain.AddImage("CorpusPackaged_New32", Resources.CorpusPackaged_New32);
            m_bimglsMain.AddImage("Context_New32", Resources.Context_New32);
            m_bimglsMain.AddImage("Ontology_New32", Resources.Ontology_New32);
            m_bimglsMain.AddImage("ArgumentationModel_New32", Resources.ArgumentationModel_New32);
            m_bimglsMain.AddImage("QuestionSet_New32", Resources.QuestionSet_New32);
            m_bimglsMain.AddImage("AgencyModel_New32", Resources.AgencyModel_New32);
        }

        #endregion
        #region Setting up

        internal void SetUp()
        {
            // Each key must exactly match a name registered in the constructor. The buttons
            // already point at imglsMain through the ImageList that the designer code set.
            buNewCorpus.ImageKey = "Corpus_New32";
            buNewCorpusFromPackage.ImageKey = "CorpusPackaged_New32";
            buNewContext.ImageKey = "Context_New32";
            buNewOntology.ImageKey = "Ontology_New32";
            buNewArgumentationModel.ImageKey = "ArgumentationModel_New32";
            buNewQuestionSet.ImageKey = "QuestionSet_New32";
            buNewAgencyModel.ImageKey = "AgencyModel_New32";
        }

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            // Scales the registered images after the base class has scaled the page itself.
            dpisc.ScaleImageList(m_bimglsMain);
        }

        #endregion
        #region UI

        private void buNewCorpus_Click(
            object sender, EventArgs e
        )
        {
            // The notification goes out before the service call, so listeners hear of the
            // operation before creation starts. Every click handler below keeps this order.
            RaiseOperationTriggered();
            ServiceFacade.DoNewCorpus();
        }
        
        private void buNewCorpusFromPackage_Click(
            object sender, EventArgs e
        )
        {
            RaiseOperationTriggered();
            ServiceFacade.DoNewCorpusFromPackage();
        }
        
        private void buNewContext_Click(
            object sender, EventArgs e
        )
        {
            RaiseOperationTriggered();
            ServiceFacade.DoNewContext();
        }
        
        private void buNewOntology_Click(
            object sender, EventArgs e
        )
        {
            RaiseOperationTriggered();
            ServiceFacade.DoNewOntology();
        }
        
        private void buNewArgumentationModel_Click(
            object sender, EventArgs e
        )
        {
            RaiseOperationTriggered();
            ServiceFacade.DoNewArgumentationModel();
        }
        
        private void buNewQuestionSet_Click(
            object sender, EventArgs e
        )
        {
            RaiseOperationTriggered();
            ServiceFacade.DoNewQuestionSet();
        }
        
        private void buNewAgencyModel_Click(
            object sender, EventArgs e
        )
        {
            RaiseOperationTriggered();
            ServiceFacade.DoNewAgencyModel();
        }
        
        #endregion
        #region System stuff

        /// <summary>
        /// components owns imglsMain, so disposing it also releases the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Places seven 48-pixel buttons in a column at x=30, each with a bold title and a
        /// description to its right. A separator at y=136 parts the two corpus rows from the other
        /// five.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.laNewLineSeparator = new Label();
            this.buNewCorpusFromPackage = new Button();
            this.imglsMain = new ImageList(this.components);
            this.buNewAgencyModel = new Button();
            this.buNewQuestionSet = new Button();
            this.buNewArgumentationModel = new Button();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label19 = new Label();
            this.buNewOntology = new Button();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.buNewContext = new Button();
            this.label9 = new Label();
            this.buNewCorpus = new Button();
            this.label8 = new Label();
            this.label13 = new Label();
            this.label2 = new Label();
            this.label10 = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // laNewLineSeparator
            // 
            this.laNewLineSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laNewLineSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.laNewLineSeparator.Location = new Point(30, 136);
            this.laNewLineSeparator.Name = "laNewLineSeparator";
            this.laNewLineSeparator.Size = new Size(736, 2);
            this.laNewLineSeparator.TabIndex = 6;
            // 
            // buNewCorpusFromPackage
            // 
            this.buNewCorpusFromPackage.ImageList = this.imglsMain;
            this.buNewCorpusFromPackage.Location = new Point(30, 70);
            this.buNewCorpusFromPackage.Name = "buNewCorpusFromPackage";
            this.buNewCorpusFromPackage.Size = new Size(48, 48);
            this.buNewCorpusFromPackage.TabIndex = 3;
            this.buNewCorpusFromPackage.UseVisualStyleBackColor = true;
            this.buNewCorpusFromPackage.Click += new EventHandler(this.buNewCorpusFromPackage_Click);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new Size(32, 32);
            this.imglsMain.TransparentColor = Color.Transparent;
            // 
            // buNewAgencyModel
            // 
            this.buNewAgencyModel.ImageList = this.imglsMain;
            this.buNewAgencyModel.Location = new Point(30, 394);
            this.buNewAgencyModel.Name = "buNewAgencyModel";
            this.buNewAgencyModel.Size = new Size(48, 48);
            this.buNewAgencyModel.TabIndex = 19;
            this.buNewAgencyModel.UseVisualStyleBackColor = true;
            this.buNewAgencyModel.Click += new EventHandler(this.buNewAgencyModel_Click);
            // 
            // buNewQuestionSet
            // 
            this.buNewQuestionSet.ImageList = this.imglsMain;
            this.buNewQuestionSet.Location = new Point(30, 335);
            this.buNewQuestionSet.Name = "buNewQuestionSet";
            this.buNewQuestionSet.Size = new Size(48, 48);
            this.buNewQuestionSet.TabIndex = 16;
            this.buNewQuestionSet.UseVisualStyleBackColor = true;
            this.buNewQuestionSet.Click += new EventHandler(this.buNewQuestionSet_Click);
            // 
            // buNewArgumentationModel
            // 
            this.buNewArgumentationModel.ImageList = this.imglsMain;
            this.buNewArgumentationModel.Location = new Point(30, 276);
            this.buNewArgumentationModel.Name = "buNewArgumentationModel";
            this.buNewArgumentationModel.Size = new Size(48, 48);
            this.buNewArgumentationModel.TabIndex = 13;
            this.buNewArgumentationModel.UseVisualStyleBackColor = true;
            this.buNewArgumentationModel.Click += new EventHandler(this.buNewArgumentationModel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(84, 300);
            this.label5.Name = "label5";
            this.label5.Size = new Size(454, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "An argumentation model allows you to analyse how a discourse justifies what it says.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label6.Location = new Point(84, 288);
            this.label6.Name = "label6";
            this.label6.Size = new Size(130, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Argumentation Model";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(85, 418);
            this.label19.Name = "label19";
            this.label19.Size = new Size(337, 15);
            this.label19.TabIndex = 21;
            this.label19.Text = "An agency model is a collection of responses to a question set.";
            // 
            // buNewOntology
            // 
            this.buNewOntology.ImageList = this.imglsMain;
            this.buNewOntology.Location = new Point(30, 217);
            this.buNewOntology.Name = "buNewOntology";
            this.buNewOntology.Size = new Size(48, 48);
            this.buNewOntology.TabIndex = 10;
            this.buNewOntology.UseVisualStyleBackColor = true;
            this.buNewOntology.Click += new EventHandler(this.buNewOntology_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label18.Location = new Point(85, 401);
            this.label18.Name = "label18";
            this.label18.Size = new Size(86, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "Agency Model";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(85, 359);
            this.label17.Name = "label17";
            this.label17.Size = new Size(335, 15);
            this.label17.TabIndex = 18;
            this.label17.Text = "A question set defines and organises questions to query a text.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label16.Location = new Point(85, 342);
            this.label16.Name = "label16";
            this.label16.Size = new Size(79, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "Question Set";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(84, 241);
            this.label3.Name = "label3";
            this.label3.Size = new Size(331, 15);
            this.label3.TabIndex = 12;
            this.label3.Text = "An ontology is a model of what things the discourse refers to.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label4.Location = new Point(84, 224);
            this.label4.Name = "label4";
            this.label4.Size = new Size(58, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Ontology";
            // 
            // buNewContext
            // 
            this.buNewContext.ImageList = this.imglsMain;
            this.buNewContext.Location = new Point(30, 158);
            this.buNewContext.Name = "buNewContext";
            this.buNewContext.Size = new Size(48, 48);
            this.buNewContext.TabIndex = 7;
            this.buNewContext.UseVisualStyleBackColor = true;
            this.buNewContext.Click += new EventHandler(this.buNewContext_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(84, 182);
            this.label9.Name = "label9";
            this.label9.Size = new Size(390, 15);
            this.label9.TabIndex = 9;
            this.label9.Text = "A context defines the issues, themes, positions and agents for your work.";
            // 
            // buNewCorpus
            // 
            this.buNewCorpus.ImageList = this.imglsMain;
            this.buNewCorpus.Location = new Point(30, 11);
            this.buNewCorpus.Name = "buNewCorpus";
            this.buNewCorpus.Size = new Size(48, 48);
            this.buNewCorpus.TabIndex = 0;
            this.buNewCorpus.UseVisualStyleBackColor = true;
            this.buNewCorpus.Click += new EventHandler(this.buNewCorpus_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label8.Location = new Point(84, 165);
            this.label8.Name = "label8";
            this.label8.Size = new Size(52, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Context";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(84, 94);
            this.label13.Name = "label13";
            this.label13.Size = new Size(344, 15);
            this.label13.TabIndex = 5;
            this.label13.Text = "You can create a complete corpus from packaged data and files.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(84, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(447, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "A corpus is a collection of documents that you can organise and analyse as needed.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label10.Location = new Point(84, 77);
            this.label10.Name = "label10";
            this.label10.Size = new Size(127, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Corpus from Package";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label1.Location = new Point(84, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Corpus";
            // 
            // PageDatasetNew
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.laNewLineSeparator);
            this.Controls.Add(this.buNewCorpusFromPackage);
            this.Controls.Add(this.buNewAgencyModel);
            this.Controls.Add(this.buNewQuestionSet);
            this.Controls.Add(this.buNewArgumentationModel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.buNewOntology);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buNewContext);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.buNewCorpus);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Name = "PageDatasetNew";
            this.Size = new Size(800, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
