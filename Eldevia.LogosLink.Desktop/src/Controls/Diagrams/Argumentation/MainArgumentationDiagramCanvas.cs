/*
 * Lays out an argumentation model on a DevExpress diagram in two vertical lanes. Propositions and
 * the small inference, rephrase and conflict boxes go in the left lane; locutions and transitions
 * go in the right. ShowData places a container for each model element not yet in
 * m_dicElementContainers, one kind at a time, so that each lookup finds the containers it depends
 * on. It then adds illocutionary-force connectors and appends everything to Items with its arrows.
 * AdjustLayout then resets the lane fields, widens lanes, re-centres the small boxes and staggers
 * overlapping boxes. DuplicateKeyComparer lets overlap grouping sort boxes that share an X.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation {

    /// <summary>
    /// Extends a diagram for an argumentation model,
    /// using DevExpress's XtraDiagram.
    /// </summary>
    public class MainArgumentationDiagramCanvas : ArgumentationDiagramCanvas {

        #region Fields

        /// <summary>
        /// Horizontal separation in pixels between the main lanes.
        /// </summary>
        private int m_iLaneSeparationWidth;

        /// <summary>
        /// Top-left location of the left (propositions) lane.
        /// </summary>
        private PointF m_ptLeftLaneStart;

        /// <summary>
        /// Top-left location of the right (locutions) lane.
        /// </summary>
        private PointF m_ptRightLaneStart;

        /// <summary>
        /// Width of the left (proposition) lane in pixels.
        /// In this lane, propositions are displayed.
        /// </summary>
        private int m_iLeftLaneWidth;

        /// <summary>
        /// Width of the right (locution) lane in pixels.
        /// In this lane, locutions are displayed.
        /// </summary>
        private int m_iRightLaneWidth;

        /// <summary>
        /// Reserved area for the arrow representing an illocutionary force
        /// and the attached dotted line.
        /// </summary>
        private readonly int m_iArrowAreaHeight;

        /// <summary>
        /// Shape separation.
        /// </summary>
        private readonly SizeF m_iMinShapeSeparation;

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a main argumentation diagram canvas.
        /// </summary>
        public MainArgumentationDiagramCanvas() {
            // Fifteen pixels per arrow area; ShowData counts it twice in each row pitch and once
            // as the gap between a small box and the large box it sits against.
            m_iArrowAreaHeight = 15;
            // Width 25 is the horizontal step and margin, and height 15 the vertical step, that
            // AdjustLayout uses when it moves shapes clear of connectors or of each other.
            m_iMinShapeSeparation = new SizeF(25, 15);
            // Must run before ShowData, which reads the lane start points to place every new
            // element.
            InitialiseLayout();
        }

        /// <summary>
        /// Sets up this diagram canvas.
        /// </summary>
        /// <param name="larm"> a loaded argumentation model.
        internal void SetUp(LoadedArgumentationModel larm) {
            // Only forwards to the base class; the lane fields were already set by the
            // constructor.
            base.SetUp(larm);
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Reloads the data from the LogosLink engine.
        /// </summary>
        internal override void ReloadData() {

            // The base reload runs first. The clears that follow matter because ShowData skips
            // every element already in m_dicElementContainers or m_dicElementConnectors, so
            // without them nothing would be laid out again.
            base.ReloadData();

            // Now reload
            m_dicElementContainers.Clear();
            m_dicElementConnectors.Clear();
            // Emptying Items first keeps the earlier shapes from staying alongside the ones
            // ShowData appends.
            Items.Clear();
            ShowData();
        }

        /// <summary>
        /// Updates this diagram canvas with the specified data.
        /// </summary>
        internal override void ShowData() {
        
            // Base work runs before any of the placement below.
            base.ShowData();

            // Holds only the containers created in this call, in the order they were placed. It
            // decides which containers are appended to Items and which elements AdjustLayout
            // widens and re-centres.
            var dicContainers
                = new Dictionary<ArgumentationModelElement, DiagramContainer>();
            // Connectors for illocutionary forces created in this call; they are appended after
            // every container.
            var dicConnectors
                = new Dictionary<ArgumentationModelElement, DiagramConnector>();

            float iX;
            float iY;

            // Locutions come first because transitions locate themselves from locution containers.
            // The Where skips elements already drawn, so a repeated ShowData only adds new ones.
            foreach (var loc in m_larm.ArgumentationModel.Locutions
                .Where(loc => !m_dicElementContainers
                    .ContainsKey(loc))) {
                iX = m_ptRightLaneStart.X;
                // Each locution gets its own row, and the row pitch is one large box, one small
                // box and two arrow areas. For example, index 3 lands two pitches, 2 ×
                // (LargeHeight + SmallHeight + 30), below the top of the right lane; index 1 is
                // the top row.
                iY =
                    m_ptRightLaneStart.Y
                    + (loc.Index - 1)
                    * (ArgumentationShapeManager.LargeBoxSize.Height
                    + ArgumentationShapeManager.SmallBoxSize.Height
                    + 2 * m_iArrowAreaHeight);
                // Later loops look these containers up in m_dicElementContainers rather than
                // dicContainers, so a locution must be recorded there by this call before
                // transitions are placed.
                var contLoc
                    = CreateAndAddLocutionItem(loc);
                contLoc.Position = new PointFloat(iX, iY);
                dicContainers.Add(loc, contLoc);
            }

            foreach (var tra in m_larm.ArgumentationModel.Transitions
                .Where(tra => !m_dicElementContainers
                    .ContainsKey(tra))) {
                // Lazily fetches each final locution's container; a final locution without one
                // throws KeyNotFoundException when Min enumerates the sequence.
                var contsLoc = tra.FinalLocutions.Select(
                    loc => m_dicElementContainers[loc]);
                // Adding half the width difference centres the small transition box on the lane's
                // large boxes.
                iX = m_ptRightLaneStart.X
                    + (ArgumentationShapeManager.LargeBoxSize.Width
                    - ArgumentationShapeManager.SmallBoxSize.Width)
                    / 2;
                // Puts the transition one small box plus one arrow area above the highest of its
                // final locutions, inside the gap the row pitch leaves. With no final locutions,
                // Min throws InvalidOperationException.
                iY = contsLoc.Min(con => con.Position.Y)
                    - ArgumentationShapeManager.SmallBoxSize.Height
                    - m_iArrowAreaHeight;
                var contTra
                    = CreateAndAddTransitionItem(tra);
                contTra.Position = new PointFloat(iX, iY);
                dicContainers.Add(tra, contTra);
            }

            // Propositions are placed before every relation, since relations read the containers
            // of their premises, conclusions or targets.
            foreach (var prop in m_larm.ArgumentationModel.Propositions
                .Where(prop => !m_dicElementContainers
                    .ContainsKey(prop))) {

                iX = m_ptLeftLaneStart.X;
                // A proposition introduced by an illocutionary force takes the row given by the
                // index of that force's AbstractAnchor, using the same pitch as the locution rows.
                if (prop.IncomingIllocutionaryForce != null) {
                    iY =
                        m_ptLeftLaneStart.Y
                        + (prop.IncomingIllocutionaryForce
                            .AbstractAnchor.Index - 1)
                        * (ArgumentationShapeManager.LargeBoxSize.Height
                        + ArgumentationShapeManager.SmallBoxSize.Height
                        + 2 * m_iArrowAreaHeight);
                }
                else {

                    // Rebuilt on each pass and evaluated against m_dicElementContainers, so it
                    // sees propositions from earlier calls and those placed earlier in this loop.
                    var dicPropositionContainers
                        = m_dicElementContainers.Where(
                            kvp => kvp.Key is Proposition);

                    // When no proposition has a container yet, a proposition without an incoming
                    // force starts at the top of the left lane.
                    if (!dicPropositionContainers.Any()) {
                        iY =
                            m_ptLeftLaneStart.Y;
                    }
                    else {
                        // Otherwise it goes one row pitch below the lowest proposition so far,
                        // found by MaxBy on Y. For example, a lowest proposition at Y 0 puts the
                        // new one at LargeHeight + SmallHeight + 30.
                        var kvpPrevious
                            = dicPropositionContainers.MaxBy(
                                kvp => kvp.Value.Position.Y);
                        iY =
                            kvpPrevious.Value.Position.Y
                            + ArgumentationShapeManager.LargeBoxSize.Height
                            + ArgumentationShapeManager.SmallBoxSize.Height
                            + 2 * m_iArrowAreaHeight;
                    }
                }
                var contProp
                    = CreateAndAddPropositionItem(prop);
                contProp.Position = new PointFloat(iX, iY);
                dicContainers.Add(prop, contProp);
            }

            // Each inference needs its conclusion, and any associated transition, to have
            // containers already; a missing one makes the indexer throw KeyNotFoundException.
            foreach (var inf in m_larm.ArgumentationModel.Inferences
                .Where(inf => !m_dicElementContainers
                    .ContainsKey(inf))) {

                DiagramContainer contTra = null;
                // AssociatedTransition is optional; without one, the orientation decides the Y.
                if (inf.AssociatedTransition != null) {
                    contTra = m_dicElementContainers[inf.AssociatedTransition];
                }

                // Lazy: premise containers are only looked up if the Combined case below
                // enumerates this sequence.
                var contsPre = inf.Premises.Select(
                    prop => m_dicElementContainers[prop]);
                var contCon
                    = m_dicElementContainers[inf.Conclusion];

                // Same centring offset as for transitions, but within the left lane.
                iX = m_ptLeftLaneStart.X
                    + (ArgumentationShapeManager.LargeBoxSize.Width
                    - ArgumentationShapeManager.SmallBoxSize.Width)
                    / 2;
                // An inference tied to a transition shares its Y, which aligns the two across the
                // lanes; orientation is then ignored.
                if (contTra != null) {
                    iY = contTra.Position.Y;
                }
                else {
                    // Downstream places the inference above its conclusion, Upstream below it, and Combined
                    // at the mean Y of the conclusion and its premises.
                    switch (inf.Orientation) {
                        case DiscourseOrientation.Downstream:
                            iY = contCon.Position.Y
                                - ArgumentationShapeManager.SmallBoxSize.Height
                                - m_iArrowAreaHeight;
                            break;
                        case DiscourseOrientation.Upstream:
                            iY = contCon.Position.Y
                                + ArgumentationShapeManager.LargeBoxSize.Height
                                + m_iArrowAreaHeight;
                            break;
                        case DiscourseOrientation.Combined:
                            // Example: a conclusion at Y 0 with premises at 100 and 200 gives Y
                            // 100. With no premises, the mean is the conclusion's Y alone.
                            iY = contCon.ToSingletonList()
                                .Concat(contsPre)
                                .Average(con => con.Position.Y);
                            break;
                        default:
                            // Any orientation other than the three handled values stops ShowData
                            // with an exception before the inference is created.
                            throw ExceptionUtils
                                .NewInvalidOperationException_UnexpectedEnum(
                                    "argumentation relation orientation",
                                    inf.Orientation);
                    }
                }

                var contInf
                    = CreateAndAddInferenceItem(inf);
                contInf.Position = new PointFloat(iX, iY);
                dicContainers.Add(inf, contInf);
            }

            // Rephrases need their target, and any associated transition, to have containers
            // already, or the indexer throws.
            foreach (var rph in m_larm.ArgumentationModel.Rephrases
                .Where(rph => !m_dicElementContainers
                    .ContainsKey(rph))) {

                DiagramContainer contTra = null;
                if (rph.AssociatedTransition != null) {
                    contTra = m_dicElementContainers[rph.AssociatedTransition];
                }

                var contTar
                    = m_dicElementContainers[rph.Target];

                iX = m_ptLeftLaneStart.X
                    + (ArgumentationShapeManager.LargeBoxSize.Width
                    - ArgumentationShapeManager.SmallBoxSize.Width)
                    / 2;
                if (contTra != null) {
                    iY = contTra.Position.Y;
                }
                else {
                    // Downstream puts the rephrase above its target, as for a Downstream inference
                    // and its conclusion.
                    switch (rph.Orientation) {
                        case DiscourseOrientation.Downstream:
                            iY = contTar.Position.Y
                                - ArgumentationShapeManager.SmallBoxSize.Height
                                - m_iArrowAreaHeight;
                            break;
                        case DiscourseOrientation.Upstream:
                        // For rephrases, Combined is placed like Upstream, below the target.
                        case DiscourseOrientation.Combined:
                            iY = contTar.Position.Y
                                + ArgumentationShapeManager.LargeBoxSize.Height
                                + m_iArrowAreaHeight;
                            break;
                        default:
                            throw ExceptionUtils
                                .NewInvalidOperationException_UnexpectedEnum(
                                    "argumentation relation orientation",
                                    rph.Orientation);
                    }
                }

                var contRph
                    = CreateAndAddRephraseItem(rph);
                contRph.Position = new PointFloat(iX, iY);
                dicContainers.Add(rph, contRph);
            }

            // Conflicts may target elements, including other conflicts, that only get containers
            // inside this loop, so passes repeat until one adds nothing. A conflict whose target
            // never gets a container stays undrawn instead of throwing.
            var blnFoundNewMapping = true;
            while (blnFoundNewMapping) {
                blnFoundNewMapping = false;
                foreach (var cfl in m_larm.ArgumentationModel.Conflicts
                    .Where(cfl => !m_dicElementContainers
                        .ContainsKey(cfl))) {
                    // Only a conflict whose target already has a container is placed in this pass;
                    // the others wait for a later pass.
                    if (m_dicElementContainers.ContainsKey(cfl.Target)) {

                        DiagramContainer contTra = null;
                        if (cfl.AssociatedTransition != null) {
                            contTra = m_dicElementContainers[
                                cfl.AssociatedTransition];
                        }

                        var contTar
                            = m_dicElementContainers[cfl.Target];

                        iX = m_ptLeftLaneStart.X
                            + (ArgumentationShapeManager.LargeBoxSize.Width
                            - ArgumentationShapeManager.SmallBoxSize.Width)
                            / 2;
                        if (contTra != null) {
                            iY = contTra.Position.Y;
                        }
                        else {
                            switch (cfl.Orientation) {
                                case DiscourseOrientation.Downstream:
                                    iY = contTar.Position.Y
                                        - ArgumentationShapeManager
                                            .SmallBoxSize.Height
                                        - m_iArrowAreaHeight;
                                    break;
                                case DiscourseOrientation.Upstream:
                                // As with rephrases, Combined is placed below the target.
                                case DiscourseOrientation.Combined:
                                    iY = contTar.Position.Y
                                        + ArgumentationShapeManager
                                            .LargeBoxSize.Height
                                        + m_iArrowAreaHeight;
                                    break;
                                default:
                                    throw ExceptionUtils
                                        .NewInvalidOperationException_UnexpectedEnum(
                                            "argumentation relation orientation",
                                            cfl.Orientation);
                            }
                        }

                        var contCfl
                            = CreateAndAddConflictItem(cfl);
                        contCfl.Position = new PointFloat(iX, iY);
                        dicContainers.Add(cfl, contCfl);

                        // Asks for another pass, since a conflict skipped earlier in this pass may
                        // target the one just placed.
                        blnFoundNewMapping = true;
                    }
                }
            }

            // Forces are connectors rather than containers, so they are tracked in
            // m_dicElementConnectors and get no position here.
            foreach (var infc in m_larm.ArgumentationModel.IllocutionaryForces
                .Where(infc => !m_dicElementConnectors
                    .ContainsKey(infc))) {
                var connInfc
                    = CreateAndAddIllocutionaryForce(infc);
                dicConnectors.Add(infc, connInfc);
            }

            // Add element items in chronological order.

            foreach (var kvp in dicContainers) {
                // The element kind decides which arrows follow its container into Items; each
                // container is added before its own arrows.
                switch (kvp.Key) {
                    case Locution loc: {
                            Items.Add(kvp.Value);
                            break;
                        }
                    case Transition tra: {
                            Items.Add(kvp.Value);
                            
                            // Arrows are created only here, after every container of this call
                            // exists and has a position.
                            var connTraSec
                                = CreateTransitionSecondaryArrow(tra);
                            var connsTraPri
                                = CreateTransitionPrimaryArrows(tra);
                            
                            Items.Add(connTraSec);
                            Items.AddRange(connsTraPri.ToArray());
                            
                            break;
                        }
                    case Proposition prop: {
                            Items.Add(kvp.Value);
                            break;
                        }
                    // Inferences, rephrases and conflicts all reach this case, and their secondary
                    // arrows go in before the primary one.
                    case ArgumentationRelation rel: {
                            Items.Add(kvp.Value);

                            var connsRelSec
                                = CreateArgumentationRelationSecondaryArrows(rel);
                            // Chooses the primary arrow by runtime type; an ArgumentationRelation
                            // that is not an inference, conflict or rephrase throws.
                            var connRelPri
                                = (rel is Inference inf)
                                ? (CreateInferencePrimaryArrow(inf))
                                : ((rel is Conflict cfl)
                                    ? (CreateConflictPrimaryArrow(cfl))
                                    : ((rel is Rephrase rph)
                                        ? (CreateRephrasePrimaryArrow(rph))
                                        : throw ExceptionUtils
                                            .NewInvalidOperationException_UnexpectedType(
                                                "argumentation relation", rel)));

                            Items.AddRange(connsRelSec.ToArray());
                            Items.Add(connRelPri);

                            break;
                        }
                }
            }

            // Add illocutionary forces always to the front.

            foreach (var kvp in dicConnectors) {
                Items.Add(kvp.Value);
            }

            // Now adjust layout:
            // -- widen lanes which are not wide enough, 
            // -- and prevent overlapping connectors.
            AdjustLayout(dicContainers.Keys);

            // Reapply current highlights.
            ReApplyHighlights();
        }

        #endregion

        #region Auxiliary methods

        /// <summary>
        /// Initialises the layout.
        /// </summary>
        private void InitialiseLayout() {
            // Both lanes start one large box wide and 100 pixels apart, with the left lane at the
            // origin.
            m_iLaneSeparationWidth
                = 100;
            m_iLeftLaneWidth =
                Convert.ToInt32(ArgumentationShapeManager.LargeBoxSize.Width);
            m_iRightLaneWidth =
                Convert.ToInt32(ArgumentationShapeManager.LargeBoxSize.Width);
            m_ptLeftLaneStart =
                new PointF(0, 0);
            // Derived from the left lane, so with a large box 200 wide, for instance, the right
            // lane starts at X 300. Calling this again discards any widening done earlier, but
            // containers keep their positions.
            m_ptRightLaneStart =
                new PointF(
                    m_ptLeftLaneStart.X
                    + m_iLeftLaneWidth
                    + m_iLaneSeparationWidth,
                    0);
        }

        /// <summary>
        /// Shifts shape items and lanes in the right lane
        /// by the specified horizontal distance given in pixels.
        /// </summary>
        /// <param name="armes"> argumentation model elements
        /// for which associated shapes shall be shifted in the right lane.
        /// <param name="iIncrementX"> a number of pixels shift in the X axis.
        private void ShiftRightLane(
            IEnumerable<ArgumentationModelElement> armes,
            int iIncrementX) {

            // Only locution and transition containers move, and the lane start fields stay
            // unchanged. Every such element in armes must have a container, or the indexer throws.
            foreach (var arme in armes.Where(
                arme => (arme is Locution) || (arme is Transition))) {
                var cont = m_dicElementContainers[arme];
                cont.Position = new PointFloat(
                    cont.Position.X + iIncrementX, cont.Position.Y);
            }
        }

        /// <summary>
        /// Adjusts the diagram layout
        /// by widening lanes which are not wide enough
        /// and increasing the separation between diagram items
        /// which would otherwise meet and hence overlap.
        /// </summary>
        /// <param name="armes"> argumentation model elements
        /// for which associated shapes shall be adjusted
        /// with regards to size and mutual overlap.
        private void AdjustLayout(
            IEnumerable<ArgumentationModelElement> armes) {

            // Snapshot of the connectors in Items at the start; shapes lying inside a connector's
            // bounds are moved clear of it below.
            var connLines = Items.OfType<DiagramConnector>().ToList();

            // Reset layout values.
            InitialiseLayout();

            // Counts passes. Only the recheck path is capped, at ten passes; a restart after
            // widening loops back without consulting the cap.
            int iIterationNumber = 0;
            int? iRequestID = null;
            while (true) {
                ++iIterationNumber;
                // Each pass opens a logging request whose ID tags that pass's information messages
                // and the final success message. When Logger is null, all logging is skipped.
                iRequestID = ServiceFacade.Logger
                    ?.MayLogTaggedMessageRequest(
                        strTag:
                            "Diagramming_ReportLayout",
                        strContext:
                            nameof(MainArgumentationDiagramCanvas),
                        strAction:
                            nameof(AdjustLayout),
                        strTarget:
                            string.Empty,
                        strSessionId:
                            LoadedArgumentationModel
                                .ArgumentationModel
                                .Session.Identifier,
                        funcGetDetails:
                            () =>
                                $"Start, iIterationNumber = {iIterationNumber}",
                        null);

                // A recheck means a shape moved and the rest of this pass still runs; a restart
                // means a lane widened and the pass is abandoned at once.
                bool blnMustRecheck = false;
                bool blnMustRestart = false;

                // Widen lanes as necessary.
                foreach (var arme in armes.Where(
                    arme => (arme is Locution) || (arme is Proposition))) {
                    var cont = m_dicElementContainers[arme];
                    // A connector conflicts when its bounding box encloses the shape's bounds both
                    // horizontally and vertically.
                    if (connLines.Any(
                        conn =>
                            cont.Bounds.Left <= conn.Bounds.Left
                            && cont.Bounds.Right >= conn.Bounds.Right
                            && cont.Bounds.Top >= conn.Bounds.Top
                            && cont.Bounds.Bottom <= conn.Bounds.Bottom)) {

                        // Lane widening is required.
                        int iDirection;
                        // Both kinds move toward the gap between the lanes: locutions leftwards,
                        // propositions rightwards.
                        switch (arme) {
                            case Locution loc: {
                                    iDirection = -1;
                                    break;
                                }
                            case Proposition prop: {
                                    iDirection = +1;
                                    break;
                                }
                            default:
                                throw ExceptionUtils
                                    .NewInvalidOperationException_UnexpectedType(
                                        "argumentation model element", arme);
                        }

                        // The candidate X lies half the shape's width plus 25 away. Example: a
                        // locution at X 400 that is 200 wide gives 400 − (100 + 25) = 275.
                        float iInspectedX
                            = cont.Bounds.X
                            + iDirection
                            * (cont.Bounds.Width / 2
                            + m_iMinShapeSeparation.Width);
                        // Widening is needed when a moved locution would start left of the right
                        // lane's start X, or when a moved proposition, taken as a large box, would
                        // reach past the left lane's right edge.
                        if (iDirection == -1 && iInspectedX < m_ptRightLaneStart.X
                            || iDirection == +1 && iInspectedX
                            + ArgumentationShapeManager.LargeBoxSize.Width >
                            (m_ptLeftLaneStart.X + m_iLeftLaneWidth)) {

                            int iWidthChange
                                = 0;
                            switch (iDirection) {
                                case -1: {
                                        // Extend the right lane.
                                        iWidthChange
                                            = Convert.ToInt32(
                                                cont.Position.X - iInspectedX);
                                        // The right lane grows by the candidate distance, 125 in
                                        // the example above.
                                        m_iRightLaneWidth += iWidthChange;
                                        break;
                                    }
                                case +1: {
                                        // Extend the left lane.
                                        iWidthChange
                                            = Convert.ToInt32(
                                                iInspectedX - cont.Position.X);
                                        // The left lane grows by the same kind of distance,
                                        // measured rightwards.
                                        m_iLeftLaneWidth += iWidthChange;
                                        break;
                                    }
                            }
                            // Both cases push the right lane's locutions and transitions
                            // rightwards by the width change. The triggering shape is never set to
                            // the candidate X here.
                            ShiftRightLane(armes, iWidthChange);

                            // Need to start again after widening lanes.
                            ServiceFacade.Logger
                                ?.MayLogTaggedMessageInformation(
                                    strTag:
                                        "Diagramming_ReportLayout",
                                    strContext:
                                        nameof(MainArgumentationDiagramCanvas),
                                    strAction:
                                        nameof(AdjustLayout),
                                    strTarget:
                                        string.Empty,
                                    strSessionId:
                                        LoadedArgumentationModel
                                            .ArgumentationModel
                                            .Session.Identifier,
                                    funcGetDetails:
                                        () =>
                                            $"Restart after widening lanes, iIterationNumber = {iIterationNumber}",
                                    iRequestID);

                            // A restart skips the re-centring and overlap steps for this pass.
                            blnMustRestart = true;
                            // Leaving the loop here means the remaining shapes are checked on the
                            // next pass against the shifted positions.
                            break;
                        }
                        else {
                            // Shift overlapping figure, then carry on checking.
                            cont.Position = new PointFloat(
                                iInspectedX, cont.Position.Y);
                            ServiceFacade.Logger
                                ?.MayLogTaggedMessageInformation(
                                    strTag:
                                        "Diagramming_ReportLayout",
                                    strContext:
                                        nameof(MainArgumentationDiagramCanvas),
                                    strAction:
                                        nameof(AdjustLayout),
                                    strTarget:
                                        string.Empty,
                                    strSessionId:
                                        LoadedArgumentationModel
                                            .ArgumentationModel
                                            .Session.Identifier,
                                    funcGetDetails:
                                        () =>
                                            $"Must recheck after connector overlap move, iIterationNumber = {iIterationNumber}",
                                    iRequestID);
                            // Later shapes in this loop see the moved position, and the next pass
                            // checks this shape again.
                            blnMustRecheck = true;
                        }
                    }
                }

                if (blnMustRestart) {
                    continue;
                }

                // Reposition transitions to be centred
                // on their locutions.
                foreach (var tra in armes.OfType<Transition>()) {
                    // Transitions are centred on the mean X of their initial and final locutions,
                    // plus the small-box offset. For example, locutions at X 300 and 420 give 360
                    // plus half the width difference.
                    var cont = m_dicElementContainers[tra];
                    // ToList builds a new list, so adding the initial locution leaves
                    // FinalLocutions untouched.
                    var locs = tra.FinalLocutions.ToList();
                    locs.Add(tra.InitialLocution);

                    float iX = locs.Select(
                        loc => m_dicElementContainers[loc])
                        .Average(cont => cont.Position.X)
                        + (ArgumentationShapeManager.LargeBoxSize.Width
                        - ArgumentationShapeManager.SmallBoxSize.Width) / 2;

                    // Exact float comparison: any change, however small, triggers another pass.
                    if (iX != cont.Position.X) {
                        cont.Position = new PointFloat(
                            iX, cont.Position.Y);
                        ServiceFacade.Logger
                            ?.MayLogTaggedMessageInformation(
                                strTag:
                                    "Diagramming_ReportLayout",
                                strContext:
                                    nameof(MainArgumentationDiagramCanvas),
                                strAction:
                                    nameof(AdjustLayout),
                                strTarget:
                                    string.Empty,
                                strSessionId:
                                    LoadedArgumentationModel
                                        .ArgumentationModel
                                        .Session.Identifier,
                                funcGetDetails:
                                    () =>
                                        $"Must recheck after transition avg move, iIterationNumber = {iIterationNumber}",
                                iRequestID);
                        blnMustRecheck = true;
                    }
                }

                // Reposition argumentation relations to be centred
                // on their sources and targets.
                foreach (var arel in armes.OfType<ArgumentationRelation>()) {
                    var cont = m_dicElementContainers[arel];
                    // Sources and the target are pooled the same way; each one must have a
                    // container, or the indexer throws.
                    var connTars = arel.AbstractSources
                        .Cast<ArgumentationElement>().ToList();
                    connTars.Add(arel.AbstractTarget);

                    float iX = connTars.Select(
                        loc => m_dicElementContainers[loc])
                        .Average(cont => cont.Position.X)
                        + (ArgumentationShapeManager.LargeBoxSize.Width
                        - ArgumentationShapeManager.SmallBoxSize.Width) / 2;

                    // As for transitions, any change in X asks for another pass.
                    if (iX != cont.Position.X) {
                        cont.Position = new PointFloat(
                            iX, cont.Position.Y);
                        ServiceFacade.Logger
                            ?.MayLogTaggedMessageInformation(
                                strTag:
                                    "Diagramming_ReportLayout",
                                strContext:
                                    nameof(MainArgumentationDiagramCanvas),
                                strAction:
                                    nameof(AdjustLayout),
                                strTarget:
                                    string.Empty,
                                strSessionId:
                                    LoadedArgumentationModel
                                        .ArgumentationModel
                                        .Session.Identifier,
                                funcGetDetails:
                                    () =>
                                        $"Must recheck after argumentation relation avg move, iIterationNumber = {iIterationNumber}",
                                iRequestID);
                        blnMustRecheck = true;
                    }
                }

                // Prevent overlapping containers.
                var dicPreOverlCon
                    = new Dictionary<float,
                        List<SortedList<float, DiagramContainer>>>();
                // Groups every container on the diagram, not only the new ones, by exact top Y.
                // Within one Y, it clusters boxes whose horizontal extents overlap or touch.
                foreach (var cont in m_dicElementContainers.Values) {
                    if (!dicPreOverlCon.TryGetValue(
                        cont.Bounds.Y, out var contss)) {
                        contss = new List<SortedList<float, DiagramContainer>>();
                        dicPreOverlCon.Add(cont.Bounds.Y, contss);
                    }

                    bool blnAddedByCollision = false;
                    // A box joins the first cluster holding a box its extent meets, touching edges
                    // included. Clusters are never merged, so a box that meets two clusters still
                    // joins only the first.
                    foreach (var conts in contss) {
                        if (conts.Values.Any(
                            contFind =>
                                contFind.Bounds.Left <= cont.Bounds.Left
                                && contFind.Bounds.Right >= cont.Bounds.Left
                                || contFind.Bounds.Left >= cont.Bounds.Left
                                && contFind.Bounds.Left <= cont.Bounds.Right)) {
                            conts.Add(cont.Bounds.X, cont);
                            blnAddedByCollision = true;
                            break;
                        }
                    }
                    // A box that meets no cluster starts its own; DuplicateKeyComparer allows
                    // several boxes with the same X in one sorted list.
                    if (!blnAddedByCollision) {
                        var cons
                            = new SortedList<float, DiagramContainer>(
                                new DuplicateKeyComparer<float>());
                        cons.Add(cont.Bounds.X, cont);
                        contss.Add(cons);
                    }
                }

                // Reposition containers.
                foreach (var conts in dicPreOverlCon.Values
                    .SelectMany(contss => contss).Where(
                        conts => conts.Count > 1)) {
                    // In each cluster of two or more, the leftmost box moves up 15 pixels and the
                    // others fan out below it.
                    var cont0 = conts.Values[0];
                    float iX = cont0.Position.X;
                    float iY = cont0.Position.Y - m_iMinShapeSeparation.Height;
                    cont0.Position = new PointFloat(iX, iY);

                    int iIndex = 1;
                    foreach (var cont in conts.Values.Skip(1)) {
                        // The element kind is read back from the shape manager's item info, which
                        // also supplies the item type compared with "Large" below.
                        var info = ShapeManager.GetDiagramItemInfo(cont);
                        int iDirection;
                        switch (info.Element) {
                            case Locution:
                            case Transition: {
                                    iDirection = -1;
                                    break;
                                }
                            case Proposition:
                            case Inference:
                            case Conflict:
                            case Rephrase: {
                                    iDirection = +1;
                                    break;
                                }
                            default:
                                throw ExceptionUtils
                                    .NewInvalidOperationException_UnexpectedType(
                                        "argumentation model element kind",
                                        info.Element);
                        }
                        // Example with three boxes: the second (iIndex 1) keeps its X, gaining 25
                        // only if it is a large box, and drops 15. The third moves 25 in its
                        // direction, plus 25 if large, and drops 30. Locutions and transitions fan
                        // left, the others right.
                        iX = cont.Position.X
                            + iDirection * (iIndex - 1)
                            * m_iMinShapeSeparation.Width
                            + (info.ItemType == "Large"
                                ? m_iMinShapeSeparation.Width : 0);
                        iY = cont.Position.Y
                            + iIndex * m_iMinShapeSeparation.Height;
                        cont.Position = new PointFloat(iX, iY);
                        // Moved boxes are brought to the front so they draw over the box they
                        // overlapped.
                        BringItemsToFront([cont]);
                        ++iIndex;
                        ServiceFacade.Logger
                            ?.MayLogTaggedMessageInformation(
                                strTag:
                                    "Diagramming_ReportLayout",
                                strContext:
                                    nameof(MainArgumentationDiagramCanvas),
                                strAction:
                                    nameof(AdjustLayout),
                                strTarget:
                                    string.Empty,
                                strSessionId:
                                    LoadedArgumentationModel
                                        .ArgumentationModel
                                        .Session.Identifier,
                                funcGetDetails:
                                    () =>
                                        $"Must recheck after container overlap move, iIterationNumber = {iIterationNumber}",
                                iRequestID);
                        blnMustRecheck = true;
                    }
                }

                // Stops after ten passes even if shapes still moved, so some overlaps may remain.
                if (blnMustRecheck 
                    && iIterationNumber < 10) {
                    continue;
                }
                else {
                    break;
                }
            }

            // Logged once after the loop, tagged with the last pass's request ID.
            ServiceFacade.Logger
                ?.MayLogTaggedMessageSuccess(
                    strTag:
                        "Diagramming_ReportLayout",
                    strContext:
                        nameof(MainArgumentationDiagramCanvas),
                    strAction:
                        nameof(AdjustLayout),
                    strTarget:
                        string.Empty,
                    strSessionId:
                        LoadedArgumentationModel
                            .ArgumentationModel
                            .Session.Identifier,
                    funcGetDetails:
                        () =>
                            $"Done, iIterationNumber = {iIterationNumber}",
                    iRequestID);
        }

        #endregion

        #region Private class

        /// <summary>
        /// A special comparer that supports duplicate keys.
        /// </summary>
        /// <typeparam name="TKey"> a specified the type.
        private class DuplicateKeyComparer<TKey>
        : IComparer<TKey> where TKey : System.IComparable {
            /// <summary>
            /// Compares the specified keys with each other.
            /// </summary>
            /// <param name="x"> a specified key.
            /// <param name="y"> a specified key.
            /// <returns> 0 if x and y are equal, -1 if x is
            /// smaller than y, 1 if x is greater than y.
            public int Compare(TKey x, TKey y) {

                // Special cases: if both keys are null, return zero.
                if (x == null && y == null) {
                    return 0;
                }
                // Nulls sort before any non-null key.
                if (x == null) {
                    return -1;
                }
                if (y == null) {
                    return 1;
                }

                // Compare keys the standard way. If the result of
                // standard comparison is zero, return 1 always.
                int iResult = x.CompareTo(y);
                if (iResult == 0) {
                    // Never reports equality between non-null keys, so SortedList.Add accepts
                    // equal keys instead of throwing. For the same reason, key lookups such as
                    // IndexOfKey or Remove cannot find an entry; the code here uses only Add and
                    // Values.
                    return 1;
                }
                else {
                    return iResult;
                }
            }
        }
        #endregion
    }
}
