using System;
using System.Collections.Generic;
using System.IO;

using Eldevia.LogosLink.Common;

using Newtonsoft.Json;

namespace Eldevia.LogosLink.TeamEngine
{
    /// <summary>
    /// Reads and writes teams as JSON. Loading must read properties in exactly the order
    /// SaveDataset writes them: a "Team" object with dataset details, then an "Analysts" array
    /// whose count comes before the items. Each analyst holds id, identifier, names, e-mail, worked
    /// time and comments. Loaded analysts pass through the same constructor validation as new ones,
    /// so duplicate names or e-mails in a file throw during loading.
    /// </summary>
    public class TeamPersister : DatasetPersister
    {

        #region Construction

            public TeamPersister(string strUserName) : base(strUserName)
            {}

        #endregion

        #region Functional Members

            /// <summary>
            /// The embedded forms work inside an enclosing JSON document; the direct forms below
            /// work on whole strings and serve Clone.
            /// </summary>
            public Team LoadTeam (JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi) => (Team)LoadEmbedded(jtr, edsoi);

            public void SaveTeam (Team cx, JsonTextWriter jtw) => SaveEmbedded(cx, jtw);

            internal Team LoadTeamDirect(StringReader strr, EmbeddedDatasetOwnerInfo edsoi) => (Team)LoadDirect(strr, edsoi);

            internal void SaveTeamDirect (Team cx, StringWriter strw) => SaveDirect(cx, strw);

        #endregion

        #region Protected Members

            #region DatasetPersister Implementation

                public override DatasetKind DatasetKind => DatasetKind.Teams;

                /// <summary>
                /// Saves use revision 1, and no other revision is listed as readable.
                /// </summary>
                public override int DatasetFormatRevisionCurrent => 1;

                public override IEnumerable<int> DatasetFormatRevisionSupported => [];

                protected override Dataset LoadDataset(EmbeddedDatasetOwnerInfo edsoi)
                {
                    ReadPropertyName ("Team");
                    ReadStartObject ();

                    // Builds the team from stored details, which skips recording new creation
                    // details.
                    var tmLoaded = new Team (ReadDatasetDetails (), UserName, edsoi);

                    // The count written by WriteStartPropertyArray sets how many analyst objects
                    // are read.
                    int iCount = ReadStartArray ("Analysts");
                    for (int i = 0; i < iCount; i++)
                    {
                        ReadStartObject ();

                        int iId = ReadPropertyValue<int> ("Id");
                        string strIdentifier = ReadPropertyValue<string> ("Identifier");
                        string strGivenName = ReadPropertyValue<string> ("GivenName");
                        string strFamilyName = ReadPropertyValue<string> ("FamilyName");
                        string strEmail = ReadPropertyValue<string> ("Email");
                        TimeSpan tsWorkedTime = ReadPropertyValue<TimeSpan> ("WorkedTime");
                        string strComments = ReadPropertyValue<string> ("Comments");

                        // Names and e-mail are validated here, then worked time and comments are
                        // set afterwards through their own setters.
                        var anLoaded = tmLoaded.LoadAnalyst(iId, strIdentifier, strGivenName, strFamilyName, strEmail);
                        anLoaded.WorkedTime = tsWorkedTime;
                        anLoaded.Comments = strComments;

                        ReadEndObject ();
                    }

                    ReadEndArray ();

                    ReadEndObject ();

                    return tmLoaded;
                }

                protected override void SaveDataset(Dataset ds)
                {
                    var tm = (Team)ds;

                    Writer.WritePropertyName ("Team");
                    Writer.WriteStartObject ();

                    WriteDatasetDetails (tm);

                    WriteStartPropertyArray ("Analysts", tm.Analysts.Count);

                    foreach (var an in tm.Analysts)
                    {
                        Writer.WriteStartObject ();

                        WritePropertyValue ("Id", an.Id);
                        WritePropertyValue ("Identifier", an.Identifier);
                        WritePropertyValue ("GivenName", an.GivenName);
                        WritePropertyValue ("FamilyName", an.FamilyName);
                        WritePropertyValue ("Email", an.Email);
                        // WorkedTime is read at save time, so the active analyst's live tracked
                        // time is written into the stored total.
                        WritePropertyValue ("WorkedTime", (TimeSpan?)an.WorkedTime);
                        WritePropertyValue ("Comments", an.Comments);

                        Writer.WriteEndObject ();
                    }

                    WriteEndPropertyArray ();

                    Writer.WriteEndObject ();
                }

                /// <summary>
                /// Always throws, so team files cannot be located through a provider.
                /// </summary>
                protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
                    => throw new System.NotImplementedException("Team files are not locatable.");

            #endregion
        #endregion
    }
}
