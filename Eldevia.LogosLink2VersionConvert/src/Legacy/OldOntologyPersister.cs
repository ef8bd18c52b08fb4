/*
 * Reads a legacy ontology either from a file path or from a JSON reader the caller has already
 * opened, and hands parsing in both cases to OldOntologySerializer with the root name "Ontology".
 * Messages from loading go into the caller's list, and the result carries error and
 * incompatibility flags.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json;

using Eldevia.LogosLink.OntologyEngine;


namespace Eldevia.LogosLink2VersionConvert.Legacy {
	
	
	internal class OldOntologyPersister {
		
		// constructor
		internal OldOntologyPersister() {
		}

		// load the given ontology from the given file <<<
		internal (Ontology ontResult, bool blError, bool blIncompatible) Load(string strFilename, List<(string strPhrase, bool blCallHomeRequired)> tusMessages, 
				Func<string, IEnumerable<AssociationSpec>, List<(int intIndex1, int intIndex2)>> funcPairAssociations, Settings.AnalystOptions opt) {
			(Ontology ontResult, bool blError, bool blIncompatible) tus = default((Ontology ontResult, bool blError, bool blIncompatible));
			// The file's UTC creation time is read here and passed on as the ontology's creation
			// date.
			DateTime dtCreation = File.GetCreationTimeUtc(strFilename);
			// The using block closes the reader even if loading throws.
			using (StreamReader sr = new StreamReader(strFilename)) {
				OldOntologySerializer s = new OldOntologySerializer();
				tus = s.Load(sr, tusMessages, dtCreation, "Ontology", funcPairAssociations, opt);
			}
			return tus;
		}
		// >>>
		
		// load the given ontology from the given JSON text reader, updated to analyst 2 <<<
		internal (Ontology ontResult, bool blError, bool blIncompatible) Load(JsonTextReader jr, List<(string strPhrase, bool blCallHomeRequired)> tusMessages, DateTime dtCreation,
				Func<string, IEnumerable<AssociationSpec>, List<(int intIndex1, int intIndex2)>> funcPairAssociations, Settings.AnalystOptions opt) {
			OldOntologySerializer s = new OldOntologySerializer();
			// The reader is not disposed here, so the caller keeps ownership of it and supplies
			// the creation date.
			return s.Load(jr, tusMessages, dtCreation, "Ontology", funcPairAssociations, opt);
		}
		// >>>
		
		// data <<<
			// ontology file extension
		internal static string OldOntologyExtension = ".llo";
		// >>>
		
	}
	
	
}
