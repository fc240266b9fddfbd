namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    /// <summary>
    /// None means the data could not be determined, which is different from still loading.
    /// </summary>
    public enum DataState
    {
        /// <summary>
        /// данные загружаются
        /// </summary>
        Loading,

        /// <summary>
        /// данные не определены
        /// </summary>
        None,

        /// <summary>
        /// данные загружены
        /// </summary>
        Ready
    }
}
