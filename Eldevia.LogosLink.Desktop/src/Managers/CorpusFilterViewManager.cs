/*
 * Manages the corpus filter dock panel. Its visibility is stored in the corpus options'
 * ShowFilter, the filter editor's layout is reapplied whenever the panel is resized, and Show only
 * redisplays the editor's data.
 */
using Eldevia.LogosLink.Desktop.Controls.CorpusFilter;
using Eldevia.LogosLink.Desktop.Settings;
using DevExpress.XtraBars.Docking;

namespace Eldevia.LogosLink.Desktop.Managers
{
	internal class CorpusFilterViewManager : DockPanelViewManager
	{
		private readonly CorpusOptions m_corop;
		private readonly FilterEditor m_fed;

		public CorpusFilterViewManager(CorpusOptions corop, DockPanel dopa, CheckItemManager chkiman, FilterEditor fed) :
			base(corop, dopa, chkiman)
		{
			m_corop = corop;
			m_fed = fed;
			m_dopa.SizeChanged +=
				(_, _) =>
				{
					m_fed.ApplyLayout();
				};
			IsVisible = m_corop.ShowFilter;
		}

		internal override bool IsVisible
		{
			get
			{
				return base.IsVisible;
			}

			set
			{
				m_corop.ShowFilter = value;
				base.IsVisible = value;
			}
		}

		internal override void Show()
		{
			if (!IsVisible)
			{
				return;
			}
			m_fed.ShowData();
		}
	}
}
