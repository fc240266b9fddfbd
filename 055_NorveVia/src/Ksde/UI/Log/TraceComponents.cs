namespace NorveVia.Ksde.UI.Log
{
    /// <summary>
    /// Trace component names used to group this product's trace output.
    /// </summary>
    public static class TraceComponents
    {
        public static readonly string AccountSettings = "AccountSettings";
        public static readonly string Agreements = "Agreements";
        public static readonly string Alert = "Alert";
        public static readonly string Balloon = "Balloon";
        public static readonly string CodeActivation = "CodeActivation";
        public static readonly string Deanonymization = "Deanonymization";
        public static readonly string DnsSettings = "DnsSettings";
        public static readonly string EntryPoint = "EntryPoint";
        public static readonly string Feedback = "Feedback";
        public static readonly string FrontlineProductAritfacts = "FrontlineProductAritfacts";
        public static readonly string FRW = "FRW";
        public static readonly string License = "License";
        public static readonly string MainWindow = "MainWindow";
        public static readonly string MemoryMonitor = "MemoryMonitor";
        public static readonly string PurchaseLinks = "PurchaseLinks";
        public static readonly string Regions = "Regions";
        public static readonly string Services = "Services";
        public static readonly string Settings = "Settings";
        public static readonly string SplitTunneling = "SplitTunneling";
        public static readonly string StartupActions = "StartupActions";
        public static readonly string Stories = "Stories";
        public static readonly string Support = "Support";
        public static readonly string Tfu = "Tfu";
        public static readonly string ThemeManager = "ThemeManager";
        public static readonly string Traffic = "Traffic";
        public static readonly string Tutorial = "Tutorial";
        public static readonly string Ucp = "Ucp";
        public static readonly string ViewNavigation = "ViewNavigation";
        public static readonly string VpnProtocols = "VpnProtocols";
        public static readonly string VpnProvider = "VpnProvider";
        public static readonly string VpnProviderEmergencyChange = "VpnProviderEmergencyChange";
        public static readonly string VpnProviderFreeModeRevocation = "VpnProviderFreeModeRevocation";
        public static readonly string WhatsNew = "WhatsNew";
        public static readonly string WiFiNetwork = "WiFiNetwork";
        public static readonly string FeaturesAvailable = "FeaturesAvailable";
    }
}
