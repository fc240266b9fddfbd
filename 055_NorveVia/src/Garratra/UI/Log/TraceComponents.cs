namespace NorveVia.Garratra.UI.Log
{
    /// <summary>
    /// Trace component names used to group this product's trace output.
    /// </summary>
    public static class TraceComponents
    {
        public static readonly string Agreements = "Agreements";
        public static readonly string CodeActivation = "CodeActivation";
        public static readonly string License = "License";
        public static readonly string MainWindow = "MainWindow";
        public static readonly string Regions = "Regions";
        public static readonly string Services = "Services";
        public static readonly string Stories = "Stories";
        public static readonly string Ucp = "Ucp";
        public static readonly string ViewNavigation = "ViewNavigation";
        public static readonly string VpnProviderFreeModeRevocation = "VpnProviderFreeModeRevocation";
    }
}
