namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Importance of a log message. Ordered: a <see cref="Logger"/> drops the messages whose
    /// level is below <see cref="LoggingOptions.LoggingLevel"/>.
    /// </summary>
    public enum LoggingLevel
    {
        /// <summary>
        /// Requests, information and failures.
        /// </summary>
        Trace,
        /// <summary>
        /// Successes.
        /// </summary>
        Information,
        /// <summary>
        /// Exceptions.
        /// </summary>
        Errors,
        /// <summary>
        /// The logger's own start-up, shut-down and clearing.
        /// </summary>
        System,
    }
}
