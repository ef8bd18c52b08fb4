/*
 * Lists the ontology's terms in an ItemPicker and adds a drop-down menu that hides or shows terms
 * by the kind of the term list that owns them. SetUp stores the ontology and options, gives the
 * inner picker its first list, then checks the suggested kinds and rebuilds the list. Every menu
 * click rebuilds the list from the ontology through ApplyFilter, which keeps the current selection
 * visible. SetUp must run before any menu click, because ApplyFilter reads m_lon.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
	public partial class TermPicker : UserControl
	{
		/************************************************************************
		* Private Fields
		************************************************************************/

		LoadedOntology m_lon;
		/// <summary>
		/// When true, only terms whose Concept is null are offered.
		/// </summary>
		bool m_bAvoidAssigned;
		/// <summary>
		/// Kinds checked by ShowSuggestedOnly; Contains is called on it, so SetUp must be given a
		/// non-null sequence.
		/// </summary>
		IEnumerable<TermListKind> m_telksSuggested;
		/// <summary>
		/// While true, ReLoadItems returns at once, so several check states can change before one
		/// rebuild.
		/// </summary>
		bool m_bOmitReload;

		/************************************************************************
		* Public Constructors
		************************************************************************/

		public TermPicker()
		{
			InitializeComponent();
		}

		/************************************************************************
		* Internal Methods
		************************************************************************/

		internal void SetUp(LoadedOntology lon, bool bUseNone, bool bAvoidAssigned, IEnumerable<TermListKind> telksSuggested, Term teSelected)
		{
			m_lon = lon;
			m_bAvoidAssigned = bAvoidAssigned;
			m_telksSuggested = telksSuggested;
			// This list uses the check states the menu items have at this point; ShowSuggestedOnly
			// replaces it right after.
			itpkMain.SetUp(lon, bUseNone, ApplyFilter(teSelected), teSelected);
			ShowSuggestedOnly();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Term SelectedTerm
		{
			get { return (Term)itpkMain.SelectedItem; }
			set { itpkMain.SelectedItem = value; }
		}

		internal bool ValidatePicker(string strName, bool bAllowEmpty)
		{
			return itpkMain.ValidatePicker(strName, bAllowEmpty);
		}

		/************************************************************************
		* Private Methods
		************************************************************************/

		private void ShowSuggestedOnly()
		{
			m_bOmitReload = true;
			miShowCategoryNouns.Checked = m_telksSuggested.Contains(TermListKind.CategoryNouns);
			miShowAtomNouns.Checked = m_telksSuggested.Contains(TermListKind.AtomNouns);
			miShowAdjectives.Checked = m_telksSuggested.Contains(TermListKind.Adjectives);
			miShowVerbs.Checked = m_telksSuggested.Contains(TermListKind.Verbs);
			m_bOmitReload = false;
			ReLoadItems();
		}

		private void ReLoadItems()
		{
			if (m_bOmitReload)
				return;
			// Read before the rebuild so that ApplyFilter can keep this term in the new list.
			Term tSelected = SelectedTerm;
			IEnumerable<Term> tes = ApplyFilter(tSelected);
			itpkMain.Items = tes;
		}

		IEnumerable<Term> ApplyFilter(Term teSelected)
		{
			IEnumerable<Term> tes = m_lon.Ontology.Terms;
			if (m_bAvoidAssigned)
				tes = tes.Where(te => te.Concept == null);
			// Fixes the assignment filter into a list once, so the kind filters and the Contains
			// test below run over a single snapshot.
			IEnumerable<Term> _tes = tes.ToList();
			if (!miShowCategoryNouns.Checked)
				_tes = _tes.Where(te => te.OwnerTermList.Kind != TermListKind.CategoryNouns);
			if (!miShowAtomNouns.Checked)
				_tes = _tes.Where(te => te.OwnerTermList.Kind != TermListKind.AtomNouns);
			if (!miShowAdjectives.Checked)
				_tes = _tes.Where(te => te.OwnerTermList.Kind != TermListKind.Adjectives);
			if (!miShowVerbs.Checked)
				_tes = _tes.Where(te => te.OwnerTermList.Kind != TermListKind.Verbs);
			// Example: if the selected term belongs to a Verbs list and Verbs is unchecked, it is
			// filtered out above and appended at the end here, so the picker can still show it.
			if (teSelected != null && !_tes.Contains(teSelected))
			{
				List<Term> tesWithSelected = _tes.ToList();
				tesWithSelected.Add(teSelected);
				_tes = tesWithSelected;
			}
			return _tes;
		}

		/************************************************************************
		* Private Event Handlers
		************************************************************************/

		private void miShowCategoryNouns_Click(object sender, EventArgs e)
		{
			ReLoadItems();
		}

		private void miShowAtomNouns_Click(object sender, EventArgs e)
		{
			ReLoadItems();
		}

		private void miShowAdjectives_Click(object sender, EventArgs e)
		{
			ReLoadItems();
		}

		private void miShowVerbs_Click(object sender, EventArgs e)
		{
			ReLoadItems();
		}

		private void miShowSuggestedOnly_Click(object sender, EventArgs e)
		{
			ShowSuggestedOnly();
		}

		private void miShowAll_Click(object sender, EventArgs e)
		{
			// All four kinds are checked under the flag, then the list is rebuilt once.
			m_bOmitReload = true;
			miShowCategoryNouns.Checked = true;
			miShowAtomNouns.Checked = true;
			miShowAdjectives.Checked = true;
			miShowVerbs.Checked = true;
			m_bOmitReload = false;
			ReLoadItems();
		}
	}
}
