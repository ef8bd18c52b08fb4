/*
 * Builds the old-format sample inputs for the conversion tests, writes them into fresh temporary
 * folders, and gives the tests a main window plus reflection access to its private members. The
 * inputs are JSON text put together from small nested string helpers. A wraps rendered items into
 * a Count/Items object, and the element helpers each emit one object whose ids and
 * cross-references are the integers the tests assert on. The builders Ontology, ArgumentationModel
 * and CorpusDatabase take optional parameters that switch on the variations single tests need. The
 * static constructor moves the window's settings location before any window is made.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Eldevia.LogosLink2VersionConvert;
using Eldevia.LogosLink2VersionConvert.Settings;

namespace Eldevia.Tests.P008;

/// <summary>
/// Small files in the old formats that Legacy/Old*Serializer read: an ontology (revision 4) with
/// two categories, a paired association, a self connection without partner, two atoms, a value and
/// a linked reference pair; an argumentation model (revision 21, with v1 enum names) of two
/// locutions, a transition, two asserted propositions and an argued inference; and a corpus
/// database (revision 9) of a folder, label, topic, author, document and manual collection.
/// </summary>
internal static class Sample
{
    /// <summary>
    /// The user name shared by the analyst options and by the persisters that the tests create.
    /// </summary>
    internal const string User = "tester";

    /// <summary>
    /// A static constructor runs before Sample's first use, so the variable is set before Window
    /// creates a WndMain. On Linux and macOS, .NET resolves LocalApplicationData from
    /// XDG_DATA_HOME.
    /// </summary>
    static Sample()
    {
        // WndMain keeps its settings under LocalApplicationData; keep them out of the profile.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewFolder());
    }

    /// <summary>
    /// A new options object is built on each access, so one test changing it cannot affect another.
    /// </summary>
    internal static AnalystOptions Analyst => new() { UserName = User, AnalystGivenName = "Tess", AnalystFamilyName = "Ter", AnalystEmail = "t@example.org" };

    /// <summary>
    /// For example, A("Labels", item, 1) gives "Labels":{"Count":1,"Items":[item]}. The caller must
    /// pass a count that matches the items, since nothing here counts them.
    /// </summary>
    static string A(string strName, string strItems, int iCount) => $"\"{strName}\":{{\"Count\":{iCount},\"Items\":[{strItems}]}}";

    /// <summary>
    /// Emits one category with empty Values and References lists and the identifier "C" plus the
    /// id. Properties and connections come in already rendered, each with its count.
    /// </summary>
    static string Cat(int iId, string strName, string strProps, int iProps, string strConns, int iConns) =>
        $"{{\"Id\":{iId},\"Type\":null,\"Identifier\":\"C{iId}\",\"Name\":\"{strName}\",\"SuperTypes\":[],\"TemporalExistentialQualifier\":\"\",\"SubjectiveExistentialQualifier\":\"\","
        + $"{A("Values", "", 0)},{A("References", "", 0)},{A("Properties", strProps, iProps)},{A("Associations", strConns, iConns)}}}";

    /// <summary>
    /// Opposite holds the id of the category at the other end. For example, Conn(4, "owns", 2) sits
    /// in category 1 and points at category 2.
    /// </summary>
    static string Conn(int iId, string strName, int iOpposite) => $"{{\"Id\":{iId},\"Identifier\":\"N{iId}\",\"Name\":\"{strName}\",\"Opposite\":{iOpposite}}}";

    /// <summary>
    /// The reference count is derived from whether strRefs is empty, so an atom holds either no
    /// reference or exactly one.
    /// </summary>
    static string Atom(int iId, int iType, string strName, string strValues, int iValues, string strRefs) =>
        $"{{\"Id\":{iId},\"Type\":{iType},\"Identifier\":\"A{iId}\",\"Name\":\"{strName}\",\"TemporalExistentialQualifier\":\"\",\"SubjectiveExistentialQualifier\":\"\",{A("Values", strValues, iValues)},{A("References", strRefs, strRefs == "" ? 0 : 1)}}}";

    /// <summary>
    /// Opposite is the id of the atom at the other end and iType the connection id. Reference 10
    /// (type 4) on atom 7 points at 8, and reference 11 (type 5) on atom 8 points at 7.
    /// </summary>
    static string Ref(int iId, int iType, int iOpposite) =>
        $"{{\"Id\":{iId},\"Type\":{iType},\"Identifier\":\"R{iId}\",\"Opposite\":{iOpposite},\"TemporalPredicationQualifier\":\"\",\"SubjectivePredicationQualifier\":\"\"}}";

    /// <summary>The old format keeps a value's content as a binary-serialised object in Base64.</summary>
    static string Content(object o)
    {
        // BinaryFormatter records the object's type along with its data, so the stored content
        // keeps whether it was a string, an int or a Version.
        using var ms = new MemoryStream();
        new BinaryFormatter().Serialize(ms, o);
        return Convert.ToBase64String(ms.ToArray());
    }

    /// <summary>
    /// A fresh Guid is made on each call. The string ends inside an open Ontology object after a
    /// comma, and the caller must add the lists and close both braces.
    /// </summary>
    static string OntologyHead(string strName, int iLastId, int iRevision = 4) =>
        $"{{\"LogosLinkInfo\":{{\"PersistentFormatRevision\":{iRevision}}},\"Ontology\":{{\"Guid\":\"{Guid.NewGuid()}\",\"Name\":\"{strName}\",\"Description\":\"\",\"LastAssignedId\":{iLastId},\"EditTime\":\"00:10:00\",";

    /// <summary>bUnpairedReference leaves Alice without her reference, so Rex's "ownedBy" reference has no partner; oContent is Alice's age.</summary>
    internal static string Ontology(int iRevision = 4, bool bUnpairedReference = false, object? oContent = null) => OntologyHead("Pets", 11, iRevision)
        + A("Categories", Cat(1, "Person", "{\"Id\":3,\"Identifier\":\"P3\",\"Name\":\"age\"}", 1, Conn(4, "owns", 2), 1) + ","
                        + Cat(2, "Pet", "", 0, Conn(5, "ownedBy", 1) + "," + Conn(6, "likes", 2), 2), 2) + ","
        + A("Atoms", Atom(7, 1, "Alice", $"{{\"Id\":9,\"Type\":3,\"Identifier\":\"V9\",\"Content\":\"{Content(oContent ?? "30")}\",\"TemporalPredicationQualifier\":\"\",\"SubjectivePredicationQualifier\":\"\"}}", 1, bUnpairedReference ? "" : Ref(10, 4, 8)) + ","
                   + Atom(8, 2, "Rex", "", 0, Ref(11, 5, 7)), 2) + "}}";

    /// <summary>
    /// Emits an asserting or arguing whose anchor is a locution or transition id and whose content
    /// is a proposition or inference id. For example, Force(11, 5, 8) anchors inference 8 on
    /// transition 5. strMore must begin with a comma.
    /// </summary>
    static string Force(int iId, int iAnchor, int iContent, string strMore = "") => $"{{\"Id\":{iId},\"Anchor\":{iAnchor},\"Content\":{iContent}{strMore}}}";

    /// <summary>
    /// Every proposition has speaker 2 and the old enum names Empirical and Descriptional, which
    /// the tests expect to come out as Fact and Realis.
    /// </summary>
    static string Prop(int iId, string strContent) =>
        $"{{\"Id\":{iId},\"Speaker\":2,\"StatementType\":\"Empirical\",\"Tense\":\"Unknown\",\"FactualAspect\":\"Unknown\",\"OntologicalAspect\":\"Unknown\",\"Modality\":\"Descriptional\",\"TruthValue\":true,\"Content\":\"{strContent}\",{A("Denotations", "", 0)}}}";

    /// <summary>
    /// The model's locution ranges index this string: 0 to 13 for "Cats are nice." and 15 to 24 for
    /// "Dogs bark.", with a space at 14.
    /// </summary>
    internal const string Text = "Cats are nice. Dogs bark.";

    /// <summary>
    /// LastAssignedId is 11, the arguing's id and the largest in the model. The embedded ontology
    /// reuses OntologyHead and closes its Ontology object and its own wrapper with the "}}" after
    /// its atoms.
    /// </summary>
    internal static string ArgumentationModel() =>
        $"{{\"LogosLinkInfo\":{{\"PersistentFormatRevision\":21}},\"Model\":{{\"Guid\":\"{Guid.NewGuid()}\",\"Name\":\"Debate\",\"Language\":\"English\",\"Description\":\"\",\"Content\":\"{Text}\",\"LastAssignedId\":11,\"EditTime\":\"01:00:00\","
        + A("Analysts", "{\"Id\":1,\"Name\":\"tester\"}", 1) + "," + A("Speakers", "{\"Id\":2,\"Name\":\"Ann\"}", 1) + ","
        + "\"EmbeddedOntology\":" + OntologyHead("Embedded", 1) + A("Categories", Cat(1, "Animal", "", 0, "", 0), 1) + "," + A("Atoms", "", 0) + "}},"
        + "\"Discourse\":{" + A("Locutions", "{\"Id\":3,\"StartTime\":\"00:00:00\",\"Speaker\":2,\"Content\":\"Cats are nice.\",\"RangeStart\":0,\"RangeEnd\":13},"
                                          + "{\"Id\":4,\"StartTime\":\"00:00:05\",\"Speaker\":2,\"Content\":\"Dogs bark.\",\"RangeStart\":15,\"RangeEnd\":24}", 2) + ","
                           + A("Transitions", "{\"Id\":5,\"InitialLocution\":3,\"FinalLocutions\":[4],\"Type\":\"Continuing\"}", 1) + "},"
        + "\"Argumentation\":{" + A("Propositions", Prop(6, "cats are nice") + "," + Prop(7, "dogs bark"), 2) + "," + A("PropositionGroups", "", 0) + ","
                               + A("Inferences", "{\"Id\":8,\"Premises\":[7],\"Conclusion\":6,\"Type\":\"Unknown\"}", 1) + "," + A("Conflicts", "", 0) + "," + A("Rephrases", "", 0) + "},"
        + A("Assertings", Force(9, 3, 6, ",\"Type\":\"Pure\",\"IsIronic\":false,\"IsMetaphorical\":false") + "," + Force(10, 4, 7, ",\"Type\":\"Pure\",\"IsIronic\":false,\"IsMetaphorical\":false"), 2) + ","
        + A("Questionings", "", 0) + "," + A("Challengings", "", 0) + "," + A("PopularConcedings", "", 0) + "," + A("Agreeings", "", 0) + ","
        + A("Arguings", Force(11, 5, 8, ",\"Type\":\"Unknown\""), 1) + "," + A("Disagreeings", "", 0) + "," + A("Restatings", "", 0) + "}}";

    /// <summary>Custom property definitions and values are kept as embedded JSON text (part 004's format).</summary>
    static string Custom(string strSet) => "\"" + $"{{\"CustomPropertiesInfo\":{{\"FormatRevision\":1}},{A(strSet, "", 0)}}}".Replace("\"", "\\\"") + "\"";

    /// <summary>
    /// Wraps the rendered items in an OptionItems list under a named option-list object.
    /// </summary>
    static string Options(string strName, string strItems, int iCount) => $"\"{strName}\":{{{A("OptionItems", strItems, iCount)}}}";

    /// <summary>
    /// strText and strModel arrive as JSON literals, either quoted file names or null. Every
    /// document gets label 4, topic 9 and author 6, and the publication date uses the old year-only
    /// form.
    /// </summary>
    static string Doc(int iId, int iFolder, string strTitle, string strText, string strModel) =>
        $"{{\"Id\":{iId},\"InclusionDate\":\"2020-01-02T00:00:00\",\"Folder\":{iFolder},\"Language\":\"English\",\"Title\":\"{strTitle}\",\"PublicationDate\":\"2019!Y\",\"Kind\":null,\"SourceId\":\"\",\"SourceDetails\":\"\",\"SourceURL\":\"\",\"SourceDOI\":\"\",\"Description\":\"\",\"CustomValues\":" + Custom("ValueSet") + ","
        + $"\"Labels\":[4],\"Topics\":[9],\"Authors\":[6],\"TextFile\":{{\"FileName\":{strText}}},\"SourceFile\":{{\"FileName\":null}},\"ArgumentationModelFile\":{{\"FileName\":{strModel}}}}}";

    /// <summary>iRoot is the id of the folder without a parent; bRootDocument adds a document "Notes" (id iNotes) in it;
    /// iMine is the manual collection's id; strSmartPart, if given, is the one criterion of a smart collection "Smart".</summary>
    internal static string CorpusDatabase(int iRoot = 2, bool bRootDocument = false, int iNotes = 10, int iMine = 8, string strSmartPart = "") =>
        $"{{\"LogosLinkInfo\":{{\"PersistentFormatRevision\":9}},\"Corpus\":{{\"Guid\":\"{Guid.NewGuid()}\",\"Name\":\"Old corpus\",\"Description\":\"\",\"LastAssignedId\":21,\"EditTime\":\"00:30:00\","
        + "\"OptionLists\":{" + Options("Genders", "{\"Id\":21,\"Name\":\"Female\"}", 1) + "," + Options("Countries", "", 0) + "," + Options("DocumentKinds", "", 0) + "," + Options("DocumentReferenceKinds", "", 0) + "},"
        + $"\"CustomProperties\":{{\"Author\":{Custom("PropertySet")},\"Document\":{Custom("PropertySet")}}},\"EmbeddedOntology\":null,"
        + A("Folders", $"{{\"Id\":{iRoot},\"Parent\":null,\"Name\":\"Root\",\"Description\":\"root\"}},{{\"Id\":3,\"Parent\":{iRoot},\"Name\":\"Texts\",\"Description\":\"\"}}", 2) + ","
        + A("Labels", "{\"Id\":4,\"Name\":\"Important\",\"Description\":\"\"}", 1) + ","
        + A("Topics", "{\"Id\":9,\"Parent\":null,\"Name\":\"Pets\",\"Description\":\"\",\"EmbeddedOntology\":null}", 1) + ","
        + A("Authors", "{\"Id\":6,\"GivenName\":\"Ann\",\"FamilyName\":\"Lee\",\"Gender\":21,\"DateOfBirth\":\"1980!Y\",\"Organization\":\"\",\"Country\":null,\"URL\":\"\",\"Nickname\":\"\",\"Description\":\"\",\"CustomValues\":" + Custom("ValueSet") + "}", 1) + ","
        + A("Documents", Doc(7, 3, "Debate", "\"debate.txt\"", "\"debate.llm\"") + (bRootDocument ? "," + Doc(iNotes, iRoot, "Notes", "null", "null") : ""), bRootDocument ? 2 : 1) + ","
        + A("DocumentReferences", "", 0) + "," + A("ManualDocumentCollections", $"{{\"Id\":{iMine},\"Name\":\"Mine\",\"Description\":\"\",\"Documents\":[7]}}", 1) + ","
        + A("SmartDocumentCollections", strSmartPart == "" ? "" : "{\"Id\":11,\"Name\":\"Smart\",\"Description\":\"\",\"Filter\":{\"Compound\":{\"IsNegated\":false,\"PartBoolOperator\":\"And\","
            + A("Parts", strSmartPart, 1) + "}}}", strSmartPart == "" ? 0 : 1) + "}}";

    /// <summary>
    /// Each call makes a unique folder under the temp path from a new Guid, so tests never share
    /// files. Nothing here deletes the folders.
    /// </summary>
    internal static string NewFolder()
    {
        string strPath = Path.Combine(Path.GetTempPath(), "t008-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strPath);
        return strPath;
    }

    /// <summary>
    /// Parent folders are created first, so names with a subfolder such as "Texts/debate.txt" work.
    /// Returns the full path.
    /// </summary>
    internal static string Write(string strFolder, string strName, string strContent)
    {
        string strPath = Path.Combine(strFolder, strName);
        Directory.CreateDirectory(Path.GetDirectoryName(strPath)!);
        File.WriteAllText(strPath, strContent);
        return strPath;
    }

    /// <summary>An old corpus folder: its database, a text file and the document's old model.</summary>
    internal static string CorpusFolder(int iRoot = 2, bool bRootDocument = false, int iNotes = 10, int iMine = 8, string strSmartPart = "")
    {
        // The text and model are written under Texts, matching the folder that holds the document
        // in the database. The returned path is the database file, which ConvertCorpus takes as
        // its source.
        string strFolder = NewFolder();
        Write(strFolder, "Texts/debate.txt", Text);
        Write(strFolder, "Texts/debate.llm", ArgumentationModel());
        return Write(strFolder, "CorpusDatabase.llc", CorpusDatabase(iRoot, bRootDocument, iNotes, iMine, strSmartPart));
    }

    /// <summary>The main window with analyst options set and automatic pair-up, not shown.</summary>
    internal static WndMain Window()
    {
        var wnd = new WndMain();
        // Replacing m_ast before any convert call makes the convert steps use automatic
        // association pair-up and these analyst options.
        wnd.m_ast = new AppSettings { UseAssociationAutoPairUp = true, AnalystOptions = Analyst };
        return wnd;
    }

    /// <summary>Runs a private member of the window (a convert step or a click handler).</summary>
    internal static object Call(WndMain wnd, string strMethod, params object?[] args)
    {
        try
        {
            // Only non-public instance methods are searched. A wrong name gives a null method, and
            // the null-forgiving call then throws a NullReferenceException.
            return typeof(WndMain).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(wnd, args);
        }
        catch (TargetInvocationException ex)
        {
            // Rethrowing the inner exception lets callers see the convert step's own exception
            // type instead of TargetInvocationException, though throwing it here resets its stack
            // trace.
            throw ex.InnerException!;
        }
    }

    /// <summary>
    /// Reads the private lbMessages list box and joins its items with newlines, so an empty log
    /// gives an empty string.
    /// </summary>
    internal static string Log(WndMain wnd) =>
        string.Join("\n", ((System.Windows.Forms.ListBox)typeof(WndMain).GetField("lbMessages", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(wnd)).Items.Cast<object>());
}
