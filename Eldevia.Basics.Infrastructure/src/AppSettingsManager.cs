using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// A structure to read and write settings defined in class <see cref="T"/>
    /// to files in a specific scope (i.e. a specific folder of the file system)
    /// with JSON notation.
    /// </summary>
    /// <typeparam name="T">The type that holds the settings.</typeparam>
    public class AppSettingsManager<T> where T: new()
    {
        /// <summary>
        /// Creates an object that reads/writes to the specified filename in the 
        /// system scope
        /// </summary>
        /// <param name="strFilename">
        /// Optional in context: if not specified, defaults to "AppSettings.json".
        /// <para>This value, if relative, is relative to the folder of the currently
        /// running executable.</para>
        /// </param>
        /// <param name="bCreateIfNotExists">
        /// Whether to create (as empty file) the filename if it does not exist
        /// </param>
        /// <returns>The created object</returns>
        public static AppSettingsManager<T> CreateSystem(string strFilename = null, bool bCreateIfNotExists = false)
        {
            // Only null selects the default name; any other value, relative or rooted, is kept as
            // given.
            if (strFilename == null)
            {
                strFilename = @"AppSettings.json";
            }
            if (!Path.IsPathRooted(strFilename))
            {
                // Relative names resolve against the folder of the assembly that holds this class,
                // which is what GetExecutingAssembly returns. They do not resolve against the
                // current working directory.
                strFilename = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), strFilename);
            }
            return new AppSettingsManager<T>(AppSettingsScope.System, strFilename, bCreateIfNotExists);
        }

        /// <summary>
        /// Creates an object that reads/writes to the specified filename in the 
        /// user scope
        /// </summary>
        /// <param name="strAppSubFolder">
        /// The folder where the file will be. A subfolder of:
        /// <para>"%LocalAppData%\[<paramref name="strAppSubFolder"/>]" for normal users</para>
        /// <para>"%LocalAppData%\Temp\*\[<paramref name="strAppSubFolder"/>]" otherwise</para>
        /// </param>
        /// <param name="strFilename">
        /// Optional in context: if not specified, defaults to "AppSettings.json".
        /// <para>This value, if relative, is relative to the folder where the file is</para>
        /// </param>
        /// <param name="bCreateIfNotExists">
        /// Whether to create (as empty file) the filename if it does not exist
        /// </param>
        /// <returns>The created object</returns>

        public static AppSettingsManager<T> CreateUser(string strAppSubFolder, string strFilename = null, bool bCreateIfNotExists = false)
        {
            if (strFilename == null)
            {
                strFilename = @"AppSettings.json";
            }
            if (!Path.IsPathRooted(strFilename))
            {
                // Relative names resolve under LocalApplicationData joined with strAppSubFolder;
                // for example "MyApp" with the default name gives
                // "<LocalAppData>\MyApp\AppSettings.json". A rooted name ignores the subfolder.
                strFilename = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), strAppSubFolder), strFilename);
            }
            return new AppSettingsManager<T>(AppSettingsScope.User, strFilename, bCreateIfNotExists);
        }

        /// <summary>
        /// Constructor for an object that handles a <see cref="T"/> objects written as JSON
        /// </summary>
        /// <param name="assc">Type of scope of the settings</param>
        /// <param name="strFilename">Filename that holds the settings</param>
        /// <param name="bCreateIfNotExists">Whether the file will be created (if it doesn't exist)
        /// </param>
        private AppSettingsManager(AppSettingsScope assc, string strFilename, bool bCreateIfNotExists)
        {
            Scope = assc;
            Filename = strFilename;
            // The folder is created even when bCreateIfNotExists is false, so a later Write does
            // not fail on a missing directory.
            string strDirectory = Path.GetDirectoryName(strFilename);
            if (!Directory.Exists(strDirectory))
            {
                Directory.CreateDirectory(strDirectory);
            }
            if (bCreateIfNotExists)
            {
                // An existing file is never truncated here. The new file is empty, and the
                // deserializer rejects empty input, so Read throws until Write has run once.
                if (!File.Exists(strFilename))
                {
                    using StreamWriter sw = File.CreateText(strFilename);
                    // Does nothing, just leave an empty file.
                }
            }
            // Read and Write share these options, so the RecentPath string format stays the same
            // in both directions.
            m_jsop = new JsonSerializerOptions
            {
                WriteIndented = true,
            };
            m_jsop.Converters.Add(new RecentPathJsonConverter());
        }

        /// <summary>
        /// The scope of the session, e.g. User or system
        /// </summary>
        public AppSettingsScope Scope { get; }

        /// <summary>
        /// Filename where the session is saved
        /// </summary>
        public string Filename { get; }

        /// <summary>
        /// Reads a <see cref="T"/>, using the scope and filename given in the constructor.
        /// </summary>
        /// <remarks>
        /// If the file doesn't exist yet, a new <see cref="T"/> object will be returned instead and <b><u>not</u></b>
        /// written to disk.
        /// </remarks>
        /// <returns>The object read, or a new <see cref="T"/> if nothing
        /// could be read</returns>
        public T Read()
        {
            // A missing file yields defaults without touching disk; nothing is persisted until
            // Write is called.
            if (!File.Exists(Filename))
                return new T();

            string strJson = File.ReadAllText(Filename);
            T  settings = JsonSerializer.Deserialize<T>(strJson, m_jsop);
            // Deserialize returns null when the file holds the JSON literal null; that case
            // becomes an IOException instead of a null result.
            if (settings == null)
                throw new IOException("Could not deserialize JSON.");
            return settings;
        }

        /// <summary>
        /// Writes a <see cref="T"/>, using the scope and filename given in the constructor.
        /// </summary>
        /// <param name="settings">The object to write</param>
        public void Write(T settings)
        {
            string strJson = JsonSerializer.Serialize(settings, m_jsop);
            // The whole file is replaced on every write; nothing from the previous content is
            // merged.
            File.WriteAllText(Filename, strJson);
        }

        private readonly JsonSerializerOptions m_jsop;
    }
}
