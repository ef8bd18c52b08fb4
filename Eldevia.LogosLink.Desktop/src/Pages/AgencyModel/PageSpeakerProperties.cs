/*
 * Edits a speaker's name, description, beliefs, desires and intentions in five text boxes that the
 * page builds in code rather than through a designer. SetUp stores the speaker and then hands it
 * to the base page, and ShowData copies its values into the boxes. When a box validates,
 * UiUtils.SetProperty writes its text back to the speaker, and a false result cancels validation.
 * Only a rename passes RaiseElementChanged, with the Element update level.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    /// <summary>
    /// Shows a speaker's name, description and mental states. Each box stores its value when it
    /// validates.
    /// </summary>
    internal class PageSpeakerProperties : PageAgencyModelElementProperties
       {
        public PageSpeakerProperties()
           {
            InitializeComponent();
            // InitializeComponent has to run first, because txName is only created there by
            // AddTextRow.
            FocusOnShown = txName;
            UiUtils.SetPrincipalTextColour( txName );
            }

        internal void SetUp( LoadedAgencyModel laym, Speaker sp )
           {
            // Set before base.SetUp, since AgencyModelElement returns it.
            Speaker = sp;
            base.SetUp( laym, sp );
            }

        internal Speaker Speaker { get; private set; }

        protected internal override AgencyModelElement AgencyModelElement
           {
            get { return Speaker; }
            }

        protected internal override void RefreshSettings()
           {
            base.RefreshSettings();
            // The principal colour is set again after the base refresh, not only in the
            // constructor.
            UiUtils.SetPrincipalTextColour( txName );
            }

        protected internal override void ShowData()
           {
            txName.Text = Speaker.Name;
            txDescription.Text = Speaker.Description;
            txBeliefs.Text = Speaker.Beliefs;
            txDesires.Text = Speaker.Desires;
            txIntentions.Text = Speaker.Intentions;
            base.ShowData();
            }

        private void txName_Validating( object sender, CancelEventArgs e )
           {
            // Only a rename changes what the tree shows, so only it notifies other views.
            e.Cancel = !UiUtils.SetProperty( Speaker, "Name", txName.Text, "Name", txName, m_laym,
                RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element );
            }

        private void txDescription_Validating( object sender, CancelEventArgs e )
           {
            // Unlike the name handler, no change callback is passed, so editing the description
            // notifies no other view.
            e.Cancel = !UiUtils.SetProperty( Speaker, "Description", txDescription.Text, "Description", txDescription, m_laym );
            }

        private void txBeliefs_Validating( object sender, CancelEventArgs e )
           {
            e.Cancel = !UiUtils.SetProperty( Speaker, "Beliefs", txBeliefs.Text, "Beliefs", txBeliefs, m_laym );
            }

        private void txDesires_Validating( object sender, CancelEventArgs e )
           {
            e.Cancel = !UiUtils.SetProperty( Speaker, "Desires", txDesires.Text, "Desires", txDesires, m_laym );
            }

        private void txIntentions_Validating( object sender, CancelEventArgs e )
           {
            e.Cancel = !UiUtils.SetProperty( Speaker, "Intentions", txIntentions.Text, "Intentions", txIntentions, m_laym );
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

        /// <summary>
        /// Adds a label and a text box below the key row; each multi-line box is 69 pixels high.
        /// </summary>
        private TextBox AddTextRow( string strLabel, int iTop, bool bMultiline, CancelEventHandler cehValidating )
           {
            // The label sits 3 pixels below the box's top to line up with its text, and every box
            // starts at x 100 and is 921 wide.
            Label la = new Label { AutoSize = true, Location = new System.Drawing.Point( 3, iTop + 3 ), Text = strLabel };
            TextBox tx = new TextBox
               {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Location = new System.Drawing.Point( 100, iTop ),
                Multiline = bMultiline,
                ScrollBars = bMultiline ? ScrollBars.Vertical : ScrollBars.None,
                Size = new System.Drawing.Size( 921, bMultiline ? 69 : 23 )
                };
            // The handler is attached here, so every row stores its value through its own
            // Validating method.
            tx.Validating += cehValidating;
            Controls.Add( la );
            Controls.Add( tx );
            return tx;
            }

        /// <summary>
        /// Rows are 6 pixels apart: the name box at 57 is 23 high, so the description starts at 86.
        /// Each multi-line row then starts 75 below the previous one, since 86 + 69 + 6 = 161.
        /// </summary>
        private void InitializeComponent()
           {
            SuspendLayout();
            txName = AddTextRow( "&Name:", 57, false, txName_Validating );
            txDescription = AddTextRow( "&Description:", 86, true, txDescription_Validating );
            txBeliefs = AddTextRow( "&Beliefs:", 161, true, txBeliefs_Validating );
            txDesires = AddTextRow( "D&esires:", 236, true, txDesires_Validating );
            txIntentions = AddTextRow( "&Intentions:", 311, true, txIntentions_Validating );
            AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            AutoScaleMode = AutoScaleMode.Font;
            Name = "PageSpeakerProperties";
            ResumeLayout( false );
            PerformLayout();
            }

        /// <summary>
        /// These five boxes are assigned only in InitializeComponent, which creates them through
        /// AddTextRow.
        /// </summary>
        private TextBox txName;
        private TextBox txDescription;
        private TextBox txBeliefs;
        private TextBox txDesires;
        private TextBox txIntentions;
        }
    }
