/*
 * Base user control for diagram editors: it owns the shared toolstrip, whose built-in buttons
 * forward clicks to virtual hooks (reload, show, font size, zoom) that derived editors override,
 * and a set of events that derived editors raise through the protected Raise helpers. Derived
 * editors supply the canvas through DiagramCanvas and the selection through
 * SelectedElementsAsElements. On load, the track-selection button state is copied onto the canvas.
 * Extra buttons added with AddToolStripButton can carry an enabled predicate, which RefreshUI
 * re-applies along with the sync button's state.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams;

// Base class for diagram editors.
//
public partial class DiagramEditor  :  UserControl
{
	public DiagramEditor()  {  InitializeComponent();  }

	protected override void OnLoad (EventArgs e)  {
		base.OnLoad (e);

		// The base DiagramCanvas returns null, so this only runs in editors that override it; the
		// canvas starts with the button's designer-set checked state and scrolled to the origin.
		if (DiagramCanvas != null)  {
			DiagramCanvas.TrackSelection = tsbuTrackSelection.Checked;
			DiagramCanvas.ScrollPos = new PointF (0, 0);
		}
	}

	/// <summary>
	/// These events fire only through the Raise helpers below; each helper does nothing when no
	/// handler is attached.
	/// </summary>
	internal event EventHandler?  ElementSelectionChanged;

	protected void RaiseElementSelectionChanged()  {
		ElementSelectionChanged?.Invoke (this, EventArgs.Empty);
	}

	internal event ElementClickEventHandler?  ElementRightClick;

	protected void RaiseElementRightClick (Element e, Point pt)  {
		ElementRightClick?.Invoke (this, new ElementClickEventArgs (e, pt));
	}

	internal event ElementEventHandler?  ElementDoubleClick;

	protected void RaiseElementDoubleClick (Element e)  {
		ElementDoubleClick?.Invoke (this, new ElementEventArgs (e));
	}

	internal event ElementEventHandler?  NavRequested;

	protected void RaiseNavRequested (Element e)  {
		NavRequested?.Invoke (this, new ElementEventArgs (e));
	}

	internal event ElementEventHandler?  SyncRequested;

	protected void RaiseSyncRequested (Element e)  {
		SyncRequested?.Invoke (this, new ElementEventArgs (e));
	}

	internal event ElementsEventHandler?  ExploreRequested;

	protected void RaiseExploreRequested (IEnumerable<Element> es)  {
		ExploreRequested?.Invoke (this, new ElementsEventArgs (es));
	}

	internal event ElementsEventHandler?  DeleteElementsRequested;

	protected void RaiseDeleteElementsRequested (IEnumerable<Element> es)  {
		DeleteElementsRequested?.Invoke (this, new ElementsEventArgs (es));
	}

	[Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
	internal virtual bool VisibleHighlights  {
		get; set;
	}	// property VisibleHighlights

	[Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
	internal bool ShowRedraw  {
		get  =>  tsbuRedraw.Visible;
		set  =>  tsbuRedraw.Visible = value;
	}	// property ShowRedraw

	[Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
	internal bool ShowTrackSelection  {
		get  =>  tsbuTrackSelection.Visible;
		// The separator before the track button is hidden with it, so no leftover divider shows.
		set  {
			tsbuTrackSelection.Visible = value;
			tssepBeforeTrack.Visible = value;
		}
	}	// property ShowTrackSelection

	/// <summary>
	/// The track-selection and export handlers dereference this with !, so those buttons rely on an
	/// override returning a canvas.
	/// </summary>
	internal virtual DiagramCanvas?  DiagramCanvas  {
		get  =>  null;
	}	// property (abstract) DiagramCanvas

	internal ToolStrip ToolStrip  =>  tsMain;

	/// <summary>
	/// RefreshUI and the sync button read it. Derived editors show it under their own element
	/// type and hand it on through SelectedElementsAsElements, which the base throws on.
	/// </summary>
	internal IEnumerable<Element>  SelectedElements  =>  SelectedElementsAsElements;

	private protected virtual IEnumerable<Element>  SelectedElementsAsElements  =>
		throw ExceptionUtils.NewNotImplementedException_Derived();

	internal virtual void ReloadData()  {  }

	internal virtual void ShowData()  {  }

	internal virtual void MakeFontSmaller()  {  }

	internal virtual void MakeFontLarger()  {  }

	internal virtual void ZoomToAll()  {  }

	internal virtual void ZoomToWidth()  {  }

	internal virtual void ZoomTo100()  {  }

	internal virtual void ZoomIn()  {  }

	internal virtual void ZoomOut()  {  }

	internal virtual void SelectNone()  {  }

	internal virtual void SelectElement (Element e)  {  }

	internal virtual void SelectElements (IEnumerable<Element> es)  {  }

	internal virtual void SetDirty (Element e)  {  }

	internal virtual void DeleteElement (Element e)  {  }

	/// <summary>
	/// An iPos of -1 means append; for example, with 15 items it becomes 15. A given predicate sets
	/// the initial enabled state now and is stored so that RefreshUI re-applies it later; without
	/// one, the button stays enabled.
	/// </summary>
	internal ToolStripButton AddToolStripButton (
			int iPos, Image img, string? strToolTip,
			Func<bool>? funcGetIsEnabled, Action acClick)  {
		if (iPos == -1)
			iPos = tsMain.Items.Count;
		var tsbu = new ToolStripButton (img) {
			ToolTipText = strToolTip
		};
		tsbu.Click  +=  (_, _) => acClick();
		if (funcGetIsEnabled != null)  {
			tsbu.Enabled = funcGetIsEnabled();
			m_tusGetIsEnabled.Add ((funcGetIsEnabled, tsbu));
		}
		tsMain.Items.Insert (iPos, tsbu);
		return tsbu;
	}	// AddToolStripButton

	/// <summary>
	/// Uses the same -1-means-append rule as AddToolStripButton; the separator is not tracked for
	/// enabling.
	/// </summary>
	internal ToolStripSeparator AddToolStripSeparator (int iPos)  {
		if (iPos == -1)
			iPos = tsMain.Items.Count;
		var tssep = new ToolStripSeparator();
		tsMain.Items.Insert (iPos, tssep);
		return tssep;
	}	// AddToolStripSeparator

	/// <summary>
	/// Passed to the export service as the diagram's name; the base throws, so editors that show
	/// the export button must override it.
	/// </summary>
	protected virtual string DiagramName  =>
		throw ExceptionUtils.NewNotImplementedException_Derived();

	/// <summary>
	/// Sync is enabled only for exactly one selected element, so that tsbuSync_Click's First() has
	/// something to take; then every stored predicate is re-run in the order its button was added.
	/// </summary>
	protected void RefreshUI()  {
		tsbuSync.Enabled = SelectedElements.Count() == 1;
		m_tusGetIsEnabled.ForEach (tu => tu.Button.Enabled = tu.getIsEnabled());
	}

	private void tsbuSync_Click (object sender, EventArgs e)  {
		var ge = SelectedElements.First();
		RaiseSyncRequested (ge);
	}

	/// <summary>
	/// ReloadData runs synchronously, so the wait cursor stays up for its whole duration.
	/// </summary>
	private void tsbuRedraw_Click (object sender, EventArgs e)  {
		Cursor = Cursors.WaitCursor;
		ReloadData();
		Cursor = Cursors.Default;
	}

	private void tsbuMakeTextLarger_Click (object sender, EventArgs e)  {
		MakeFontLarger();
	}

	private void tsbuMakeTextSmaller_Click (object sender, EventArgs e)  {
		MakeFontSmaller();
	}

	/// <summary>
	/// CheckOnClick has already toggled Checked by the time Click fires, so the canvas receives the
	/// new state.
	/// </summary>
	private void tsbuTrackSelection_Click (object sender, EventArgs e)  {
		DiagramCanvas!.TrackSelection = tsbuTrackSelection.Checked;
		// Because the zoom may need modifying
		ShowData();
	}

	private void tsbuZoomToAll_Click (object sender, EventArgs e)  {
		ZoomToAll();
	}

	private void tsbuZoomToWidth_Click (object sender, EventArgs e)  {
		ZoomToWidth();
	}

	private void tsbuZoom100_Click (object sender, EventArgs e)  {
		ZoomTo100();
	}

	private void tsbuZoomIn_Click (object sender, EventArgs e)  {
		ZoomIn();
	}

	private void tsbuZoomOut_Click (object sender, EventArgs e)  {
		ZoomOut();
	}

	private void tsbuExport_Click (object sender, EventArgs e)  {
		ServiceFacade.ExportSaveDiagram (DiagramCanvas!.LoadedDataset!, DiagramName,
				DiagramCanvas);
	}	// tsbuExport_Click

	/// <summary>
	/// Filled by AddToolStripButton and read by RefreshUI; entries are never removed.
	/// </summary>
	private readonly List<(Func<bool> getIsEnabled, ToolStripButton Button)>  m_tusGetIsEnabled  =  new();
}	// DiagramEditor
