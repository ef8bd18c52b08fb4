/*
 * Manages the comments dock panel. Its visibility is kept in the dataset options' ShowComments,
 * and Show reloads the comments editor and puts the comment count in the panel caption.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Settings;
using DevExpress.XtraBars.Docking;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class CommentsViewManager : DockPanelViewManager
	{
		private readonly CommentsEditor m_comed;

		public CommentsViewManager(DatasetOptions dsop, DockPanel dopa, CheckItemManager chkiman, CommentsEditor comed) :
			base(dsop, dopa, chkiman)
		{
			m_comed = comed;
			// Going through the property here writes the starting state back to the options and
			// updates the check item.
			IsVisible = m_dsop.ShowComments;
		}

		internal override bool IsVisible
		{
			get
			{
				return base.IsVisible;
			}

			set
			{
				m_dsop.ShowComments = value;
				base.IsVisible = value;
			}
		}

		internal override void Show()
		{
			if (!IsVisible)
			{
				return;
			}
			m_comed.Reload();
			// Zero comments give the bare caption; otherwise the count is formatted and appended
			// in parentheses, such as "Comments (" plus the count plus ")".
			if (m_comed.CommentCount == 0)
			{
				m_dopa.Text = "Comments";
			}
			else
			{
				m_dopa.Text = "Comments (" + DataConversion.Int32ToTextCount(m_comed.CommentCount) + ")";
			}
		}
	}
}
