/*
 * Binds one Topic to an editing page. SetUp wires the controls to the loaded corpus and topic,
 * ShowData copies the topic's current values into the controls, and each Validating handler writes
 * its control's value back through UiUtils.SetProperty, cancelling validation when that call
 * returns false so focus stays on the rejected control. SetUp must run before ShowData or any
 * handler, since they all read Topic.
 */
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	internal partial class PageTopicProperties : PageCorpusElementProperties
	{
		private readonly BetterImageList m_bimglsMain;

		public PageTopicProperties()
		{
			InitializeComponent();
			FocusOnShown = txName;
			// Navigation requests from both pickers are forwarded with this page's Panel, so the
			// host can open the chosen element.
			epknParentTopic.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
			eledDocuments.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
			eledDocuments.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_Corpus(m_bimglsMain);
			UiUtils.SetPrincipalTextColour(txName);
		}

		internal void SetUp(LoadedCorpus lcor, Topic to)
		{
			Topic = to;

			// With no custom properties defined for topics, the right-hand panel is hidden
			// entirely.
			if (lcor.Corpus.CustomPropertyManager.GetProperties<Topic>().Count == 0)
				splDataAndCustomProperties.Panel2Collapsed = true;
			else
			{
				splDataAndCustomProperties.Panel2Collapsed = false;
				// Gives the data side about two thirds of the width, e.g. a 1018-pixel client
				// width gives a splitter distance of round(671.88) = 672.
				splDataAndCustomProperties.SplitterDistance = Convert.ToInt32(splDataAndCustomProperties.ClientSize.Width * 0.66);
			}

			// Offering neither the topic itself nor any of its descendants as a parent keeps the
			// topic hierarchy free of cycles.
			epknParentTopic.ItemPicker.SetUp(lcor, true, lcor.Corpus.AllTopics.Where(toFilter => toFilter != Topic && !toFilter.IsDescendantOf(Topic)));
			lkcxedLinkedContext.SetUp(Topic.Owner.EmbeddedContext, new LinkedContextOps(Topic));

			KeyedCollection<CustomProperty> kcpt = lcor.Corpus.CustomPropertyManager.GetProperties<Topic>();
			KeyedCollection<CustomValue> kcvt = lcor.Corpus.CustomPropertyManager.GetValues<Topic>(to);
			cvspaMain.SetUp(kcpt, kcvt, lcor.Corpus.CorpusElements);

			// The candidate lambda reads m_lcor only when invoked, after base.SetUp below has run;
			// it offers active documents not yet linked. The add and remove callbacks change the
			// topic, then call ShowData so the list reflects the change.
			eledDocuments.SetUp(lcor, null, () => Topic.ActiveDocuments, () => m_lcor.Corpus.ActiveDocuments.Except(Topic.ActiveDocuments), (doc) =>
			{
				Topic.AddDocument(doc);
				ShowData();
			}, (doc) =>
			{
				Topic.RemoveDocument(doc);
				ShowData();
			});

			eledDocuments.AddColumn<Document>("Key", UiUtils.ColumnWidth_Key, doc => doc.Key, doc => doc.Id);
			eledDocuments.AddColumn<Document>("SourceId", 105, doc => doc.SourceId);
			eledDocuments.AddColumn<Document>("Title", 150, doc => doc.Title, null, true);

			// Called last, after every control is configured.
			base.SetUp(lcor, to);
		}

		internal Topic Topic { get; private set; }

		protected internal override CorpusElement CorpusElement => Topic;

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);
			dpisc.ScaleImageList(m_bimglsMain);
		}

		protected internal override void RefreshSettings()
		{
			base.RefreshSettings();
			UiUtils.SetPrincipalTextColour(txName);
		}

		protected internal override void ShowData()
		{
			epknParentTopic.SelectedElement = Topic.ParentTopic;
			txName.Text = Topic.Name;
			txDescription.Text = Topic.Description;
			lkcxedLinkedContext.RefreshSetUp(Topic.Owner.EmbeddedContext);

			KeyedCollection<CustomValue> kcvt = m_lcor.Corpus.CustomPropertyManager.GetValues<Topic>(Topic);
			cvspaMain.ReloadValues(kcvt);

			eledDocuments.ShowData();

			base.ShowData();
		}

		private void epknParentTopic_Validating(object sender, CancelEventArgs e)
		{
			// A parent change passes update level All, while Name and linked-context changes pass
			// only Element.
			e.Cancel = !UiUtils.SetProperty(Topic, nameof(Topic.ParentTopic), epknParentTopic.SelectedElement, "Parent", epknParentTopic, m_lcor, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.All);
		}

		private void txName_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !UiUtils.SetProperty(Topic, nameof(Topic.Name), txName.Text, "Name", txName, m_lcor, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
		}

		private void lkcxedLinkedContext_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !UiUtils.SetProperty(new LinkedContextOps(Topic), lkcxedLinkedContext, m_lcor, m_lcor.Corpus.EmbeddedContext, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
		}

		private void txDescription_Validating(object sender, CancelEventArgs e)
		{
			// Passes no change callback, so a description edit raises no element-changed
			// notification.
			e.Cancel = !UiUtils.SetProperty(Topic, nameof(Topic.Description), txDescription.Text, "Description", txDescription, m_lcor);
		}

		private void cvspaMain_Validating(object sender, CustomValuePanelCancelEventArgs e)
		{
			e.Cancel = !UiUtils.SetProperty(m_lcor.Corpus.CustomPropertyManager, Topic, e.CustomValuePanel.Editor, m_lcor, null);
		}
	}
}
