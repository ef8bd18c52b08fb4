using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for displaying and editing the properties of declaring.
/// </summary>
internal partial class PageDeclaringProperties : PageLocutionAnchoredIllocutionaryForceProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageDeclaringProperties"/> class.
    /// </summary>
    public PageDeclaringProperties()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation model and declaring.
    /// </summary>
    /// <param name="larm">The loaded argumentation model.</param>
    /// <param name="fde">The declaring.</param>
    internal void SetUp(LoadedArgumentationModel larm, Declaring fde)
    {
        // Set before base.SetUp because LocutionAnchoredIllocutionaryForce returns this property.
        Declaring = fde;
        base.SetUp(larm, fde);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Declaring currently pointed to.
    /// </summary>
    internal Declaring Declaring { get; private set; }

    /// <summary>
    /// Exposes the declaring to the base page under its base type.
    /// </summary>
    protected internal override LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce => Declaring;

    #endregion

    #region Methods

    /// <summary>
    /// Declaring has no fields of its own, so only the base data is shown.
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
        // PageDeclaringProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = "PageDeclaringProperties";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
