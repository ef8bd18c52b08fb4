namespace Eldevia.Basics.DataProcessing {
    /// <summary>
    /// Signature for progress handlers in the Eldevia DataProcessing namespace.
    /// </summary>
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}
