namespace NorveVia.Setup.UI.Shell.Navigation
{
    /// <summary>
    /// This class contains regions names.
    /// </summary>
    public static class RegionNames
    {
        /// <summary>
        /// Gets the main region name.
        /// </summary>
        /// <value>The main region name.</value>
        public static string MainRegion { get; } = "Main";
    }
}
