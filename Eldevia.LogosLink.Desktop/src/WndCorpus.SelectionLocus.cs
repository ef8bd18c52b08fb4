/*
 * Adds to the partial WndCorpus window class a private byte-sized enumeration that names four
 * loci: Unknown, Tree, List and Page.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using System.Collections.Generic;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LanguageProfiler.Engine;

namespace Eldevia.LogosLink.Desktop;


internal partial class WndCorpus : WndDataset
{
    /// <summary>
    /// Unknown is listed first, so it holds the value 0, and any field of this type that is never
    /// assigned reads as Unknown.
    /// </summary>
    private enum SelectionLocus : byte { Unknown, Tree, List, Page }

}
