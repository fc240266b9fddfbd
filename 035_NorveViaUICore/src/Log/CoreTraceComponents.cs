namespace NorveVia.UI.Core.Log
{
    /// <summary>
    /// Component names used by the UI tracing; each value is the name of its field.
    /// </summary>
    public static class CoreTraceComponents
    {
        public static readonly string LocalizationEngine = "LocalizationEngine";

        public static readonly string Controls = "Controls";

        public static readonly string CustomControls = "CustomControls";

        public static readonly string Core = "Core";

        public static readonly string UI = "UI";

        public static readonly string Autotests = "Autotests";

        public static readonly string Services = "Services";

        public static readonly string Converters = "Converters";

        public static readonly string Exception = "Exception";

        public static readonly string Navigation = "Navigation";

        public static readonly string AssemblyLoad = "AssemblyLoad";

        public static readonly string AsyncRequests = "AsyncRequests";

        public static readonly string Bootstrapping = "Bootstrapping";

        public static readonly string Callbacks = "Callbacks";

        public static readonly string Customization = "Customization";

        public static readonly string DetailedLicenseStateProvider = "DetailedLicenseStateProvider";

        public static readonly string Diagnostics = "Diagnostics";

        public static readonly string Drawing = "Drawing";

        public static readonly string EdgeWebBrowser = "EdgeWebBrowser";

        public static readonly string FeatureUsageStatistics = "FeatureUsageStatistics";

        public static readonly string Help = "Help";

        public static readonly string Interactivity = "Interactivity";

        public static readonly string Ipm = "Ipm";

        public static readonly string JavaScript = "JavaScript";

        public static readonly string LicenseManagerFacade = "LicenseManagerFacade";

        public static readonly string LongNameIO = "LongNameIO";

        public static readonly string OfferPrices = "OfferPrices";

        public static readonly string PersistentStorage = "PersistentStorage";

        public static readonly string ReportGrid = "ReportGrid";

        public static readonly string Reporting = "Reporting";

        public static readonly string SellScreen = "SellScreen";

        public static readonly string Settings = "Settings";

        public static readonly string StartProcess = "StartProcess";

        public static readonly string Statistics = "Statistics";

        public static readonly string Toast = "Toast";

        public static readonly string UIStatistics = "UIStatistics";

        public static readonly string UcpCallbacks = "UcpCallbacks";

        public static readonly string UiEventStatistics = "UiEventStatistics";

        public static readonly string UiNotifications = "UiNotifications";

        public static readonly string UrlResolver = "UrlResolver";

        public static readonly string UserId = "UserId";

        public static readonly string ViewLauncher = "ViewLauncher";

        public static readonly string WebBrowser = "WebBrowser";

        public static readonly string WebBrowserSelector = "WebBrowserSelector";
    }
}
