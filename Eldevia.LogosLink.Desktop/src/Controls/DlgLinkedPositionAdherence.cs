/*
 * Lets the user pick a position from a tree of themes and choose an adherence degree, either for a
 * new adherence or to edit an existing one. SetUp must be called before the dialog is shown: it
 * stores the context, mode and adherences, then builds the tree through LoadPositions and
 * ShowData_Theme, which recurse through themes and their positions. On OK, ValidateData keeps the
 * dialog open until a position is selected. The caller then reads Data_Position and Data_Degree.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ContextEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
    internal partial class DlgLinkedPositionAdherence : Form
    {
        private readonly BetterImageList m_bimglsMain;
        private Context m_cx;
        private DialogMode m_dmo;
        /// <summary>
        /// Adherences the owner already has. In AddNew mode their positions are left out of the
        /// tree, so the same position can't be added twice.
        /// </summary>
        private IEnumerable<Adherence> m_adsCurrent;
        /// <summary>
        /// The adherence being edited. It is only read in Edit mode, where it must be non-null.
        /// </summary>
        private Adherence m_ad;
        /// <summary>
        /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the control's graphics give it.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                    return iDpi;

                using Graphics g = CreateGraphics();
                // Convert.ToInt32 rounds the float DPI to the nearest integer, so 96.0 gives 96.
                return Convert.ToInt32(g.DpiX);
            }
        }

        public DlgLinkedPositionAdherence()
        {
            InitializeComponent();
            m_bimglsMain = new BetterImageList(imglsMain);
            UiUtils.LoadImageList_Context(m_bimglsMain);
        }
        internal void SetUp(Context cx, DialogMode dmo, string strOwner, bool bShowIdentifiers, IEnumerable<Adherence> adsCurrent, Adherence ad)
        {
            m_cx = cx;
            m_dmo = dmo;
            m_adsCurrent = adsCurrent;
            m_ad = ad;
            txOwnerElement.Text = strOwner;
            // This has to run before LoadPositions so that AddEntity has its key, display and type
            // selectors.
            tvMain.PrepareForEntities<ContextElement>((cxe) => cxe.Key,
                                      (cxe) => UiUtils.ContextElementToDisplay(cxe, bShowIdentifiers, false),
                                      (cxe) => cxe.GetType().Name);
            this.LoadPositions();
            switch (m_dmo)
            {
                case DialogMode.AddNew:
                    Text = "Add Linked Position Adherence";
                    adseAdherenceDegree.Value = AdherenceDegree.Neutrality;
                    break;
                case DialogMode.Edit:
                    Text = "Edit Linked Position Adherence";
                    // This runs after LoadPositions, because the position's node must already
                    // exist before it can be selected.
                    tvMain.SetSelectedEntity(m_ad.Position);
                    adseAdherenceDegree.Value = m_ad.Degree;
                    break;
            }
            DpiScaler ds = new(0, DeviceDpi);
            ds.ScaleImageList(m_bimglsMain);
        }
        internal Position Data_Position => this.GetSelectedPosition();
        internal AdherenceDegree Data_Degree => adseAdherenceDegree.Value;
        #region Métodos privados

        private void LoadPositions()
        {
            tvMain.BeginUpdate();
            tvMain.ClearNodes();
            foreach (Theme th in UiUtils.SortThemes(m_cx.RootThemes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
            {
                TreeNode tno = tvMain.AddEntity(th, null);
                // Themes are drawn in the disabled colour to mark them as grouping nodes rather
                // than choices.
                tno.ForeColor = UiUtils.GetForeColorEnabled(false);
                ShowData_Theme(th, tno);
            }
            tvMain.EndUpdate();
            tvMain.ExpandAll();
        }
        private void ShowData_Theme(Theme th, TreeNode tnoParent)
        {
            foreach (Theme subTheme in UiUtils.SortThemes(th.SubThemes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
            {
                TreeNode tno = tvMain.AddEntity(subTheme, tnoParent);
                tno.ForeColor = UiUtils.GetForeColorEnabled(false);
                ShowData_Theme(subTheme, tno);
            }
            IEnumerable<Position> posCandidates;
            switch (m_dmo)
            {
                case DialogMode.AddNew:
                    // Except compares positions by equality and also drops duplicates. If a theme
                    // has positions A, B and C and the owner already adheres to B, only A and C
                    // are listed.
                    posCandidates = th.Positions.Except(m_adsCurrent.Select(ad => ad.Position));
                    break;
                case DialogMode.Edit:
                    // In Edit mode only the edited position is listed, under the theme that holds
                    // it. Every other theme shows just its sub-themes.
                    posCandidates = th.Positions.Contains(m_ad.Position) ? [m_ad.Position] : [];
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dialog mode", m_dmo);
            }
            foreach (Position ag in UiUtils.SortPositions(posCandidates, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
                tvMain.AddEntity(ag, tnoParent).ForeColor = UiUtils.GetForeColorEnabled(true);
        }
        private Position GetSelectedPosition()
        {
            // Selecting a theme node, or nothing at all, makes the as-cast return null.
            return tvMain.GetSelectedEntity<ContextElement>() as Position;
        }
        private bool ValidateData()
        {
            if (this.GetSelectedPosition() == null)
            {
                CommonDialogs.ShowDlgExclamation(Text, "Please select a position.");
                tvMain.Focus();
                return false;
            }
            return true;
        }
        #endregion
        private void DlgAddLinkedPositionAdherence_Shown(object sender, EventArgs e)
        {
            tvMain.Focus();
        }
        /// <summary>
        /// buOk has no DialogResult set in the designer. The dialog therefore stays open when
        /// validation fails, and it closes only once DialogResult is set to OK here.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            if (!this.ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
