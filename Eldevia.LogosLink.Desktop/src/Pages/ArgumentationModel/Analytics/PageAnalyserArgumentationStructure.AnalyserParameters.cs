/*
 * Gives the base argumentation-model analyser page this page's structure analyser and a one-line
 * summary of its secondary parameter, which is read from the contentiousness exponent control.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    internal partial class PageAnalyserArgumentationStructure : PageAnalyserArgumentationModel
    {
        #region Protected properties

        /// <summary>
        /// Hands the base page the structure analyser that this page keeps in m_ana.
        /// </summary>
        protected override Analyser Analyser
        {
            get
            {
                return m_ana;
            }
        }

        #endregion
        #region Protected methods

        /// <summary>
        /// The control's decimal value is converted to double for DoubleToText, so the summary
        /// shows the setting at the moment of the call.
        /// </summary>
        protected override string GetSecondaryParametersText()
        {
            // The array has one element, so no separator appears; each entry added to it is joined
            // after "; ".
            return string.Join
            (
                "; ",
                [
                    "Contentiousness exponent: " + DataConversion.DoubleToText
                    (
                        System.Convert.ToDouble(nudContentiousnessExponent.Value),
                        2
                    )
                ]
            );
        }
        #endregion
    }
}
