/*
 * A modal dialog in which the user picks the container that one or more corpus elements should be
 * moved into. SetUp must run before the dialog is shown. It stores the corpus, the elements to
 * move, every candidate container and three typed accessors, sets the captions, and fills the tree
 * through ShowData. ShowData rebuilds the tree on each edit of the find box, recursing through
 * ShowData_Element. After OK, which closes only once ValidateData passes, the caller reads
 * Data_Target and Data_MovePhysical.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using static Eldevia.LogosLink.Desktop.UiUtils;


namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	internal class DlgMoveCorpusElements: Form
	{
		#region Private Members
		private readonly BetterImageList m_bimglsMain;
		
		private LoadedCorpus? m_lcor;
		private ItemTypeName m_ittynToMove;
		private ItemTypeName m_ittynContainer;
		private IEnumerable<CorpusElement>? m_coresToMove;
		private IEnumerable<CorpusElement>? m_coresAll;
		/// <summary>
		/// These three accessors are set by SetUp as wrappers that cast back to the caller's
		/// element types before calling the typed delegates.
		/// </summary>
		private Func<CorpusElement, CorpusElement>? m_funcGetLocation;
		private Func<CorpusElement, CorpusElement>? m_funcGetParent;
		private Func<CorpusElement, IEnumerable<CorpusElement>>? m_funcGetChildren;
		/// <summary>
		/// When true, the tree gets a "(none)" entry and OK is accepted with nothing selected.
		/// </summary>
		private bool m_bAllowNone;
		#endregion
		#region Construction
		public DlgMoveCorpusElements()
		{
			InitializeComponent();
			m_bimglsMain = new BetterImageList(imglsMain);
			LoadImageList_TreeFolders(m_bimglsMain);
			LoadImageList_Corpus(m_bimglsMain);
		}
		/// <summary>
		/// The DPI of the display the dialog is on. Mono's Windows Forms has no Control.DeviceDpi;
		/// there the dialog's graphics give it.
		/// </summary>
		private new int DeviceDpi
		{
			get
			{
				// The property is looked up by reflection so the code also runs where Control has
				// no such property; only an int value is used.
				if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
					return iDpi;

				using Graphics g = CreateGraphics();
				// DpiX is a float; Convert.ToInt32 rounds it to the nearest whole number.
				return Convert.ToInt32(g.DpiX);
			}
		}
		internal void SetUp<TToMove, TContainer>(LoadedCorpus lcor, IEnumerable<TToMove> coresToMove, IEnumerable<TContainer> coresAll,
												 Func<TToMove, TContainer> funcGetLocation,
												 Func<TContainer, TContainer> funcGetParent,
												 Func<TContainer, IEnumerable<TContainer>> funcGetChildren,
												 bool bAllowNone, string? strMovePhysicalMessage = null)
		where TToMove: CorpusElement
		where TContainer: CorpusElement
		{
			m_lcor = lcor;
			m_ittynToMove = CorpusElementTypeToDisplay(typeof(TToMove));
			m_ittynContainer = CorpusElementTypeToDisplay(typeof(TContainer));
			m_coresToMove = coresToMove;
			m_coresAll = coresAll;
			m_funcGetLocation = core => funcGetLocation((TToMove)core);
			m_funcGetParent = core => funcGetParent((TContainer)core);
			m_funcGetChildren = core => funcGetChildren((TContainer)core);
			m_bAllowNone = bAllowNone;
			{
				// Count() runs the sequence each time. An empty sequence falls to the plural
				// branch and shows a count of zero.
				if (m_coresToMove.Count() == 1)
				{
					CorpusElement core = m_coresToMove.First();

					Text = "Move " + m_ittynToMove.SingularFull;
					txToMove.Text = m_lcor.CorpusElementToDisplay.Invoke(core);
					laMessage.Text = $"&Select the &{m_ittynContainer.SingularFull.ToLower()} where {core.Key} should be moved to:";
				}
				else
				{
					Text = "Move " + m_ittynToMove.PluralFull;
					txToMove.Text = DataConversion.Int32ToTextCount(m_coresToMove.Count(), m_ittynToMove.SingularFull.ToLower(), m_ittynToMove.PluralFull.ToLower());
					laMessage.Text = $"&Select the &{m_ittynContainer.SingularFull.ToLower()} where the {m_ittynToMove.PluralFull.ToLower()} should be moved to:";
				}
			}
			
			// Tree nodes are keyed by Key. The display text honours the corpus window's anonymise
			// option, and the image key is the element's runtime type name.
			tvMain.PrepareForEntities((TContainer core) => core.Key, 
									  (TContainer core) => UiUtils.CorpusElementToDisplay(core, false, m_lcor.CorpusWindow.Options.Anonymise),
									  (TContainer core) => core.GetType().Name);

			// With no message, the checkbox is hidden and unchecked, so Data_MovePhysical reports
			// false. Otherwise it starts checked and editable only when the corpus can be written.
			if (strMovePhysicalMessage == null)
			{
				chkMovePhysical.Visible = false;
				chkMovePhysical.Checked = false;
			}
			else
			{
				chkMovePhysical.Text = strMovePhysicalMessage;
				chkMovePhysical.Enabled = m_lcor.CanWrite;
				chkMovePhysical.Checked = m_lcor.CanWrite;
			}
			
			// The image list is scaled to the display's DPI before ShowData fills the tree with
			// nodes that use it.
			new DpiScaler(0, DeviceDpi).ScaleImageList(m_bimglsMain);
			ShowData();
		}
		#endregion
		#region Internal Methods
		internal CorpusElement? Data_Target
		{
			get
			{
				return GetSelectedElement();
			}
		}
		internal bool Data_MovePhysical
		{
			get
			{
				return chkMovePhysical.Checked;
			}
		}
		#endregion
		#region Private Methods
		private void ShowData()
		{
			string strFind = txFind.Text;
			// The current selection is read before the nodes are cleared so it can be restored
			// after refiltering.
			CorpusElement? coreSelected = GetSelectedElement();
			// A root is a candidate with no parent that is not itself being moved. An excluded
			// container takes its whole subtree with it, because its children have a parent and so
			// never become roots. This keeps the user from choosing a target inside a moved
			// container.
			IEnumerable<CorpusElement> coresRoot = m_coresAll!.Where(core => !m_coresToMove!.Contains(core) && m_funcGetParent!.Invoke(core) == null);
			
			if (strFind.Length > 0)
				coresRoot = coresRoot.Where(core => ElementMatchesText(core, strFind));
			
			tvMain.BeginUpdate();
			tvMain.ClearNodes();
			if (m_bAllowNone)
			{
				TreeNode tnoNone = tvMain.Nodes.Add("(none)");
				tnoNone.ImageKey = tnoNone.SelectedImageKey = "Default";
			}
			foreach (CorpusElement core in m_lcor!.SortCorpusElements.Invoke(coresRoot))
				ShowData_Element(core, null);
			tvMain.ExpandAll();
			tvMain.EndUpdate();

			// This branch runs when nothing is selected, as on the first fill. If every moved
			// element has the same location, that location is preselected: three items all in
			// folder A select A, while items from A and B select nothing.
			if (coreSelected == null)
			{
				IEnumerable<CorpusElement> coresParents = m_coresToMove!.Select(core => m_funcGetLocation!.Invoke(core)).Distinct();
				if (coresParents.Count() == 1)
				{	
					SetSelectedElement(coresParents.First());
					return;
				}
				
				SetSelectedElement(null);
				return;
			}
			
			SetSelectedElement(coreSelected);				
		}
		
		private void ShowData_Element(CorpusElement core, TreeNode? tnoParent)
		{
			TreeNode? tno = tvMain.AddEntity<CorpusElement>(core, tnoParent);

			string strFind = txFind.Text;
			// Moved elements are skipped here too, together with their subtrees, and the same text
			// filter applies at every level.
			IEnumerable<CorpusElement> coresChildren = m_funcGetChildren!.Invoke(core).Where(coreChild => !m_coresToMove!.Contains(coreChild));
			if (strFind.Length > 0)
				coresChildren = coresChildren.Where(e => ElementMatchesText(e, strFind));
			
			foreach (CorpusElement coreChild in m_lcor!.SortCorpusElements.Invoke(coresChildren))
				ShowData_Element(coreChild, tno);
		}
		
		/// <summary>
		/// Folders and topics also match when any active descendant matches, so the ancestors of a
		/// hit stay visible and the path to it remains in the tree. Inactive descendants are
		/// ignored.
		/// </summary>
		private static bool ElementMatchesText(CorpusElement core, string strText)
		{
			if (core.MatchesText(strText, false, false))
				return true;
				
			if (core is Folder folder)
				return folder.GetDescendants().Any(fo => fo.IsActive && fo.MatchesText(strText, false, false));
				
			if (core is Topic topic)
				return topic.GetDescendants().Any(to => to.IsActive && to.MatchesText(strText, false, false));

			return false;
		}
		
		private CorpusElement? GetSelectedElement()
		{
			return tvMain.GetSelectedEntity<CorpusElement>();
		}
		
		private void SetSelectedElement(CorpusElement? core)
		{
			tvMain.SetSelectedEntity<CorpusElement>(core);
		}
		
		private bool ValidateData()
		{			
			// A missing selection is rejected only when "(none)" is not allowed. Focus returns to
			// the tree so the user can pick a target.
			if (!m_bAllowNone && GetSelectedElement() == null)
			{
				CommonDialogs.ShowDlgExclamation(Text, "Please select a target " + m_ittynContainer.SingularFull.ToLower() + ".");
				tvMain.Focus();
				return false;
			}
			
			return true;
		}
		#endregion
		#region Events
		private void DlgMoveCorpusElement_Shown(object sender, EventArgs e)
		{
			// Focus starts in the find box so the user can type a filter at once.
			txFind.Focus();		
		}

		private void txFind_TextChanged(object sender, EventArgs e)
		{
			ShowData();	
		}
		
		private void buOk_Click(object sender, EventArgs e)
		{
			if (!ValidateData())
				return;
			
			// Setting DialogResult closes the modal form. Cancel closes through the designer's
			// CancelButton setting.
			DialogResult = DialogResult.OK;
		}
		#endregion
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer? components;
		private Button buCancel;
		private Button buOk;
		private Label laMessage;
		private BetterTreeView tvMain;
		private ImageList imglsMain;
		private Label label1;
		private TextBox txToMove;
		private CheckBox chkMovePhysical;
		private TextBox txFind;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			buCancel = new Button();
			buOk = new Button();
			laMessage = new Label();
			tvMain = new BetterTreeView();
			imglsMain = new ImageList(components);
			label1 = new Label();
			txToMove = new TextBox();
			chkMovePhysical = new CheckBox();
			txFind = new TextBox();
			SuspendLayout();
			// 
			// buCancel
			// 
			buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buCancel.DialogResult = DialogResult.Cancel;
			buCancel.Location = new Point(374, 362);
			buCancel.Name = "buCancel";
			buCancel.Size = new Size(75, 23);
			buCancel.TabIndex = 1008;
			buCancel.Text = "Cancel";
			buCancel.UseVisualStyleBackColor = true;
			// 
			// buOk
			// 
			buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buOk.Location = new Point(293, 362);
			buOk.Name = "buOk";
			buOk.Size = new Size(75, 23);
			buOk.TabIndex = 1007;
			buOk.Text = "OK";
			buOk.UseVisualStyleBackColor = true;
			buOk.Click += buOk_Click;
			// 
			// laMessage
			// 
			laMessage.AutoSize = true;
			laMessage.Location = new Point(12, 63);
			laMessage.Name = "laMessage";
			laMessage.Size = new Size(70, 15);
			laMessage.TabIndex = 2;
			laMessage.Text = "(laMessage)";
			// 
			// tvMain
			// 
			tvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tvMain.CollapseOrExpandOnDoubleClickMode = CollapseOrExpandOnDoubleClickMode.None;
			tvMain.HideSelection = false;
			tvMain.ImageIndex = 0;
			tvMain.ImageList = imglsMain;
			tvMain.Location = new Point(12, 110);
			tvMain.Name = "tvMain";
			tvMain.SelectedImageIndex = 0;
			tvMain.Size = new Size(437, 219);
			tvMain.TabIndex = 4;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = ColorDepth.Depth8Bit;
			imglsMain.ImageSize = new Size(16, 16);
			imglsMain.TransparentColor = Color.Transparent;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(12, 9);
			label1.Name = "label1";
			label1.Size = new Size(40, 15);
			label1.TabIndex = 0;
			label1.Text = "&Move:";
			// 
			// txToMove
			// 
			txToMove.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txToMove.Location = new Point(12, 27);
			txToMove.Name = "txToMove";
			txToMove.ReadOnly = true;
			txToMove.Size = new Size(437, 23);
			txToMove.TabIndex = 1;
			// 
			// chkMovePhysical
			// 
			chkMovePhysical.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkMovePhysical.AutoSize = true;
			chkMovePhysical.Location = new Point(12, 335);
			chkMovePhysical.Name = "chkMovePhysical";
			chkMovePhysical.Size = new Size(126, 19);
			chkMovePhysical.TabIndex = 5;
			chkMovePhysical.Text = "(chkMovePhysical)";
			chkMovePhysical.UseVisualStyleBackColor = true;
			// 
			// txFind
			// 
			txFind.Location = new Point(12, 81);
			txFind.Name = "txFind";
			txFind.Size = new Size(200, 23);
			txFind.TabIndex = 3;
			txFind.TextChanged += txFind_TextChanged;
			// 
			// DlgMoveCorpusElements
			// 
			AcceptButton = buOk;
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buCancel;
			ClientSize = new Size(461, 397);
			Controls.Add(txFind);
			Controls.Add(chkMovePhysical);
			Controls.Add(txToMove);
			Controls.Add(label1);
			Controls.Add(tvMain);
			Controls.Add(laMessage);
			Controls.Add(buCancel);
			Controls.Add(buOk);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgMoveCorpusElements";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "(DlgMoveCorpusElement)";
			Shown += DlgMoveCorpusElement_Shown;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
