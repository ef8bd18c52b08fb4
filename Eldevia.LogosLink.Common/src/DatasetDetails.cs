/*
 * Immutable record of a dataset's Guid, names, creation and save stamps, description and id
 * counter. Dataset's second constructor copies it into a new dataset, and only this assembly can
 * create one.
 */
using Eldevia.Basics.DataTypes;



namespace Eldevia.LogosLink.Common
{
    public record DatasetDetails
    {
        /// <summary>
        /// Values are stored as given; the name and description limits are checked only when
        /// Dataset applies them.
        /// </summary>
        internal DatasetDetails(
                        System.Guid guid,
                        string strName,
                        string strCreatorName,
                        DateTime dtCreation,
                        string strLastSavedByName,
                        DateTime dtLastSave,
                        string strDescription,
                        int iLastAssignedId)
        {
            Guid = guid;
            Name = strName;
            CreatorName = strCreatorName;
            CreationTime = dtCreation;
            LastSavedByName = strLastSavedByName;
            LastSaveTime = dtLastSave;
            Description = strDescription;
            LastAssignedId = iLastAssignedId;
        }



        public Guid Guid { get; }

        public string Name { get; }

        public string CreatorName { get; }

        public DateTime CreationTime { get; }

        public string LastSavedByName { get; }

        public DateTime LastSaveTime { get; }

        public string Description { get; }

        /// <summary>
        /// Restores the counter, so the next GetNewId continues after it.
        /// </summary>
        public int LastAssignedId { get; }
    }
}
