/*
 * Shows every author of a loaded corpus in a list, narrowed by the find box, and lets the user
 * reload, add, open, delete, merge, look for duplicates or build corpus filters from the selected
 * authors. SetUp must run first: it stores the LoadedCorpus that every other method reads,
 * configures the columns and calls ShowData. ShowData rebuilds the list and restores the earlier
 * selection. Selection changes call RefreshUI, which enables buttons by selection count and
 * updates the count label. Syncing, opening and deleting go to the host through events, while
 * adding, merging, duplicate search and filtering call the corpus window directly.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus;

partial class PageManageAuthors : PageDatasetTab
{
    internal const string FixedKey = "(ManageAuthors)";

    private readonly BetterImageList m_bimglsMain;
    /// <summary>
    /// Assigned only in SetUp; RefreshUI, ShowData and all handlers dereference it without a null
    /// check, so they assume SetUp has run.
    /// </summary>
    private LoadedCorpus m_lcor;

    public PageManageAuthors()
    {
        InitializeComponent();
        chKey.Width = UiUtils.ColumnWidth_Key;
        chGivenName.Width = UiUtils.ColumnWidth_Name;
        chFamilyName.Width = UiUtils.ColumnWidth_Name;
        chNickname.Width = 120;
        chIsActive.Width = 75;

        m_bimglsMain = new BetterImageList(imglsMain, null);
        UiUtils.LoadImageList_Corpus(m_bimglsMain);
        MergeToolStrip(tsMain2);
    }

    #region Exposed - Methods

    internal void SetUp(LoadedCorpus lcor)
    {
        SetUp(FixedKey, "Manage Authors");
        ImageKey = "Author_Manage";
        this.m_lcor = lcor;

        // Rows are keyed by author Key, and the text colour comes from IsActive so inactive
        // authors are drawn differently.
        lvMain.PrepareForEntities<Author>(
            au => au.Key, _ => "Author",
            funcGetTextColour: au => UiUtils.GetForeColorEnabled(au.IsActive));

        lvMain.SetColumnDetails<Author>(chKey, au => au.Key, au => au.Id);
        lvMain.SetColumnDetails<Author>(chGivenName, au => au.GivenName);
        lvMain.SetColumnDetails<Author>(chFamilyName, au => au.FamilyName);
        lvMain.SetColumnDetails<Author>(chNickname, au => au.Nickname);
        lvMain.SetColumnDetails<Author>(chDescription, au => au.Description, null, true, true);
        lvMain.SetColumnDetails<Author>(chIsActive, au => DataConversion.BoolToText(au.IsActive, true), au => au.IsActive);

        ShowData();
    }

    #endregion

    #region Exposed - Events

    internal event EventHandler DataChanged;
    internal event ElementEventHandler SyncRequested;
    internal event ElementEventHandler NavRequested;
    internal event ElementsEventHandler DeleteElementsRequested;

    #endregion

    #region Protected - Methods

    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        base.ProcessDpiScaling(dpisc);
        dpisc.ScaleImageList(m_bimglsMain);
        dpisc.ScaleListView(lvMain);
    }

    internal protected override void RefreshUI()
    {
        base.RefreshUI();
        var aus = GetSelectedAuthors();
        // Counted once and reused; Sync and Find Duplicates need exactly one author because their
        // handlers take First, while the other actions accept any non-empty selection.
        int nCount = aus.Count();
        tsbuSync.Enabled = nCount == 1;
        tsbuProperties.Enabled = aus.Any();
        tsbuDelete.Enabled = aus.Any();
        tsbuMerge.Enabled = aus.Any();
        tsbuFindDuplicates.Enabled = nCount == 1;
        tsddbuFilter.Enabled = aus.Any();

        var item = BetterEnums.CorpusElementKindEnum.AllItems[CorpusElementKind.Author];
        // Shows active authors against all authors, with the author kind's singular or plural
        // text, lowercased, passed for the total.
        tslaCount.Text = DataConversion.Int32ToTextCount(m_lcor.Corpus.ActiveAuthors.Count) + " of " + DataConversion.Int32ToTextCount(m_lcor.Corpus.AllAuthors.Count, item.Text.ToLower(), item.TextPlural.ToLower());
    }

    internal protected override void ShowData()
    {
        // Taken before ClearEntities empties the list, so the same authors can be reselected after
        // the rebuild.
        var aus = GetSelectedAuthors();

        string strFind = txFind.Text;
        IEnumerable<Author> auQuery = m_lcor.Corpus.AllAuthors;
        // An empty find box skips the filter and lists all authors.
        if (strFind.Length > 0)
            auQuery = auQuery.Where(au => au.MatchesText(strFind, true, false));

        // Brackets the clear and refill so the list does not redraw for each added item.
        lvMain.BeginUpdate();

        lvMain.ClearEntities();
        lvMain.AddEntities(m_lcor.SortCorpusElements(auQuery));

        lvMain.EndUpdate();

        base.ShowData();

        SetSelectedAuthors(aus);
    }

    #endregion

    #region Private - Methods

    private IEnumerable<Author> GetSelectedAuthors()
    {
        return lvMain.GetSelectedEntities<Author>();
    }

    private void SetSelectedAuthors(IEnumerable<Author> aus)
    {
        lvMain.SetSelectedEntities(aus, false);
    }

    #endregion

    #region Event Handlers

    private void tsbuSync_Click(object sender, EventArgs e)
    {
        // RefreshUI enables this button only when exactly one author is selected, so First has an
        // element to return.
        var au = GetSelectedAuthors().First();
        SyncRequested?.Invoke(this, new ElementEventArgs(au));
    }

    private void tsbuReload_Click(object sender, EventArgs e)
    {
        ShowData();
    }

    private void tsbuAddNew_Click(object sender, EventArgs e)
    {
        var aus = m_lcor.CorpusWindow.DoInsertNewAuthors();
        // A null result means nothing was inserted, so the list is left unchanged.
        if (aus is not null)
            ShowData();
    }

    private void tsbuProperties_Click(object sender, EventArgs e)
    {
        // Raises NavRequested once for each selected author.
        GetSelectedAuthors().ForEach(au =>
            NavRequested?.Invoke(this, new ElementEventArgs(au)));
    }

    private void tsbuDelete_Click(object sender, EventArgs e)
    {
        var aus = GetSelectedAuthors();
        DeleteElementsRequested?.Invoke(this, new ElementsEventArgs(aus));

        // Rebuilds after raising the request, whatever the host did with it.
        ShowData(); // show relationships are now removed
    }

    private void tsbuMerge_Click(object sender, EventArgs e)
    {
        var auas = GetSelectedAuthors().ToList();
        // The last selected author becomes the target and the rest become sources. Selecting A, B
        // and C gives sources A and B with target C; a single selection gives no sources.
        var auasSources = auas.Count <= 1 ? [] : auas.SkipLast(1);
        var auTarget = auas.Last();
        var dlg = new DlgMergeItems();
        // The dialog offers every listed author except the target as a candidate, and the merge
        // later uses the dialog's chosen sources rather than auasSources.
        dlg.SetUp(m_lcor, UiUtils.CorpusElementTypeToDisplay(auTarget),
            lvMain.GetEntities<Author>().Where(au => au != auTarget),
            auasSources, au => m_lcor.CorpusElementToDisplay((Author)au), auTarget);
        if (dlg.ShowDialog() != DialogResult.OK)
            return;

        // Property pages of the sources are closed before the merge runs.
        dlg.Data_SourceItems.Cast<CorpusElement>().ForEach(core =>
            m_lcor.CorpusWindow.CloseElementPropertyPage(core, false));

        try {
            auTarget.Merge(dlg.Data_SourceItems.Cast<Author>());
        }
        catch (Exception ex) {
            CommonDialogs.ShowDlgException("Merge Authors", "The authors could not be merged.", ex);
            // On failure, the method returns before refreshing, marking the corpus dirty or
            // raising DataChanged.
            return;
        }

        ShowData();

        m_lcor.IsDirty = true;
        DataChanged?.Invoke(this, EventArgs.Empty);
    }

    private void tsbuFindDuplicates_Click(object sender, EventArgs e)
    {
        var au = GetSelectedAuthors().First();
        // Candidate duplicates are drawn from active authors only.
        m_lcor.CorpusWindow.DoFindDuplicates(au, m_lcor.Corpus.ActiveAuthors);
    }

    private void tsmiFilterHavingThis_Click(object sender, EventArgs e)
    {
        var aus = GetSelectedAuthors();
        var filter = m_lcor.Corpus.CreateFilter();
        foreach (var au in aus)
            filter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.Includes, au);
        m_lcor.CorpusWindow.SetFilter(filter);
    }

    private void tsmiFilterHavingThisOnly_Click(object sender, EventArgs e)
    {
        var aus = GetSelectedAuthors();
        var filter = m_lcor.Corpus.CreateFilter();
        foreach (var au in aus)
            filter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.Includes, au);
        // Also requires the author count to equal the selection size, for example 2 when two
        // authors are selected, so that further authors are excluded.
        filter.RootCriterion.AddNewCriterionForAuthorCount(IntegerCriterionOp.Equals, aus.Count());
        m_lcor.CorpusWindow.SetFilter(filter);
    }

    private void tsmiFilterNotHavingThis_Click(object sender, EventArgs e)
    {
        var aus = GetSelectedAuthors();
        var filter = m_lcor.Corpus.CreateFilter();
        foreach (var au in aus)
            filter.RootCriterion.AddNewCriterionForAuthors(ReferenceCriterionOp.NotIncludes, au);
        m_lcor.CorpusWindow.SetFilter(filter);
    }

    private void txFind_TextChanged(object sender, EventArgs e)
    {
        // Each text change rebuilds the whole list.
        ShowData();
    }

    private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshUI();
    }

    private void lvMain_DoubleClick(object sender, EventArgs e)
    {
        // Double-clicking reuses the Properties button path, raising NavRequested for each
        // selected author.
        tsbuProperties.PerformClick();
    }

    #endregion
}
