/*
 * Draws an argumentation model as columns of boxes once the structure analyser has finished
 * successfully. DoLayout puts the final theses in column 0, then walks incoming inferences and
 * conflicts column by column, placing each premise or conflict source one column further on; a
 * proposition reached again is moved to the later column. Y values are fixed from the deepest
 * column forward, with each parent centred on its sources, then gaps are filled and overlaps
 * pushed apart, and X is given last. ShowData turns slots into proposition boxes, puts inference
 * and conflict boxes between columns, and adds the arrows afterwards. SetUp must run before
 * ShowData.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraDiagram;
using DevExpress.Utils;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation
{
  /// <summary>
  /// Column 0 holds the final theses and is drawn rightmost; each higher column index is drawn one
  /// step further left and holds the premises and conflict sources of the column before it.
  /// </summary>
  public class ArgumentationStructureDiagramCanvas : ArgumentationDiagramCanvas
  {
    #region public constructors

    public ArgumentationStructureDiagramCanvas ()
    {
    }

    #endregion

    #region object construction and initialisation (internal)

    /// <summary>
    /// The analyser is stored after the base SetUp has taken the model; ShowData reads m_ana
    /// without a null check, so this must run first.
    /// </summary>
    internal void SetUp (
    LoadedArgumentationModel larm, ArgumentationStructureAnalyser ana
    )
    {
      SetUp (larm);
      m_ana = ana;
    }

    #endregion

    #region 'Show...' methods (internal)

    internal override void ShowData ()
    {
      // Any other analyser status leaves the current canvas items untouched.
      if (m_ana.Status != AnalyserStatus.FinishedSuccess)
      {
        return;
      }
      // All three collections are cleared together, so a repeated call rebuilds the diagram
      // instead of stacking items.
      m_dicElementContainers.Clear ();
      m_dicElementConnectors.Clear ();
      Items.Clear ();

      // Every slot has its centre coordinates after DoLayout, and each proposition has at most one
      // slot, because LayOutProposition drops any earlier one.
      ColumnSet cols = DoLayout ();
      foreach (Column col in cols)
      {
        foreach (PropositionSlot ps in col.PropositionSlots)
        {
          if (!m_dicElementContainers.ContainsKey (ps.Proposition))
          {
            ShowProposition (ps.Proposition, ps.Position);
          }
        }
      }

      // Walks column pairs from the deepest pair forward; cols[i] holds conclusions and targets,
      // cols[i + 1] their premises and sources, so ShowInference and ShowConflict receive cols[i]
      // as col and cols[i + 1] as colLeft.
      for (int i = cols.Count - 2; i >= 0; i--)
      {
        Column colLeft = cols[i];
        Column col = cols[i + 1];
        foreach (PropositionSlot post in colLeft.PropositionSlots)
        {
          // ShowInference returns the existing container for an inference already drawn, so an
          // inference met twice still gets one box.
          foreach (Inference inf in post.Proposition.IncomingInferences)
          {
            if (!m_dicElementConnectors.ContainsKey (inf))
            {
              ShowInference (inf, colLeft, col);
            }
          }
          foreach (Conflict cfl in post.Proposition.IncomingConflicts)
          {
            if (!m_dicElementConnectors.ContainsKey (cfl))
            {
              ShowConflict (cfl, colLeft, col);
            }
          }
        }
      }
      // Conflicts aimed at inferences are drawn in a second pass over the same column pairs, found
      // through each conclusion's incoming inferences.
      for (int i = cols.Count - 2; i >= 0; i--)
      {
        Column colLeft = cols[i];
        Column col = cols[i + 1];
        foreach (PropositionSlot post in colLeft.PropositionSlots)
        {
          foreach (Inference inf in post.Proposition.IncomingInferences)
          {
            foreach (Conflict cfl in inf.IncomingConflicts)
            {
              if (!m_dicElementConnectors.ContainsKey (cfl))
              {
                ShowConflict (cfl, colLeft, col);
              }
            }
          }
        }
      }

      // Arrows are added only after every box is in place; the inferences and conflicts are taken
      // from the keys of m_dicElementContainers.
      foreach (Inference inf in m_dicElementContainers.Keys.OfType<Inference>())
      {
        ShowInferenceArrows (inf);
      }
      foreach (Conflict cfl in m_dicElementContainers.Keys.OfType<Conflict>())
      {
        ShowConflictArrows (cfl);
      }

      // Scrolls so the area starting half a large box above and left of the origin is in view.
      ScrollToPoint (
      new PointFloat (- ArgumentationShapeManager.LargeBoxSize.Width / 2, - ArgumentationShapeManager.LargeBoxSize.Height / 2),
      HorzAlignment.Near, VertAlignment.Top
      );
    }

    #region horizontal and vertical layout

    #region type defs

    /// <summary>
    /// result[i].Index equals i, because AddColumnIfNeeded appends columns one at a time with the
    /// next index.
    /// </summary>
    private class ColumnSet : List<Column>
    {
      #region methods

      /// <summary>
      /// Linear search by proposition key over all columns in order; returns the first match, or
      /// null when no slot holds that key.
      /// </summary>
      internal PropositionSlot FindPropositionSlot (string strKey)
      {
        foreach (Column col in this)
        {
          PropositionSlot result = col.PropositionSlots.FirstOrDefault (
          psFind => psFind.Proposition.Key == strKey
          );
          if (result != null)
          {
            return result;
          }
        }
        return null;
      }

      #endregion
    }

    /// <summary>
    /// One proposition's place in the layout. Each slot gets its own Sources list, so record
    /// equality never matches two different slots, and List.Remove and IndexOf act by reference
    /// here.
    /// </summary>
    private record PropositionSlot
    {
      #region data member and property declarations and initialisation

      internal Column OwnerColumn { get; }

      internal Proposition Proposition { get; }

      /// <summary>
      /// Centre Y of the box; NaN means not yet placed.
      /// </summary>
      internal float Y { get; set; }

      internal PointFloat Position => new (OwnerColumn.X, Y);

      /// <summary>
      /// Slots laid out from this slot's inferences and conflicts; ShiftSlot moves them along with
      /// it.
      /// </summary>
      internal List<PropositionSlot> Sources { get; } = new ();

      #endregion

      #region constructors

      internal PropositionSlot (Column colOwner, Proposition prop)
      {
        OwnerColumn = colOwner;
        Proposition = prop;

        Y = float.NaN;
      }

      #endregion

      #region methods

      public override string ToString ()
      {
        return $"[{OwnerColumn.Index}] {Proposition.Key} at Y = {Y}";
      }

      #endregion
    }

    /// <summary>
    /// One column of slots; list order is the top-to-bottom order that the vertical layout keeps.
    /// </summary>
    private record Column
    {
      #region data member and property declarations and initialisation

      internal int Index { get; }

      internal List<PropositionSlot> PropositionSlots { get; } = new ();

      internal float X { get; set; }

      /// <summary>
      /// Mean Y of the placed slots, ignoring NaN, or 0 when none is placed; the overlap pass reads
      /// it again after every shift.
      /// </summary>
      internal float AverageY
      {
        get
        {
          IEnumerable<PropositionSlot> pss = PropositionSlots.Where (ps => !float.IsNaN (ps.Y));
          if (!pss.Any ())
          {
            return 0f;
          }
          else
          {
            return pss.Average (ps => ps.Y);
          }
        }
      }

      /// <summary>
      /// Smallest placed Y, or 0 when none is placed, so a column with no placed slot pulls the
      /// overall minimum to at most 0.
      /// </summary>
      internal float MinY
      {
        get
        {
          IEnumerable<PropositionSlot> pss = PropositionSlots.Where (ps => !float.IsNaN (ps.Y));
          if (!pss.Any ())
          {
            return 0f;
          }
          else
          {
            return pss.Min (ps => ps.Y);
          }
        }
      }

      #endregion

      #region constructors

      internal Column (int iIndex)
      {
        Index = iIndex;

        X = float.NaN;
      }

      #endregion

      #region methods

      public override string ToString ()
      {
        return $"[{Index}] at X = {X}";
      }

      #endregion
    }

    #endregion

    #region constants

    /// <summary>
    /// Margins and gaps in diagram units; a row pitch is LargeBoxSize.Height + km_fSepY and a
    /// column pitch LargeBoxSize.Width + km_fSepX.
    /// </summary>
    private const float km_fMinX = 20f;
    private const float km_fMinY = 20f;
    private const float km_fSepX = 190f;
    private const float km_fSepY = 30f;
    /// <summary>
    /// Extra leftward offset for conflicts whose target is an inference.
    /// </summary>
    private const float km_fMinorGapX = 15f;

    #endregion

    #region private methods

    /// <summary>Lay out the diagram and determine all the coordinates.</summary>
    /// <returns>The columns, all filled.</returns>
    private ColumnSet DoLayout ()
    {
      // Column 0 receives the final theses, highest cogency first, and only those with an entry in
      // PropositionArgumentationStructureResults.
      ColumnSet result =
      [
        new (iIndex: 0)
      ];

      List<Proposition> propsFinalTheses = m_ana.FinalThesisPropositions.ToList ();
      var kvpsFinalTheses = m_ana.PropositionArgumentationStructureResults.Where (kvp => propsFinalTheses.Contains (kvp.Key));
      result[0].PropositionSlots.AddRange (
      kvpsFinalTheses.OrderByDescending (kvp => kvp.Value.Cogency).Select (kvp => new PropositionSlot (result[0], kvp.Key))
      );
      int iCol = 0;
      while (true)
      {
        bool bNewPropositionFound = false;
        // The slot list is copied because LayOutProposition can remove a slot from this same
        // column while it is being walked.
        foreach (PropositionSlot ps in result[iCol].PropositionSlots.ToList ())
        {
          // Sorting by Id makes slot order, and so vertical order, the same between runs.
          foreach (Inference inf in ps.Proposition.IncomingInferences.OrderBy (inf => inf.Id))
          {
            foreach (Proposition propPremise in inf.Premises.OrderBy (propPremise => propPremise.Id))
            {
              PropositionSlot newPS = LayOutProposition (result, iCol, propPremise);
              ps.Sources.Add (newPS);
            }
            foreach (Conflict cfl in inf.IncomingConflicts.OrderBy (cfl => cfl.Id))
            {
              PropositionSlot newPS = LayOutProposition (result, iCol, cfl.Source);
              ps.Sources.Add (newPS);
            }
            bNewPropositionFound = true;
          }
          foreach (Conflict cfl in ps.Proposition.IncomingConflicts.OrderBy (cfl => cfl.Id))
          {
            PropositionSlot newPS = LayOutProposition (result, iCol, cfl.Source);
            ps.Sources.Add (newPS);
            bNewPropositionFound = true;
          }
        }
        // The walk stops at the first column whose propositions have no incoming inference or
        // conflict.
        if (bNewPropositionFound)
        {
          ++iCol;
        }
        else
        {
          break;
        }
      }

      // The deepest column is stacked downward from km_fMinY at one row pitch per slot.
      float fCurrY = ArgumentationStructureDiagramCanvas.km_fMinY;
      foreach (PropositionSlot ps in result.Last ().PropositionSlots)
      {
        ps.Y = fCurrY;
        fCurrY += ArgumentationShapeManager.LargeBoxSize.Height + ArgumentationStructureDiagramCanvas.km_fSepY;
      }
      if (result.Count > 1)
      {
        for (int i = result.Count - 2; i >= 0; i--)
        {
          Column col = result[i];
          // A slot with sources is centred on them, e.g. sources at Y 20 and 200 put it at 110;
          // sources always sit in later columns, which already have Y values.
          foreach (PropositionSlot ps in col.PropositionSlots.Where (ps => (ps.Proposition.IncomingInferences.Count + ps.Proposition.IncomingConflicts.Count > 0)))
          {
            IEnumerable<PropositionSlot> pssSources = ps.Proposition.IncomingInferences.SelectMany (inf => inf.Premises).Union (ps.Proposition.IncomingConflicts.Select (cfl => cfl.Source)).Distinct ().Select (prop => result.FindPropositionSlot (prop.Key));
            ps.Y = pssSources.Average (psSource => psSource.Y);
          }
          // Slots above the first placed one are stacked upward from it at one row pitch; the same
          // is done below the last placed one.
          int iSpaceholder = col.PropositionSlots.IndexOf (col.PropositionSlots.First (ps => !float.IsNaN (ps.Y)));
          float fSpaceholderY = col.PropositionSlots[iSpaceholder].Y;
          for (int j = iSpaceholder - 1; j >= 0; j--)
          {
            fSpaceholderY -= ArgumentationShapeManager.LargeBoxSize.Height + ArgumentationStructureDiagramCanvas.km_fSepY;
            col.PropositionSlots[j].Y = fSpaceholderY;
          }
          int iLastValueSlot = col.PropositionSlots.IndexOf (col.PropositionSlots.Last (ps => !float.IsNaN (ps.Y)));
          float f2ndSpaceholderY = col.PropositionSlots[iLastValueSlot].Y;
          for (int j = iLastValueSlot + 1; j <= col.PropositionSlots.Count - 1; j++)
          {
            f2ndSpaceholderY += ArgumentationShapeManager.LargeBoxSize.Height + ArgumentationStructureDiagramCanvas.km_fSepY;
            col.PropositionSlots[j].Y = f2ndSpaceholderY;
          }
          for (int j = 0; j < col.PropositionSlots.Count; j++)
          {
            // Example: start Y 100 at index 1 and next placed Y 250 at index 4 give fdy 50, so
            // slots 2 and 3 get 150 and 200.
            if (float.IsNaN (col.PropositionSlots[j].Y))
            {
              // iJEnd is the first position JEnd such that col.PropositionSlots[JEnd].Y is not NaN, JEnd > iJ
              // so col.PropositionSlots[j].Y is NaN for every j in the closed interval [iJStart + 1, iJEnd - 1]
              int iJStart = j - 1;
              PropositionSlot psStart = col.PropositionSlots[iJStart];
              PropositionSlot psEnd = col.PropositionSlots.Skip (j).First (ps => !float.IsNaN (ps.Y));
              int iJEnd = col.PropositionSlots.IndexOf (psEnd);
              float fdy = (psEnd.Y - psStart.Y) / (iJEnd - iJStart);
              float fYSpaceholder = psStart.Y;
              for (int k = iJStart + 1; k <= iJEnd - 1; k++)
              {
                fYSpaceholder += fdy;
                col.PropositionSlots[k].Y = fYSpaceholder;
              }
              j = iJEnd; // cycle will add one more
            }
          }
          // Pushes apart neighbours closer than one row pitch by the shortfall, e.g. a gap of 40
          // with a pitch of 90 gives 50. A slot at or below the column average moves down with
          // every slot after it; one above it moves the earlier slots up instead.
          for (int j = 1; j <= col.PropositionSlots.Count - 1; j++)
          {
            float fdy = col.PropositionSlots[j].Y - col.PropositionSlots[j - 1].Y;
            if (fdy < ArgumentationStructureDiagramCanvas.km_fSepY + ArgumentationShapeManager.LargeBoxSize.Height)
            {
              int iShiftSign = Math.Sign (col.PropositionSlots[j].Y - col.AverageY);
              if (iShiftSign == 0)
              {
                iShiftSign = 1;
              }
              float fShift = iShiftSign * (ArgumentationShapeManager.LargeBoxSize.Height + ArgumentationStructureDiagramCanvas.km_fSepY - fdy);
              switch (iShiftSign)
              {
                case -1:
                  for (int k = j - 1; k >= 0; k--)
                  {
                    ShiftSlot (col.PropositionSlots[k], fShift);
                  }
                  break;
                case +1:
                  for (int k = j; k <= col.PropositionSlots.Count - 1; k++)
                  {
                    ShiftSlot (col.PropositionSlots[k], fShift);
                  }
                  break;
                default:
                  throw new ArgumentOutOfRangeException (nameof (iShiftSign));
              }
            }
          }
        }
      }

      // If any box ended above km_fMinY, the whole diagram moves down by the difference so the
      // topmost box sits at the margin.
      float fMinY = result.Min (colMin => colMin.MinY);
      if (fMinY < ArgumentationStructureDiagramCanvas.km_fMinY)
      {
        float fdy = ArgumentationStructureDiagramCanvas.km_fMinY - fMinY;
        foreach (Column col in result)
        {
          foreach (PropositionSlot ps in col.PropositionSlots)
          {
            ps.Y += fdy;
          }
        }
      }

      // X grows as the index falls, so the deepest column sits at km_fMinX and column 0 is
      // rightmost.
      float fCurrX = ArgumentationStructureDiagramCanvas.km_fMinX;
      foreach (Column col in result.OrderByDescending (col => col.Index))
      {
        col.X = fCurrX;
        fCurrX += ArgumentationShapeManager.LargeBoxSize.Width + ArgumentationStructureDiagramCanvas.km_fSepX;
      }

      return result;
    }

    /// <summary>
    /// Ensures the next column exists, then moves prop's slot there, dropping any slot it had
    /// before; a proposition reached along several paths thus ends in the last column it is reached
    /// into.
    /// </summary>
    private static PropositionSlot LayOutProposition (ArgumentationStructureDiagramCanvas.ColumnSet cols, int iCol, Proposition prop)
    {
      AddColumnIfNeeded (cols, iCol + 1);
      PropositionSlot ps = cols.FindPropositionSlot (prop.Key);
      ps?.OwnerColumn.PropositionSlots.Remove (ps);
      PropositionSlot newPS = new (cols[iCol + 1], prop);
      cols[iCol + 1].PropositionSlots.Add (newPS);
      return newPS;
    }

    /// <summary>
    /// Appends at most one column, so iCol may exceed the current last index by one at most.
    /// </summary>
    private static void AddColumnIfNeeded (List<ArgumentationStructureDiagramCanvas.Column> cols, int iCol)
    {
      if (cols.Count < iCol + 1)
      {
        cols.Add (new ArgumentationStructureDiagramCanvas.Column (iCol));
      }
    }

    /// <summary>
    /// pt is the wanted box centre; the position is pt minus half the box size.
    /// </summary>
    private DiagramContainer ShowProposition (Proposition prop, PointFloat pt)
    {
      if (m_dicElementContainers.TryGetValue (prop, out DiagramContainer dc))
      {
        return dc;
      }
      else
      {
        dc = CreateAndAddPropositionItem (prop);
        dc.Position = new PointFloat (pt.X - dc.Width / 2, pt.Y - dc.Height / 2);
        Items.Add (dc);
        return dc;
      }
    }

    /// <summary>
    /// The box goes a quarter column gap right of the midpoint between the two columns, at the mean
    /// Y of its premise slots in colLeft and its conclusion slot in col.
    /// </summary>
    private DiagramContainer ShowInference (Inference inf, ArgumentationStructureDiagramCanvas.Column col, ArgumentationStructureDiagramCanvas.Column colLeft)
    {
      if (m_dicElementContainers.TryGetValue (inf, out DiagramContainer dc))
      {
        return dc;
      }
      else
      {
        float x = (col.X + colLeft.X) / 2 + ArgumentationStructureDiagramCanvas.km_fSepX / 4 - ArgumentationShapeManager.SmallBoxSize.Width / 2;
        float y = colLeft.PropositionSlots.Where (ps => inf.Premises.Contains (ps.Proposition)).Union (col.PropositionSlots.Where (ps => ps.Proposition == inf.Conclusion)).Average (ps => ps.Y);
        dc = CreateAndAddInferenceItem (inf);
        dc.Position = new PointFloat (x - dc.Width / 2, y - dc.Height / 2);
        Items.Add (dc);
        return dc;
      }
    }

    /// <summary>
    /// Same x as an inference box, moved left by km_fMinorGapX when the target is an inference; y
    /// is the source slot's Y raised by half a small box, and First throws if the source has no
    /// slot in colLeft.
    /// </summary>
    private DiagramContainer ShowConflict (Conflict cfl, ArgumentationStructureDiagramCanvas.Column col, ArgumentationStructureDiagramCanvas.Column colLeft)
    {
      if (m_dicElementContainers.TryGetValue (cfl, out DiagramContainer dc))
      {
        return dc;
      }
      else
      {
        float x = (col.X + colLeft.X) / 2 + ArgumentationStructureDiagramCanvas.km_fSepX / 4 - ArgumentationShapeManager.SmallBoxSize.Width / 2;
        if (cfl.Target is Inference)
        {
          x -= ArgumentationStructureDiagramCanvas.km_fMinorGapX;
        }
        float y = colLeft.PropositionSlots.First (ps => cfl.Source == ps.Proposition).Y - ArgumentationShapeManager.SmallBoxSize.Height / 2;
        dc = CreateAndAddConflictItem (cfl);
        dc.Position = new PointFloat (x - dc.Width / 2, y - dc.Height / 2);
        Items.Add (dc);
        return dc;
      }
    }

    /// <summary>
    /// The primary connector is added before the secondary ones.
    /// </summary>
    private void ShowInferenceArrows (Inference inf)
    {
      DiagramConnector dcDataArrow = CreateInferencePrimaryArrow (inf);
      IEnumerable<DiagramConnector> dcsTextualarrow = CreateArgumentationRelationSecondaryArrows (inf);
      Items.Add (dcDataArrow);
      Items.AddRange (dcsTextualarrow.ToArray ());
    }

    private void ShowConflictArrows (Conflict cfl)
    {
      DiagramConnector dcDataArrow = CreateConflictPrimaryArrow (cfl);
      IEnumerable<DiagramConnector> dcsTextualArrow = CreateArgumentationRelationSecondaryArrows (cfl);
      Items.Add (dcDataArrow);
      Items.AddRange (dcsTextualArrow.ToArray ());
    }

    /// <summary>
    /// Recursively moves a slot and every slot reachable through Sources by the same amount, so the
    /// subtree keeps its shape.
    /// </summary>
    private static void ShiftSlot (PropositionSlot ps, float fShift)
    {
      ps.Y += fShift;
      foreach (PropositionSlot sourceSlot in ps.Sources)
      {
        ShiftSlot (sourceSlot, fShift);
      }
    }

    #endregion

    #endregion

    #endregion

    #region data member and property declarations and initialisation

    /// <summary>
    /// Set by SetUp; its status gates ShowData and its results seed column 0.
    /// </summary>
    private ArgumentationStructureAnalyser m_ana;

    #endregion
  }
}
