namespace Eldevia.LogosLink.Desktop;

using System.ComponentModel;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using Eldevia.LogosLink.Desktop.Properties;

internal partial class WndMain
{
    private IContainer components = null!;

    private RibbonStatusBar rsbMain = null!;
    private RibbonControl ribMain = null!;
    private BarStaticItem bsiMessage = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repibeiProgress = null!;
    private BarStaticItem bsiUserName = null!;
    private BackstageViewControl bvcMain = null!;
    private BackstageViewClientControl bvccNew = null!;
    private BackstageViewClientControl bvccOpen = null!;
    private BackstageViewTabItem bvtNew = null!;
    private BackstageViewTabItem bvtOpen = null!;
    private BackstageViewItemSeparator backstageViewItemSeparator1 = null!;
    private BackstageViewButtonItem bvbuSettings = null!;
    private BackstageViewButtonItem bvbuRegistration = null!;
    private BackstageViewButtonItem bvbuFeedback = null!;
    private BarButtonItem bbuHomeNewCorpus = null!;
    private BarButtonItem bbuHomeNewCorpusFromPackage = null!;
    private RibbonPage ripHome = null!;
    private RibbonPageGroup ripgHomeNew = null!;
    private BarButtonItem bbuHomeNewContext = null!;
    private BarButtonItem bbuHomeNewOntology = null!;
    private BarButtonItem bbuHomeNewArgumentationModel = null!;
    private BarButtonItem bbuHomeNewQuestionSet = null!;
    private BarButtonItem bbuHomeNewAgencyModel = null!;
    private RibbonPageGroup ripgHomeOpen = null!;
    private BarButtonItem bbuHomeOpenOpen = null!;
    private BarButtonItem bbuHomeOpenOpenShared = null!;
    private BarButtonItem bbuHelpHelpUsersManual = null!;
    private BarButtonItem bbuHelpHelpIatMlResources = null!;
    private BarButtonItem bbuHelpHelpReleaseHistory = null!;
    private RibbonPage ripHelp = null!;
    private RibbonPageGroup ripgHelpHelp = null!;
    private BarButtonItem bbuHelpHelpAbout = null!;
    private BarEditItem beiProgress = null!;

