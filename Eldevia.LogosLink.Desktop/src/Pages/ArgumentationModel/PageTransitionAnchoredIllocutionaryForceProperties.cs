using System;

using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{

    /// <summary>
    /// Represents the properties of a transition-anchored illocutionary force in an argumentation model.
    /// </summary>
    /// <remarks>
    /// The <see cref="PageTransitionAnchoredIllocutionaryForceProperties"/> class is a user control that allows users to view and edit the properties of a transition-anchored illocutionary force within an argumentation model. 
    /// It includes information about the transition it is anchored to and inherits properties from the base argumentation model element page.
    /// </remarks>
    internal class PageTransitionAnchoredIllocutionaryForceProperties : PageArgumentationModelElementProperties
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public PageTransitionAnchoredIllocutionaryForceProperties()
        {
            // The designer creates dnAnchorTransition here, so it must run before the focus target
            // is set.
            InitializeComponent();

            // The anchor display takes focus when the page is shown. It is the only control this
            // page adds besides the inherited key box.
            FocusOnShown = dnAnchorTransition;
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | SetUp                                                                                                       |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Set up the page.
        /// </summary>
        /// <param name="larm"> The <see cref="LoadedArgumentationModel"/> owning the argumentation model element. </param>
        /// <param name="tifo"> The <see cref="TransitionAnchoredIllocutionaryForce"/> whose properties are to be displayed. </param>
        protected void SetUp(LoadedArgumentationModel larm,
                             TransitionAnchoredIllocutionaryForce tifo)
        {
            // This only forwards to the base. It is protected, so derived pages are expected to
            // call it with their own element.
            base.SetUp(larm,
                       tifo);
        }



        // .-------------------------------------------------------------------------------------------------------------.
        // | ARGUMENTATION MODEL ELEMENT                                                                                 |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// The <see cref="TransitionAnchoredIllocutionaryForce"/> whose properties are displayed in this <see cref="PageTransitionAnchoredIllocutionaryForceProperties"/>.
        /// </summary>
        protected internal virtual TransitionAnchoredIllocutionaryForce TransitionAnchoredIllocutionaryForce
        {
            get
            {
                // ShowData, the navigation handler and ArgumentationModelElement all read this
                // property. A page of this exact type, not overridden, therefore throws as soon as
                // any of them runs.
                throw ExceptionUtils.NewNotImplementedException_Derived(); // This property is overriden by classes derived from this one
            }
        }


        /// <summary>
        /// The argumentation model element associated with this page <inheritdoc/>
        /// </summary>
        protected internal override ArgumentationModelElement ArgumentationModelElement => TransitionAnchoredIllocutionaryForce;


        // .-------------------------------------------------------------------------------------------------------------.
        // | ShowData                                                                                                    |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Show the data of an element.
        /// </summary>
        protected internal override void ShowData()
        {
            //  .---------------------------------------------------------------------------------------------------------.
            //  | Show data of specific input controls                                                                    |
            //  '---------------------------------------------------------------------------------------------------------'

            dnAnchorTransition.Text = m_larm.ArgumentationModelElementToDisplay(TransitionAnchoredIllocutionaryForce.Anchor);

            //  .---------------------------------------------------------------------------------------------------------.
            //  | Call to parents' method                                                                                 |
            //  '---------------------------------------------------------------------------------------------------------'

            base.ShowData();
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | USER INTERFACE EVENT HANDLING                                                                               |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Navigate to the <see cref="PageArgumentationModelElementProperties"/> that corresponds to the related transition.
        /// </summary>
        /// <param name="sender"> The display element that requested navigation. </param>
        /// <param name="e"> The <see cref="EventArgs"/>. </param>
        private void dnAnchorTransition_NavRequested(object sender,
                                                     EventArgs e)
        {
            // The navigation target is the anchor transition itself, opened in the same panel as
            // this page.
            RaiseNavRequested(TransitionAnchoredIllocutionaryForce.Anchor, Panel);
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | COMPONENT DESIGNER                                                                                          |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Its NavRequested event is wired in InitializeComponent to
        /// dnAnchorTransition_NavRequested.
        /// </summary>
        private DisplayNav dnAnchorTransition;
        private System.Windows.Forms.Label label2;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> True if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so it stays null and the null
            // check skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            dnAnchorTransition = new DisplayNav();
            label2 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // txKey
            // 
            txKey.Location = new System.Drawing.Point(121, 28);
            // 
            // dnAnchorTransition
            // 
            dnAnchorTransition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dnAnchorTransition.Location = new System.Drawing.Point(121, 57);
            dnAnchorTransition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnAnchorTransition.Name = "dnAnchorTransition";
            dnAnchorTransition.Size = new System.Drawing.Size(899, 23);
            dnAnchorTransition.TabIndex = 5;
            dnAnchorTransition.NavRequested += dnAnchorTransition_NavRequested;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 60);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(102, 15);
            label2.TabIndex = 4;
            label2.Text = "&Anchor transition:";
            // 
            // PageTransitionAnchoredIllocutionaryForceProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dnAnchorTransition);
            Controls.Add(label2);
            Name = "PageTransitionAnchoredIllocutionaryForceProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(dnAnchorTransition, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
