/*
 * Writes a Team as a JSON object holding its dataset details and an array of analysts, and reads
 * it back into a new Team. The embedded pair works on JSON readers and writers inside a larger
 * document. The direct pair works on string readers and writers, and TeamCopier uses it to clone.
 * LoadDataset must read exactly the properties SaveDataset writes, in the same order. Revision 1
 * is current, and no other revision is listed as supported.
 */
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.TeamEngine;

    public class TeamPersister : DatasetPersister
    {
        // ---------------- //
        // Dataset revision //
        // ---------------- //

        private const int km_iDatasetFormatRevisionCurrent_1 = 1;

        // -------------------------------------- //
        // Constructor, overrides and preliminary //
        // -------------------------------------- //

        public TeamPersister(string strUserName) : base(strUserName)
        {
        }

        public override DatasetKind DatasetKind => DatasetKind.Team;

        public override int DatasetFormatRevisionCurrent => km_iDatasetFormatRevisionCurrent_1;

        public override IEnumerable<int> DatasetFormatRevisionSupported => [];

        // ------------------- //
        // Public functionalty //
        // ------------------- //

        public Team LoadTeam(JsonTextReader jtr, EmbeddedDatasetOwnerInfo? edsoi)
        {
            return (Team)LoadEmbedded(jtr, edsoi);
        }

        public void SaveTeam(Team cx, JsonTextWriter jtw)
        {
            SaveEmbedded(cx, jtw);
        }

        internal Team LoadTeamDirect(StringReader strr, EmbeddedDatasetOwnerInfo? edsoi)
        {
            return (Team)LoadDirect(strr, edsoi);
        }

        internal void SaveTeamDirect(Team cx, StringWriter strw)
        {
            SaveDirect(cx, strw);
        }

        // ------------------ //
        // DatasetPersister's //
        // ------------------ //

        protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo? edsoi)
        {
            // 0. Root
            ReadPropertyName("Team");
            ReadStartObject();

            // 1. Dataset element, StartProperty("Team")

            Team tmTeam = new(ReadDatasetDetails(), UserName, edsoi);

            // The array count written by WriteStartPropertyArray bounds the loop.
            int iCount = ReadStartArray("Analysts");
            for (int i = 0; i < iCount; i++)
            {
                ReadStartObject();
                // Properties are read by name in the order SaveDataset writes them: Id,
                // Identifier, GivenName, FamilyName, Email, WorkedTime, Comments. Adding or
                // reordering one needs the same change on both sides.
                int iId = ReadPropertyValue<int>("Id");
                string strIdentifier = ReadPropertyValue<string>("Identifier");
                string strGivenName = ReadPropertyValue<string>("GivenName");
                string strFamilyName = ReadPropertyValue<string>("FamilyName");
                string strEmail = ReadPropertyValue<string>("Email");
                TimeSpan tsWorkedTime = ReadPropertyValue<TimeSpan>("WorkedTime");
                string strComments = ReadPropertyValue<string>("Comments");
                // This goes through the Analyst constructor, so a saved duplicate full name or
                // e-mail throws during loading.
                Analyst anNew = tmTeam.LoadAnalyst(iId, strIdentifier, strGivenName, strFamilyName, strEmail);
                // Worked time and comments pass through their setters after creation, so a
                // negative time or an over-long comment also throws.
                anNew.WorkedTime = tsWorkedTime;
                anNew.Comments = strComments;
                ReadEndObject();
            }

            ReadEndArray();
            ReadEndObject();

            // 2. Root
            return tmTeam;
        }

        protected override void SaveDataset(Dataset ds)
        {
            Team tmTeam = (Team)ds;

            // 0. Root
            Writer.WritePropertyName("Team");
            Writer.WriteStartObject();

            // 1. Dataset element, StartProperty("Team")
            WriteDatasetDetails(tmTeam);

            WriteStartPropertyArray("Analysts", tmTeam.Analysts.Count);
            foreach (Analyst anOne in tmTeam.Analysts)
            {
                Writer.WriteStartObject();
                WritePropertyValue("Id", anOne.Id);
                WritePropertyValue("Identifier", anOne.Identifier);
                WritePropertyValue("GivenName", anOne.GivenName);
                WritePropertyValue("FamilyName", anOne.FamilyName);
                WritePropertyValue("Email", anOne.Email);
                // For the active analyst this includes the tracker's running time at the moment of
                // saving; which analyst is active is not written.
                WritePropertyValue("WorkedTime", anOne.WorkedTime);
                WritePropertyValue("Comments", anOne.Comments);
                Writer.WriteEndObject();
            }

            WriteEndPropertyArray();

            // 2. Root
            Writer.WriteEndObject();
        }

        protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
        {
            // Finding a provider path is not supported for teams, and every call throws.
            throw new NotImplementedException("Team files are not locatable.");
        }
    }
