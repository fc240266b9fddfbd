namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// Class for SW Online Reports support
    /// </summary>
    public sealed class SwProvider : BaseSwProvider<BehaviourDetectionReport, BehaviourDetectionProfileReport>
    {
        /// <summary>
        /// Binds the generic provider to the behaviour-detection report and profile report types;
        /// the database path goes to the base class as given.
        /// </summary>
        public SwProvider(string dbLocation) : base(dbLocation)
        {
        }
    }
}
