/*
 * Collects an initial locution, a list of final locutions and a transition type. Final-locution
 * candidates are only locutions whose Index is above the chosen initial one's. Changing the
 * initial locution recomputes those candidates and resets the shown list. Each change to the final
 * list re-runs InferType, which suggests a type from the speakers involved.
 */
using DevExpress.XtraEditors;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  internal partial class DlgNewTransition : DlgNewArgumentationModelElement
  {
    public DlgNewTransition()
    {
      InitializeComponent();
      // Keeps the suggested type in step with user edits to the final list.
      this.itledFinalLocutions.ItemListChanged += (_, _) => this.InferType();
    }

    internal void SetUp(LoadedArgumentationModel larm, Locution? locInitial,
      IEnumerable<Locution> locsFinal)
    {
      this.SetUp(larm);
      // With no initial locution the fallback is int.MaxValue, and no Index can exceed that, so no
      // candidates are offered. An initial Index of 3 admits only Index 4 and up.
      this.itledFinalLocutions.SetUp(m_larm,
        UiUtils.ArgumentationModelElementTypeToDisplay(typeof(Locution)),
        larm.ArgumentationModel.Locutions.Where(loc => loc.Index > (locInitial?.Index ?? int.MaxValue)));
      this.itledFinalLocutions.AddColumn<Locution>("Key", UiUtils.ColumnWidth_Key,
        loc => loc.Key, loc => loc.Id);
      this.itledFinalLocutions.AddColumn<Locution>("Index", 75,
        loc => loc.Index.ToString(), loc => loc.Index);
      this.itledFinalLocutions.AddColumn<Locution>("Speaker", 120,
        loc => m_larm.ArgumentationModelElementToDisplay(loc.Speaker));
      this.itledFinalLocutions.AddColumn<Locution>("Content", 120,
        loc => loc.Content, null, true);
      this.itpkInitialLocution.SetUp(larm, false, larm.ArgumentationModel.Locutions, locInitial);
      // Runs after the picker is set up because LoadFinalLocutions filters on the picker's current
      // selection.
      this.LoadFinalLocutions(locsFinal);
      this.wecbType.SetUp(ArgumentationEngine.BetterEnums.TransitionTypeEnum, Properties.Resources.DK_ar_TransitionType);
      // Repeated because the call inside LoadFinalLocutions happens before wecbType is filled.
      this.InferType();
    }

    internal Locution? Data_InitialLocution => (Locution?)itpkInitialLocution.SelectedItem;
    internal IEnumerable<Locution> Data_FinalLocutions => itledFinalLocutions.GetItems<Locution>();
    internal TransitionType Data_Type => (TransitionType)wecbType.SelectedEnumItem!;

    private void InferType()
    {
      // Until wecbType.SetUp fills the combo there is nothing to select.
      if (this.wecbType.EnumComboBox.Items.Count == 0) return;

      IEnumerable<Speaker> speakers = this.Data_FinalLocutions.Select(loc => loc.Speaker).Distinct();
      // A type is only inferred when every final locution has the same single speaker. With no
      // finals or with several speakers, the current selection stays. A shared speaker equal to
      // the initial locution's gives Adding, otherwise TurnTaking.
      if (speakers.Any() && speakers.Count() <= 1)
      {
        if (this.Data_InitialLocution?.Speaker == speakers.First())
          this.wecbType.SelectedEnumItem = TransitionType.Adding;
        else
          this.wecbType.SelectedEnumItem = TransitionType.TurnTaking;
      }
    }
    private void LoadFinalLocutions(IEnumerable<Locution> locs)
    {
      // Same candidate rule as in SetUp, read from the picker's current selection.
      this.itledFinalLocutions.ItemsAll = m_larm.ArgumentationModel.Locutions
        .Where(loc => loc.Index > (((Locution?)itpkInitialLocution.SelectedItem)?.Index ?? int.MaxValue));
      // With no locutions passed, only the first candidate is shown. ElementAtOrDefault gives null
      // when the candidate set is empty.
      this.itledFinalLocutions.ItemsShown = locs.Any() ?
        locs.Cast<Item>() : this.itledFinalLocutions.ItemsAll.ElementAtOrDefault(0).ToSingletonList();
      this.InferType();
    }

    protected override bool ValidateData()
    {
      if (!base.ValidateData()) return false;
      if (!this.itpkInitialLocution.ValidatePicker("Initial Locution", false)) return false;
      if (!this.itledFinalLocutions.ValidateItemList("Final Locutions", false)) return false;
      if (!this.wecbType.ValidateListControl("Type", false)) return false;
      return true;
    }

    private void itpkInitialLocution_EditValueChanged(object sender, EventArgs e)
    {
      // An empty list discards the shown finals, which may no longer follow the new initial
      // locution, and pre-fills the first new candidate.
      this.LoadFinalLocutions(Array.Empty<Locution>());
    }
  }
}
