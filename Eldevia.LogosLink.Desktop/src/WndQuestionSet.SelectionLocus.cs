/*
 * Declares a private byte-backed enum, nested in the partial WndQuestionSet class, that names
 * three selection loci: unknown, tree and page.
 */
using System.Text.Json.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.Desktop.Settings;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndQuestionSet : WndDataset
{
    private enum SelectionLocus : byte
    {
        /// <summary>
        /// Unknown has value 0, so it is what a field of this type holds until assigned.
        /// </summary>
        Unknown,
        Tree,
        Page
    }
}
