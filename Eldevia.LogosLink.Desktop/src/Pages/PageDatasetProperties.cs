/*
 * Base page for a dataset's properties; a derived page supplies DatasetKind and LoadedDataset,
 * whose base versions throw. SetUp sets the title, hands the dataset to the structure viewer and
 * copies the dataset's fields into the boxes through ShowData. Leaving the Name or Description box
 * writes its text back to the dataset and can raise PropertyChanged. AdjustStructurePanel lets a
 * derived page stretch the structure panel below its own controls.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages;

using Controls = Eldevia.Basics.WinForms.Controls;

internal partial class PageDatasetProperties : PageDatasetOperation
{
    public PageDatasetProperties()
    {
        InitializeComponent();

        // Operations started in the structure viewer are reported as this page's own operation
        // trigger.
        dssvMain.OperationTriggered += (_, _) => RaiseOperationTriggered();
    }

    /// <summary>
    /// Reads the derived DatasetKind and LoadedDataset, so call it after construction, not from the
    /// constructor.
    /// </summary>
    internal virtual void SetUp()
    {
        laTitle.Text = BetterEnums.DatasetKindEnum.AllItems[DatasetKind].Text + " Properties";
        dssvMain.SetUp(LoadedDataset);
        ShowData();
    }

    /// <summary>Notifies subscribers that a property changed in the properties page.</summary>
    internal event PropertyNameEventHandler? PropertyChanged;

    /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
    /// <param name="strPropertyName">Name of changed property.</param>
    protected void RaisePropertyChanged(string strPropertyName) =>
        PropertyChanged?.Invoke(this, new PropertyNameEventArgs(strPropertyName));

    internal virtual DatasetKind DatasetKind =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    /// <summary>The loaded dataset associated with this page.</summary>
    protected virtual LoadedDataset LoadedDataset =>
        throw ExceptionUtils.NewNotImplementedException_Derived();

    protected virtual void ShowData()
    {
        txGuid.Text = DataConversion.GuidToText(LoadedDataset.Dataset.Guid);
        txName.Text = LoadedDataset.Dataset.Name;
        // Stored times are converted to local time before formatting.
        txCreationTime.Text = DataConversion.DateTimeToText(LoadedDataset.Dataset.CreationTime.ToLocalTime());
        txCreatorName.Text = LoadedDataset.Dataset.CreatorName;
        txLastSaveTime.Text = DataConversion.DateTimeToText(LoadedDataset.Dataset.LastSaveTime.ToLocalTime());
        txLastSaveByName.Text = LoadedDataset.Dataset.LastSavedByName;
        txDescription.Text = LoadedDataset.Dataset.Description;
    }

    /// <summary>Adjusts panel with dataset structure.</summary>
    /// <param name="ctrlPrevious">Control appearing before panel with dataset structure.</param>
    private protected void AdjustStructurePanel(Control ctrlPrevious)
    {
        // Places the panel 10 pixels plus both margins below ctrlPrevious; with the description
        // box ending at 225 and default margins of 3, the panel starts at 241.
        paStructure.Top = ctrlPrevious.Bottom + ctrlPrevious.Margin.Bottom + paStructure.Margin.Top + 10;
        // Fills the rest of the page down to its bottom padding; a 500-high page at top 0 gives
        // 500 - 241 - 3 - 6 = 250.
        paStructure.Height = Bottom - paStructure.Top - paStructure.Margin.Bottom - Padding.Bottom;
    }

    /// <summary>
    /// With the designer layout this is 140 - 33 = 107.
    /// </summary>
    private protected int LabelWidth =>
        txDescription.Left - laDescription.Left;

    private protected int BoxHeight =>
        txName.Height;

    /// <summary>
    /// A false result from UiUtils.SetProperty cancels validation, keeping focus in the box;
    /// RaisePropertyChanged is handed over as the change callback.
    /// </summary>
    private void txName_Validating(object sender, CancelEventArgs e) =>
        e.Cancel = !UiUtils.SetProperty
        (
            LoadedDataset.Dataset,
            "Name",
            txName.Text,
            "Name",
            txName,
            LoadedDataset,
            RaisePropertyChanged
        );

    private void txDescription_Validating(object sender, CancelEventArgs e) =>
        e.Cancel = !UiUtils.SetProperty
        (
            LoadedDataset.Dataset,
            "Description",
            txDescription.Text,
            "Description",
            txDescription,
            LoadedDataset,
            RaisePropertyChanged
        );
}
