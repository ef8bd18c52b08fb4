/*
 * Holds a dataset's identity, creator, creation and last-save details, description and last
 * assigned identifier as read-only values. DatasetPersister.ReadDatasetDetails reads the eight
 * JSON properties from Guid to LastAssignedId in that order and passes them to the constructor,
 * and the getters just return the stored fields.
 */
namespace Eldevia.LogosLink.Common;

public record DatasetDetails
{
    //
    // Member variables.
    //

    private readonly Guid m_guid;
    private readonly string m_strName;
    private readonly string m_strCreatorName;
    private readonly DateTime m_dtCreation;
    private readonly string m_strLastSavedByName;
    private readonly DateTime m_dtLastSave;
    private readonly string m_strDescription;
    private readonly int m_iLastAssignedId;

    /// <summary>
    /// Internal, so code outside this assembly cannot create details; arguments are stored
    /// unchecked, so null strings pass straight through.
    /// </summary>
    internal DatasetDetails(Guid guid, string strName, string strCreatorName, DateTime dtCreation,
        string strLastSavedByName, DateTime dtLastSave, string strDescription, int iLastAssignedId)
    {
        m_guid = guid;
        m_strName = strName;
        m_strCreatorName = strCreatorName;
        m_dtCreation = dtCreation;
        m_strLastSavedByName = strLastSavedByName;
        m_dtLastSave = dtLastSave;
        m_strDescription = strDescription;
        m_iLastAssignedId = iLastAssignedId;
    }


    //
    // Getters.
    //

    public Guid Guid => m_guid;
    public string Name => m_strName;
    public string CreatorName => m_strCreatorName;
    public DateTime CreationTime => m_dtCreation;
    public string LastSavedByName => m_strLastSavedByName;
    public DateTime LastSaveTime => m_dtLastSave;
    public string Description => m_strDescription;
    public int LastAssignedId => m_iLastAssignedId;
}
