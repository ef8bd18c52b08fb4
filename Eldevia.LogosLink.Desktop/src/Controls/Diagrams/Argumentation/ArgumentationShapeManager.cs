/*
 * Builds and restyles the diagram items that draw an argumentation model. Locutions, propositions,
 * transitions, inferences, conflicts and rephrases become tagged containers. Each container holds
 * two named member shapes: a key strip at the top left and a content area below it. Transitions
 * and argument relations get plain straight arrows, and illocutionary forces get labelled, tagged
 * connectors. Five font managers hold the current fonts, and PreComputeParameters turns the key
 * fonts into the key text heights that the Create methods use for sizing. After a font change,
 * MakeFontSmaller or MakeFontLarger must be followed by ReApplyFonts on existing items, which only
 * swaps fonts and never resizes, while ReApplyHighlights switches text and background colours
 * independently of fonts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Settings;
using BetterEnums = Eldevia.LogosLink.ArgumentationEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation
{
    /// <summary>
    /// Manages diagram shapes (background and border colours, font sizes and colours, etc.)
    /// in a diagram that represents an argumentation model of an argumentation.
    /// </summary>
    internal class ArgumentationShapeManager : ShapeManager
    {
        // large box kinds: locution, proposition
        internal static readonly SizeF LargeBoxSize = new SizeF( 140, 70 );

        // small box kinds: transition, inference, conflict, rephrase
        internal static readonly SizeF SmallBoxSize = new SizeF( 80, 35 );

        // containers
        internal const string ContainerType_Large = "Large";             // locution, proposition
        /// <summary>
        /// The two container tags are passed to CreateContainer as the item type and read back by
        /// ReApplyFonts to choose between the large and small font pairs. A container carrying any
        /// other tag makes ReApplyFonts throw.
        /// </summary>
        internal const string ContainerType_Small = "Small";             // transition, inference, conflict, rephrase

        // a connector represents an illocutionary force (represented by an arrow)
        internal const string ConnectorType_IllocutionaryForce = "IF";   // asserting, questioning, challenging, etc.

        // keys of cached shapes that represent either "core" members in a container
        private const string km_strMemberShapeName_Key = "Key";
        /// <summary>
        /// Member names label the child shapes of a container so that ReApplyFonts can tell key
        /// from content and ReApplyHighlights can fetch the content shape through GetMemberShape.
        /// </summary>
        private const string km_strMemberShapeName_Content = "Content";

        // ratios of key width to whole container width
        private static readonly float ms_fLargeKeyWidthRatio = 0.35f;
        /// <summary>
        /// Key strip widths follow from these ratios: 140 * 0.35 = 49 for large boxes and 80 * 0.5
        /// = 40 for small boxes, while the content shape always spans the full box width.
        /// </summary>
        private static readonly float ms_fSmallKeyWidthRatio = 0.5f;

        // font managers (manage changes of font sizes and properties)
        private readonly FontManager m_fntmanLargeBoxContent;
        private readonly FontManager m_fntmanLargeBoxKey;
        /// <summary>
        /// Each box size has its own key and content managers, so key text can be smaller than
        /// content text. The key managers also drive the key strip height through
        /// PreComputeParameters.
        /// </summary>
        private readonly FontManager m_fntmanSmallBoxContent;
        private readonly FontManager m_fntmanSmallBoxKey;
        /// <summary>
        /// One manager serves the labels of every illocutionary force connector, because they all
        /// share the single IF tag.
        /// </summary>
        private readonly FontManager m_fntmanIllocutionaryForce;

        private readonly LoadedArgumentationModel m_larm;

        // colours of shapes and text (they encode information and we have lots of them, hence they should be standardised)

        // containers' borders
        private static readonly Color ms_coLocutionBorder = Color.Black;
        private static readonly Color ms_coTransitionBorder = Color.Black;
        /// <summary>
        /// Propositions share the dark red border with inferences, conflicts and rephrases, while
        /// locutions and transitions are black, so border colour groups the boxes into these two
        /// sets.
        /// </summary>
        private static readonly Color ms_coPropositionBorder = Color.DarkRed;
        private static readonly Color ms_coArgumentRelationBorder = Color.DarkRed;

        // connectors' arrows
        private static readonly Color ms_coTransitionArrow = Color.Black;
        private static readonly Color ms_coArgumentRelationArrow = Color.DarkRed;
        /// <summary>
        /// Only illocutionary force connectors are blue; transition arrows are black and argument
        /// relation arrows dark red.
        /// </summary>
        private static readonly Color ms_coIllocutionaryForceArrow = Color.Blue;

        // containers' backgrounds
        private static readonly Color ms_coShapeBackground = Color.White;

        // shapes' text
        private static readonly Color ms_coBoxTextContent = Color.Black;
        private static readonly Color ms_coBoxTextKey = Color.DarkSlateGray;
        /// <summary>
        /// Besides labelling new connectors, this near-black is the colour ReApplyHighlights
        /// restores on a connector when no highlight is shown.
        /// </summary>
        private static readonly Color ms_coConnectorText = Color.FromArgb( 16, 16, 16 );

        // non-static fields
        private int m_iLargeBoxKeyTextHeight;
        /// <summary>
        /// Pixel heights of one line of key text, written only by PreComputeParameters and read by
        /// every Create method that builds a container. They become stale whenever a font manager
        /// changes and PreComputeParameters is not rerun.
        /// </summary>
        private int m_iSmallBoxKeyTextHeight;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="larm">larm</param>
        internal ArgumentationShapeManager( LoadedArgumentationModel larm ) : base()
        {
            m_larm = larm;

            // All five fonts take the family of the system message box font. Starting sizes in
            // points are 8.5 and 7.5 for large content and key, 7 and 6.5 for small content and
            // key, and 6.5 for connector labels.
            m_fntmanLargeBoxContent = new FontManager( SystemFonts.MessageBoxFont.FontFamily.Name, 8.5f, FontStyle.Regular );
            m_fntmanLargeBoxKey = new FontManager( SystemFonts.MessageBoxFont.FontFamily.Name, 7.5f, FontStyle.Regular );
            m_fntmanSmallBoxContent = new FontManager( SystemFonts.MessageBoxFont.FontFamily.Name, 7f, FontStyle.Regular );
            m_fntmanSmallBoxKey = new FontManager( SystemFonts.MessageBoxFont.FontFamily.Name, 6.5f, FontStyle.Regular );
            m_fntmanIllocutionaryForce = new FontManager( SystemFonts.MessageBoxFont.FontFamily.Name, 6.5f, FontStyle.Regular );

            // This must run after the font managers exist, because it measures their fonts.
            // Without it both key heights stay 0, Math.Min(0, 35) gives a key strip of height 0,
            // and the content shape fills the whole box.
            PreComputeParameters();
        }

        /// <summary>
        /// Make the font size smaller.
        /// </summary>
        internal override void MakeFontSmaller()
        {
            // All five managers shrink together, so the size relations between key, content and
            // connector text are kept; the step size is decided inside FontManager.
            m_fntmanLargeBoxContent.MakeSmaller();
            m_fntmanLargeBoxKey.MakeSmaller();
            m_fntmanSmallBoxContent.MakeSmaller();
            m_fntmanSmallBoxKey.MakeSmaller();
            m_fntmanIllocutionaryForce.MakeSmaller();

            // The new key heights only affect containers created from now on. Existing containers
            // keep their member sizes and receive the smaller fonts only when ReApplyFonts is
            // called on them.
            PreComputeParameters();
        }

        /// <summary>
        /// Make the font size larger.
        /// </summary>
        internal override void MakeFontLarger()
        {
            // Mirrors MakeFontSmaller: all five managers grow together.
            m_fntmanLargeBoxContent.MakeLarger();
            m_fntmanLargeBoxKey.MakeLarger();
            m_fntmanSmallBoxContent.MakeLarger();
            m_fntmanSmallBoxKey.MakeLarger();
            m_fntmanIllocutionaryForce.MakeLarger();

            // As with shrinking, only later Create calls see the new key heights, so larger key
            // text in an existing container may not fit its older strip.
            PreComputeParameters();
        }

        /// <summary>
        /// Reapply fonts to a container (already applied to a shape once).
        /// </summary>
        /// <param name="diaContainer">diaContainer</param>
        internal void ReApplyFonts( DiagramContainer diaContainer )
        {
            // The tag stored on the container by CreateContainer picks the font pair. Large and
            // small containers are handled identically apart from which managers supply the fonts.
            DiagramItemInfo info = GetDiagramItemInfo( diaContainer );
            switch( info.ItemType )
            {
                case ContainerType_Large:
                {
                    // Every child is examined. Children without a member name (null) or with a
                    // name other than Key or Content are left with their current font.
                    foreach( DiagramItem shape in diaContainer.Items )
                    {
                        string strMemberType = GetDiagramItemMemberInfo( shape );
                        if( strMemberType != null )
                        {
                            switch( strMemberType )
                            {
                                // The current Font of the manager is assigned at call time, so
                                // calling this after MakeFontSmaller or MakeFontLarger is what
                                // updates an existing box.
                                case km_strMemberShapeName_Key: shape.Appearance.Font = m_fntmanLargeBoxKey.Font; break;
                                case km_strMemberShapeName_Content: shape.Appearance.Font = m_fntmanLargeBoxContent.Font; break;
                                default: break;
                            }
                        }
                    }
                    break;
                }
                case ContainerType_Small:
                {
                    // Same walk as for large containers, but with the small box managers.
                    foreach( DiagramItem shape in diaContainer.Items )
                    {
                        string strMemberType = GetDiagramItemMemberInfo( shape );
                        if( strMemberType != null )
                        {
                            switch( strMemberType )
                            {
                                case km_strMemberShapeName_Key: shape.Appearance.Font = m_fntmanSmallBoxKey.Font; break;
                                case km_strMemberShapeName_Content: shape.Appearance.Font = m_fntmanSmallBoxContent.Font; break;
                                default: break;
                            }
                        }
                    }
                    break;
                }
                // Any tag other than Large or Small throws the exception built by ExceptionUtils
                // from the unexpected text, so only containers from CreateContainer with one of
                // the two tags can be passed here.
                default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedText( "container type", info.ItemType );
            }
        }

        /// <summary>
        /// Reapply fonts to a connector (already applied to a shape once).
        /// </summary>
        /// <param name="diaConnector">diaConnector</param>
        internal void ReApplyFonts( DiagramConnector diaConnector )
        {
            DiagramItemInfo info = GetDiagramItemInfo( diaConnector );
            // Only connectors tagged IF are accepted; a connector with any other tag throws
            // instead of keeping its font.
            diaConnector.Appearance.Font = info.ItemType switch
            {
                ConnectorType_IllocutionaryForce => m_fntmanIllocutionaryForce.Font,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedText( "connector type", info.ItemType )
            };
        }

        /// <summary>
        /// Re-apply highlights after clicking on highlight button.
        /// </summary>
        /// <param name="bVisible">highlighting on or off</param>
        /// <param name="diaContainer">diaContainer</param>
        internal static void ReApplyHighlights( bool bVisible, DiagramContainer diaContainer )
        {
            // Static because it uses only the fixed colours of this class and the highlight chosen
            // by UiUtils, with no font state.
            Highlight<ArgumentationModelElementKind> highlight = null;
            // When bVisible is false the element is not looked up at all and highlight stays null,
            // so the defaults below are restored.
            if( bVisible )
            {
                DiagramItemInfo diaItemInfo = GetDiagramItemInfo( diaContainer );
                // The element stored on the container is cast to ArgumentationModelElement before
                // lookup. A null result means no highlight applies and is handled exactly like
                // highlighting switched off.
                highlight = UiUtils.GetApplicableHighlight( (ArgumentationModelElement)diaItemInfo.Element );
            }

            // get shape that represents textual content
            DiagramShape diaShapeContent = GetMemberShape( diaContainer, km_strMemberShapeName_Content );

            // Only the content text colour and the container background change; the key text keeps
            // ms_coBoxTextKey and the border keeps the colour set at creation.
            if( highlight == null )
            {
                diaShapeContent.Appearance.ForeColor = ms_coBoxTextContent;
                diaContainer.Appearance.BackColor = ms_coShapeBackground;
            }
            else
            {
                diaShapeContent.Appearance.ForeColor = highlight.TextColour;
                // The highlight background fills the whole container, behind both key and content.
                diaContainer.Appearance.BackColor = highlight.BackgroundColour;
            }
        }

        /// <summary>
        /// Re-apply highlights after clicking on highlight button.
        /// </summary>
        /// <param name="bVisible">highlighting on or off</param>
        /// <param name="diaConnector">diaConnector</param>
        internal static void ReApplyHighlights( bool bVisible, DiagramConnector diaConnector )
        {
            // Same decision as the container overload, but only the label colour of the connector
            // changes; its line colour stays as created.
            Highlight<ArgumentationModelElementKind> highlight = null;
            if( bVisible )
            {
                DiagramItemInfo diaItemInfo = GetDiagramItemInfo( diaConnector );
                highlight = UiUtils.GetApplicableHighlight( (ArgumentationModelElement)diaItemInfo.Element );
            }

            if( highlight == null )
            {
                diaConnector.Appearance.ForeColor = ms_coConnectorText;
            }
            else
            {
                diaConnector.Appearance.ForeColor = highlight.TextColour;
            }
        }

        /// <summary>
        /// Creates container shape that represents a locution.
        /// </summary>
        /// <param name="loc">loc</param>
        /// <returns>DiagramContainer</returns>
        internal DiagramContainer CreateLocutionShape( Locution loc )
        {
            // A large rectangle with a black border, tagged Large and linked to the locution. Its
            // two members below are laid out from the top left corner.
            DiagramContainer diaContLocution = CreateContainer( ContainerType_Large, loc, BasicShapes.Rectangle, LargeBoxSize, ms_coLocutionBorder, ms_coShapeBackground );

            // The key strip is 140 * 0.35 = 49 wide. Its height is the measured key text height
            // capped at half the container height: a measured 15 gives 15, and a measured 40 is
            // capped at 70 / 2 = 35.
            DiagramShape diaShapeKey = CreateMemberShape( diaContLocution,
                                                          km_strMemberShapeName_Key,
                                                          new PointFloat( 0, 0 ),
                                                          new SizeF( LargeBoxSize.Width * ms_fLargeKeyWidthRatio, Math.Min( m_iLargeBoxKeyTextHeight, diaContLocution.Size.Height / 2.0f ) ),
                                                          m_fntmanLargeBoxKey.Font,
                                                          HorzAlignment.Near,
                                                          VertAlignment.Center,
                                                          ms_coBoxTextKey,
                                                          loc.Key );

            // Content starts right below the key and takes the full width and the remaining
            // height. With a key height of 15 it sits at y = 15 and is 140 by 55. Reading
            // diaShapeKey.Size.Height keeps the two stacked without gap or overlap.
            CreateMemberShape( diaContLocution,
                               km_strMemberShapeName_Content,
                               new PointFloat( 0, diaShapeKey.Size.Height ),
                               new SizeF( LargeBoxSize.Width, diaContLocution.Size.Height - diaShapeKey.Size.Height ),
                               m_fntmanLargeBoxContent.Font,
                               HorzAlignment.Center,
                               VertAlignment.Center,
                               ms_coBoxTextContent,
                               loc.Content );

            return diaContLocution;
        }

        /// <summary>
        /// Creates container shape that represents a transition.
        /// </summary>
        /// <param name="tra">tra</param>
        /// <returns>DiagramContainer</returns>
        internal DiagramContainer CreateTransitionShape( Transition tra )
        {
            // Same layout as the locution, but in the 80 by 35 small box, tagged Small, with a
            // black border.
            DiagramContainer diaContTransition = CreateContainer( ContainerType_Small, tra, BasicShapes.Rectangle, SmallBoxSize, ms_coTransitionBorder, ms_coShapeBackground );

            // The key is 80 * 0.5 = 40 wide and its height is capped at 35 / 2 = 17.5. A measured
            // height of 20 therefore yields 17.5, leaving 17.5 for the content.
            DiagramShape diaShapeKey = CreateMemberShape( diaContTransition,
                                                          km_strMemberShapeName_Key,
                                                          new PointFloat( 0, 0 ),
                                                          new SizeF( SmallBoxSize.Width * ms_fSmallKeyWidthRatio, Math.Min( m_iSmallBoxKeyTextHeight, diaContTransition.Size.Height / 2.0f ) ),
                                                          m_fntmanSmallBoxKey.Font,
                                                          HorzAlignment.Near,
                                                          VertAlignment.Center,
                                                          ms_coBoxTextKey,
                                                          tra.Key );

            // Instead of free text, the content shows the display text found in
            // TransitionTypeEnum.AllItems for the type of the transition.
            CreateMemberShape( diaContTransition,
                               km_strMemberShapeName_Content,
                               new PointFloat( 0, diaShapeKey.Size.Height ),
                               new SizeF( SmallBoxSize.Width, diaContTransition.Size.Height - diaShapeKey.Size.Height ),
                               m_fntmanSmallBoxContent.Font,
                               HorzAlignment.Center,
                               VertAlignment.Center,
                               ms_coBoxTextContent,
                               BetterEnums.TransitionTypeEnum.AllItems[tra.Type].Text );
            return diaContTransition;
        }

        /// <summary>
        /// Creates primary arrow for transitions.
        /// </summary>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateTransitionPrimaryArrow( DiagramItem diSource, DiagramItem diTarget )
        {
            // A primary transition arrow is a straight black line of width 1 with a filled 90
            // degree head. It is created without tag, element, font or label text.
            return new DiagramConnector( ConnectorType.Straight, diSource, diTarget ) { EndArrow = ArrowDescriptions.Filled90, Appearance = { BorderColor = ms_coTransitionArrow, BorderSize = 1 } };
        }

        /// <summary>
        /// Creates secondary arrow for transitions.
        /// </summary>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateTransitionSecondaryArrow( DiagramItem diSource, DiagramItem diTarget )
        {
            // Differs from the primary transition arrow only in its filled fletch head.
            return new DiagramConnector( ConnectorType.Straight, diSource, diTarget ) { EndArrow = ArrowDescriptions.FilledFletch, Appearance = { BorderColor = ms_coTransitionArrow, BorderSize = 1 } };
        }

        /// <summary>
        /// Creates container shape that represents a proposition.
        /// </summary>
        /// <param name="prop">prop</param>
        /// <returns>DiagramContainer</returns>
        internal DiagramContainer CreatePropositionShape( Proposition prop )
        {
            // The only differences from a locution box are the rounded corners and the dark red
            // border; tag, sizes, fonts and member layout are the same.
            DiagramContainer diaContProposition = CreateContainer( ContainerType_Large, prop, BasicShapes.RoundedRectangle, LargeBoxSize, ms_coPropositionBorder, ms_coShapeBackground );

            // Key sizing is the same as for locutions: 49 wide, height min(measured, half the
            // container height).
            DiagramShape diaShapeKey = CreateMemberShape( diaContProposition,
                                                          km_strMemberShapeName_Key,
                                                          new PointFloat( 0, 0 ),
                                                          new SizeF( LargeBoxSize.Width * ms_fLargeKeyWidthRatio, Math.Min( m_iLargeBoxKeyTextHeight, diaContProposition.Size.Height / 2.0f ) ),
                                                          m_fntmanLargeBoxKey.Font,
                                                          HorzAlignment.Near,
                                                          VertAlignment.Center,
                                                          ms_coBoxTextKey,
                                                          prop.Key );

            // The content is the free text of the proposition, shown centred under the key.
            CreateMemberShape( diaContProposition,
                               km_strMemberShapeName_Content,
                               new PointFloat( 0, diaShapeKey.Size.Height ),
                               new SizeF( LargeBoxSize.Width, diaContProposition.Size.Height - diaShapeKey.Size.Height ),
                               m_fntmanLargeBoxContent.Font,
                               HorzAlignment.Center,
                               VertAlignment.Center,
                               ms_coBoxTextContent,
                               prop.Content );
            return diaContProposition;
        }

        /// <summary>
        /// Creates container that represents an inference.
        /// </summary>
        /// <param name="inf">inf</param>
        /// <returns>DiagramContainer</returns>
        internal DiagramContainer CreateInferenceShape( Inference inf )
        {
            // Same small layout as a transition, but with the dark red argument relation border.
            DiagramContainer diaContInference = CreateContainer( ContainerType_Small, inf, BasicShapes.Rectangle, SmallBoxSize, ms_coArgumentRelationBorder, ms_coShapeBackground );

            DiagramShape diaShapeKey = CreateMemberShape( diaContInference,
                                                          km_strMemberShapeName_Key,
                                                          new PointFloat( 0, 0 ),
                                                          new SizeF( SmallBoxSize.Width * ms_fSmallKeyWidthRatio, Math.Min( m_iSmallBoxKeyTextHeight, diaContInference.Size.Height / 2.0f ) ),
                                                          m_fntmanSmallBoxKey.Font,
                                                          HorzAlignment.Near,
                                                          VertAlignment.Center,
                                                          ms_coBoxTextKey,
                                                          inf.Key );

            // The content is the display text for the inference type, looked up in
            // InferenceTypeEnum.AllItems.
            CreateMemberShape( diaContInference,
                               km_strMemberShapeName_Content,
                               new PointFloat( 0, diaShapeKey.Size.Height ),
                               new SizeF( SmallBoxSize.Width, diaContInference.Size.Height - diaShapeKey.Size.Height ),
                               m_fntmanSmallBoxContent.Font,
                               HorzAlignment.Center,
                               VertAlignment.Center,
                               ms_coBoxTextContent,
                               BetterEnums.InferenceTypeEnum.AllItems[inf.Type].Text );
            return diaContInference;
        }

        /// <summary>
        /// Creates container that represents an conflict.
        /// </summary>
        /// <param name="cfl">cfl</param>
        /// <returns>DiagramContainer</returns>
        internal DiagramContainer CreateConflictShape( Conflict cfl )
        {
            // A small dark red box like the inference box.
            DiagramContainer diaContConflict = CreateContainer( ContainerType_Small, cfl, BasicShapes.Rectangle, SmallBoxSize, ms_coArgumentRelationBorder, ms_coShapeBackground );

            DiagramShape diaShapeKey = CreateMemberShape( diaContConflict,
                                                          km_strMemberShapeName_Key,
                                                          new PointFloat( 0, 0 ),
                                                          new SizeF( SmallBoxSize.Width * ms_fSmallKeyWidthRatio, Math.Min( m_iSmallBoxKeyTextHeight, diaContConflict.Size.Height / 2.0f ) ),
                                                          m_fntmanSmallBoxKey.Font,
                                                          HorzAlignment.Near,
                                                          VertAlignment.Center,
                                                          ms_coBoxTextKey,
                                                          cfl.Key );

            // Conflicts have no type text. The content member is still created, with an empty
            // string, so ReApplyFonts and ReApplyHighlights find the same two members as in every
            // other container.
            CreateMemberShape( diaContConflict,
                               km_strMemberShapeName_Content,
                               new PointFloat( 0, diaShapeKey.Size.Height ),
                               new SizeF( SmallBoxSize.Width, diaContConflict.Size.Height - diaShapeKey.Size.Height ),
                               m_fntmanSmallBoxContent.Font,
                               HorzAlignment.Center,
                               VertAlignment.Center,
                               ms_coBoxTextContent,
                               string.Empty );
            return diaContConflict;
        }

        /// <summary>
        /// Creates container that represents a rephrase.
        /// </summary>
        /// <param name="rph">rph</param>
        /// <returns>DiagramContainer</returns>
        internal DiagramContainer CreateRephraseShape( Rephrase rph )
        {
            // A small dark red box like the inference and conflict boxes.
            DiagramContainer diaContRephrase = CreateContainer( ContainerType_Small, rph, BasicShapes.Rectangle, SmallBoxSize, ms_coArgumentRelationBorder, ms_coShapeBackground );

            DiagramShape diaShapeKey = CreateMemberShape( diaContRephrase,
                                                          km_strMemberShapeName_Key,
                                                          new PointFloat( 0, 0 ),
                                                          new SizeF( SmallBoxSize.Width * ms_fSmallKeyWidthRatio, Math.Min( m_iSmallBoxKeyTextHeight, diaContRephrase.Size.Height / 2.0f ) ),
                                                          m_fntmanSmallBoxKey.Font,
                                                          HorzAlignment.Near,
                                                          VertAlignment.Center,
                                                          ms_coBoxTextKey,
                                                          rph.Key );

            // The content is the display text for the rephrase type, looked up in
            // RephraseTypeEnum.AllItems.
            CreateMemberShape( diaContRephrase,
                               km_strMemberShapeName_Content,
                               new PointFloat( 0, diaShapeKey.Size.Height ),
                               new SizeF( SmallBoxSize.Width, diaContRephrase.Size.Height - diaShapeKey.Size.Height ),
                               m_fntmanSmallBoxContent.Font,
                               HorzAlignment.Center,
                               VertAlignment.Center,
                               ms_coBoxTextContent,
                               BetterEnums.RephraseTypeEnum.AllItems[rph.Type].Text );
            return diaContRephrase;
        }

        /// <summary>
        /// Creates primary arrow for inferences.
        /// </summary>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateInferencePrimaryArrow( DiagramItem diSource, DiagramItem diTarget )
        {
            // All three argument relation primary arrows are dark red, width 1 and straight; only
            // the head tells them apart: an open 90 degree head here.
            return new DiagramConnector( ConnectorType.Straight, diSource, diTarget ) { EndArrow = ArrowDescriptions.Open90, Appearance = { BorderColor = ms_coArgumentRelationArrow, BorderSize = 1 } };
        }

        /// <summary>
        /// Creates primary arrow for conflicts.
        /// </summary>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateConflictPrimaryArrow( DiagramItem diSource, DiagramItem diTarget )
        {
            // A filled square head marks a conflict.
            return new DiagramConnector( ConnectorType.Straight, diSource, diTarget ) { EndArrow = ArrowDescriptions.FilledSquare, Appearance = { BorderColor = ms_coArgumentRelationArrow, BorderSize = 1 } };
        }

        /// <summary>
        /// Creates primary arrow for rephrases.
        /// </summary>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateRephrasePrimaryArrow( DiagramItem diSource, DiagramItem diTarget )
        {
            // A closed dot head marks a rephrase.
            return new DiagramConnector( ConnectorType.Straight, diSource, diTarget ) { EndArrow = ArrowDescriptions.ClosedDot, Appearance = { BorderColor = ms_coArgumentRelationArrow, BorderSize = 1 } };
        }

        /// <summary>
        /// Creates secondary arrow for inferences, conflicts, and rephrases.
        /// </summary>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateArgumentationRelationSecondaryArrow( DiagramItem diSource, DiagramItem diTarget )
        {
            // One secondary arrow serves inferences, conflicts and rephrases. It shares the fletch
            // head of the transition secondary arrow and differs only in its dark red colour.
            return new DiagramConnector( ConnectorType.Straight, diSource, diTarget ) { EndArrow = ArrowDescriptions.FilledFletch, Appearance = { BorderColor = ms_coArgumentRelationArrow, BorderSize = 1 } };
        }

        /// <summary>
        /// Creates arrow that represents an asserting.
        /// </summary>
        /// <param name="ast">ast</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateAssertingArrow( Asserting ast, DiagramItem diSource, DiagramItem diTarget )
        {
            // Flags are appended to the type text in this order. For type text "T" with IsIronic
            // true and IsMetaphorical false the extra text is "T ironic", and with both true it is
            // "T ironic metaphorical".
            return CreateIllocutionaryForceArrowImpl( ast, diSource, diTarget, BetterEnums.AssertingTypeEnum.AllItems[ast.Type].Text + ( ast.IsIronic ? " ironic" : "" ) + ( ast.IsMetaphorical ? " metaphorical" : "" ) );
        }

        /// <summary>
        /// Creates arrow that represents a questioning.
        /// </summary>
        /// <param name="qst">qst</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateQuestioningArrow( Questioning qst, DiagramItem diSource, DiagramItem diTarget )
        {
            // The extra text is only the questioning type text, so the label gets a third line
            // with that text in parentheses.
            return CreateIllocutionaryForceArrowImpl( qst, diSource, diTarget, BetterEnums.QuestioningTypeEnum.AllItems[qst.Type].Text );
        }

        /// <summary>
        /// Creates arrow that represents a challenging.
        /// </summary>
        /// <param name="cha">cha</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateChallengingArrow( Challenging cha, DiagramItem diSource, DiagramItem diTarget )
        {
            // Passing an empty string makes the label two lines, key and kind name, with no
            // bracketed third line.
            return CreateIllocutionaryForceArrowImpl( cha, diSource, diTarget, string.Empty );
        }

        /// <summary>
        /// Creates arrow that represents a popular conceding.
        /// </summary>
        /// <param name="pop">pop</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreatePopularConcedingArrow( PopularConceding pop, DiagramItem diSource, DiagramItem diTarget )
        {
            // Also has no extra text, so the label is two lines.
            return CreateIllocutionaryForceArrowImpl( pop, diSource, diTarget, string.Empty );
        }

        /// <summary>
        /// Creates arrow that represents a directing.
        /// </summary>
        /// <param name="dir">dir</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateDirectingArrow( Directing dir, DiagramItem diSource, DiagramItem diTarget )
        {
            return CreateIllocutionaryForceArrowImpl( dir, diSource, diTarget, string.Empty );
        }

        /// <summary>
        /// Creates arrow that represents a declaring.
        /// </summary>
        /// <param name="dir">dir</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateDeclaringArrow( Declaring dir, DiagramItem diSource, DiagramItem diTarget )
        {
            // Declarings likewise get a two line label.
            return CreateIllocutionaryForceArrowImpl( dir, diSource, diTarget, string.Empty );
        }

        /// <summary>
        /// Creates arrow that represents an arguing.
        /// </summary>
        /// <param name="ar">ar</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateArguingArrow( Arguing ar, DiagramItem diSource, DiagramItem diTarget )
        {
            // The arguing type text becomes the bracketed third line.
            return CreateIllocutionaryForceArrowImpl( ar, diSource, diTarget, BetterEnums.ArguingTypeEnum.AllItems[ar.Type].Text );
        }

        /// <summary>
        /// Creates arrow that represents an agreeing.
        /// </summary>
        /// <param name="ag">ag</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateAgreeingArrow( Agreeing ag, DiagramItem diSource, DiagramItem diTarget )
        {
            // The agreeing type text becomes the bracketed third line.
            return CreateIllocutionaryForceArrowImpl( ag, diSource, diTarget, BetterEnums.AgreeingTypeEnum.AllItems[ag.Type].Text );
        }

        /// <summary>
        /// Creates arrow that represents a disagreeing.
        /// </summary>
        /// <param name="dag">dag</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateDisagreeingArrow( Disagreeing dag, DiagramItem diSource, DiagramItem diTarget )
        {
            // The disagreeing type text becomes the bracketed third line.
            return CreateIllocutionaryForceArrowImpl( dag, diSource, diTarget, BetterEnums.DisagreeingTypeEnum.AllItems[dag.Type].Text );
        }

        /// <summary>
        /// Creates arrow that represents a restating.
        /// </summary>
        /// <param name="ag">ag</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <returns>DiagramConnector</returns>
        internal DiagramConnector CreateRestatingArrow( Restating ag, DiagramItem diSource, DiagramItem diTarget )
        {
            // A two line label with no type text, like challenging.
            return CreateIllocutionaryForceArrowImpl( ag, diSource, diTarget, string.Empty );
        }

        /// <summary>
        /// Creates arrow in all those cases where an illocutionary force is expressed by an utterance.
        /// </summary>
        /// <param name="ifo">ifo</param>
        /// <param name="diSource">diSource</param>
        /// <param name="diTarget">diTarget</param>
        /// <param name="strExtraText">strExtraText</param>
        /// <returns>DiagramConnector</returns>
        private DiagramConnector CreateIllocutionaryForceArrowImpl( IllocutionaryForce ifo, DiagramItem diSource, DiagramItem diTarget, string strExtraText )
        {
            // The label is the key, then the singular display name of the element kind on a second
            // line. A third line "(extra)" is added only when strExtraText is non-empty; for
            // example, extra "T ironic" gives key, kind, "(T ironic)".
            string strText = ifo.Key + Environment.NewLine + UiUtils.ArgumentationModelElementTypeToDisplay( ifo ).Singular + ( strExtraText.Length > 0 ? Environment.NewLine + "(" + strExtraText + ")" : "" );
            // The IF tag and the element stored here are what let ReApplyFonts and
            // ReApplyHighlights restyle this connector later. The line is blue and the label
            // near-black.
            return CreateConnector( ConnectorType_IllocutionaryForce,
                                    ifo,
                                    ConnectorType.Straight,
                                    diSource,
                                    diTarget,
                                    m_fntmanIllocutionaryForce.Font,
                                    ms_coIllocutionaryForceArrow,
                                    ms_coConnectorText,
                                    strText );
        }

        /// <summary>
        /// Pre-computes measurements for all containers and key text box sizes.
        /// </summary>
        private void PreComputeParameters()
        {
            // "Kj" has both a tall capital and a descender, so its measured height covers a full
            // line of the key font. The height is measured in pixels and then used as a diagram
            // size in the Create methods.
            m_iLargeBoxKeyTextHeight = TextRenderer.MeasureText( "Kj", m_fntmanLargeBoxKey.Font ).Height;
            // Recomputed on every font change, because the small key font can change independently
            // of the large one's measured result.
            m_iSmallBoxKeyTextHeight = TextRenderer.MeasureText( "Kj", m_fntmanSmallBoxKey.Font ).Height;
        }

    }
}
