/*
 * Adapts the generic element-properties page to corpus elements. SetUp stores the loaded corpus
 * and then hands the element to the base page, while Element is routed through CorpusElement,
 * which each derived page must override because its base getter throws.
 */
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageCorpusElementProperties : PageElementProperties
    {
        #region Data members
        protected LoadedCorpus m_lcor;
        #endregion

        public PageCorpusElementProperties() {
            InitializeComponent();
        }

        #region Protected methods

        /// <summary>
        /// The corpus is stored before base.SetUp runs, so it is already set during the base setup.
        /// </summary>
        protected void SetUp(LoadedCorpus lcor, CorpusElement core) {
            m_lcor = lcor;

            base.SetUp(core);
        }

        #endregion

        #region Protected properties

        protected internal virtual CorpusElement CorpusElement {
            get {
                throw ExceptionUtils.NewNotImplementedException_Derived();
            }
        }

        /// <summary>
        /// Every Element read goes through CorpusElement, so a derived page that does not override
        /// it fails here.
        /// </summary>
        protected internal override Element Element {
            get {
                return CorpusElement;
            }
        }

        #endregion
    }
}
