using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for displaying and editing the properties of challenging.
/// </summary>
internal partial class PageChallengingProperties : PageLocutionAnchoredIllocutionaryForceProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageChallengingProperties"/> class.
    /// </summary>
    public PageChallengingProperties()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation model and challenging.
    /// </summary>
    /// <param name="larm">The loaded argumentation model.</param>
    /// <param name="cha">The challenging.</param>
    internal void SetUp(LoadedArgumentationModel larm, Challenging cha)
    {
        // Set before base.SetUp because LocutionAnchoredIllocutionaryForce returns this property,
        // and the base page reaches the element through it.
        Challenging = cha;
        base.SetUp(larm, cha);
    }

    #endregion

    #region Properties

    #region Internal

    /// <summary>
    /// Challenging currently pointed to.
    /// </summary>
    internal Challenging Challenging { get; private set; }

    #endregion

    #region Protected internal

    /// <summary>
    /// Exposes the challenging to the base page under its base type.
    /// </summary>
    protected internal override LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce => Challenging;

    #endregion

    #endregion

    #region Methods

    #region Protected internal

    /// <summary>
    /// Challenging has no fields of its own, so only the base data is shown.
    /// </summary>
    protected internal override void ShowData()
    {
        base.ShowData();
    }

    #endregion

    #region Protected

    /// <summary>
    /// The designer container is disposed only when disposing is true. The base is always called.
    /// </summary>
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

    private System.ComponentModel.IContainer components;

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // PageChallengingProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = "PageChallengingProperties";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
