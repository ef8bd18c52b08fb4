/*
 * Builds and restyles the diagram shapes for corpus elements. Each element becomes a fixed-size
 * container holding an icon, a key line and a text line. Each document reference becomes a
 * straight connector with a label. Three font managers supply the fonts for the text, the key and
 * the connector label. MakeFontSmaller and MakeFontLarger only change those managers, so shapes
 * already on the diagram keep their fonts until ReApplyFonts is called for each container and
 * connector. ReApplyFonts finds the text members by the member names they were given at creation.
 */
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Drawing;
using CorpusElement = Eldevia.LogosLink.CorpusEngine.CorpusElement;
using Resources = Eldevia.LogosLink.Desktop.Properties.Resources;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Corpus
{
    internal class CorpusShapeManager : ShapeManager
    {
        #region Fields
        private readonly LoadedCorpus m_lcor;

        /// <summary>
        /// With these sizes a container is 120 by 80: the icon takes the top 32 units, the key band
        /// the next 16 and the text band the last 32.
        /// </summary>
        internal static readonly SizeF IconSize = new SizeF(32, 32);
        internal static readonly float KeyHeight = 16;
        internal static readonly float TextHeight = 32;
        internal static readonly SizeF ImageSize = new SizeF(120, IconSize.Height + KeyHeight + TextHeight);

        /// <summary>
        /// These names tag the parts of each container at creation and are matched again in
        /// ReApplyFonts, so both sides rely on the same constants.
        /// </summary>
        private const string km_strMemberShapeName_Icon = "Icon";
        private const string km_strMemberShapeName_Key = "Key";
        private const string km_strMemberShapeName_Text = "Text";

        internal const string ContainerType_Common = "Common";
        /// <summary>
        /// ReApplyFonts for connectors accepts only this type and throws for any other.
        /// </summary>
        internal const string ConnectorType_DocumentReference = "DR";

        private readonly FontManager m_fntmanPrimary;
        private readonly FontManager m_fntmanSecondary;
        private readonly FontManager m_fntmanDocumentReference;
        #endregion

        #region Color
        private static readonly Color ms_coImageLink = Color.DarkSlateGray;
        private static readonly Color ms_coDocumentReferenceArrow = Color.DarkRed;
        private static readonly Color ms_coShapeBackground = Color.Transparent;
        private static readonly Color ms_coImageTextPrimary = Color.Black;
        private static readonly Color ms_coImageTextSecondary = Color.FromArgb(24, 40, 40);
        private static readonly Color ms_coConnectorText = Color.FromArgb(16, 16, 16);
        #endregion

        #region Lifecycle
        internal CorpusShapeManager(LoadedCorpus lcor)
        {
            m_lcor = lcor;

            // All three fonts use the system message box family; text starts at 7.5 points, and
            // key and connector labels at 8.
            m_fntmanPrimary = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 7.5f);
            m_fntmanSecondary = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 8);
            m_fntmanDocumentReference = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 8);
        }
        #endregion

        internal override void MakeFontSmaller()
        {
            // Every font is stepped in one call; the new sizes reach existing shapes only through
            // ReApplyFonts.
            m_fntmanPrimary.MakeSmaller();
            m_fntmanSecondary.MakeSmaller();
            m_fntmanDocumentReference.MakeSmaller();
        }

        internal override void MakeFontLarger()
        {
            m_fntmanPrimary.MakeLarger();
            m_fntmanSecondary.MakeLarger();
            m_fntmanDocumentReference.MakeLarger();
        }

        internal void ReApplyFonts(DiagramContainer cont)
        {
            foreach (DiagramItem it in cont.Items)
            {
                // Items with no member info yield null and are skipped; the icon member falls to
                // the default case and is left alone.
                var strMemberInfo = GetDiagramItemMemberInfo(it);

                if (strMemberInfo != null)
                {
                    switch (strMemberInfo)
                    {
                        case km_strMemberShapeName_Key:
                            it.Appearance.Font = m_fntmanSecondary.Font;
                            break;
                        case km_strMemberShapeName_Text:
                            it.Appearance.Font = m_fntmanPrimary.Font;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        internal void ReApplyFonts(DiagramConnector conn)
        {
            // The item type stored when the connector was created picks the font; any type other
            // than the document reference type reaches the throwing arm.
            var itinf = GetDiagramItemInfo(conn);

            conn.Appearance.Font = itinf.ItemType switch
            {
                ConnectorType_DocumentReference => m_fntmanDocumentReference.Font,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedText("connector type", itinf.ItemType),
            };
        }

        internal DiagramContainer CreateFolderItem(Folder fo)
        {
            // The root folder is shown as "(root)"; every other folder is shown by its relative
            // path.
            return CreateElementItem(fo, fo.IsRoot ? "(root)" : fo.RelativePath, Resources.Folder32);
        }

        internal DiagramContainer CreateLabelItem(Label la)
        {
            return CreateElementItem(la, la.Name, Resources.Label32);
        }

        internal DiagramContainer CreateTopicItem(LogosLink.CorpusEngine.Topic to)
        {
            return CreateElementItem(to, to.FullName, Resources.Topic32);
        }

        internal DiagramContainer CreateAuthorItem(LogosLink.CorpusEngine.Author au)
        {
            return CreateElementItem(au, au.FullName, Resources.Author32);
        }

        internal DiagramContainer CreateDocumentItem(LogosLink.CorpusEngine.Document doc)
        {
            return CreateElementItem(doc, doc.Title, Resources.Document32);
        }

        internal DiagramConnector CreateLink(DiagramContainer diFocus, DiagramItem diSecondary)
        {
            // A plain straight link in dark slate gray that, unlike a document reference
            // connector, is given no element or text.
            return CreateSimpleLink(DevExpress.Diagram.Core.ConnectorType.Straight, diFocus, diSecondary, ms_coImageLink);
        }

        internal DiagramConnector CreateDocumentReferenceItem(DocumentReference dr, DiagramContainer contSource, DiagramContainer contTarget)
        {
            // The label has two lines, the reference key above its kind list, drawn in the
            // document reference font with a dark red arrow.
            return CreateConnector(ConnectorType_DocumentReference, dr, DevExpress.Diagram.Core.ConnectorType.Straight, contSource, contTarget, m_fntmanDocumentReference.Font, ms_coDocumentReferenceArrow, ms_coConnectorText, dr.Key + Environment.NewLine + dr.KindList);
        }

        private DiagramContainer CreateElementItem(CorpusElement core, string strText, Bitmap bmpIcon)
        {
            // Both colors passed are transparent, so the container draws no visible shape and only
            // its members show.
            var cont = CreateContainer(ContainerType_Common, core, DevExpress.Diagram.Core.BasicShapes.Rectangle, ImageSize, Color.Transparent, ms_coShapeBackground);

            // Icon centered horizontally: x = (120 - 32) / 2 = 44, y = 0.
            CreateMemberIcon(cont, km_strMemberShapeName_Icon, new PointFloat((ImageSize.Width - IconSize.Width) / 2, 0), IconSize, bmpIcon);
            // Key band just under the icon at y = 32, full width, 16 high, in the secondary font
            // and centered vertically.
            CreateMemberShape(cont, km_strMemberShapeName_Key, new PointFloat(0, IconSize.Height), new SizeF(ImageSize.Width, KeyHeight), m_fntmanSecondary.Font, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, ms_coImageTextSecondary, core.Key);
            // Text band at y = 32 + 16 = 48, 32 high, in the primary font and aligned to the top
            // of the band.
            CreateMemberShape(cont, km_strMemberShapeName_Text, new PointFloat(0, IconSize.Height + KeyHeight), new SizeF(ImageSize.Width, TextHeight), m_fntmanPrimary.Font, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, ms_coImageTextPrimary, strText);

            return cont;
        }
    }
}
