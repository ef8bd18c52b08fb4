/*
 * Base control for one filter criterion: SetUp stores the filter editor and the parent compound
 * editor (null for the root), subclasses supply the criterion through FilterCriterion and refresh
 * their controls in ShowData, and each edit ends in RaiseCriterionChanged. The negate, clone and
 * delete buttons live on tsMain, where subclasses can merge in their own tool strip.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
    public partial class CriterionEditor: UserControl
    {
        protected FilterEditor m_fedOwner;
        protected CompoundCriterionEditor m_ccredOwner;


        public CriterionEditor()
        {
            InitializeComponent();
        }

        protected void SetUp(FilterEditor fedOwner, CompoundCriterionEditor ccredOwner)
        {
            m_fedOwner = fedOwner;
            m_ccredOwner = ccredOwner;
            // Hidden for the root, since the clone and delete handlers call into m_ccredOwner,
            // which is null there.
            tsbuClone.Visible= !IsRoot;
            tsbuDelete.Visible = !IsRoot;
        }

        internal event FilterCriterionEventHandler CriterionChanged;

        protected void RaiseCriterionChanged()
        {
            CriterionChanged?.Invoke(this, new FilterCriterionEventArgs(FilterCriterion));
        }

        internal virtual FilterCriterion FilterCriterion { get { throw ExceptionUtils.NewNotImplementedException_Derived(); } }

        internal bool IsRoot { get { return m_ccredOwner == null; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Add frame
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.DarkGray, ButtonBorderStyle.Solid);
        }

        protected void MergeToolStrip(ToolStrip ts)
        {
            // Insert the ToolStripItems of the editors items into the leftmost empty space for the MainPanel
            int iInsertionIndex = tsMain.Items.Cast<ToolStripItem>().Count(tsi => (tsi.Alignment == ToolStripItemAlignment.Left));
            // Only Not is left-aligned by default, so the index starts at 1: the separator lands
            // there and merged items follow at 2, 3 and so on, ahead of Delete and Clone.
            tsMain.Items.Insert(iInsertionIndex, new ToolStripSeparator());
            while(ts.Items.Count > 0)
            {
                iInsertionIndex++;
                // Inserting moves the item out of ts, so its count drops each pass and the loop
                // ends.
                tsMain.Items.Insert(iInsertionIndex, ts.Items[0]);
            }
            ts.Visible= false;
        }

        internal virtual void ShowData()
        {
            tsbuNot.Checked = FilterCriterion.IsNegated;
        }

        private void tsbuNot_Click(object sender, EventArgs e)
        {
            FilterCriterion.IsNegated = tsbuNot.Checked;
            RaiseCriterionChanged();
        }

        private void tsbuClone_Click(object sender, EventArgs e)
        {
            // Commits pending edits through the children's Validating handlers before the
            // criterion is copied.
            ValidateChildren();
            m_ccredOwner.CloneCriterion(this);
        }

        private void tsbuDelete_Click(object sender, EventArgs e)
        {
            m_ccredOwner.DeleteCriterion(this);
        }
    }
}
