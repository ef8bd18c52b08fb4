using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.Basics.DataProcessing;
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
    // Dialog "New Arguing": concrete case of abstract DlgNewTransitionAnchoredIllocutionaryForce; adds a content inference and a type.

    internal partial class DlgNewArguing : DlgNewTransitionAnchoredIllocutionaryForce
    {
        public DlgNewArguing()
        {
            InitializeComponent();
        }


        internal void SetUp(LoadedArgumentationModel larm, Eldevia.LogosLink.ArgumentationEngine.Transition traAnchor, Eldevia.LogosLink.ArgumentationEngine.Inference? infContent)
        {
            base.SetUp(larm, traAnchor);
            // Only inferences without an incoming illocutionary force are offered, so one already
            // carrying a force cannot be chosen.
            this.itpkContentInference.SetUp(larm, false, larm.ArgumentationModel.Inferences.Where<Eldevia.LogosLink.ArgumentationEngine.Inference>(inf => inf.IncomingIllocutionaryForce == null), infContent);
            if (infContent == null)
            {
                // Without a preset, the first offered inference is preselected; with none offered
                // the picker stays empty.
                this.itpkContentInference.SelectedItem = this.itpkContentInference.Items.FirstOrDefault();
            }
            this.wecbType.SetUp<Eldevia.LogosLink.ArgumentationEngine.ArguingType>(Eldevia.LogosLink.ArgumentationEngine.BetterEnums.ArguingTypeEnum, Resources.DK_ar_ArguingType);
            // Only a preset inference is inspected; one preselected from the list still starts as
            // Factual.
            if (infContent != null)
            { 
                // Premises plus conclusion are scanned, e.g. premises P1, P2 and conclusion C give
                // Counterfactual if any of the three has an ironic Asserting as its incoming force.
                if ((infContent.Premises.Concat(infContent.Conclusion.ToSingletonList<Proposition>())).Any(prop => (prop.IncomingIllocutionaryForce is Asserting) && (prop.IncomingIllocutionaryForce as Asserting).IsIronic == true))
                {
                    this.wecbType.SelectedEnumItem = Eldevia.LogosLink.ArgumentationEngine.ArguingType.Counterfactual;
                    // Returning here keeps the Factual default below from overwriting Counterfactual.
                    return;
                }
            }
            this.wecbType.SelectedEnumItem = Eldevia.LogosLink.ArgumentationEngine.ArguingType.Factual;
        }


        internal Eldevia.LogosLink.ArgumentationEngine.Inference? Data_ContentInference
        {
            // Hard cast: null passes through, another item type would throw InvalidCastException.
            get { return ((Eldevia.LogosLink.ArgumentationEngine.Inference?)(this.itpkContentInference.SelectedItem)); }
        }


        internal Eldevia.LogosLink.ArgumentationEngine.ArguingType Data_Type
        {
            get { return ((Eldevia.LogosLink.ArgumentationEngine.ArguingType)(this.wecbType.SelectedEnumItem)); }
        }


        protected override bool ValidateData()
        {
            // Maybe base class has a problem.
            if (!base.ValidateData())
            {
                return false;
            }

            // Missing or inappropriate selection of a content inference?
            if (!this.itpkContentInference.ValidatePicker("Content Inference", false))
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
