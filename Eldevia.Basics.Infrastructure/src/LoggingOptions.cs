using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Instances of this class are used to control how and what is logged.
    /// </summary>
    public record LoggingOptions
    {
        /// <summary>
        /// Default options are:
        /// <para>Do not log, nor flush after write.</para>
        /// <para>Log file name as blank.</para>
        /// <para>Empty set of tags.</para>
        /// </summary>
        public LoggingOptions()
        {
            // Logging is off by default, yet the Logger still opens LogFileName on construction,
            // so a file name must be set before creating one.
            Enable = false;
            LogFileName = string.Empty;
            // Lines are buffered by default and reach disk when the buffer fills or when ClearLog
            // or Dispose runs.
            FlushAfterWrite = false;
            // An empty set drops every tagged message and leaves untagged ones unaffected; the
            // default comparer matches tags case-sensitively. LoggingLevel stays null here, so
            // every level passes.
            Tags = new HashSet<string>();
        }

        /// <summary>
        /// Whether to enable logging or not
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Filename of the file where the log will be written to.
        /// </summary>
        /// <remarks>
        /// The file will be opened with a <b>FileShare.Read</b> option, so it
        /// is possible to open it with just read privileges.
        /// <para>Since it will open up in Append mode (i.e. the current lines
        /// in the log will not be erased), it is therefore possible for the
        /// user to clear the file while the Logger is still running which means
        /// that the logger will eventually return an "Access is denied" exception.
        /// Well, that said, unless the logger also has write+read permissions on
        /// the log (which would then allow the logger to also clear the log).
        /// </para>
        /// </remarks>
        public string LogFileName { get; set; }

        /// <summary>
        /// Indicates whether all lines will be flushed (<b>true</b>) as they are written to the
        /// log file, or if instead buffered.
        /// </summary>
        /// <remarks>
        /// Most scenarios that require logging purposes it is <b>true</b>, but if
        /// the logging volume will be excessive (e.g. tens of log statements per
        /// second in a web server app, where multiple concurrent threads will want
        /// to write and therefore may contend for the file) then <b>false</b> is recommended.
        /// </remarks>
        public bool FlushAfterWrite { get; set; }

        /// <summary>
        /// What is the minimum logging level to write, or <b>null</b> to write all log levels.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public LoggingLevel? LoggingLevel { get; set; }

        /// <summary>
        /// Which tags to log; tagged messages whose tag is not in this set are not logged.
        /// </summary>
        public HashSet<string> Tags { get; set; }
    }
}
