using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for displaying and editing the properties of directing.
/// </summary>
internal partial class PageDirectingProperties : PageLocutionAnchoredIllocutionaryForceProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageDirectingProperties"/> class.
    /// </summary>
    public PageDirectingProperties()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation model and directing.
    /// </summary>
    /// <param name="larm">The loaded argumentation model.</param>
    /// <param name="fdi">The directing.</param>
    internal void SetUp(LoadedArgumentationModel larm, Directing fdi)
    {
        // Set before base.SetUp because LocutionAnchoredIllocutionaryForce returns this property.
        Directing = fdi;
        base.SetUp(larm, fdi);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Directing currently pointed to.
    /// </summary>
    internal Directing Directing { get; private set; }

    /// <summary>
    /// Exposes the directing to the base page under its base type.
    /// </summary>
    protected internal override LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce => Directing;

    #endregion

    #region Methods

    /// <summary>
    /// Directing has no fields of its own, so only the base data is shown.
    /// </summary>
    protected internal override void ShowData()
    {
        base.ShowData();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Fields

    private System.ComponentModel.IContainer components;

    #endregion

    #region Component Designer generated code

    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // PageDirectingProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = "PageDirectingProperties";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
