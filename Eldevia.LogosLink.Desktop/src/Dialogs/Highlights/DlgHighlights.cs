/*
 * Lets the user edit an ordered list of highlights in a modal dialogue. SetUp must run before the
 * form is shown, because it stores the enum type, copies the caller's list into m_his and
 * configures the list view columns. Each toolbar handler changes m_his and then calls ShowData,
 * which rebuilds the list view from m_his, keeps the selection and updates which buttons are
 * enabled. After OK, the caller reads the edited copy through Data_Highlights.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Highlights
{
	/// <summary>
	/// Represents a standalone dialogue for managing highlights.
	/// </summary>
	/// <typeparam name="T">
	/// The type of the elements, identified by their names in a corpus, whose textual expressions are to be highlighted.
	/// </typeparam>
	internal partial class DlgHighlights<T> : Form where T : Enum
    {
		private readonly BetterImageList m_bimglsMain;
        private BetterEnumType<T> m_bet;
		private List<Highlight<T>> m_his;

		/// <summary>
		/// Public constructor.
		/// </summary>
		public DlgHighlights()
        {
            this.InitializeComponent();

			// Setting up the imagelist
			m_bimglsMain = new BetterImageList(this.imglsMain);
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_Ontology(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
			UiUtils.LoadImageList_QuestionSet(m_bimglsMain);
			UiUtils.LoadImageList_AgencyModel(m_bimglsMain);
			UiUtils.LoadImageList_Corpus(m_bimglsMain);
		}

		internal void SetUp(BetterEnumType<T> bet, List<Highlight<T>> his)
		{
			m_bet = bet;
			// ToList makes a separate list, so cancelling the dialogue leaves the caller's list
			// unchanged; edits put new Highlight objects into this copy rather than changing the
			// shared ones.
			m_his = his.ToList();

			this.lvMain.PrepareForEntities<Highlight<T>>(
				null,
				hi => hi.ElementKind.ToString(),
				null,
				hi => hi.TextColour,
				hi => hi.BackgroundColour
			);

			this.lvMain.SetColumnDetails<Highlight<T>>(
				chElementKind,
				hi => hi.BetterEnumItem.Text
			);

			this.lvMain.SetColumnDetails<Highlight<T>>(
				chTexts,
				hi => hi.Texts.MakeList("; ", false, "\"")
			);

			this.lvMain.SetColumnDetails<Highlight<T>>(
				chTextColour,
				hi => DataConversion.ColorToTextRgba(hi.TextColour, true, false)
			);

			this.lvMain.SetColumnDetails<Highlight<T>>(
				chBackgroundColour,
				hi => DataConversion.ColorToTextRgba(hi.BackgroundColour, true, false)
			);

			this.ShowData();
		}

		internal List<Highlight<T>> Data_Highlights
		{
			get => m_his;
		}


		#region Private helper methods

		private void ShowData()
		{
			// The selection is read before the view is cleared so it can be restored afterwards;
			// this works only because the same Highlight objects stay in m_his.
			var selected = this.GetSelectedHighlights();
			this.lvMain.BeginUpdate();
			this.lvMain.ClearEntities();
			this.lvMain.AddEntities(m_his);
			this.lvMain.EndUpdate();
			this.SetSelectedHighlights(selected);
			this.RefreshUI();
		}

		private void RefreshUI()
		{
			var his = this.GetSelectedHighlights();
			var hi = his.FirstOrDefault();
			// Index is -1 when nothing is selected.
			var index = (hi == null) ? -1 : m_his.IndexOf(hi);
			
			this.tsbuEdit.Enabled = (his.Count() == 1);
			this.tsbuMoveUp.Enabled = (his.Count() == 1 && index > 0);
			// With three highlights and the last one selected, index 2 < 2 is false, so Move Down
			// is disabled.
			this.tsbuMoveDown.Enabled = (his.Count() == 1 && index < m_his.Count - 1);
			this.tsbuDelete.Enabled = his.Any();
		}

		private IEnumerable<Highlight<T>> GetSelectedHighlights()
		{
			return this.lvMain.GetSelectedEntities<Highlight<T>>();
		}

		private void SetSelectedHighlights(IEnumerable<Highlight<T>> his)
		{
			this.lvMain.SetSelectedEntities(his, false);
		}

		#endregion


		#region Event handling

		private void tsbuAddNew_Click(object sender, EventArgs e)
		{
			var dlg = new DlgHighlight<T>();
			dlg.SetUp(DialogMode.AddNew, m_bet, null);

			// Any result other than OK, such as Cancel, leaves m_his unchanged.
			if (dlg.ShowDialog() != DialogResult.OK) return;

			var hi = new Highlight<T>(dlg.Data_ElementKind, dlg.Data_Texts, dlg.Data_TextColour, dlg.Data_BackgroundColour);
			m_his.Add(hi);

			this.ShowData();
			// ShowData restored the old selection, so the new highlight is selected explicitly
			// afterwards.
			this.SetSelectedHighlights(new[] { hi });
		}

		private void tsbuEdit_Click(object sender, EventArgs e)
		{
			// First depends on RefreshUI enabling this button only when exactly one highlight is
			// selected.
			var hi = this.GetSelectedHighlights().First();

			var dlg = new DlgHighlight<T>();
			dlg.SetUp(DialogMode.Edit, m_bet, hi);

			if (dlg.ShowDialog() != DialogResult.OK) return;

			// The edited entry replaces the old one at the same index, so its position in the
			// order stays the same.
			var index = m_his.IndexOf(hi);
			hi = new Highlight<T>(dlg.Data_ElementKind, dlg.Data_Texts, dlg.Data_TextColour, dlg.Data_BackgroundColour);
			m_his[index] = hi;

			this.ShowData();
			this.SetSelectedHighlights(new[] { hi });
		}

		private void tsbuMoveUp_Click(object sender, EventArgs e)
		{
			var hi = this.GetSelectedHighlights().First();
			m_his.MoveUp(hi);

			// Because ShowData keeps the selection, the moved highlight stays selected and the
			// Move buttons are re-evaluated for its new position.
			this.ShowData();
		}

		private void tsbuMoveDown_Click(object sender, EventArgs e)
		{
			var hi = this.GetSelectedHighlights().First();
			m_his.MoveDown(hi);

			this.ShowData();
		}

		private void tsbuDelete_Click(object sender, EventArgs e)
		{
			var his = this.GetSelectedHighlights();

			if (!CommonDialogs.GetDlgConfirmation(this.Text,
				"You are about to delete " + DataConversion.Int32ToTextCount(his.Count(), "highlight", "highlights") + ".\nAre you sure?"
			)) return;

			// Items are removed only from m_his; ShowData then rebuilds the view without them.
			his.ForEach(hi => m_his.Remove(hi));
			this.ShowData();
		}

		private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RefreshUI();
		}

		private void lvMain_DoubleClick(object sender, EventArgs e)
		{
			this.tsbuEdit.PerformClick();
		}

		private void buOk_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal form, and the caller should read
			// Data_Highlights only after this result.
			this.DialogResult = DialogResult.OK;
		}

        #endregion
    }
}