    private void InitializeComponent()
    {
        global::DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager = new global::DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WndSplash), true, true);
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(WndMain));
        this.rsbMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
        this.bsiMessage = new DevExpress.XtraBars.BarStaticItem();
        this.beiProgress = new DevExpress.XtraBars.BarEditItem();
        this.repibeiProgress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.bsiUserName = new DevExpress.XtraBars.BarStaticItem();
        this.ribMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
        this.bvcMain = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
        this.bvccNew = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
        this.bvccOpen = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
        this.bvtNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
        this.bvtOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
        this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
        this.bvbuSettings = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
        this.bvbuRegistration = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
        this.bvbuFeedback = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
        this.bbuHomeNewCorpus = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeNewCorpusFromPackage = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeNewContext = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeNewOntology = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeNewArgumentationModel = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeNewQuestionSet = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeNewAgencyModel = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeOpenOpen = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHomeOpenOpenShared = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHelpHelpUsersManual = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHelpHelpIatMlResources = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHelpHelpReleaseHistory = new DevExpress.XtraBars.BarButtonItem();
        this.bbuHelpHelpAbout = new DevExpress.XtraBars.BarButtonItem();
        this.ripHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.ripgHomeNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ripgHomeOpen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ripHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.ripgHelpHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).BeginInit();
        this.bvcMain.SuspendLayout(); 
        this.SuspendLayout();

        // 
        // splashScreenManager
        // 
        splashScreenManager.ClosingDelay = 250;
        // 
        // rsbMain
        // 
        this.rsbMain.ItemLinks.Add(this.bsiMessage);
        this.rsbMain.ItemLinks.Add(this.beiProgress);
        this.rsbMain.ItemLinks.Add(this.bsiUserName);
        this.rsbMain.Location = new System.Drawing.Point(0, 734);
        this.rsbMain.Name = "rsbMain";
        this.rsbMain.Ribbon = this.ribMain;
        this.rsbMain.Size = new System.Drawing.Size(1008, 27);
        // 
        // bsiMessage
        // 
        this.bsiMessage.Caption = "(bsiMessage)";
        this.bsiMessage.Id = 435;
        this.bsiMessage.Name = "bsiMessage";
        // 
        // beiProgress
        // 
        this.beiProgress.Alignment = BarItemLinkAlignment.Right;
        this.beiProgress.Edit = this.repibeiProgress;
        this.beiProgress.EditWidth = 120;
        this.beiProgress.Id = 14;
        this.beiProgress.Name = "beiProgress";
        // 
        // repibeiProgress
        // 
        this.repibeiProgress.Name = "repibeiProgress";
        // 
        // bsiUserName
        // 
        this.bsiUserName.Alignment = BarItemLinkAlignment.Right;
        this.bsiUserName.Caption = "(bsiUserName)";
        this.bsiUserName.Id = 438;
        this.bsiUserName.Name = "bsiUserName";
        // 
        // ribMain
        // 
        this.ribMain.ApplicationButtonDropDownControl = this.bvcMain;
        this.ribMain.ExpandCollapseItem.Id = 0;
        this.ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribMain.ExpandCollapseItem,
            this.bsiMessage,
            this.bsiUserName,
            this.bbuHomeNewCorpus,
            this.bbuHomeNewCorpusFromPackage,
            this.bbuHomeNewContext,
            this.bbuHomeNewOntology,
            this.bbuHomeNewArgumentationModel,
            this.bbuHomeNewQuestionSet,
            this.bbuHomeNewAgencyModel,
            this.bbuHomeOpenOpen,
            this.bbuHomeOpenOpenShared,
            this.bbuHelpHelpUsersManual,
            this.bbuHelpHelpIatMlResources,
            this.bbuHelpHelpReleaseHistory,
            this.bbuHelpHelpAbout,
            this.beiProgress});
        this.ribMain.Location = new System.Drawing.Point(0, 0);
        this.ribMain.MaxItemId = 15;
        this.ribMain.Name = "ribMain";
        this.ribMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ripHome,
            this.ripHelp});
        this.ribMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repibeiProgress});
        this.ribMain.Size = new System.Drawing.Size(1008, 150);
        this.ribMain.StatusBar = this.rsbMain;
        // 
        // bvcMain
        // 
        this.bvcMain.Controls.Add(this.bvccNew);
        this.bvcMain.Controls.Add(this.bvccOpen);
        this.bvcMain.Items.Add(this.bvtNew);
        this.bvcMain.Items.Add(this.bvtOpen);
        this.bvcMain.Items.Add(this.backstageViewItemSeparator1);
        this.bvcMain.Items.Add(this.bvbuSettings);
        this.bvcMain.Items.Add(this.bvbuRegistration);
        this.bvcMain.Items.Add(this.bvbuFeedback);
        this.bvcMain.Location = new System.Drawing.Point(12, 156);
        this.bvcMain.Name = "bvcMain";
        this.bvcMain.OwnerControl = this.ribMain;
        this.bvcMain.SelectedTab = this.bvtNew;
        this.bvcMain.SelectedTabIndex = 0;
        this.bvcMain.Size = new System.Drawing.Size(480, 572);
        this.bvcMain.TabIndex = 0;
        this.bvcMain.VisibleInDesignTime = true;
        // 
        // bvccNew
        // 
        this.bvccNew.Location = new System.Drawing.Point(132, 63);
        this.bvccNew.Name = "bvccNew";
        this.bvccNew.Size = new System.Drawing.Size(347, 508);
        this.bvccNew.TabIndex = 1;
        // 
        // bvccOpen
        // 
        this.bvccOpen.Location = new System.Drawing.Point(132, 63);
        this.bvccOpen.Name = "bvccOpen";
        this.bvccOpen.Size = new System.Drawing.Size(347, 508);
        this.bvccOpen.TabIndex = 2;
        // 
        // bvtNew
        // 
        this.bvtNew.Caption = "New";
        this.bvtNew.ContentControl = this.bvccNew;
        this.bvtNew.Name = "bvtNew";
        this.bvtNew.Selected = true;
        this.bvtNew.Tag = "New";
        // 
        // bvtOpen
        // 
        this.bvtOpen.Caption = "Open";
        this.bvtOpen.ContentControl = this.bvccOpen;
        this.bvtOpen.Name = "bvtOpen";
        this.bvtOpen.Tag = "Open";
        // 
        // backstageViewItemSeparator1
        // 
        this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
        // 
        // bvbuSettings
        // 
        this.bvbuSettings.Caption = "Settings";
        this.bvbuSettings.Name = "bvbuSettings";
        this.bvbuSettings.Tag = "Settings";
        // 
        // bvbuRegistration
        // 
        this.bvbuRegistration.Caption = "Registration";
        this.bvbuRegistration.Name = "bvbuRegistration";
        this.bvbuRegistration.Tag = "Registration";
        // 
        // bvbuFeedback
        // 
        this.bvbuFeedback.Caption = "Feedback";
        this.bvbuFeedback.Name = "bvbuFeedback";
        this.bvbuFeedback.Tag = "Feedback";
        // 
        // bbuHomeNewCorpus
        // 
        this.bbuHomeNewCorpus.Caption = "Corpus";
        this.bbuHomeNewCorpus.Id = 1;
        this.bbuHomeNewCorpus.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Corpus_New32;
        this.bbuHomeNewCorpus.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Corpus_New32;
        this.bbuHomeNewCorpus.Name = "bbuHomeNewCorpus";
        this.bbuHomeNewCorpus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewCorpus_ItemClick);
        // 
        // bbuHomeNewCorpusFromPackage
        // 
        this.bbuHomeNewCorpusFromPackage.Caption = "Corpus from Package";
        this.bbuHomeNewCorpusFromPackage.Id = 2;
        this.bbuHomeNewCorpusFromPackage.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.CorpusPackaged_New32;
        this.bbuHomeNewCorpusFromPackage.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.CorpusPackaged_New32;
        this.bbuHomeNewCorpusFromPackage.Name = "bbuHomeNewCorpusFromPackage";
        this.bbuHomeNewCorpusFromPackage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewCorpusFromPackage_ItemClick);
        // 
        // bbuHomeNewContext
        // 
        this.bbuHomeNewContext.Caption = "Context";
        this.bbuHomeNewContext.Id = 3;
        this.bbuHomeNewContext.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_New;
        this.bbuHomeNewContext.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_New32;
        this.bbuHomeNewContext.Name = "bbuHomeNewContext";
        this.bbuHomeNewContext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewContext_ItemClick);
        // 
        // bbuHomeNewOntology
        // 
        this.bbuHomeNewOntology.Caption = "Ontology";
        this.bbuHomeNewOntology.Id = 4;
        this.bbuHomeNewOntology.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_New;
        this.bbuHomeNewOntology.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_New32;
        this.bbuHomeNewOntology.Name = "bbuHomeNewOntology";
        this.bbuHomeNewOntology.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewOntology_ItemClick);
        // 
        // bbuHomeNewArgumentationModel
        // 
        this.bbuHomeNewArgumentationModel.Caption = "Argumentation Model";
        this.bbuHomeNewArgumentationModel.Id = 5;
        this.bbuHomeNewArgumentationModel.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_New;
        this.bbuHomeNewArgumentationModel.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_New32;
        this.bbuHomeNewArgumentationModel.Name = "bbuHomeNewArgumentationModel";
        this.bbuHomeNewArgumentationModel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewArgumentationModel_ItemClick);
        // 
        // bbuHomeNewQuestionSet
        // 
        this.bbuHomeNewQuestionSet.Caption = "Question Set";
        this.bbuHomeNewQuestionSet.Id = 6;
        this.bbuHomeNewQuestionSet.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.QuestionSet_New;
        this.bbuHomeNewQuestionSet.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.QuestionSet_New32;
        this.bbuHomeNewQuestionSet.Name = "bbuHomeNewQuestionSet";
        this.bbuHomeNewQuestionSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewQuestionSet_ItemClick);
        // 
        // bbuHomeNewAgencyModel
        // 
        this.bbuHomeNewAgencyModel.Caption = "Agency Model";
        this.bbuHomeNewAgencyModel.Id = 7;
        this.bbuHomeNewAgencyModel.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AgencyModel_New;
        this.bbuHomeNewAgencyModel.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AgencyModel_New32;
        this.bbuHomeNewAgencyModel.Name = "bbuHomeNewAgencyModel";
        this.bbuHomeNewAgencyModel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeNewAgencyModel_ItemClick);
        // 
        // bbuHomeOpenOpen
        // 
        this.bbuHomeOpenOpen.Caption = "Open";
        this.bbuHomeOpenOpen.Id = 8;
        this.bbuHomeOpenOpen.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Open32;
        this.bbuHomeOpenOpen.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.Open32;
        this.bbuHomeOpenOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
        this.bbuHomeOpenOpen.Name = "bbuHomeOpenOpen";
        this.bbuHomeOpenOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOpenOpen_ItemClick);
        // 
        // bbuHomeOpenOpenShared
        // 
        this.bbuHomeOpenOpenShared.Caption = "Open Shared";
        this.bbuHomeOpenOpenShared.Id = 9;
        this.bbuHomeOpenOpenShared.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.OpenSharedCorpus32;
        this.bbuHomeOpenOpenShared.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.OpenSharedCorpus32;
        this.bbuHomeOpenOpenShared.Name = "bbuHomeOpenOpenShared";
        this.bbuHomeOpenOpenShared.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHomeOpenOpenShared_ItemClick);
        // 
        // bbuHelpHelpUsersManual
        // 
        this.bbuHelpHelpUsersManual.Caption = "LogosLink User's Manual";
        this.bbuHelpHelpUsersManual.Id = 10;
        this.bbuHelpHelpUsersManual.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.Image")));
        this.bbuHelpHelpUsersManual.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpUsersManual.ImageOptions.LargeImage")));
        this.bbuHelpHelpUsersManual.Name = "bbuHelpHelpUsersManual";
        this.bbuHelpHelpUsersManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpUsersManual_ItemClick);
        // 
        // bbuHelpHelpIatMlResources
        // 
        this.bbuHelpHelpIatMlResources.Caption = "IAT/ML Resources";
        this.bbuHelpHelpIatMlResources.Id = 11;
        this.bbuHelpHelpIatMlResources.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.Image")));
        this.bbuHelpHelpIatMlResources.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpIatMlResources.ImageOptions.LargeImage")));
        this.bbuHelpHelpIatMlResources.Name = "bbuHelpHelpIatMlResources";
        this.bbuHelpHelpIatMlResources.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpIatMlResources_ItemClick);
        // 
        // bbuHelpHelpReleaseHistory
        // 
        this.bbuHelpHelpReleaseHistory.Caption = "What\'s New";
        this.bbuHelpHelpReleaseHistory.Id = 12;
        this.bbuHelpHelpReleaseHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.Image")));
        this.bbuHelpHelpReleaseHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpReleaseHistory.ImageOptions.LargeImage")));
        this.bbuHelpHelpReleaseHistory.Name = "bbuHelpHelpReleaseHistory";
        this.bbuHelpHelpReleaseHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpReleaseHistory_ItemClick);
        // 
        // bbuHelpHelpAbout
        // 
        this.bbuHelpHelpAbout.Caption = "About";
        this.bbuHelpHelpAbout.Id = 13;
        this.bbuHelpHelpAbout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.Image")));
        this.bbuHelpHelpAbout.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbuHelpHelpAbout.ImageOptions.LargeImage")));
        this.bbuHelpHelpAbout.Name = "bbuHelpHelpAbout";
        this.bbuHelpHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuHelpHelpAbout_ItemClick);
        // 
        // ripHome
        // 
        this.ripHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ripgHomeNew,
            this.ripgHomeOpen});
        this.ripHome.Name = "ripHome";
        this.ripHome.Text = "Home";
        // 
        // ripgHomeNew
        // 
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewCorpus);
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewCorpusFromPackage);
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewContext, true);
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewOntology);
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewArgumentationModel);
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewQuestionSet);
        this.ripgHomeNew.ItemLinks.Add(this.bbuHomeNewAgencyModel);
        this.ripgHomeNew.Name = "ripgHomeNew";
        this.ripgHomeNew.Text = "New";
        // 
        // ripgHomeOpen
        // 
        this.ripgHomeOpen.ItemLinks.Add(this.bbuHomeOpenOpen);
        this.ripgHomeOpen.ItemLinks.Add(this.bbuHomeOpenOpenShared);
        this.ripgHomeOpen.Name = "ripgHomeOpen";
        this.ripgHomeOpen.Text = "Open";
        // 
        // ripHelp
        // 
        this.ripHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ripgHelpHelp});
        this.ripHelp.Name = "ripHelp";
        this.ripHelp.Text = "Help";
        // 
        // ripgHelpHelp
        // 
        this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpUsersManual);
        this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpIatMlResources);
        this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpReleaseHistory);
        this.ripgHelpHelp.ItemLinks.Add(this.bbuHelpHelpAbout);
        this.ripgHelpHelp.Name = "ripgHelpHelp";
        this.ripgHelpHelp.Text = "Help";
        // 
        // WndMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1008, 761);
        this.Controls.Add(this.ribMain);
        this.Controls.Add(this.bvcMain);
        this.Controls.Add(this.rsbMain);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "WndMain";
        this.Text = "(WndMain)";
        this.Shown += new System.EventHandler(this.WndMain_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WndMain_KeyDown);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WndMain_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).EndInit();
        this.bvcMain.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
