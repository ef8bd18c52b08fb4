/*
 * Holds a team's analysts and which of them is active, and owns the single WorkTimeTracker that
 * times the active analyst. Changing the active analyst first folds the outgoing analyst's tracked
 * time into that analyst, then starts a new tracker, so time passes from tracker to analyst at
 * each switch. Analysts are created through AddNewAnalyst, or through LoadAnalyst when a persister
 * rebuilds a saved team. In both cases the Analyst constructor validates them before they are
 * added. Lookup by text tries identifiers first, then names and e-mail.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine;

    public class Team : Dataset
    {
        // Private fields
        private Analyst? m_anActive;  // Active analyst

        // ----------- //
        // Children    //
        // ----------- //

        public TeamElementCollection<Analyst> Analysts { get; } = new();

        // ----------- //
        // Creation    //
        // ----------- //

        public Team(string strName, string strUserName, EmbeddedDatasetOwnerInfo? edsoi = null) : base(strName, edsoi)
        {
            CreateDefaultSession(strUserName);
            RecordCreationDetails();
        }

        internal Team(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo? edsoi) : base(dsd,
            edsoi)
        {
            // Used by TeamPersister when loading; RecordCreationDetails is not called here, and
            // the details come from the saved DatasetDetails.
            CreateDefaultSession(strUserName);
        }

        // ------------------ //
        // View and Alteration
        // ------------------ //

        public override DatasetKind Kind => DatasetKind.Team;

        // ----------- //
        // Properties  //
        // ----------- //

        public TimeSpan TotalWorkedTime => TimeSpan.FromTicks(Analysts.Sum(ana => ana.WorkedTime.Ticks));

        /// <summary>
        /// A new collection holding every analyst is built on each read, so changing it does not
        /// change Analysts.
        /// </summary>
        public TeamElementCollection<TeamElement> TeamElements
        {
            get
            {
                TeamElementCollection<TeamElement> teTeamElements = new();
                foreach (Analyst am in Analysts)
                {
                    teTeamElements.Add(am);
                }

                return teTeamElements;
            }
        }

        public override ElementCollection<Element> Elements => new(TeamElements);

        protected override IEnumerable<string> AllIdentifiers => TeamElements.Select(te => te.Identifier);

        public Analyst? ActiveAnalyst
        {
            get => m_anActive;
            set
            {
                // Validation runs before any state changes, so a rejected value leaves the active
                // analyst and the tracker as they were.
                Validation.ValidatePropertyItem("ActiveAnalyst", value, true, Analysts);
                if (m_anActive != null)
                {
                    // This must come before the assignment below, because CaptureTrackedTime
                    // throws unless its analyst is still active, and it reads the tracker that is
                    // about to be replaced.
                    m_anActive.CaptureTrackedTime();
                }

                m_anActive = value;
                if (m_anActive != null)
                {
                    // Each activation gets a new tracker starting at zero, so WorkTimeTracker is
                    // non-null exactly while an analyst is active.
                    WorkTimeTracker = new WorkTimeTracker(this);
                    WorkTimeTracker.Start();
                }
                else
                {
                    WorkTimeTracker = null;
                }
            }
        }

        public WorkTimeTracker? WorkTimeTracker { get; private set; }

        // ------------------ //
        // Context management //
        // ------------------ //

        public TeamElement? FindTeamElement(string? strIdentifierOrName)
        {
            if (strIdentifierOrName == null)
            {
                return null;
            }

            // Analysts are the only element kind searched.
            TeamElement? teFound = FindAnalyst(strIdentifierOrName);
            if (teFound != null)
            {
                return teFound;
            }

            return null;
        }

        public Analyst? FindAnalyst(string? strIdentifierOrNameOrEmail)
        {
            // The passes run in this order: identifier, given name, family name, full name,
            // e-mail. Each ignores case, and the first pass with a hit wins. If "Lee" is one
            // analyst's identifier and another's family name, the first analyst is returned. A
            // null argument matches nothing.
            Analyst? anFound = Analysts.FirstOrDefault(an =>
                an.Identifier.Equals(strIdentifierOrNameOrEmail, StringComparison.OrdinalIgnoreCase));
            anFound ??= Analysts.FirstOrDefault(an =>
                an.GivenName.Equals(strIdentifierOrNameOrEmail, StringComparison.OrdinalIgnoreCase));
            anFound ??= Analysts.FirstOrDefault(an =>
                an.FamilyName.Equals(strIdentifierOrNameOrEmail, StringComparison.OrdinalIgnoreCase));
            anFound ??= Analysts.FirstOrDefault(an =>
                an.FullName.Equals(strIdentifierOrNameOrEmail, StringComparison.OrdinalIgnoreCase));
            anFound ??= Analysts.FirstOrDefault(an =>
                an.Email.Equals(strIdentifierOrNameOrEmail, StringComparison.OrdinalIgnoreCase));
            return anFound;
        }

        // ----------- //
        // Operations  //
        // ----------- //

        // Analyst

        public Analyst AddNewAnalyst(string strGivenName, string strFamilyName, string strEmail)
        {
            // Gets a fresh identifier from the dataset and delegates to the overload below.
            return AddNewAnalyst(GetNewIdentifier(), strGivenName, strFamilyName, strEmail);
        }

        public Analyst AddNewAnalyst(string strIdentifier, string strGivenName, string strFamilyName, string strEmail)
        {
            // The constructor validates before the analyst is added, so a clash throws and leaves
            // Analysts unchanged; only an added analyst raises the created event.
            Analyst anNew = new(this, GetNewId(), strIdentifier, strGivenName, strFamilyName, strEmail);
            Analysts.Add(anNew);
            RaiseItemCreated(anNew);
            return anNew;
        }

        internal Analyst LoadAnalyst(int iId, string strIdentifier, string strGivenName, string strFamilyName,
            string strEmail)
        {
            // Keeps the saved id and raises no created event, but still validates through the
            // constructor.
            Analyst anNew = new(this, iId, strIdentifier, strGivenName, strFamilyName, strEmail);
            Analysts.Add(anNew);
            return anNew;
        }

        public void DeleteAnalyst(int iId)
        {
            EnsureIdExists(iId, Analysts);
            Analysts[iId].Delete();
        }

        public void DeleteAllAnalysts()
        {
            // A list copy is iterated because each Delete removes the analyst from Analysts.
            Analysts.ToList().ForEach(an => { an.Delete(); });
        }

        // -------------------------- //
        // Guid for copying operation //
        // -------------------------- //

        internal void SetNewGuid(Guid guidNew)
        {
            // Lets TeamCopier give a clone a GUID of its own.
            ChangeGuid(guidNew);
        }
    }
