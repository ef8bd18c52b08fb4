/*
 * Collects the inputs for a new agreeing anchored on a transition: a content rephrase and an
 * agreeing type, in addition to what the base dialog gathers. The caller constructs the dialog and
 * then calls SetUp. SetUp lets the base set up the anchor, fills the rephrase picker and presets
 * the type. Once ValidateData passes, Data_ContentRephrase and Data_Type read the choices back
 * from the two controls.
 */
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.Basics.WinForms.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    // Dialog "New Agreeing": concrete case of abstract DlgNewTransitionAnchoredIllocutionaryForce; adds a content rephrase and a type.

    internal partial class DlgNewAgreeing : DlgNewTransitionAnchoredIllocutionaryForce
    {
        public DlgNewAgreeing()
        {
            InitializeComponent();
        }


        internal void SetUp(LoadedArgumentationModel larm, Eldevia.LogosLink.ArgumentationEngine.Transition traAnchor, Eldevia.LogosLink.ArgumentationEngine.Rephrase? rphContent)
        {
            base.SetUp(larm, traAnchor);
            // Only rephrases with no incoming illocutionary force are offered, so a rephrase that
            // already carries a force is not listed. rphContent, when given, becomes the initial
            // selection.
            this.itpkContentRephrase.SetUp(larm, false, larm.ArgumentationModel.Rephrases.Where<Eldevia.LogosLink.ArgumentationEngine.Rephrase>(rph => rph.IncomingIllocutionaryForce == null), rphContent);
            if (rphContent == null)
            {
                // With no preset rephrase, the first listed one is chosen. FirstOrDefault gives
                // null when no rephrase qualifies, which leaves the picker showing its "(none)"
                // text.
                this.itpkContentRephrase.SelectedItem = this.itpkContentRephrase.Items.FirstOrDefault();
            }
            this.wecbType.SetUp<Eldevia.LogosLink.ArgumentationEngine.AgreeingType>(Eldevia.LogosLink.ArgumentationEngine.BetterEnums.AgreeingTypeEnum, Resources.DK_ar_AgreeingType);
            // Every new agreeing starts as Full; the user may change it before creating.
            this.wecbType.SelectedEnumItem = Eldevia.LogosLink.ArgumentationEngine.AgreeingType.Full;
        }


        internal Eldevia.LogosLink.ArgumentationEngine.Rephrase? Data_ContentRephrase
        {
            // Reads straight from the picker, so it reflects whatever the user last selected, not
            // the value passed to SetUp.
            get { return ((Eldevia.LogosLink.ArgumentationEngine.Rephrase?)(this.itpkContentRephrase.SelectedItem)); }
        }


        internal Eldevia.LogosLink.ArgumentationEngine.AgreeingType Data_Type
        {
            get { return ((Eldevia.LogosLink.ArgumentationEngine.AgreeingType)(this.wecbType.SelectedEnumItem)); }
        }


        /// <summary>
        /// The checks run in the order base, content rephrase, type. The first failing check
        /// decides the result, and the later checks are not run.
        /// </summary>
        protected override bool ValidateData()
        {
            // Maybe base class has a problem.
            if (!base.ValidateData())
            {
                return false;
            }

            // Missing or inappropriate selection of a content rephrase?
            if (!this.itpkContentRephrase.ValidatePicker("Content Rephrase", false))
            {
                return false;
            }

            // Missing or inappropriate selection of the type?
            if (!this.wecbType.ValidateListControl("Type", false))
            {
                return false;
            }
                
            return (true);
        }
   }
}
