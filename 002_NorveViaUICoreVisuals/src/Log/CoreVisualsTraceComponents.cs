namespace NorveVia.UI.Core.Visuals.Log
{
    /// <summary>
    /// The list of trace components used by NorveVia.UI.Core.
    /// </summary>
    public static class CoreVisualsTraceComponents
    {
        /// <summary>
        /// The trace component name.
        /// </summary>
        public static string Converters = nameof(Converters);

        /// <summary>
        /// The trace component name.
        /// </summary>
        public static string Customization = nameof(Customization);

        /// <summary>
        /// The trace component name.
        /// </summary>
        public static string SecureInput = nameof(SecureInput);

        /// <summary>
        /// The trace component name.
        /// </summary>
        public static string Controls = nameof(Controls);

        /// <summary>
        /// The trace component name.
        /// </summary>
        public static string Statistics = nameof(Statistics);
    }
}
