/*
 * Base page for agency-model element properties. SetUp keeps the loaded model in m_laym for
 * derived pages and then hands the element to the general SetUp. Element resolves through
 * AgencyModelElement, whose base getter throws, so each derived page must override it.
 */
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    internal partial class PageAgencyModelElementProperties : PageElementProperties
       {
        protected LoadedAgencyModel m_laym;

        public PageAgencyModelElementProperties()
           {
            InitializeComponent();
            }

        protected void SetUp( LoadedAgencyModel laym, AgencyModelElement ayme )
           {
            m_laym = laym;
            SetUp( ayme );
            }

        protected internal virtual AgencyModelElement AgencyModelElement
           {
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
            }

        protected internal override Element Element
           {
            get { return AgencyModelElement; }
            }
        }
    }
