namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids
{
    // Current monitoring mode.
    public enum MonitoringMode : uint
    {
        // External user can use attack, e.g. port-scanning.
        DenyAttack,

        // User can use attack, e.g. port-scanning,
        // but notification is shown.
        InformOnly
    }
}
