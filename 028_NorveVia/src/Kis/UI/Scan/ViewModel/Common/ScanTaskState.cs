namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    /// <summary>
    /// Scan task states shown in the view; values follow declaration order from 0, so reordering
    /// changes stored or compared numbers.
    /// </summary>
    public enum ScanTaskState
    {
        /// <summary>
        /// Task in process of scanning
        /// </summary>
        Running,

        /// <summary>
        /// Task is ready
        /// </summary>
        Idle,

        /// <summary>
        /// Task request stopping
        /// </summary>
        Stopping,

        /// <summary>
        /// Task is not start
        /// </summary>
        NeverRun,

        /// <summary>
        /// Task finished work
        /// </summary>
        Completed,

        /// <summary>
        /// Task suspended
        /// </summary>
        Interrupted,

        /// <summary>
        /// Task accomplished with errors
        /// </summary>
        Failed,

        /// <summary>
        /// Temporary stopped
        /// </summary>
        Stopped
    }
}
