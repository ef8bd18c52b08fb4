/*
 * Builds the content shown inside a page of a BetterTabControl, with a tool strip carrying a close
 * button and a button that moves the page to the other panel. The owner calls Initialise to attach
 * the page to itself and a panel; until then Owner is null, so colour changes are only stored,
 * while IsActive, SetActive, SwitchPanel and Remove need it. Key, Title and ImageKey identify and
 * label the tab. Every action on the page goes through the owner by Key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms.Controls.Properties;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.Basics.WinForms.Controls;

[Description("A base class for BetterTabControl page contents.")]
[DefaultProperty(nameof(Title))]
[ToolboxItem(false)]
public class BetterTabPageContent : UserControl
{
	#region Constants

	/// <summary>
	/// Instance defaults taken from the system colours; SetDefaultColours puts both tab colours
	/// back to these.
	/// </summary>
	private readonly Color km_coTabTextDefault = Color.FromKnownColor(KnownColor.ControlText);
	private readonly Color km_coTabBackgroundDefault = Color.FromKnownColor(KnownColor.Control);

	#endregion // Constants

	#region Class Variables

	private string m_strTitle;
	private string m_strImageKey;
	private Color m_coTabText;
	private Color m_coTabBackground;

	private IContainer components;
	private ToolStrip tsMain;
	private ToolStripButton tsbuClose;
	private ToolStripButton tsbuSwitchPanel;

	#endregion // Class Variables

	/// <summary>
	/// InitializeComponent runs first because it sets Name to "BetterTabPageContent", which the
	/// Title setter then validates and stores. Key stays empty until SetUp, and ImageKey may be
	/// empty since its lower bound is 0.
	/// </summary>
	public BetterTabPageContent()
		: base()
		{
		InitializeComponent();

		SetDefaultColours();

		// Holds only until Initialise assigns the real panel.
		Panel = BetterTabControl.Panel.First;
		Key = string.Empty;
		Title = Name;
		ImageKey = string.Empty;
		}

	/// <summary>
	/// Owner must be assigned before SetSwitchPaneImage, which reads Owner.SplitOrientation.
	/// </summary>
	internal void Initialise(BetterTabControl tabOwner, BetterTabControl.Panel epa)
		{
		Owner = tabOwner;
		Panel = epa;

		SetSwitchPaneImage();
		}

	/// <summary>
	/// Key has a private setter, so this is the only public way to give the page its key.
	/// </summary>
	public void SetUp(string strKey, string strTitle)
		{
		Key = strKey;
		Title = strTitle;
		}

	public override string ToString()
		{
		return $"Key: {Key}, Title: {Title}, Panel: {Panel}";
		}

	#region Properties

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public BetterTabControl.Panel Panel { get; internal set; }

	[Description("Gets the key of the tab page.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public string Key { get; private set; }

	[Description("Gets or sets the title of the tab page.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public virtual string Title
		{
		get { return m_strTitle; }
		set
			{
			// Validation runs before the field is stored and the tab title is refreshed.
			PropertyValidator.ValidatePropertyString(nameof(Title), value, 1, 100);

			m_strTitle = value;

			BetterTabControl.UpdateTitle(this);
			}
		}

	[Description("Gets or sets the image key of the tab page.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public string ImageKey
		{
		get { return m_strImageKey; }
		set
			{
			PropertyValidator.ValidatePropertyString(nameof(ImageKey), value, 0, 255);

			m_strImageKey = value;

			BetterTabControl.UpdateTitle(this);
			}
		}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool IsActive
		{
		// Compares references with the owner's active page, so it needs Initialise to have run.
		get { return Owner.ActivePage == this; }
		set { Owner.SetActivePage(Key); }
		}

	[Description("Gets or sets the tab text colour.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public Color TabTextColour
		{
		get { return m_coTabText; }
		set
			{
			m_coTabText = value;

			// Before Initialise, Owner is null and the colour is only stored.
			Owner?.Redraw(Panel);
			}
		}

	[Description("Gets or sets the tab background colour.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public Color TabBackgroundColour
		{
		get { return m_coTabBackground; }
		set
			{
			m_coTabBackground = value;

			Owner?.Redraw(Panel);
			}
		}

	[Browsable(false)]
	public BetterTabControl Owner { get; private set; }

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public TabPage Page { get; internal set; }

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public Control FocusOnShown { get; set; }

	#endregion // Properties

	#region Methods

	public void MergeToolStrip(ToolStrip ts)
		{
		// Each item is taken out of ts before it is added to tsMain (Mono's Add does not take it
		// out), so index 0 always holds the next item and the loop ends when ts is empty.
		while (ts.Items.Count > 0)
			{ ToolStripItem tsi = ts.Items[0]; ts.Items.Remove(tsi); tsMain.Items.Add(tsi); }

		// Hides the source strip, which is left empty by the loop above.
		ts.Visible = false;
		}

	public void SetActive()
		{ Owner.SetActivePage(Key); }

	public void SwitchPanel()
		{ Owner.SwitchPagePanel(Key); }

	public void Remove()
		{ Owner.RemovePage(Key); }

	public void SetDefaultColours()
		{
		TabTextColour = km_coTabTextDefault;
		TabBackgroundColour = km_coTabBackgroundDefault;

		Owner?.Redraw(Panel);
		}

	/// <summary>
	/// Makes the page active, then asks the owner to remove it.
	/// </summary>
	internal void ClosePage()
		{
		SetActive();
		Remove();
		}

	#endregion

	#region Auxiliary Methods
	private void SetSwitchPaneImage()
		{
		// Chooses the arrow from the panel and the split orientation, e.g. First with a Horizontal
		// split gets MovePaneDown and Second with a Vertical split gets MovePaneLeft. Any other
		// panel or orientation throws InvalidOperationException.
		var bmp = Panel switch
			{
			BetterTabControl.Panel.First =>
				Owner.SplitOrientation switch
					{
					Orientation.Horizontal => Resources.MovePaneDown,
					Orientation.Vertical => Resources.MovePaneRight,
					_ => throw new InvalidOperationException("Unknown orientation: " + Owner.SplitOrientation),
					},

			BetterTabControl.Panel.Second =>
				Owner.SplitOrientation switch
					{
					Orientation.Horizontal => Resources.MovePaneUp,
					Orientation.Vertical => Resources.MovePaneLeft,
					_ => throw new InvalidOperationException("Unknown orientation: " + Owner.SplitOrientation),
					},

			_ => throw new InvalidOperationException("Unknown panel: " + Panel),
			};

		tsbuSwitchPanel.Image = bmp;
		}

	private void tsbuSwitchPanel_Click(object sender, EventArgs e)
		{
		// The page is moved first and then activated by the same key.
		Owner.SwitchPagePanel(Key);
		Owner.SetActivePage(Key);
		}

	private void tsbuClose_Click(object sender, EventArgs e)
		{
		if (ModifierKeys.HasFlag(Keys.Control))
			{
			// With Ctrl held, every page in this panel, this one included, is closed. ToList takes
			// a snapshot first, because each ClosePage calls Owner.RemovePage while the pages are
			// being gone through.
			Owner.Pages.Values.
				Where(pa => pa.Panel == Panel).
				ToList().
				ForEach(pa => pa.ClosePage());

			return;
			}

		ClosePage();
		}

	#endregion // Auxiliary Methods

	#region Component Designer

	protected override void Dispose(bool disposing)
		{
		if (disposing && (components != null))
			{ components.Dispose(); }

		base.Dispose(disposing);
		}

	/// <summary>
	/// Both buttons are right-aligned on the strip. The switch button gets no image here;
	/// SetSwitchPaneImage sets it during Initialise.
	/// </summary>
	private void InitializeComponent()
		{
		tsMain = new ToolStrip();
		tsbuClose = new ToolStripButton();
		tsbuSwitchPanel = new ToolStripButton();
		tsMain.SuspendLayout();
		SuspendLayout();
		//
		// tsMain
		//
		tsMain.GripStyle = ToolStripGripStyle.Hidden;
		tsMain.Items.AddRange(new ToolStripItem[] { tsbuClose, tsbuSwitchPanel });
		tsMain.Location = new Point(0, 0);
		tsMain.Name = "tsMain";
		tsMain.Size = new Size(250, 25);
		tsMain.TabIndex = 0;
		//
		// tsbuClose
		//
		tsbuClose.Alignment = ToolStripItemAlignment.Right;
		tsbuClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
		tsbuClose.Image = Resources.Close;
		tsbuClose.ImageTransparentColor = Color.Magenta;
		tsbuClose.Name = "tsbuClose";
		tsbuClose.Size = new Size(23, 22);
		tsbuClose.Click += tsbuClose_Click;
		//
		// tsbuSwitchPanel
		//
		tsbuSwitchPanel.Alignment = ToolStripItemAlignment.Right;
		tsbuSwitchPanel.DisplayStyle = ToolStripItemDisplayStyle.Image;
		tsbuSwitchPanel.Name = "tsbuSwitchPanel";
		tsbuSwitchPanel.Size = new Size(23, 22);
		tsbuSwitchPanel.Click += tsbuSwitchPanel_Click;
		//
		// BetterTabPageContent
		//
		AutoScaleDimensions = new SizeF(7F, 15F);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(tsMain);
		Name = "BetterTabPageContent";
		Size = new Size(250, 150);
		tsMain.ResumeLayout(false);
		tsMain.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
		}

	#endregion // Component Designer
	}
