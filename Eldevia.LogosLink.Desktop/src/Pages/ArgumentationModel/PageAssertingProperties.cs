/*
 * Edits an asserting's type and its ironic and metaphorical flags, on top of the shared page for
 * locution-anchored illocutionary forces. SetUp stores the asserting and fills the type combo box.
 * ShowData copies the current values into the controls. Each control's Validating handler writes
 * its value back through UiUtils.SetProperty.
 */
using System.ComponentModel;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Desktop.Properties;
using BetterEnums = Eldevia.LogosLink.ArgumentationEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Page for displaying and editing the properties of asserting.
/// </summary>
internal partial class PageAssertingProperties : PageLocutionAnchoredIllocutionaryForceProperties
{
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="PageAssertingProperties"/> class.
    /// </summary>
    public PageAssertingProperties()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set up the page with the passed loaded argumentation structure and asserting.
    /// </summary>
    /// <param name="larm">The loaded argumentation structure.</param>
    /// <param name="ast">The asserting.</param>
    internal void SetUp(LoadedArgumentationModel larm, Asserting ast)
    {
        // Set before base.SetUp, so that LocutionAnchoredIllocutionaryForce, which returns
        // Asserting, already gives this asserting while the base sets up.
        Asserting = ast;
        // The combo box is filled with the asserting types before ShowData selects one of them.
        wecbType.SetUp(BetterEnums.AssertingTypeEnum, Resources.DK_ar_AssertingType);
        base.SetUp(larm, ast);
    }

    #endregion

    #region Properties

    #region Internal

    /// <summary>
    /// Asserting currently pointed to.
    /// </summary>
    internal Asserting Asserting { get; private set; }

    #endregion

    #region Protected internal

    protected internal override LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce => Asserting;

    #endregion

    #endregion

    #region Methods

    #region Protected internal

    protected internal override void ShowData()
    {
        // The controls are filled before base.ShowData runs.
        wecbType.SelectedEnumItem = Asserting.Type;
        chkIsIronic.Checked = Asserting.IsIronic;
        chkIsMetaphorical.Checked = Asserting.IsMetaphorical;
        base.ShowData();
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// When SetProperty returns false, the Validating event is cancelled, so focus stays on the
    /// control. The property name, the label shown to the user, the control, the model and the
    /// change callback are all passed on.
    /// </summary>
    private void wecbType_Validating(object sender, CancelEventArgs e)
        => e.Cancel = !UiUtils.SetProperty(Asserting, nameof(Asserting.Type), wecbType.SelectedEnumItem,
                                           "Type", wecbType, m_larm, RaiseElementChanged);

    private void chkIsIronic_Validating(object sender, CancelEventArgs e)
        => e.Cancel = !UiUtils.SetProperty(Asserting, nameof(Asserting.IsIronic), chkIsIronic.Checked,
                                           "Is Ironic", chkIsIronic, m_larm, RaiseElementChanged);

    private void chkIsMetaphorical_Validating(object sender, CancelEventArgs e)
        => e.Cancel = !UiUtils.SetProperty(Asserting, nameof(Asserting.IsMetaphorical), chkIsMetaphorical.Checked,
                                           "Is Metaphorical", chkIsMetaphorical, m_larm, RaiseElementChanged);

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

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The two check boxes and the type combo box each write back to the asserting in their own
    /// Validating handler.
    /// </summary>
    private CheckBox chkIsMetaphorical;
    private CheckBox chkIsIronic;
    private Controls.WizardEnumComboBox wecbType;
    private Label label4;

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        chkIsMetaphorical = new CheckBox();
        chkIsIronic = new CheckBox();
        wecbType = new Controls.WizardEnumComboBox();
        label4 = new Label();
        SuspendLayout();
        // 
        // chkIsMetaphorical
        // 
        chkIsMetaphorical.CheckAlign = ContentAlignment.MiddleRight;
        chkIsMetaphorical.Location = new Point(3, 169);
        chkIsMetaphorical.Name = "chkIsMetaphorical";
        chkIsMetaphorical.Size = new Size(133, 24);
        chkIsMetaphorical.TabIndex = 11;
        chkIsMetaphorical.Text = "Is &metaphorical:";
        chkIsMetaphorical.UseVisualStyleBackColor = true;
        chkIsMetaphorical.Validating += chkIsMetaphorical_Validating;
        // 
        // chkIsIronic
        // 
        chkIsIronic.CheckAlign = ContentAlignment.MiddleRight;
        chkIsIronic.Location = new Point(3, 144);
        chkIsIronic.Name = "chkIsIronic";
        chkIsIronic.Size = new Size(133, 24);
        chkIsIronic.TabIndex = 10;
        chkIsIronic.Text = "Is &ironic:";
        chkIsIronic.UseVisualStyleBackColor = true;
        chkIsIronic.Validating += chkIsIronic_Validating;
        // 
        // wecbType
        // 
        wecbType.Location = new Point(121, 115);
        wecbType.Name = "wecbType";
        wecbType.Size = new Size(150, 23);
        wecbType.TabIndex = 9;
        wecbType.Validating += wecbType_Validating;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(3, 118);
        label4.Name = "label4";
        label4.Size = new Size(34, 15);
        label4.TabIndex = 8;
        label4.Text = "Typ&e:";
        // 
        // PageAssertingProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(chkIsMetaphorical);
        Controls.Add(chkIsIronic);
        Controls.Add(wecbType);
        Controls.Add(label4);
        Name = "PageAssertingProperties";
        Controls.SetChildIndex(txKey, 0);
        Controls.SetChildIndex(label4, 0);
        Controls.SetChildIndex(wecbType, 0);
        Controls.SetChildIndex(chkIsIronic, 0);
        Controls.SetChildIndex(chkIsMetaphorical, 0);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
