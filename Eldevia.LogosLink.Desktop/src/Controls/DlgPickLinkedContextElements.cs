/*
 * Shows a checkable tree of a context's themes, with positions or agents placed under their
 * themes, so the user can pick linked elements of one kind. SetUp stores the context, the modes
 * and the linked-context operations, then titles the form, configures the tree and calls ShowData,
 * which builds the tree and checks the elements already linked. tvMain_BeforeCheck limits checks
 * to the chosen kind and, in single mode, to one node. After the dialog closes, the Data_
 * properties read back the checked nodes.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Controls
{
    internal partial class DlgPickLinkedContextElements : Form
    {
        private readonly BetterImageList m_bimglsMain;
        private Context m_cx;
        private LinkedContextElementEditor.EnableMode m_enm;
        private LinkedContextElementEditor.ElementMode m_em;
        /// <summary>
        /// Supplies the currently linked themes, positions or agents; ShowData invokes only the
        /// getter that matches m_em.
        /// </summary>
        private LinkedContextElementEditor.LinkedContextOps m_lkcxops;

        /// <summary>
        /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the control's graphics give it.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                // GetProperty looks on Control itself, not on this hiding property, so the getter
                // does not call itself; where Control has no such property the result is null and
                // the graphics fallback runs.
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                    return iDpi;

                using Graphics g = CreateGraphics();
                return Convert.ToInt32(g.DpiX);
            }
        }

        public DlgPickLinkedContextElements()
        {
            this.InitializeComponent();

            m_bimglsMain = new BetterImageList(this.imglsMain);
            UiUtils.LoadImageList_Context(m_bimglsMain);
        }

        /// <summary>
        /// Call this before showing the dialog, since ShowData and tvMain_BeforeCheck read the
        /// fields stored here; an element mode other than themes, positions or agents makes
        /// ShowData throw.
        /// </summary>
        internal void SetUp(Context cx, LinkedContextElementEditor.EnableMode enm, LinkedContextElementEditor.ElementMode em, LinkedContextElementEditor.LinkedContextOps lkcxops)
        {
            m_cx = cx;
            m_enm = enm;
            m_em = em;
            m_lkcxops = lkcxops;

            // Text
            this.Text = "Select Linked " + LinkedContextElementEditor.GetModeText(em, enm);
            // The mode text is lower-cased here because it sits mid-sentence.
            this.laMessage.Text = $"Please select {(m_enm == LinkedContextElementEditor.EnableMode.Single ? "one" : "one or more")} linked {LinkedContextElementEditor.GetModeText(em, enm).ToLower()}:";

            // tvMain
            this.tvMain.PrepareForEntities<ContextElement>(
                (cxe) => cxe.Key,
                (cxe) => UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
                (cxe) => cxe.GetType().Name, null, null, null);

            // Apply DPI scaling
            var dpiScaler = new DpiScaler(0, this.DeviceDpi);
            dpiScaler.ScaleImageList(m_bimglsMain);

            ShowData();
        }

        /// <summary>
        /// Each Data_ property filters the checked nodes by type and is evaluated lazily, so it
        /// reflects the checks at the moment it is enumerated.
        /// </summary>
        internal IEnumerable<Theme> Data_Themes => GetCheckedElements().OfType<Theme>();

        internal IEnumerable<Position> Data_Positions => GetCheckedElements().OfType<Position>();

        internal IEnumerable<Agent> Data_Agents => GetCheckedElements().OfType<Agent>();        

        /// <summary>
        /// Rebuilds the tree from scratch, then checks the nodes whose entities the operations
        /// report as linked. Theme nodes get the enabled fore colour only in theme mode.
        /// </summary>
        private void ShowData()
        {
            this.tvMain.BeginUpdate();
            this.tvMain.ClearNodes();

            // RootThemes
            foreach (var th in UiUtils.SortThemes(m_cx.RootThemes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
            {
                var tno = this.tvMain.AddEntity(th, null);
                tno.ForeColor = UiUtils.GetForeColorEnabled((m_em == LinkedContextElementEditor.ElementMode.Themes));
                this.ShowData_Theme(th, tno);
            }

            // Check
            switch (m_em)
            {
                case LinkedContextElementEditor.ElementMode.Themes:
                    this.tvMain.FindEntities<Theme>(m_lkcxops.GetThemes.Invoke()).ForEach((tno) => tno.Checked = true);
                    break;
                case LinkedContextElementEditor.ElementMode.Positions:
                    this.tvMain.FindEntities<Position>(m_lkcxops.GetPositions.Invoke()).ForEach((tno) => tno.Checked = true);
                    break;
                case LinkedContextElementEditor.ElementMode.Agents:
                    this.tvMain.FindEntities<Agent>(m_lkcxops.GetAgents.Invoke()).ForEach((tno) => tno.Checked = true);
                    break;
                default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("element mode", m_em);
            }

            this.tvMain.EndUpdate();
            this.tvMain.ExpandAll();
        }

        /// <summary>
        /// Adds th's sub-themes under tnoParent at any depth, then its positions or root agents
        /// only when the element mode asks for them; in theme mode only themes appear.
        /// </summary>
        private void ShowData_Theme(Theme th, TreeNode tnoParent)
        {
            foreach (var sth in UiUtils.SortThemes(th.SubThemes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
            {
                var tno = this.tvMain.AddEntity(sth, tnoParent);
                tno.ForeColor = UiUtils.GetForeColorEnabled((m_em == LinkedContextElementEditor.ElementMode.Themes));
                this.ShowData_Theme(sth, tno);
            }
            if (m_em == LinkedContextElementEditor.ElementMode.Positions)
            {
                foreach (var p in UiUtils.SortPositions(th.Positions, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
                {
                    this.tvMain.AddEntity(p, tnoParent).ForeColor = UiUtils.GetForeColorEnabled((m_em == LinkedContextElementEditor.ElementMode.Positions));
                }
            }
            if (m_em == LinkedContextElementEditor.ElementMode.Agents)
            {
                foreach (var ra in UiUtils.SortAgents(th.RootAgents, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
                {
                    var tno = this.tvMain.AddEntity(ra, tnoParent);
                    tno.ForeColor = UiUtils.GetForeColorEnabled((m_em == LinkedContextElementEditor.ElementMode.Agents));
                    this.ShowData_Agent(ra, tno);
                }
            }
        }

        /// <summary>
        /// Adds ag's sub-agents under tnoParent recursively; this runs only in agent mode, so each
        /// gets the enabled colour.
        /// </summary>
        private void ShowData_Agent(Agent ag, TreeNode tnoParent)
        {
            foreach (var sag in UiUtils.SortAgents(ag.SubAgents, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
            {
                var tno = this.tvMain.AddEntity(sag, tnoParent);
                tno.ForeColor = UiUtils.GetForeColorEnabled((m_em == LinkedContextElementEditor.ElementMode.Agents));
                this.ShowData_Agent(sag, tno);
            }
        }

        private IEnumerable<TreeNode> GetCheckedNodes()
        {
            return this.tvMain.Nodes.Flatten().Where((tno) => tno.Checked);
        }

        private IEnumerable<ContextElement> GetCheckedElements()
        {
            // The cast expects every node's Tag to hold the ContextElement it was added for.
            return GetCheckedNodes().Select((tno) => (ContextElement)tno.Tag);
        }

        /// <summary>
        /// Unchecking is always allowed. A check is cancelled unless the node's element matches the
        /// mode, so in position mode a theme node cannot be checked. In single mode an accepted
        /// check first clears every other checked node; those unchecks re-enter this handler and
        /// return at the first test, because those nodes are still checked.
        /// </summary>
        private void tvMain_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Checked)
            {
                return;
            }
            var cxe = (ContextElement)e.Node.Tag;
            e.Cancel = cxe switch
            {
                Theme => m_em != LinkedContextElementEditor.ElementMode.Themes,
                Position => m_em != LinkedContextElementEditor.ElementMode.Positions,
                Agent => m_em != LinkedContextElementEditor.ElementMode.Agents,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("context element", cxe),
            };
            if (!e.Cancel && m_enm == LinkedContextElementEditor.EnableMode.Single)
            {
                GetCheckedNodes().ForEach((tno) => tno.Checked = false);
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; any selection is accepted,
            // including none.
            this.DialogResult = DialogResult.OK;
        }
    }
}
