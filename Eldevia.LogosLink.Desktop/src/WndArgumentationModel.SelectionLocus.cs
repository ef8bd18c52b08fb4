/*
 * Nests in the partial window class a byte-sized enum whose members name Tree, Page and Diagram,
 * plus an Unknown fallback.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;
using System.IO.Compression;
using System.Text.Json;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
   internal partial class WndArgumentationModel : WndDataset
   {
      private enum SelectionLocus : byte
      {
         /// <summary>
         /// Unknown is zero, so a field of this enum left at its default value reads as Unknown.
         /// </summary>
         Unknown = 0,
         Tree,
         Page,
         Diagram
      }
   }
}
