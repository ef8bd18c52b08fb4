/*
 * Serves as the base page for analysers that work on a loaded corpus. SetUp stores the corpus,
 * which LoadedDataset then exposes, and passes the rest to the general page setup. A hidden tool
 * strip merged into the page shows the corpus filter and reference datasets, refreshed on each
 * RefreshUI and on RePrepare while the analysis has not succeeded. Derived pages must override the
 * one-argument SetUp.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;

using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;

using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop;

internal partial class PageAnalyserCorpus : PageAnalyser
	{
	protected LoadedCorpus m_lcor;

	public PageAnalyserCorpus ()
		{
		InitializeComponent ();
        //
        MergeToolStrip (this.tsMain3);
		} // ctor

	protected void SetUp (LoadedCorpus lcor, string strTitle, bool bAllowChartResize, bool bAllowChartToggleValues)
		{
		m_lcor = lcor;
		base.SetUp (lcor, strTitle, bAllowChartResize, bAllowChartToggleValues);
		} // method
    
	internal virtual void SetUp (LoadedCorpus lcor)
		{
		// Reached only when a derived page does not override this overload.
		throw ExceptionUtils.NewNotImplementedException_Derived();
		} // method

    internal override void RePrepare ()
        {
        base.RePrepare();
        if (this.Analyser.Status != AnalyserStatus.FinishedSuccess)
            {
            ReloadEnvironmentInfo() ;
            }
        } // method
    
	protected override LoadedDataset LoadedDataset => m_lcor;

	/// <summary>
	/// The DPI of the display the page is on. Mono's Windows Forms has no Control.DeviceDpi;
	/// there the page's graphics give it.
	/// </summary>
	protected new int DeviceDpi
		{
		get
			{
			if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
				return iDpi;

			using Graphics g = CreateGraphics();
			// Fallback: the horizontal DPI of a temporary Graphics, disposed when the getter ends.
			return Convert.ToInt32(g.DpiX);
			} // get
		} // property
    
	protected virtual void ReloadEnvironmentInfo ()
		{
		ShowEnvironmentInfo ();
		} // method
    
	protected virtual void ShowEnvironmentInfo ()
		{
		CorpusAnalyser analyser = (CorpusAnalyser) this.Analyser;
		// A null analyser leaves the tool strip unchanged; a non-null analyser of another type
		// throws at the cast above.
		if (analyser is null) return;
		// Show corpus filter, etc.
		string strCorpusFilterInfo = this.m_lcor.CorpusWindow.GetCorpusFilterInfo(true) + ".";
        string [] vstrInfo = [UiUtils.DatasetToDisplay (analyser.ReferenceContext), UiUtils.DatasetToDisplay (analyser.ReferenceOntology)];
        // Empty dataset names are dropped before joining, so one reference gives one line and none
        // gives the placeholder below.
        string strReferenceInfo = string.Join (Environment.NewLine, vstrInfo.Where (str => str.Length > 0));
        if (strReferenceInfo.Length == 0) strReferenceInfo = "(no reference datasets)";

        // The label shows at most 70 characters with an ellipsis, while the full text stays in the
        // tooltip.
        this.tslaFilterInfo.Text = DataConversion.TruncateText (strCorpusFilterInfo, 70, bAddEllipsis:true);
        this.tslaFilterInfo.ToolTipText = strCorpusFilterInfo;

        this.tslaReferenceInfo.ToolTipText = strReferenceInfo;
		} // method

    protected internal override void RefreshUI ()
        {
        ShowEnvironmentInfo();
        base.RefreshUI () ;
        } // method

    protected internal override void ShowData ()
        {
        base.ShowData ();
        } // method
	} // class
