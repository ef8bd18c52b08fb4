/*
 * Shows which provider a loaded dataset came from as the text of a navigable display and, when
 * navigation is requested, tries to find that provider corpus on disk and reports it through
 * DatasetLocated. Setting LoadedDataset stores the dataset and redraws the text, and the
 * navigation handler runs Locate against that stored dataset, so it must be set before navigation
 * is possible. Locate stops with a warning dialog whenever a check fails.
 */
using System.ComponentModel;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;

using Path = System.IO.Path ;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// Displays dataset provider data in a UI container.
/// </summary>
public class DatasetProviderInfoViewer : DisplayNav
    {
    #region Public construction

    /// <summary>
    /// Default constructor.
    /// </summary>
    public DatasetProviderInfoViewer()
        {
        NavRequested += (_, _) =>
            {
            Locate() ;
            } ;
        }

    #endregion
    #region Internal events

    /// <summary>
    /// The event to raise whenever a dataset location has been located.
    /// </summary>
    internal event DatasetLocationEventHandler DatasetLocated ;

    #endregion
    #region Internal renderings

    /// <summary>
    /// The dataset to display.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal LoadedDataset LoadedDataset
        {
        get => m_lds ;

        set
            {
            // Stored before ShowData, which reads the field rather than the value.
            m_lds = value ;
            ShowData() ;
            }
        }

    #endregion
    #region Private state

    /// <summary>
    /// The dataset to show.
    /// </summary>
    private LoadedDataset m_lds ;

    #endregion
    #region Private renderings

    /// <summary>
    /// Displays data in the UI.
    /// </summary>
    private void ShowData()
        {
        base.ShowData() ;

        Text = UiUtils.LoadedDatasetProviderToDisplay(m_lds) ;

        RefreshUI() ;
        }

    /// <summary>
    /// Attempts to locate the dataset provider.
    /// </summary>
    private void Locate()
        {
        // The persistence path is handed to the persister below, so an unsaved dataset has nothing
        // to resolve the provider from.
        if (m_lds.PersistencePath == null)
            {
            CommonDialogs.ShowDlgExclamation(
                "Locate" ,
                "This dataset has not been saved yet. Please save it before attempting to locate its provider." ) ;

            return ;
            }

        // Only a provider whose dataset kind is corpus can be located.
        if (m_lds.Provider.ProviderDatasetKind != DatasetKind.Corpus)
            {
            CommonDialogs.ShowDlgExclamation(
                "Locate" ,
                "This dataset kind cannot be located. Only corpora can." ) ;

            return ;
            }

        // Returns the provider corpus directory, or null when it is not found.
        String strDirPath =
            new CorpusPersister(ServiceFacade.AppSettings.Settings.UserName)
                .LocateFromProviderInfo(m_lds.Provider , m_lds.PersistencePath) ;

        if (strDirPath == null)
            {
            CommonDialogs.ShowDlgExclamation(
                "Locate" ,
                "The provider corpus could not be located." ) ;

            return ;
            }

        // The receiver gets the corpus database file inside the found directory (for example, a
        // directory "c" gives "c/CorpusDatabase.llc" on a slash-separated system), plus the
        // provider element id.
        DatasetLocated?.Invoke(
            this ,
            new DatasetLocationEventArgs(
                DatasetKind.Corpus ,
                Path.Combine(strDirPath , "CorpusDatabase.llc") ,
                m_lds.Provider.ProviderElementId) ) ;
        }

    #endregion
    }
