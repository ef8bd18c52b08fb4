using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// Displays a picker for selecting a LLink dataset.
/// </summary>
public class DatasetPicker : LookUpEdit
    {
    #region Public construction

    /// <summary>
    /// Default constructor.
    /// </summary>
    public DatasetPicker()
        {
        Properties.NullText = "(none)" ;

        Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith ;

        BeforePopup += (_, _) =>
            {
            // Columns are generated from the wrapper's public properties, Guid then Text. Dropping
            // the first leaves only the names in the popup, and because the count is then one,
            // this runs only on the first popup.
            if (Properties.Columns.Count == 2)
                Properties.Columns.RemoveAt(0);
            } ;
        }

    #endregion
    #region Internal renderings

    /// <summary>
    /// The selected item.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal LoadedDataset SelectedDataset
        {
        get
            {
            // A null or empty edit value means no selection. Any other value must be a key of the
            // dictionary built in SetUp, so SetUp has to run first.
            return
                String.IsNullOrEmpty(EditValue?.ToString()) ?
                    null :
                    m_dicDatasets[(String) EditValue] ;
            }

        set
            {
            // A null dataset gives the same edit value as the "none" wrapper's Guid, so clearing
            // selects that entry when it is offered.
            EditValue =
                DataConversion.GuidToText(value?.Dataset.Guid) ;
            }
        }

    /// <summary>
    /// Sets up the control.
    /// </summary>
    /// <param name="ldss">The datasets to make available.</param>
    /// <param name="ldsSelected">The dataset to select.</param>
    /// <param name="bUseNone">Should a value of "none" be available.</param>
    internal void SetUp( IEnumerable<LoadedDataset> ldss , LoadedDataset ldsSelected , bool bUseNone )
        {
        // Duplicate dataset GUIDs make ToDictionary throw.
        m_dicDatasets =
            ldss
            .ToDictionary(
                lds => lds.Dataset.Guid.ToString() ,
                lds => lds) ;

        List<LookupWrapper> lstLuws =
            m_dicDatasets.Values
            .Select(lds => new LookupWrapper(lds))
            .OrderBy(luw => luw.Text)
            .ToList() ;

        // Inserted after sorting so "none" stays first whatever its text.
        if (bUseNone)
            lstLuws.Insert(0 , new LookupWrapper(null)) ;

        Properties.DataSource = lstLuws ;

        Properties.DisplayMember = nameof(LookupWrapper.Text) ;
        Properties.ValueMember = nameof(LookupWrapper.Guid) ;

        // Set after the data source and members so the value is matched against the new list.
        EditValue =
            DataConversion.GuidToText(ldsSelected?.Dataset.Guid) ;
        }

    /// <summary>
    /// Validates the picker.
    /// </summary>
    /// <param name="strName">The name for the picker.</param>
    /// <param name="bAllowEmpty">Should an empty strings be allowed.</param>
    /// <returns>True if the picker is valid; otherwise false.</returns>
    internal bool ValidatePicker( string strName , bool bAllowEmpty )
        {
        if (SelectedDataset == null && !bAllowEmpty)
            {
            CommonDialogs.ShowDlgExclamation(
                "Validation" ,
                "Please select a value for " + strName + "." ) ;

            // Returns focus to the picker so the user can correct the value.
            this.Focus() ;

            return false ;
            }

        return true ;
        }

    #endregion
    #region Private state

    /// <summary>
    /// Dictionary of datasets keyed by GUIDs.
    /// </summary>
    private IReadOnlyDictionary<String , LoadedDataset> m_dicDatasets ;

    #endregion
    #region Private types

    /// <summary>
    /// Used to provide custom formatting in the combo box.
    /// </summary>
    private record LookupWrapper
        {
        #region Internal construction

        /// <summary>
        /// Creates a wrapper for a dataset.
        /// </summary>
        /// <param name="lds">The dataset or null for "none".</param>
        internal LookupWrapper( LoadedDataset lds )
            {
            LoadedDataset = lds ;
            }

        #endregion
        #region Public data

        /// <summary>
        /// The wrapped dataset.
        /// </summary>
        internal LoadedDataset LoadedDataset { get ; }

        /// <summary>
        /// The dataset guid.
        /// </summary>
        public String Guid => DataConversion.GuidToText(LoadedDataset?.Dataset.Guid) ;

        /// <summary>
        /// The friendly name of the dataset
        /// </summary>
        public String Text =>
            LoadedDataset != null ?
                UiUtils.LoadedDatasetToDisplay(LoadedDataset) :
                "(none)" ;

        public override string ToString()
            {
            return Text ;
            }

        #endregion
        }

    #endregion
    }
