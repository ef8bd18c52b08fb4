/*
 * Shows the properties shared by argumentation relation pages: a read-only orientation, a list of
 * incoming conflicts and a navigable display of the incoming illocutionary force. Derived pages
 * supply the relation by overriding ArgumentationRelation. SetUp wires the conflict list editor
 * with callbacks for reading, adding and deleting conflicts, then hands over to the base SetUp.
 * ShowData fills these controls from the relation before the base fills its own. Navigation and
 * change events from the list editor are passed on through the page's own raise methods, so the
 * owner of the page sees them as coming from this page.
 */
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using BetterEnums = Eldevia.LogosLink.ArgumentationEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Base page for displaying and editing the properties of argumentation relation.
/// </summary>
internal partial class PageArgumentationRelationProperties : PageArgumentationModelElementProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageArgumentationRelationProperties"/> class.
    /// </summary>
    public PageArgumentationRelationProperties()
    {
        InitializeComponent();

        // Navigation targets picked in the conflict list are opened in this page's Panel, as the
        // illocutionary force link does below.
        eledIncomingConflicts.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
        eledIncomingConflicts.ElementChanged += (_, e) => RaiseElementChanged(e.Level); 
    }

    /// <summary>
    /// Set up the page with the passed argumentation relation and its surrounding argumentation structure.
    /// </summary>
    /// <param name="larm">The loaded argumentation structure.</param>
    /// <param name="arel">The argumentation relation.</param>
    protected void SetUp(LoadedArgumentationModel larm, ArgumentationRelation arel)
    {
        // The conflict list is given as a lambda, so ArgumentationRelation is read each time the
        // editor asks for it, not once here.
        eledIncomingConflicts.SetUp(larm,
                                  () => ArgumentationRelation.IncomingConflicts,
                                     AddNewIncomingConflict,
                                    cfls =>
                                    {
                                        RaiseDeleteElementsRequested(cfls);
                                        // Deleting conflicts can change the incoming illocutionary
                                        // force, so the whole page is refreshed after the delete
                                        // request.
                                        RefreshUI(); // Update the incoming illocutionary force data.
                                    }, null);

        eledIncomingConflicts.AddColumn<Conflict>("Key", UiUtils.ColumnWidth_Key, cfl => cfl.Key, cfl => cfl.Id);
        // The source column is filled by a lambda that reads m_larm only when a row is displayed,
        // not during this SetUp call.
        eledIncomingConflicts.AddColumn<Conflict>("Source", 150, cfl => m_larm.ArgumentationModelElementToDisplay(cfl.Source), 
                                        null, bIsAutoWidth: true);

        // Columns are added before the base SetUp runs, so the editor is fully configured by the
        // time the base sets up the rest of the page.
        base.SetUp(larm, arel);
    }

    #endregion

    #region Properties

    #region Protected internal

    /// <summary>
    /// Has no usable default: any derived page that does not override it throws when this page
    /// reads the relation.
    /// </summary>
    protected internal virtual ArgumentationRelation ArgumentationRelation
      => throw ExceptionUtils.NewNotImplementedException_Derived();

    protected internal override ArgumentationModelElement ArgumentationModelElement => ArgumentationRelation;

    #endregion

    #endregion

    #region Methods

    #region Internal

    /// <summary>
    /// Processes the passed DPI scaler. 
    /// </summary>
    /// <param name="dpisc">DPI scaler.</param>
    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        // Adds nothing to the base scaling; it only passes the scaler on.
        base.ProcessDpiScaling(dpisc);
    }

    #endregion

    #region Protected internal

    protected internal override void ShowData()
    {
        // The orientation text is looked up in the enum's item table, indexed by the relation's
        // orientation value.
        txOrientation.Text = BetterEnums.DiscourseOrientationEnum.AllItems[ArgumentationRelation.Orientation].Text;
        eledIncomingConflicts.ShowData();
        dnIncomingIllocutionaryForce.Text = m_larm.ArgumentationModelElementToDisplay(ArgumentationRelation.IncomingIllocutionaryForce);

        // Called last, after this page has filled its own controls.
        base.ShowData();
    }


    #endregion

    #region Private

    /// <summary>
    /// The new conflict is inserted through the model window with this relation as its target; the
    /// first argument is passed as null.
    /// </summary>
    private Conflict AddNewIncomingConflict()
        => m_larm.ArgumentationModelWindow.DoInsertNewConflict(null, ArgumentationRelation);

    #endregion

    #region Event handlers

    private void dnIncomingIllocutionaryForce_NavRequested(object sender, EventArgs e)
    {
        RaiseNavRequested(ArgumentationRelation.IncomingIllocutionaryForce, Panel);
    }

    #endregion

    #region Protected

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #endregion

    #region Fields

    /// <summary>
    /// These three are protected so that derived pages can reach the orientation controls and the
    /// split container.
    /// </summary>
    protected System.Windows.Forms.TextBox txOrientation;
    protected System.Windows.Forms.Label laOrientation;
    protected Basics.WinForms.Controls.BetterSplitContainer splMain;
    private System.Windows.Forms.TabControl tabRelated;
    private System.Windows.Forms.TabPage tapIncomingConflicts;
    private Controls.OwnedElementListEditorAND eledIncomingConflicts;
    private Basics.WinForms.Controls.DisplayNav dnIncomingIllocutionaryForce;
    private System.Windows.Forms.Label label10;
    private System.ComponentModel.IContainer components;

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        laOrientation = new System.Windows.Forms.Label();
        txOrientation = new System.Windows.Forms.TextBox();
        splMain = new Basics.WinForms.Controls.BetterSplitContainer();
        tabRelated = new System.Windows.Forms.TabControl();
        tapIncomingConflicts = new System.Windows.Forms.TabPage();
        eledIncomingConflicts = new Controls.OwnedElementListEditorAND();
        dnIncomingIllocutionaryForce = new Basics.WinForms.Controls.DisplayNav();
        label10 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
        splMain.Panel1.SuspendLayout();
        splMain.Panel2.SuspendLayout();
        splMain.SuspendLayout();
        tabRelated.SuspendLayout();
        tapIncomingConflicts.SuspendLayout();
        SuspendLayout();
        // 
        // laOrientation
        // 
        laOrientation.AutoSize = true;
        laOrientation.Location = new System.Drawing.Point(0, 6);
        laOrientation.Name = "laOrientation";
        laOrientation.Size = new System.Drawing.Size(70, 15);
        laOrientation.TabIndex = 0;
        laOrientation.Text = "&Orientation:";
        // 
        // txOrientation
        // 
        txOrientation.Location = new System.Drawing.Point(97, 3);
        txOrientation.Name = "txOrientation";
        txOrientation.ReadOnly = true;
        txOrientation.Size = new System.Drawing.Size(100, 23);
        txOrientation.TabIndex = 1;
        // 
        // splMain
        // 
        splMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        splMain.BackColor = Color.FromArgb(228, 228, 228);
        splMain.Location = new Point(3, 57);
        splMain.Name = "splMain";
        splMain.Orientation = Orientation.Horizontal;
        // 
        // splMain.Panel1
        // 
        splMain.Panel1.AutoScroll = true;
        splMain.Panel1.Controls.Add(txOrientation);
        splMain.Panel1.Controls.Add(laOrientation);
        // 
        // splMain.Panel2
        // 
        splMain.Panel2.Controls.Add(tabRelated);
        splMain.Panel2.Controls.Add(dnIncomingIllocutionaryForce);
        splMain.Panel2.Controls.Add(label10);
        splMain.Panel2MinSize = 150;
        splMain.Size = new Size(1018, 708);
        splMain.SplitterDistance = 475;
        splMain.TabIndex = 0;
        // 
        // tabRelated
        // 
        tabRelated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tabRelated.Controls.Add(tapIncomingConflicts);
        tabRelated.Location = new Point(0, 3);
        tabRelated.Name = "tabRelated";
        tabRelated.SelectedIndex = 0;
        tabRelated.Size = new Size(1018, 194);
        tabRelated.TabIndex = 0;
        // 
        // tapIncomingConflicts
        // 
        tapIncomingConflicts.Controls.Add(eledIncomingConflicts);
        tapIncomingConflicts.Location = new Point(4, 24);
        tapIncomingConflicts.Name = "tapIncomingConflicts";
        tapIncomingConflicts.Padding = new Padding(3);
        tapIncomingConflicts.Size = new Size(1010, 166);
        tapIncomingConflicts.TabIndex = 1;
        tapIncomingConflicts.Text = "Incoming Conflicts";
        tapIncomingConflicts.UseVisualStyleBackColor = true;
        // 
        // eledIncomingConflicts
        // 
        eledIncomingConflicts.AutoWidthColumn = null;
        eledIncomingConflicts.Dock = DockStyle.Fill;
        eledIncomingConflicts.Location = new Point(3, 3);
        eledIncomingConflicts.Name = "eledIncomingConflicts";
        eledIncomingConflicts.Size = new Size(1004, 160);
        eledIncomingConflicts.TabIndex = 0;
        // 
        // dnIncomingIllocutionaryForce
        // 
        dnIncomingIllocutionaryForce.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dnIncomingIllocutionaryForce.Location = new Point(116, 203);
        dnIncomingIllocutionaryForce.Margin = new Padding(4, 3, 4, 3);
        dnIncomingIllocutionaryForce.Name = "dnIncomingIllocutionaryForce";
        dnIncomingIllocutionaryForce.Size = new Size(898, 23);
        dnIncomingIllocutionaryForce.TabIndex = 2;
        dnIncomingIllocutionaryForce.NavRequested += dnIncomingIllocutionaryForce_NavRequested;
        // 
        // label10
        // 
        label10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        label10.AutoSize = true;
        label10.Location = new Point(-2, 206);
        label10.Name = "label10";
        label10.Size = new Size(113, 15);
        label10.TabIndex = 1;
        label10.Text = "Incoming illo. &force:";
        // 
        // PageArgumentationRelationProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(splMain);
        Name = "PageArgumentationRelationProperties";
        Controls.SetChildIndex(txKey, 0);
        Controls.SetChildIndex(splMain, 0);
        splMain.Panel1.ResumeLayout(false);
        splMain.Panel1.PerformLayout();
        splMain.Panel2.ResumeLayout(false);
        splMain.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
        splMain.ResumeLayout(false);
        tabRelated.ResumeLayout(false);
        tapIncomingConflicts.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
