/*
 * Hosts two tab controls, one in each half of a split container, and treats their pages as one set
 * of BetterTabPageContent objects looked up by Key. A stack keeps the pages in
 * most-recently-activated order, so that closing a page or moving it to the other panel can fall
 * back to the previous one. Every activation goes through SetActivePageImpl, which selects the
 * tab, moves the page to the top of the stack, sets ActivePage and raises ActivePageChanged. While
 * the control itself changes tab pages or selection, m_bProcessingPage is set so that the tab
 * controls' SelectedIndexChanged and Enter handlers do not start a second activation. Unsplitting
 * moves every page in the second panel back into the first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;

namespace Eldevia.Basics.WinForms.Controls
{
	[Description("A TabControl with some extra nice features.")]
	[DefaultEvent(nameof(ActivePageChanged))]
	[DefaultProperty(nameof(IsSplit))]
	[ToolboxItem(true)]
	public partial class BetterTabControl : UserControl
	{
		/// <summary>
		/// First is 1, so default(Panel), which is 0, falls into the throwing arms of GetTabControl
		/// and SwitchPagePanel.
		/// </summary>
		public enum Panel 
		{ 
			First = 1, 
			Second 
		}


		/// <summary>
		/// Keyed by the content's Key; AddNewPage uses Dictionary.Add, so a duplicate Key throws
		/// ArgumentException.
		/// </summary>
		readonly Dictionary<string, BetterTabPageContent> m_dicPages = new Dictionary<string, BetterTabPageContent>();
		/// <summary>
		/// Each page appears once, with the most recently activated page on top; RemovePage and
		/// SwitchPagePanel read it from the top down.
		/// </summary>
		readonly Stack<BetterTabPageContent> m_staPages = new Stack<BetterTabPageContent>();
		readonly StringFormat km_sfTabTextFormat = new StringFormat{Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center};

		bool m_bEnableTabColouring;
		readonly BetterImageList m_bimgls;

		const bool km_bIsSplitDefault = false;
		const System.Windows.Forms.Orientation km_eOrientationDefault = Orientation.Vertical;
		const TabAlignment km_eTabAlignmentDefault = TabAlignment.Top;
		const bool km_bEnableTabColouringDefault = false;
		/// <summary>
		/// Lets splMain_SplitterMoved ignore splitter moves raised while the orientation changes,
		/// which would otherwise collapse the split through IsSplitterAtMinOrMax.
		/// </summary>
		bool m_bChangingOrientation;
		/// <summary>
		/// Set around every tab add, remove or selection the control makes itself, so the tab event
		/// handlers return early instead of re-entering SetActivePage.
		/// </summary>
		bool m_bProcessingPage;


		public BetterTabControl()
		{
			InitializeComponent();

			// Wraps the designer's image list, which both tab controls share for their tab icons.
			m_bimgls = new BetterImageList(imglsMain);

			// These setters read and write the designer controls, so they must run after
			// InitializeComponent; with no pages yet, IsSplit = false only collapses the second
			// panel.
			Alignment = km_eTabAlignmentDefault;
			IsSplit = km_bIsSplitDefault;
			SplitOrientation = km_eOrientationDefault;
			EnableTabColouring = km_bEnableTabColouringDefault;

			ActivePage = null;
		}



		public event CancelTabPageEventHandler? PageCloseRequested;
		internal void RaisePageCloseRequested(CancelTabPageEventArgs ec) => PageCloseRequested?.Invoke(this, ec);

		public event TabPageEventHandler? PageClosed;

		public event EventHandler? IsSplitChanged;

		public event TabPageEventHandler? ActivePageChanged;

		public event TabPageEventHandler? PagePanelSwitched;



		[Description("Gets or sets the tab alignment for the control.")]
		[DefaultValue(km_eTabAlignmentDefault)]
		public TabAlignment Alignment
		{
			get => tab1.Alignment;

			set 
			{ 
				// Both tab controls always share one alignment, so the getter reads tab1 only.
				tab2.Alignment = tab1.Alignment = value;
			}
		}

		[Description("Gets or sets whether the control is split in two.")]
		[DefaultValue(km_bIsSplitDefault)]
		public bool IsSplit 
		{
			get => !splMain.Panel2Collapsed; 

			set 
			{
				if (!value)
				{
					// Pages are moved before Panel2 is collapsed, so IsSplit still reads true
					// inside SwitchPagePanel and it does not split the control again.
					m_dicPages.Values.Where(tabc => tabc.Panel == Panel.Second).ToList().ForEach(tabc => SwitchPagePanel(tabc.Key));
				}

				// A splitter left at an edge would leave the newly shown second panel at its
				// minimum size, so it is centred first.
				if (value && IsSplitterAtMinOrMax())
				{
					ResetSplitterDistanceToMiddle();
				}

				// IsSplitChanged is raised on every set, even when the value is unchanged.
				splMain.Panel2Collapsed = !value; IsSplitChanged?.Invoke(this, EventArgs.Empty); 
			}
		}

		[Description("Gets or sets the split orientation of the control.")]
		[DefaultValue(km_eOrientationDefault)]
		public Orientation SplitOrientation
		{
			get => splMain.Orientation;

			set
			{
				m_bChangingOrientation = true;
				splMain.Orientation = value;
				m_bChangingOrientation = false;

				ResetSplitterDistanceToMiddle();
				// Each page is initialised again for the panel it already sits in.
				Pages.Values.ForEach(tapc => tapc.Initialise(this, tapc.Panel));
			}
		}

		[Description("Gets or sets whether tab coluring is enabled.")]
		[DefaultValue(km_bEnableTabColouringDefault)]
		public bool EnableTabColouring 
		{ 
			get => m_bEnableTabColouring;
			
			set 
			{ 
				m_bEnableTabColouring = value;
				if (!m_bEnableTabColouring)
				{
					// Only disabling resets colours; enabling relies on owner drawing through
					// DrawItemImpl.
					m_dicPages.Values.ForEach(pa => pa.SetDefaultColours());
				}

				tab2.DrawMode = tab1.DrawMode = (m_bEnableTabColouring ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal);
			} 
		}


		[Browsable(false)]
		public IReadOnlyDictionary<string, BetterTabPageContent> Pages => m_dicPages;

		[Browsable(false)]
		public BetterTabPageContent? ActivePage { get; private set; }

		[Browsable(true)]
		[Description("Gets the image list for the control.")]
		public BetterImageList ImageList => m_bimgls;



		public void AddNewPage(BetterTabPageContent tapc, Panel epa = Panel.First)
		{
			// Initialise runs first so the content knows its panel before the page is added and
			// activated.
			tapc.Initialise(this, epa);

			TabPage tap = new TabPage(tapc.Title);
			tap.Controls.Add(tapc);

			tapc.Page = tap;
			tapc.Dock = DockStyle.Fill;

			// Guarded like the other tab page changes: Mono raises SelectedIndexChanged when the
			// first page is added, before the page is registered below.
			m_bProcessingPage = true;
			GetTabControl(epa).TabPages.Add(tap);
			m_bProcessingPage = false;
			tap.ImageKey = tapc.ImageKey;

			// Registered only after the tab page exists, so GetTabPage can reach it through the
			// content's Parent.
			m_dicPages.Add(tapc.Key, tapc);
			m_staPages.Push(tapc);

			// The page was just pushed onto the stack, so MoveTabPageToTop returns at once.
			SetActivePage(tapc.Key);

			tapc.FocusOnShown?.Focus();
		}

		public void SetActivePage(string strKey)
		{
			SetActivePageImpl(strKey, false);
		}

		public void SwitchPagePanel(string strKey)
		{
			if (!m_dicPages.TryGetValue(strKey, out BetterTabPageContent? tapc))
			{
				throw new ArgumentOutOfRangeException(nameof(strKey));
			}

			Panel epaSource = tapc.Panel;
			Panel epaDest = tapc.Panel switch
			{
				Panel.First => Panel.Second,
				Panel.Second => Panel.First,
				_ => throw new InvalidOperationException("Unknown panel: " + tapc.Panel.ToString())
			};


			// Moving a page to the second panel needs that panel visible.
			if (!IsSplit)
			{
				IsSplit = true;
			}

			// Read before the page moves, while it is still in its source panel.
			bool bActive = tapc.IsActive;
			
			tapc.Initialise(this, epaDest);
			TabPage tap = GetTabPage(tapc);

			m_bProcessingPage = true;
			RemoveTabPage(GetTabControl(epaSource), tap);
			GetTabControl(epaDest).TabPages.Add(tap);
			m_bProcessingPage = false;

			if (bActive)
			{
				// Searches the stack from the top; tapc now reports the destination panel, so it
				// is skipped. With a stack of C, B, A and B, A in the source panel, B becomes
				// active there.
				BetterTabPageContent? tapc2 = m_staPages.FirstOrDefault(tapcFind => tapcFind.Panel == epaSource);
				if (tapc2 != null)
				{
					SetActivePage(tapc2.Key);
				}
			}

			// Forced, because tapc may still count as active and must be selected in its new tab
			// control.
			SetActivePageImpl(tapc.Key, true);
			PagePanelSwitched?.Invoke(this, new TabPageEventArgs(tapc));
		}

		void SetActivePageImpl(string strKey, bool bForce)
		{
			if (!m_dicPages.TryGetValue(strKey, out BetterTabPageContent? tapc))
			{
				throw new ArgumentOutOfRangeException(nameof(strKey));
			}

			// Repeated selection events for the page that is already active end here without
			// raising ActivePageChanged.
			if (tapc.IsActive && !bForce)
			{
				return;
			}

			m_bProcessingPage = true;
			GetTabControl(tapc.Panel).SelectedTab = GetTabPage(tapc);
			GetTabControl(tapc.Panel).Focus();
			m_bProcessingPage = false;

			MoveTabPageToTop(tapc);
			ActivePage = tapc;

			// Gives focus to the content's first child control, if it has one.
			tapc.Controls.Cast<Control>().FirstOrDefault()?.Focus();

			ActivePageChanged?.Invoke(this, new TabPageEventArgs(tapc));
		}

		public void RemovePage(string strKey)
		{
			if (!m_dicPages.TryGetValue(strKey, out BetterTabPageContent? tapc))
			{
				throw new ArgumentOutOfRangeException(nameof(strKey));
			}

			CancelTabPageEventArgs ec = new CancelTabPageEventArgs(tapc);
			// A handler can set Cancel to keep the page open.
			RaisePageCloseRequested(ec);

			if (ec.Cancel)
			{
				return;
			}
		
			// Moving the page to the top lets the Pop below remove exactly this page.
			MoveTabPageToTop(tapc);

			m_staPages.Pop();
			m_dicPages.Remove(tapc.Key);

			m_bProcessingPage = true; 
			RemoveTabPage(GetTabControl(tapc.Panel), GetTabPage(tapc));
			m_bProcessingPage = false;

			if (m_staPages.Count > 0)
			{
				// The next most recently activated page becomes active, whichever panel it is in.
				SetActivePage(m_staPages.Peek().Key);
			}
			else
			{
				ActivePage = null;
				ActivePageChanged?.Invoke(this, new TabPageEventArgs(null));
			}

			PageClosed?.Invoke(this, new TabPageEventArgs(tapc));
		}

		public void RemoveAllPages()
		{
			// Unlike RemovePage, no PageCloseRequested is raised, so none of the closes can be
			// cancelled.
			tab1.TabPages.Clear();
			tab2.TabPages.Clear();
			ActivePage = null;

			m_dicPages.Values.ForEach
			(
				pa => PageClosed?.Invoke(this, new TabPageEventArgs(pa))
			);

			ActivePageChanged?.Invoke(this, new TabPageEventArgs(null));

			m_staPages.Clear();
			m_dicPages.Clear();
		}

		internal void Redraw(Panel epa) => GetTabControl(epa).Invalidate();




		TabControl GetTabControl(Panel epa)
			=> epa switch
			{
				Panel.First		=>	tab1,
				Panel.Second	=>	tab2,
				_ => throw new ArgumentOutOfRangeException(nameof(epa))
			};

		// Focus moves from the page to its tab control first: under Mono, removing the page that
		// holds the focus moves it into the tab control while the selected index is stale, and
		// SelectedTab then throws.
		void RemoveTabPage(TabControl tab, TabPage tap)
		{
			// Only needed when the focus is inside the page being removed.
			if (tap.ContainsFocus)
			{
				tab.Focus();
			}

			tab.TabPages.Remove(tap);
		}

		static TabPage? GetTabPage(BetterTabPageContent? tapc)
		{
			if (tapc == null)
			{
				return null;
			}

			// The content's Parent is the TabPage created in AddNewPage; before that it is null
			// and null is returned.
			return (TabPage)tapc.Parent!;
		}

		static BetterTabPageContent? GetTabPageContent(TabPage? tap)
		{
			if (tap == null)
			{
				return null;
			}

			// AddNewPage adds the content as the page's only control, so it sits at index 0.
			return (BetterTabPageContent)tap.Controls[0];
		}

		internal static void UpdateTitle(BetterTabPageContent tapc)
		{
			TabPage? tap = GetTabPage(tapc);

			// Content not yet added through AddNewPage has no page, so its title is stored but not
			// shown.
			if (tap != null)
			{
				tap.Text = tapc.Title;
				tap.ImageKey = tapc.ImageKey;
			}
		}

		/// <summary>
		/// The page must be on the stack, or the loop empties it and Peek throws. Example:
		/// top-to-bottom C, B, A with A moved gives A, C, B, keeping the others' order.
		/// </summary>
		void MoveTabPageToTop(BetterTabPageContent tapc)
		{
			if (m_staPages.Count == 0 || m_staPages.Peek() == tapc)
			{
				return;
			}

			Stack<BetterTabPageContent> staTmp = new Stack<BetterTabPageContent>();

			while (m_staPages.Peek() != tapc)
			{
				staTmp.Push(m_staPages.Pop());
			}

			m_staPages.Pop();

			while  (staTmp.Count > 0)
			{
				m_staPages.Push(staTmp.Pop());
			}

			m_staPages.Push(tapc);
		}

		/// <summary>
		/// At minimum, Panel1 is at Panel1MinSize; at maximum, the space left for Panel2 equals
		/// Panel2MinSize. Example: width 300, splitter width 4, Panel2MinSize 25 and distance 271
		/// give 300 - 271 - 4 = 25.
		/// </summary>
		bool IsSplitterAtMinOrMax()
		{
			return SplitOrientation switch
			{
				Orientation.Horizontal => 
					(
						(splMain.SplitterDistance == splMain.Panel1MinSize || base.ClientSize.Height - splMain.SplitterDistance - splMain.SplitterWidth == splMain.Panel2MinSize)
					),

				Orientation.Vertical =>	
					(
						(splMain.SplitterDistance == splMain.Panel1MinSize || base.ClientSize.Width - splMain.SplitterDistance - splMain.SplitterWidth == splMain.Panel2MinSize)
					),

				_ => throw new InvalidOperationException("Unknown orientation: " + SplitOrientation.ToString())
			};
		}

		void ResetSplitterDistanceToMiddle()
		{
			// Example: a vertical split 300 pixels wide gets a splitter distance of 150.
			splMain.SplitterDistance = splMain.Orientation switch
			{
				Orientation.Horizontal	=> base.ClientSize.Height / 2,
				Orientation.Vertical	=> base.ClientSize.Width / 2,
				_ => throw new InvalidOperationException("Unknown orientation: " + splMain.Orientation.ToString())
			};
		}


		#region Event handlers

		void splMain_SplitterMoved(object sender, SplitterEventArgs e)
		{
			if (m_bChangingOrientation)
			{
				return;
			}

			// Dragging the splitter to either edge unsplits and moves the second panel's pages
			// back to the first.
			if (IsSplitterAtMinOrMax())
			{
				IsSplit = false;
			}
		}

		void splMain_DoubleClick(object sender, EventArgs e)
		{
			IsSplit = false;
		}

		void tab1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((tab1.SelectedTab == null) || m_bProcessingPage)
			{
				return;
			}

			// A tab the user selects becomes the active page.
			SetActivePage(GetTabPageContent(tab1.SelectedTab)!.Key);
		}

		void tab2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((tab2.SelectedTab == null) || m_bProcessingPage)
			{
				return;
			}

			SetActivePage(GetTabPageContent(tab2.SelectedTab)!.Key);
		}

		void tab1_Enter(object sender, EventArgs e)
		{
			if ((tab1.SelectedTab == null) || m_bProcessingPage)
			{
				return;
			}

			// Entering a panel whose selected tab does not change raises no SelectedIndexChanged,
			// so Enter makes that panel's selected page active.
			SetActivePage(GetTabPageContent(tab1.SelectedTab)!.Key);
		}

		void tab2_Enter(object sender, EventArgs e)
		{
			if ((tab2.SelectedTab == null) || m_bProcessingPage)
			{
				return;
			}

			SetActivePage(GetTabPageContent(tab2.SelectedTab)!.Key);
		}

		void tab1_DrawItem(object sender, DrawItemEventArgs e) => DrawItemImpl(tab1, e);
		void tab2_DrawItem(object sender, DrawItemEventArgs e) => DrawItemImpl(tab2, e);

		void DrawItemImpl(TabControl tab, DrawItemEventArgs e)
		{
			if (!EnableTabColouring)
			{
				return;
			}

			// e.Index is the tab being drawn, so each tab is filled with its own page's colours.
			TabPage tap = tab.TabPages[e.Index];
			BetterTabPageContent tapc = GetTabPageContent(tap)!;

			e.Graphics.FillRectangle(new SolidBrush(tapc.TabBackgroundColour), e.Bounds);

			e.Graphics.DrawString
			(
				tap.Text, 
				e.Font, 
				new SolidBrush(tapc.TabTextColour), 
				e.Bounds, 
				km_sfTabTextFormat
			);
		}
		#endregion
	}
}
