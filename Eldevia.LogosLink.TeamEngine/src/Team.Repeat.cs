/*
 * Holds a dataset of analysts and the single active analyst whose work time is being tracked.
 * Setting ActiveAnalyst captures the outgoing analyst's tracked time, then starts a new
 * WorkTimeTracker for the incoming one or drops the tracker. The team also offers lookup by
 * identifier, name or e-mail, and it creates, loads and deletes analysts, raising a creation event
 * only for newly added ones. Element collections are rebuilt on each access from Analysts.
 */
using System;
using System.Collections.Generic;

using Eldevia.LogosLink.Common;

using System.Linq;

using Str =System.String;

namespace Eldevia.LogosLink.TeamEngine
{
    public class Team : Dataset
    {

        #region Construction

            /// <summary>
            /// Creates a new team and records its creation details. The loading constructor below
            /// skips that step because the details come from the file.
            /// </summary>
            public Team(string strName, string strUserName, EmbeddedDatasetOwnerInfo edsoi =null)
                : base(strName, edsoi)
            {
                CreateDefaultSession(strUserName);             
                RecordCreationDetails();
            }

            internal Team(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo edsoi) : base(dsd, edsoi)
            {
               
                CreateDefaultSession(strUserName);             
            }
        
        #endregion

        #region Dataset Implementation

            public override DatasetKind Kind => DatasetKind.Teams;

        #endregion
        #region Functional Properties

            public TeamElementCollection<Analyst> Analysts { get; } = new();

            /// <summary>
            /// Sums ticks, so the active analyst's live tracker time is included.
            /// </summary>
            public TimeSpan TotalWorkedTime => TimeSpan.FromTicks(Analysts.Sum(ana => ana.WorkedTime.Ticks));

            /// <summary>
            /// Rebuilt on each access, so callers get a new collection every time.
            /// </summary>
            public TeamElementCollection<TeamElement> TeamElements => new (){Analysts};

            public override ElementCollection<Element> Elements => new ElementCollection<Element>(TeamElements);


        #endregion
        #region Common Properties

            protected override IEnumerable<string> AllIdentifiers => TeamElements.Select(te => te.Identifier);

        #endregion
        #region Extension Properties

            public Analyst ActiveAnalyst
            {
                get => m_anActive;
                set
                {
                    // The value must be null or an analyst of this team.
                    Validation.ValidatePropertyItem(nameof(ActiveAnalyst), value, allowNull: true, Analysts);

                    // Capture happens before the switch, so the outgoing tracker's time is kept.
                    // Setting the same analyst again captures its time and starts a fresh tracker
                    // from zero, so nothing is counted twice.
                    m_anActive?.CaptureTrackedTime();

                    m_anActive = value;

                    if(m_anActive!=null)
                    {
                        // Each activation gets a new tracker; the previous one is discarded rather
                        // than reset.
                        WorkTimeTracker = new WorkTimeTracker(this);
                        WorkTimeTracker.Start();
                    }
                    else
                        WorkTimeTracker = null;

                }
            }

            public WorkTimeTracker WorkTimeTracker
            {
                get;
                private set;
            }
            

        #endregion
        #region Functional Methods

            #region Find

                public TeamElement FindTeamElement(string strIdentifierOrName)
                {
                    // With a null argument this returns null without searching.
                    if(strIdentifierOrName==null) return null;

                    TeamElement teFound;

                    teFound = FindAnalyst(strIdentifierOrName);
                    if(teFound != null) return teFound;

                    return null;
                }

                public Analyst FindAnalyst(string strIdentifierOrNameOrEmail)
                {
                    Analyst anFound;

                    // Searches identifier, given name, family name, full name and e-mail in that
                    // order, all ignoring case. The first analyst matching the earliest field
                    // wins, so a name may match a different analyst than an identifier would.
                    anFound = Analysts.FirstOrDefault(an => an.Identifier.Equals(strIdentifierOrNameOrEmail, System.StringComparison.OrdinalIgnoreCase));
                    if(anFound == null) anFound = Analysts.FirstOrDefault(an => an.GivenName.Equals(strIdentifierOrNameOrEmail, System.StringComparison.OrdinalIgnoreCase));
                    if(anFound == null) anFound = Analysts.FirstOrDefault(an => an.FamilyName.Equals(strIdentifierOrNameOrEmail, System.StringComparison.OrdinalIgnoreCase));
                    if(anFound == null) anFound = Analysts.FirstOrDefault(an => an.FullName.Equals(strIdentifierOrNameOrEmail, System.StringComparison.OrdinalIgnoreCase));
                    if(anFound == null) anFound = Analysts.FirstOrDefault(an => an.Email.Equals(strIdentifierOrNameOrEmail, System.StringComparison.OrdinalIgnoreCase));

                    return anFound;
                }
            #endregion

            #region Analysts

                public Analyst AddNewAnalyst(string strGivenName, string strFamilyName, string strEmail)
                {
                    // Uses a freshly generated identifier.
                    return AddNewAnalyst(GetNewIdentifier(), strGivenName, strFamilyName, strEmail);
                }

                public Analyst AddNewAnalyst(string strIdentifier, string strGivenName, string strFamilyName, string strEmail)
                {
                    // If the constructor's validation throws, the analyst is neither added nor
                    // announced.
                    var ae = new Analyst(this, GetNewId(), strIdentifier, strGivenName, strFamilyName, strEmail);
                    Analysts.Add(ae);
                    RaiseItemCreated(ae);
                    return ae;
                }

                /// <summary>
                /// Used during loading: it takes the stored id and raises no creation event.
                /// </summary>
                internal Analyst LoadAnalyst(int iId, string strIdentifier, string strGivenName, string strFamilyName, string strEmail)
                {
                    var ae = new Analyst(this, iId, strIdentifier, strGivenName, strFamilyName, strEmail);
                    Analysts.Add(ae);
                    return ae;
                }

                public void DeleteAnalyst(int iId)
                {
                    // Checks the id first, so the indexer is only reached for an id that exists.
                    EnsureIdExists(iId, Analysts);
                    Analysts[iId].Delete();
                }

                public void DeleteAllAnalysts()
                {
                    
                   // Copies to a list first because each Delete removes the analyst from Analysts.
                   Analysts.ToList().ForEach(an => an.Delete());
                }

            #endregion
        #endregion

        /// <summary>
        /// Lets cloning give the copy its own identity.
        /// </summary>
        internal void SetNewGuid(System.Guid guidNew)
        {
            ChangeGuid(guidNew);
        }

        private Analyst m_anActive;
    }
}
