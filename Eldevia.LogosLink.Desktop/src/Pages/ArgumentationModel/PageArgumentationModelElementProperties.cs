/*
 * Base page for argumentation model element properties. SetUp stores the model before running the
 * generic element setup. Element forwards to ArgumentationModelElement, which derived pages must
 * override.
 */
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageArgumentationModelElementProperties : PageElementProperties
    {
        public PageArgumentationModelElementProperties()
        {
            InitializeComponent();
        }

        protected void SetUp(LoadedArgumentationModel larm, ArgumentationModelElement arme)
        {
            // The model is stored before SetUp(arme) so that any overrides reached during that
            // call can already use m_larm.
            m_larm = larm;
            SetUp(arme);
        }

        /// <summary>
        /// Throws unless a derived page overrides it, so Element on this class alone fails.
        /// </summary>
        protected internal virtual ArgumentationModelElement ArgumentationModelElement => throw ExceptionUtils.NewNotImplementedException_Derived();

        protected internal override Element Element => ArgumentationModelElement;

        // PRIVATE

        protected internal override void ShowData()
        {
            base.ShowData();
        }
    }
}
