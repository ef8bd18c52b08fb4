using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for displaying and editing the properties of popular conceding.
/// </summary>
internal partial class PagePopularConcedingProperties : PageLocutionAnchoredIllocutionaryForceProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PagePopularConcedingProperties"/> class.
    /// </summary>
    public PagePopularConcedingProperties()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation model and popular conceding.
    /// </summary>
    /// <param name="larm">The loaded argumentation model.</param>
    /// <param name="fpc">The popular conceding.</param>
    internal void SetUp(LoadedArgumentationModel larm, PopularConceding fpc)
    {
        // Set before base.SetUp because LocutionAnchoredIllocutionaryForce returns this property.
        PopularConceding = fpc;
        base.SetUp(larm, fpc);
    }

    #endregion

    #region Properties

    /// <summary>
    /// PopularConceding currently pointed to.
    /// </summary>
    internal PopularConceding PopularConceding { get; private set; }

    /// <summary>
    /// Exposes the popular conceding to the base page under its base type.
    /// </summary>
    protected internal override LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce => PopularConceding;

    #endregion

    #region Methods

    /// <summary>
    /// PopularConceding has no fields of its own, so only the base data is shown.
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
        // PagePopularConcedingProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = "PagePopularConcedingProperties";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
