/*
 * Reads an ontology stored as JSON in persistent format revision 2, 3 or 4 and rebuilds it as an
 * Ontology with its term lists, a team and an analyst. Categories and atoms are read in one pass,
 * and their values and properties are loaded at once. Connections and references are held in lists
 * until every owner exists. Connections are then joined into associations, either by the caller's
 * pairing callback or by AssociationPairUpManager, and any connection left alone gets a generated
 * inverse. References are then matched into links along those associations, and a reference
 * without a partner gets a generated counterpart, with warnings for generated items collected in
 * the caller's message list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Newtonsoft.Json;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

using Eldevia.LogosLink2VersionConvert.Settings;

namespace Eldevia.LogosLink2VersionConvert.Legacy
   {
    /// <summary>
    /// Reading is sequential: each inherited helper call consumes the next part of the JSON, so the
    /// read calls in Load mirror the file layout property by property and must stay in that order.
    /// </summary>
    internal class OldOntologySerializer : JsonSerializer
      {
        // Earlier persistent variants:
        private const int ks_iPersistentFormatRevision_2 = 2;
        private const int ks_iPersistentFormatRevision_3 = 3;
        private const int ks_iPersistentFormatRevision_4 = 4;
        /// <summary>
        /// A file at this revision makes the second element of Load's result true;
        /// ks_isPersistentFormatRevisionOld lists the earlier revisions that are still accepted.
        /// </summary>
        private const int ks_iPersistentFormatRevision_Current = 4;
        /// <summary>
        /// Revisions in this array are still read: a revision 2 file lacks the qualifier strings
        /// added in 3, and a revision 2 or 3 file lacks the edit time added in 4, so those fields
        /// take their defaults.
        /// </summary>
        private readonly int[] ks_isPersistentFormatRevisionOld = new int[] { ks_iPersistentFormatRevision_2, ks_iPersistentFormatRevision_3 };


        // ==========================
        internal OldOntologySerializer ()
          {
          }

        // ==========================
        internal (Ontology on, bool fModernized, bool fCancelled) Load (StreamReader srr, List<(string strMessage, bool fWarning)> tusMessages, DateTime dtCreation, string strPairUpInfo, Func<string, IEnumerable<AssociationSpec>, List<(int tyPrimary, int tyOpposite)>> funcPairAssociations, AnalystOptions opt)
          {
          // Prepares the base reader for the stream, then hands the base's Reader to the overload
          // below so both entry points share one parsing path.
          SetUpForRead (srr);

          return Load (Reader, tusMessages, dtCreation, strPairUpInfo, funcPairAssociations, opt);
          }


        /// <summary>
        /// Returns the ontology, whether the file was already at the current revision, and whether
        /// pairing was cancelled. When funcPairAssociations is given, it receives strPairUpInfo and
        /// one AssociationSpec per stored connection and returns the connection-id pairs to join.
        /// dtCreation becomes the creation date, opt supplies the user and analyst data, and
        /// tusMessages collects warnings.
        /// </summary>
        internal (Ontology on, bool fModernized, bool fCancelled) Load (JsonTextReader jr, List<(string strMessage, bool fWarning)> tusMessages, DateTime dtCreation, string strPairUpInfo, Func<string, IEnumerable<AssociationSpec>, List<(int tyPrimary, int tyOpposite)>> funcPairAssociations, AnalystOptions opt)
          {
          Ontology on = null;
          int iPersistentFormatRevision = 0;

          // Any failure inside this block other than a SerializationException is rewrapped at the
          // end. An input whose first ReadStartObject reports false returns (null, false, false)
          // without an error.
          try
            {
            SetUpForRead (jr);

              // Beginning
            if (!ReadStartObject())
              return (null, false, false);


              // LogosLink-generated properties
            ReadPropertyName ("LogosLinkInfo");
            ReadStartObject();
            // The revision read here decides which optional properties are read later: the
            // qualifiers from revision 3 on and EditTime from revision 4 on.
            iPersistentFormatRevision = ReadPropertyValue<int> ("PersistentFormatRevision");
            ReadEndObject();

            // Accepts 4 and the values in ks_isPersistentFormatRevisionOld, which are 2 and 3; a
            // file at revision 1 or 5 is rejected here, before any ontology is built.
            if (iPersistentFormatRevision != ks_iPersistentFormatRevision_Current && !ks_isPersistentFormatRevisionOld.Contains (iPersistentFormatRevision))
              throw new SerializationException ($"The file uses persistent format revision {iPersistentFormatRevision}, which is not supported.");


              // Ontology revision details
            ReadPropertyName (nameof (Ontology));
            ReadStartObject();

              // Details::DatasetInfo_Part
            string guidOntology = ReadPropertyValue <string> (nameof (DatasetDetails.Guid));
            string strNameOntology = ReadPropertyValue <string> (nameof (DatasetDetails.Name));
            // An empty stored name becomes null before it is truncated and passed to
            // DatasetDetails.
            if (strNameOntology == string.Empty)
              strNameOntology = null;

            string strDescriptionOntology = ReadPropertyValue <string> (nameof (DatasetDetails.Description));


              // Ontology::Details::DatasetInfo_Part
            int iLastAssignedId = ReadPropertyValue <int> (nameof (DatasetDetails.LastAssignedId));

              // Added in Revision 4
            TimeSpan tsPreviousEditTime = TimeSpan.Zero;
            // Revision 2 and 3 files have no EditTime, so the analyst's worked time then starts at
            // zero.
            if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_4)
              tsPreviousEditTime = ReadPropertyValue <TimeSpan> ("EditTime");

            // The stored Guid must parse, or Guid.Parse throws and the catch below wraps the
            // error. The name is cut to 112 characters and the current user is set as both creator
            // and last editor. The creation time comes from dtCreation and the modification time
            // is now in UTC.
            DatasetDetails xdi = new DatasetDetails
              (Guid.Parse (guidOntology),
               DataConversion.TruncateText (strNameOntology, 112),
               opt.UserName,
               dtCreation, opt.UserName, DateTime.UtcNow,
               strDescriptionOntology,
               iLastAssignedId);

            on = new Ontology (xdi, opt.UserName, null);

            // Creates one term list per TermListKind, each taking an id from GetNewId before any
            // stored item is loaded.
            on.LoadTermList (((Dataset)on).GetNewId(), TermListKind.AtomNouns);
            on.LoadTermList (((Dataset)on).GetNewId(), TermListKind.CategoryNouns);
            on.LoadTermList (((Dataset)on).GetNewId(), TermListKind.Adjectives);
            on.LoadTermList (((Dataset)on).GetNewId(), TermListKind.Verbs);

            // The format stores no team, so a team named after the ontology is created and an
            // analyst built from opt's user, name and email is added to it.
            on.EmbeddedTeam = new Team ("Team for " + on.Name, opt.UserName);

            Analyst anaz = on.EmbeddedTeam.AddNewAnalyst (opt.UserName, opt.AnalystGivenName, opt.AnalystFamilyName, opt.AnalystEmail);
            // The stored edit time is carried over to that analyst as time already worked.
            anaz.WorkedTime = tsPreviousEditTime;

            // References cannot be loaded while reading, because the connections they use exist
            // only after pairing. Each entry keeps its owning entity id (teId), its own id, the
            // connection id (tyReference), its identifier, the opposite entity id and both
            // predication qualifiers.
            List<(int teId, int iId, int tyReference, string strIdentifier, int iIdOpposite, string strPredicationSubjectiveQualifier, string strPredicationTemporalQualifier)> evReferences = new List<(int teId, int iId, int tyReference, string strIdentifier, int iIdOpposite, string strPredicationSubjectiveQualifier, string strPredicationTemporalQualifier)>();

            // Connections are held back until all categories are read, so the opposite category,
            // looked up by id in on.Categories, is available. Each entry keeps the owning category
            // id, connection id, identifier, name and opposite category id.
            List<(int teId, int iIdConnection, string strIdentifier, string strName, int teIdOpposite)> ceLimbos = new List<(int teId, int iIdConnection, string strIdentifier, string strName, int teIdOpposite)>();

              // Categories
            int cTypes = ReadStartArray (nameof (Ontology.Categories));
            for (int xty = 0; xty < cTypes; xty ++)
              {
              ReadStartObject();

              int iIdCategory = ReadPropertyValue <int> (nameof (Entity.Id));

              // A null Type gives a category without a type; otherwise the id is looked up among
              // the categories loaded so far when LoadCategory is called.
              int? o_xtyType = ReadPropertyValue <int?> (nameof (Entity.Type));

              string strIdentifierCategory = ReadPropertyValue <string> (nameof (Category.Identifier));
              string strNameCategory = ReadPropertyValue <string> (nameof (Category.Name));
              IEnumerable <int> isSuperTypeIds = ReadPropertyValueCollection <int> (nameof (Category.SuperTypes));


              string strTemporalQualifier = string.Empty;
              string strSubjectiveQualifier = string.Empty;

              // Before revision 3 the existential qualifiers are absent and stay empty strings
              // rather than null.
              if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_3)
                {
                strTemporalQualifier = ReadPropertyValue <string> ("TemporalExistentialQualifier");
                strSubjectiveQualifier = ReadPropertyValue <string> ("SubjectiveExistentialQualifier");
                }

              Category ty = on.LoadCategory (iIdCategory, strIdentifierCategory, (o_xtyType == null) ? null : on.Categories[o_xtyType.Value], strNameCategory);
              ty.ExistenceSubjectiveQualifier = strSubjectiveQualifier;
              ty.ExistenceTemporalQualifier = strTemporalQualifier;

              // Only categories already in on.Categories at this point can match a supertype id,
              // so a supertype listed later in the array is not attached.
              on.Categories.Where (tySuper => isSuperTypeIds.Contains (tySuper.Id)).ForEach (caSuperType => ty.AddSuperType (caSuperType));


                // Values
              int cValues = ReadStartArray ("Values");
              for (int xva = 0; xva < cValues; xva ++)
                {
                ReadStartObject();

                int iIdValue = ReadPropertyValue <int> (nameof (Entity.Id));
                // This Type is a property id, resolved below through AllProperties of the
                // category's own type.
                int tyProperty = ReadPropertyValue <int> ("Type");
                string strIdentifierValue = ReadPropertyValue <string> ("Identifier");
                object objContent = ReadPropertyValue <object> ("Content");

                string strPredicationTemporalQualifier = string.Empty;
                string strPredicationSubjectiveQualifier = string.Empty;

                if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_3)
                  {
                  strPredicationTemporalQualifier = ReadPropertyValue <string> ("TemporalPredicationQualifier");
                  strPredicationSubjectiveQualifier = ReadPropertyValue <string> ("SubjectivePredicationQualifier");
                  }

                ReadEndObject();

                // A null Content becomes an empty string; any other content is stored as its
                // ToString text, so a stored number 42 becomes "42".
                Value va = ty.LoadValue (iIdValue, strIdentifierValue, ty.Type.AllProperties[tyProperty], objContent?.ToString() ?? "");
                va.PredicationSubjectiveQualifier = strPredicationSubjectiveQualifier;
                va.PredicationTemporalQualifier = strPredicationTemporalQualifier;
                }
              ReadEndArray();


                // References
              int cReferences = ReadStartArray ("References");
              for (int xre = 0; xre < cReferences; xre ++)
                {
                ReadStartObject();

                int iIdReference = ReadPropertyValue <int> (nameof (Reference.Id));
                int tyReference = ReadPropertyValue <int> (nameof (Reference.Type));
                string strIdentifierReference = ReadPropertyValue <string> (nameof (Reference.Identifier));
                int iIdOpposite = ReadPropertyValue <int> ("Opposite");

                string strPredicationTemporalQualifier = string.Empty;
                string strPredicationSubjectiveQualifier = string.Empty;

                if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_3)
                  {
                  strPredicationTemporalQualifier = ReadPropertyValue <string> ("TemporalPredicationQualifier");
                  strPredicationSubjectiveQualifier = ReadPropertyValue <string> ("SubjectivePredicationQualifier");
                  }

                ReadEndObject();

                // The reference is only recorded here, with this category's id as owner. It is
                // loaded later, once its connection and any matching reference from the other side
                // are known.
                evReferences.Add ((ty.Id, iIdReference, tyReference, strIdentifierReference, iIdOpposite, strPredicationSubjectiveQualifier, strPredicationTemporalQualifier));
                }
              ReadEndArray();


                // Properties
              int cProperties = ReadStartArray ("Properties");
              for (int xpr = 0; xpr < cProperties; xpr ++)
                {
                ReadStartObject();

                int iIdProperty = ReadPropertyValue <int> (nameof (Property.Id));
                string strIdentifierProperty = ReadPropertyValue <string> (nameof (Property.Identifier));
                string strNameProperty = ReadPropertyValue <string> (nameof (Property.Name));

                ReadEndObject();

                // Properties are loaded at once, since they take only an id, an identifier and a
                // name.
                ty.LoadProperty (iIdProperty, strIdentifierProperty, strNameProperty);
                }
              ReadEndArray();


                // Connections
              int cConnections = ReadStartArray (nameof (Ontology.Associations));
              for (int xcn = 0; xcn < cConnections; xcn ++)
                {
                ReadStartObject();

                int iIdConnection = ReadPropertyValue <int> (nameof (Connection.Id));
                string strIdentifierConnection = ReadPropertyValue <string> (nameof (Connection.Identifier));
                string strNameConnection = ReadPropertyValue <string> (nameof (Connection.Name));

                // The id of the category at the other end; it is used later to name that category
                // for pairing and to place a generated inverse connection.
                int iOpposite = ReadPropertyValue <int> ("Opposite");

                ReadEndObject();

                // Nothing is loaded for a connection yet: whether it joins a partner or gets a
                // generated inverse is decided after all categories are read.
                ceLimbos.Add ((ty.Id, iIdConnection, strIdentifierConnection, strNameConnection, iOpposite));
                }
              ReadEndArray();

              ReadEndObject();
              }
            ReadEndArray();


            // now pair associations ...

            List<(int tyPrimary, int tyOpposite)> tusAssociationPairs = new List<(int tyPrimary, int tyOpposite)>();
            // The query is deferred and reads the variable tusAssociationPairs whenever it is
            // enumerated, so in the manager branch it reflects the pairs in that list when the
            // loops below run. A connection counts as unprocessed when its id is on neither side
            // of any pair.
            var ceUnprocessedLimbos = ceLimbos.Where (tuAssociation => !tusAssociationPairs.Any (tuPair => tuAssociation.iIdConnection == tuPair.tyPrimary || tuAssociation.iIdConnection == tuPair.tyOpposite));

            // A caller-supplied function takes precedence. Otherwise AssociationPairUpManager
            // receives the deferred unprocessed query and the empty pair list.
            if (funcPairAssociations != null)
              {
              // Each AssociationSpec carries the connection id, its identifier, its owning
              // category's name, the connection name and the opposite category's name, so the
              // callback works with names as well as ids.
              tusAssociationPairs = funcPairAssociations (strPairUpInfo, ceLimbos.Select (tu => new AssociationSpec (tu.iIdConnection, tu.strIdentifier, on.Categories[tu.teId].Name, tu.strName, on.Categories[tu.teIdOpposite].Name)));
              // A null result means pairing was cancelled: no ontology is returned, and the third
              // tuple element tells the caller so.
              if (tusAssociationPairs == null)
                return (null, false, true);

              // Evaluated once with ToList against the callback's pairs, which fixes the set of
              // connections that get a generated inverse.
              ceUnprocessedLimbos = ceLimbos.Where (tu => !tusAssociationPairs.Any (tuPair => tuPair.tyPrimary == tu.iIdConnection || tuPair.tyOpposite == tu.iIdConnection)).ToList();
              }
            else
              AssociationPairUpManager.PairUpAssociations (ceUnprocessedLimbos, tusAssociationPairs);


            // Each pair joins two stored connections, keeping their ids and identifiers, into a
            // new association with a fresh id and identifier. Both ids of a pair must be among the
            // stored connections; otherwise First throws and the error is wrapped as "Unexpected
            // error".
            foreach ((int tyPrimary, int tyOpposite) tuAssociationPair in tusAssociationPairs)
              {
              var tuPrimary = ceLimbos.First (tu => tu.iIdConnection == tuAssociationPair.tyPrimary);
              var tuSecondary = ceLimbos.First (tu => tu.iIdConnection == tuAssociationPair.tyOpposite);

              Category teLocalOrigin = on.Categories[tuPrimary.teId];
              Category teRemoteDestination = on.Categories[tuSecondary.teId];

              Connection cnLocalOrigin = teLocalOrigin.LoadConnection (tuPrimary.iIdConnection, tuPrimary.strIdentifier, tuPrimary.strName);
              Connection cnRemoteDestination = teRemoteDestination.LoadConnection (tuSecondary.iIdConnection, tuSecondary.strIdentifier, tuSecondary.strName);

              on.LoadAssociation (((Dataset)on).GetNewId(), ((Dataset)on).GetNewIdentifier(), cnLocalOrigin, cnRemoteDestination);
              }

            foreach (var tu in ceUnprocessedLimbos)
              {
              Category teOrigin = on.Categories[tu.teId];
              Category teDestination = on.Categories[tu.teIdOpposite];

              // Builds a candidate name: distinction 0 returns the base unchanged, and distinction
              // 2 turns "Inverse of owns" into "Inverse of owns (2)".
              Func<string, int, string> funcMakeInverseName = (strBase, iDistinguish) => iDistinguish == 0 ? strBase : $"{strBase} ({iDistinguish})";

              string strSecondaryName = "Inverse of " + tu.strName;
              int iDistinguish = 0;
              // Counts up until the destination category has no connection with the candidate
              // name. If "Inverse of X" and "Inverse of X (1)" already exist, the loop stops at 2.
              while (teDestination.AllConnections.Any (cn => cn.Name == funcMakeInverseName (strSecondaryName, iDistinguish)))
                iDistinguish++;
              strSecondaryName = funcMakeInverseName (strSecondaryName, iDistinguish);

              Connection cnLocalOrigin = teOrigin.LoadConnection (tu.iIdConnection, tu.strIdentifier, tu.strName);
              // The stored connection keeps its id and identifier on its owner. The generated
              // inverse on the opposite category takes a new id and identifier.
              Connection cnRemoteDestination = teDestination.LoadConnection (((Dataset)on).GetNewId(), ((Dataset)on).GetNewIdentifier(), strSecondaryName);

              // The warning gives the stored connection id and the id of the generated inverse, so
              // the user can find both.
              tusMessages.Add ((strMessage: $"Association {tu.iIdConnection} is unpaired; creating new connection {cnRemoteDestination.Id}.", fWarning: true));

              on.LoadAssociation (((Dataset)on).GetNewId(), ((Dataset)on).GetNewIdentifier(), cnLocalOrigin, cnRemoteDestination);
              }


              // Atoms
            cTypes = ReadStartArray (nameof (Ontology.Atoms));
            // Atoms are read after associations are built, with the category layout minus
            // supertypes, properties and connections. Their Type id is looked up in on.Categories.
            for (int xai = 0; xai < cTypes; xai ++)
              {
              ReadStartObject();

              int iAtom = ReadPropertyValue <int> (nameof (Entity.Id));

              int? o_xty = ReadPropertyValue <int?> (nameof (Entity.Type));

              string strIdentifierAtom = ReadPropertyValue <string> (nameof (Atom.Identifier));
              string strNameAtom = ReadPropertyValue <string> (nameof (Atom.Name));


              string strTemporalQualifier = string.Empty;
              string strSubjectiveQualifier = string.Empty;

              if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_3)
                {
                strTemporalQualifier = ReadPropertyValue <string> ("TemporalExistentialQualifier");
                strSubjectiveQualifier = ReadPropertyValue <string> ("SubjectiveExistentialQualifier");
                }


              Atom ai = on.LoadAtom (iAtom, strIdentifierAtom, (o_xty == null) ? null : on.Categories[o_xty.Value], strNameAtom);
              ai.ExistenceSubjectiveQualifier = strSubjectiveQualifier;
              ai.ExistenceTemporalQualifier = strTemporalQualifier;


              int cValues = ReadStartArray ("Values");
              for (int xva = 0; xva < cValues; xva ++)
                {
                ReadStartObject();

                int iIdValue = ReadPropertyValue <int> (nameof (Value.Id));
                int tyProperty = ReadPropertyValue <int> ("Type");
                string strIdentifierValue = ReadPropertyValue <string> (nameof (Facet.Identifier));
                object objContent = ReadPropertyValue <object> (nameof (Value.Content));

                string strTemporalPredicationQualifier = string.Empty;
                string strSubjectivePredicationQualifier = string.Empty;

                if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_3)
                  {
                  strTemporalPredicationQualifier = ReadPropertyValue <string> ("TemporalPredicationQualifier");
                  strSubjectivePredicationQualifier = ReadPropertyValue <string> ("SubjectivePredicationQualifier");
                  }

                ReadEndObject();

                // Property ids are looked up in AllProperties of the atom's category, and content
                // is converted to text as for category values.
                Value va = ai.LoadValue (iIdValue, strIdentifierValue, ai.Type.AllProperties[tyProperty], objContent?.ToString() ?? "");
                va.PredicationTemporalQualifier = strTemporalPredicationQualifier;
                va.PredicationSubjectiveQualifier = strSubjectivePredicationQualifier;
                }
              ReadEndArray();


              int cReferences = ReadStartArray ("References");
              for (int xre = 0; xre < cReferences; xre ++)
                {
                ReadStartObject();

                int iIdReference = ReadPropertyValue <int> (nameof (Reference.Id));
                int tyReference = ReadPropertyValue <int> (nameof (Reference.Type));
                string strIdentifierReference = ReadPropertyValue <string> (nameof (Reference.Identifier));
                int iIdOpposite = ReadPropertyValue <int> ("Opposite");

                string strPredicationTemporalQualifier = string.Empty;
                string strPredicationSubjectiveQualifier = string.Empty;

                if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_3)
                  {
                  strPredicationTemporalQualifier = ReadPropertyValue <string> ("TemporalPredicationQualifier");
                  strPredicationSubjectiveQualifier = ReadPropertyValue <string> ("SubjectivePredicationQualifier");
                  }

                ReadEndObject();

                // Atom references join the same pending list as category references, with the
                // atom's id as owner.
                evReferences.Add ((ai.Id, iIdReference, tyReference, strIdentifierReference, iIdOpposite, strPredicationSubjectiveQualifier, strPredicationTemporalQualifier));
                }
              ReadEndArray();

              ReadEndObject();
              }
            ReadEndArray();


            // Keeps the first entry for each combination of owner, opposite entity and connection,
            // compared through HashCode.Combine of the three. A second reference from entity 5 to
            // entity 7 over connection 100 is dropped, whatever its own id.
            evReferences = evReferences.DistinctBy (tu => HashCode.Combine (tu.teId, tu.iIdOpposite, tu.tyReference)).ToList();

            List<(int iIdOrigin, int iIdDestination)> ceReferencePairs = new List<(int iIdOrigin, int iIdDestination)>();


              // Determine Reference Pairs
            foreach ((int tyPrimary, int tyOpposite) tuAssociationPair in tusAssociationPairs)
              {
              // This query is deferred and re-evaluated on each enumeration. It leaves out
              // references already recorded in ceReferencePairs, so a secondary reference taken by
              // one primary cannot be matched again by a later one.
              var tuUnpairedReferences = evReferences.Where (tu => !ceReferencePairs.Any (tuPair => tuPair.iIdOrigin == tu.iId || tuPair.iIdDestination == tu.iId));

              var evPrimaryReferences = tuUnpairedReferences.Where (tu => tu.tyReference == tuAssociationPair.tyPrimary);
              var evSecondaryReferences = tuUnpairedReferences.Where (tu => tu.tyReference == tuAssociationPair.tyOpposite);

              foreach (var tuReferenceEp in evPrimaryReferences)
                {
                // A partner must use the pair's opposite connection, be owned by the primary's
                // opposite entity and point back to the primary's owner. With association pair
                // (100, 101), reference 20 of entity 5 over 100 to entity 7 pairs with reference
                // 21 of entity 7 over 101 to entity 5, giving (20, 21).
                var tuSecondaryOpposite = evSecondaryReferences.FirstOrDefault (tu => tu.teId == tuReferenceEp.iIdOpposite && tu.iIdOpposite == tuReferenceEp.teId && tu.tyReference == tuAssociationPair.tyOpposite);
                // A default tuple means no partner was found. The primary then stays unpaired and
                // is handled in the unpaired loop.
                if (tuSecondaryOpposite != default)
                  ceReferencePairs.Add ((tuReferenceEp.iId, tuSecondaryOpposite.iId));
                }
              }

            // Everything not in a pair is materialized now, before the loops below load any
            // references.
            var tusUnprocessedReferences = evReferences.Where (tu => !ceReferencePairs.Any (tuPair => tuPair.iIdOrigin == tu.iId || tuPair.iIdDestination == tu.iId)).ToList();

              // Process Pairs
            foreach ((int iIdOrigin, int iIdDestination) tuReferencePair in ceReferencePairs)
              {
              var tuPrimary = evReferences.First (tu => tu.iId == tuReferencePair.iIdOrigin);
              var tuSecondary = evReferences.First (tu => tu.iId == tuReferencePair.iIdDestination);

              Entity ccLocalOrigin = on.Entities[tuPrimary.teId];
              Entity ccRemoteDestination = on.Entities[tuSecondary.teId];

              // Each side's connection is looked up by its stored id in its entity type's
              // AllConnections, which were filled during association processing.
              Connection cnLocalOrigin = ccLocalOrigin.Type.AllConnections[tuPrimary.tyReference];
              Connection cnRemoteDestination = ccRemoteDestination.Type.AllConnections[tuSecondary.tyReference];

              Reference reReferenceOrigin = ccLocalOrigin.LoadReference (tuPrimary.iId, tuPrimary.strIdentifier, cnLocalOrigin);
              Reference reReferenceDestination = ccRemoteDestination.LoadReference (tuSecondary.iId, tuSecondary.strIdentifier, cnRemoteDestination);

              // The link belongs to the association that owns the origin connection and gets a new
              // id and identifier. Both references keep their stored ids.
              on.LoadLink (((Dataset)on).GetNewId(),((Dataset)on).GetNewIdentifier(), cnLocalOrigin.OwnerAssociation, reReferenceOrigin, reReferenceDestination);
              }

            // Maps the id of every connection owned by any category to that connection, so an
            // unpaired reference's stored connection id shows its direction through IsPrimary.
            // ToDictionary throws on duplicate ids.
            Dictionary <int, Connection> conventionalConnections = on.Categories.SelectMany (ca => ca.OwnedConnections).ToDictionary (cn => cn.Id, cn => cn);

              // Process Unpaired
            foreach ((int teId, int iId, int tyReference, string strIdentifier, int iIdOpposite, string strPredicationSubjectiveQualifier, string strPredicationTemporalQualifier) tu in tusUnprocessedReferences)
              {
              Entity ccOrigin;
              Entity ccDestination;
              Connection cnLocalOrigin;
              Connection cnRemoteDestination;

              // When the stored connection is primary, the read entity is the origin and the
              // opposite entity receives a reference over the inverse connection. Otherwise the
              // opposite entity becomes the origin and the read entity the destination.
              if (conventionalConnections[tu.tyReference].IsPrimary)
                {
                ccOrigin = on.Entities[tu.teId];
                ccDestination = on.Entities[tu.iIdOpposite];

                cnLocalOrigin = ccOrigin.Type.AllConnections[tu.tyReference];
                cnRemoteDestination = cnLocalOrigin.Inverse;
                }
              else
                {
                ccOrigin = on.Entities[tu.iIdOpposite];
                ccDestination = on.Entities[tu.teId];

                cnRemoteDestination = ccDestination.Type.AllConnections[tu.tyReference];
                cnLocalOrigin = cnRemoteDestination.Inverse;
                }

              bool fReadIsOrigin = conventionalConnections[tu.tyReference].IsPrimary;
              // Only the side that was read keeps the stored id and identifier. The other side's
              // reference gets a fresh id and identifier from the dataset.
              Reference reReferenceOrigin = fReadIsOrigin ? ccOrigin.LoadReference (tu.iId, tu.strIdentifier, cnLocalOrigin) : ccOrigin.LoadReference (((Dataset)on).GetNewId(), ((Dataset)on).GetNewIdentifier(), cnLocalOrigin);
              Reference reReferenceDestination = fReadIsOrigin ? ccDestination.LoadReference (((Dataset)on).GetNewId(), ((Dataset)on).GetNewIdentifier(), cnRemoteDestination) : ccDestination.LoadReference (tu.iId, tu.strIdentifier, cnRemoteDestination);

              // The warning gives the stored reference id and the id of the generated counterpart.
              tusMessages.Add ((strMessage: $"Reference {tu.iId} is unpaired; creating new reference {(fReadIsOrigin ? reReferenceDestination.Id : reReferenceOrigin.Id)}.", fWarning: true));

              on.LoadLink (((Dataset)on).GetNewId(), ((Dataset)on).GetNewIdentifier(), cnLocalOrigin.OwnerAssociation, reReferenceOrigin, reReferenceDestination);
              }


            // Closes the Ontology object and then the root object opened at the start.
            ReadEndObject();

            ReadEndObject();
            }
          catch (SerializationException)
            {
            // A SerializationException, including the unsupported-revision error above, passes
            // through unchanged.
            throw;
            }
          catch (Exception exc)
            {
            // Any other failure, such as an unparsable Guid, a failed lookup or a First with no
            // match, is rethrown as the exception that NewSerializationException builds from this
            // message and the original exception.
            throw NewSerializationException ("Unexpected error", exc);
            }

          // The second element is true only for a file already at revision 4, and false for
          // revisions 2 and 3. The third element is false because pairing was not cancelled.
          return (on, iPersistentFormatRevision == ks_iPersistentFormatRevision_Current, false);
          }
        }
    }
