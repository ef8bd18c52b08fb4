/*
 * Edits a Questioning element. SetUp stores it and loads the QuestioningType values into the type
 * box, ShowData selects its Type, and validation writes the chosen type back through
 * UiUtils.SetProperty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;

using Eldevia.LogosLink.ArgumentationEngine;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageQuestioningProperties : PageLocutionAnchoredIllocutionaryForceProperties
    {
        public PageQuestioningProperties()
        {
            this.InitializeComponent();
        }

        internal void SetUp(LoadedArgumentationModel larm,
         Questioning qst)
        {
            // Stored before base.SetUp so the override below returns this element if the base
            // reads it.
            this.Questioning = qst;

            wecbType.SetUp<QuestioningType>(BetterEnums.QuestioningTypeEnum,
             Desktop.Properties.Resources.DK_ar_QuestioningType);

            base.SetUp(larm, qst);
        }

        internal Questioning Questioning
        { get; private set; }



        protected internal override LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce
         => this.Questioning;



        protected internal override void ShowData()
        {
            wecbType.SelectedEnumItem = this.Questioning.Type;

            base.ShowData();
        }



        /// <summary>
        /// When SetProperty returns false, the Validating event is cancelled and focus stays in the
        /// combo box.
        /// </summary>
        private void wecbType_Validating(object sender, CancelEventArgs e)
         => e.Cancel = !UiUtils.SetProperty(this.Questioning, nameof(Questioning.Type),
          wecbType.SelectedEnumItem, nameof(Questioning.Type), wecbType, m_larm,
          base.RaiseElementChanged);
    }
}
