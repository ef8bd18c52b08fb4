namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Type of a log message, written in its own column of the log.
    /// </summary>
    public enum LogMessageType
    {
        Information,
        Success,
        Failure,
        Request,
        Other,
    }
}
