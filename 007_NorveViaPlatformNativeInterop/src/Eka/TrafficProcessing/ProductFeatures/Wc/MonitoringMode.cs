namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc
{
    /// <summary>
    /// Attack monitoring mode
    /// </summary>
    public enum MonitoringMode : uint
    {
        /// <summary>
        /// Active response mode. All connections are blocked.
        /// </summary>
        Active = 0, 
        /// <summary>
        /// Notification only mode. All connections are allowed.
        /// </summary>
        InformOnly = 1
    }
}
