/*
 * Property page for a response: it shows the target question read-only, edits the environment
 * information, and hosts a ResponseEditor for the rest. SetUp stores the response, hands it to the
 * editor and then to the base page. ShowData fills the two text boxes before the base part runs.
 * Highlight requests from the editor are raised again from this page, editor changes go through
 * RaiseElementChanged, and selection and settings notifications from the window are passed down to
 * the editor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    /// <summary>
    /// Shows a response: the question it answers, its environment information and, below, one
    /// editor part for each scope set of the question.
    /// </summary>
    internal class PageResponseProperties : PageAgencyModelElementProperties
       {
        public PageResponseProperties()
           {
            InitializeComponent();
            FocusOnShown = txEnvironmentInformation;
            // Requests from the editor are passed on with this page as the sender.
            redMain.TextHighlightRequested += ( _, e ) => TextHighlightRequested?.Invoke( this, e );
            // Editor changes are reported at the level the editor gives, as a change of this
            // page's element.
            redMain.ElementChanged += ( _, e ) => RaiseElementChanged( e.Level );
            }

        internal void SetUp( LoadedAgencyModel laym, Response re )
           {
            // Set before base.SetUp, since AgencyModelElement returns it.
            Response = re;
            redMain.SetUp( laym, re );
            base.SetUp( laym, re );
            }

        internal Response Response { get; private set; }

        internal event TextHighlightEventHandler TextHighlightRequested;

        protected internal override AgencyModelElement AgencyModelElement
           {
            get { return Response; }
            }

        /// <summary>
        /// Called by the window when the selection in its text changes, so that the part editors
        /// can enable or disable adding a text range.
        /// </summary>
        internal void NotifyTextSelectionChanged()
           {
            redMain.NotifyTextSelectionChanged();
            }

        protected internal override void RefreshSettings()
           {
            base.RefreshSettings();
            // The base settings refresh runs first, then the editor refreshes its own options.
            redMain.RefreshOptions();
            }

        protected internal override void ShowData()
           {
            // Code and wording are joined by one space: code Q1.2 with wording "Why?" shows as
            // "Q1.2 Why?".
            txTargetQuestion.Text = Response.TargetQuestion.FullCode + " " + Response.TargetQuestion.Wording;
            txEnvironmentInformation.Text = Response.EnvironmentInformation;
            base.ShowData();
            }

        private void txEnvironmentInformation_Validating( object sender, CancelEventArgs e )
           {
            // Validating is cancelled when SetProperty reports failure, which keeps the focus in
            // the box until the text is accepted.
            e.Cancel = !UiUtils.SetProperty( Response, "EnvironmentInformation", txEnvironmentInformation.Text,
                "Environment Information", txEnvironmentInformation, m_laym );
            }

        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
           {
            if ( disposing && components != null )
               {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        private void InitializeComponent()
           {
            this.label2 = new System.Windows.Forms.Label();
            this.txTargetQuestion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txEnvironmentInformation = new System.Windows.Forms.TextBox();
            this.paResponse = new System.Windows.Forms.Panel();
            this.redMain = new ResponseEditor();
            this.paResponse.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 3, 60 );
            this.label2.Name = "label2";
            this.label2.Text = "&Question:";
            // 
            // txTargetQuestion
            // 
            this.txTargetQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txTargetQuestion.Location = new System.Drawing.Point( 100, 57 );
            this.txTargetQuestion.Name = "txTargetQuestion";
            this.txTargetQuestion.ReadOnly = true;
            this.txTargetQuestion.Size = new System.Drawing.Size( 921, 23 );
            this.txTargetQuestion.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 3, 89 );
            this.label3.Name = "label3";
            this.label3.Text = "&Environment:";
            // 
            // txEnvironmentInformation
            // 
            this.txEnvironmentInformation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txEnvironmentInformation.Location = new System.Drawing.Point( 100, 86 );
            this.txEnvironmentInformation.Multiline = true;
            this.txEnvironmentInformation.Name = "txEnvironmentInformation";
            this.txEnvironmentInformation.ScrollBars = ScrollBars.Vertical;
            this.txEnvironmentInformation.Size = new System.Drawing.Size( 921, 46 );
            this.txEnvironmentInformation.TabIndex = 7;
            this.txEnvironmentInformation.Validating += new CancelEventHandler( this.txEnvironmentInformation_Validating );
            // 
            // paResponse
            // 
            this.paResponse.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paResponse.AutoScroll = true;
            this.paResponse.Controls.Add( this.redMain );
            this.paResponse.Location = new System.Drawing.Point( 3, 138 );
            this.paResponse.Name = "paResponse";
            this.paResponse.Size = new System.Drawing.Size( 1018, 627 );
            this.paResponse.TabIndex = 8;
            // 
            // redMain
            // 
            this.redMain.Dock = DockStyle.Top;
            this.redMain.Name = "redMain";
            // 
            // PageResponseProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.paResponse );
            this.Controls.Add( this.txEnvironmentInformation );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.txTargetQuestion );
            this.Controls.Add( this.label2 );
            this.Name = "PageResponseProperties";
            this.paResponse.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
            }

        private Label label2;
        private TextBox txTargetQuestion;
        private Label label3;
        private TextBox txEnvironmentInformation;
        private Panel paResponse;
        private ResponseEditor redMain;
        }
    }
