/*
 * Loads an old-format model file by opening it as text and passing it to
 * OldArgumentationModelSerializer, together with the messages list, the pairing function and the
 * options. It returns the model with a mismatch-check flag.
 */
using System.IO;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink2VersionConvert.Settings;

namespace Eldevia.LogosLink2VersionConvert.Legacy;

class OldArgumentationModelPersister {
    internal OldArgumentationModelPersister () {}

    internal (ArgumentationModel armDocument, bool bCheckMismatchedDocuments) Load (string strFilename, List<(string strMessage, bool bError)> tusMessages,
    Func<string, IEnumerable<AssociationSpec>, List<(int iX, int iY)>> funcPairAssociations, AnalystOptions opt)
 {
        (ArgumentationModel armDocument, bool bCheckMismatchedDocuments) t = default;
        // Read before the file is opened and passed in as the date taken from the file system.
        var dtFromFileSystem = File.GetCreationTimeUtc (strFilename);
        using (var srr = new StreamReader (strFilename)) {
            var srlModel = new OldArgumentationModelSerializer ();
            t = srlModel.Load (srr, tusMessages, dtFromFileSystem, funcPairAssociations, opt);
        }

        return t;
    }

    /// <summary>
    /// Extension of the old model files.
    /// </summary>
    internal static string OldArgumentationModelExtension = ".llm";
}
