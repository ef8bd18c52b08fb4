/*
 * Extends the base custom property dialog with an item name and a minimum and maximum item count
 * for collection properties. ShowData fills the inherited fields first, then either titles the
 * dialog for adding or loads and locks the existing values for editing. ValidateData runs the base
 * checks before checking the item name. The two count handlers keep the minimum no greater than
 * the maximum. The Data_ properties expose the entered values.
 */
using System;
using Eldevia.Basics.WinForms;

namespace Eldevia.CustomProperties.UserInterface;

// -----------------------------------------------------------------------------

/// <summary>
/// Represents a dialog-related specialization of
/// <see cref="DlgCustomProperty"/> managing
/// <see cref="Eldevia.CustomProperties.Engine.CollectionCustomProperty"/> instances.
/// </summary>
///
internal partial class DlgCollectionCustomProperty : DlgCustomProperty
    {
    #region Construction and Destruction

    public DlgCollectionCustomProperty()
        {
        InitializeComponent();
        }


    internal void SetUp (
        System.Type?                         tyOwner,
        Eldevia.CustomProperties.Engine.CollectionCustomProperty? ccp
        )
        {
        base.SetUp (tyOwner, ccp);
        }

    #endregion

    internal string Data_ItemName => this.txItemName.Text;
    /// <summary>
    /// Both counts are whole numbers from 0 to 32767, the limits set on the spinners, so the
    /// conversion cannot overflow.
    /// </summary>
    internal int Data_MinimumCount => Convert.ToInt32 (this.nudMinimumCount.Value);
    internal int Data_MaximumCount => Convert.ToInt32 (this.nudMaximumCount.Value);


    /// <summary>
    /// Yields null when m_cp is null or not a collection property.
    /// </summary>
    private Eldevia.CustomProperties.Engine.CollectionCustomProperty? CollectionCustomProperty => this.m_cp as Eldevia.CustomProperties.Engine.CollectionCustomProperty;


    /// <summary>
    ///    Shows the data of the custom property object.
    /// </summary>
    protected override void ShowData ()
        {
        base.ShowData ();

        if (this.m_cp == null)
            {
            this.Text = "Add New Collection Custom Property";
            return;
            }


        this.Text = "Edit Collection Custom Property";
        this.txItemName.Text = this.CollectionCustomProperty!.ItemName;
        // The item name of an existing property cannot be changed, only set when adding.
        this.txItemName.ReadOnly = true;
        this.nudMinimumCount.Value = this.CollectionCustomProperty.MinimumCount;
        this.nudMaximumCount.Value = this.CollectionCustomProperty.MaximumCount;
        }


    /// <summary>
    ///    Validates the dialog data.
    /// </summary>
    protected override bool ValidateData ()
        {
        if (!base.ValidateData ())
            return false;
        // Requires an item name of 1 to 64 characters.
        if (!this.txItemName.ValidateTextBox ("Item Name", 1, 64, true))
            return false;
        return true;
        }


    private void nudMinimumCount_ValueChanged (object? sender, EventArgs e)
        {
        // With maximum 5, raising minimum to 7 sets maximum to 7; that fires the other handler,
        // whose test is then false, so the two handlers do not keep triggering each other.
        if (this.nudMinimumCount.Value > this.nudMaximumCount.Value)
            this.nudMaximumCount.Value = this.nudMinimumCount.Value;
        }


    private void nudMaximumCount_ValueChanged (object? sender, EventArgs e)
        {
        if (this.nudMaximumCount.Value < this.nudMinimumCount.Value)
            this.nudMinimumCount.Value = this.nudMaximumCount.Value;
        }

    }
