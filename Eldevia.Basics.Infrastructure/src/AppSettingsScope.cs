namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Where an <see cref="AppSettingsManager{T}"/> keeps its settings file.
    /// </summary>
    public enum AppSettingsScope
    {
        /// <summary>
        /// Under the user's local application data folder.
        /// </summary>
        User,
        /// <summary>
        /// Beside the running program.
        /// </summary>
        System,
    }
}
