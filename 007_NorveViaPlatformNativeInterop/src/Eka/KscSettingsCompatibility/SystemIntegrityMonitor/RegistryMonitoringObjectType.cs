namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    /// <summary>
    /// What a registry monitoring rule watches (RegistryMonitoringObject.ObjectType): one value, or
    /// a key with everything under it. No values are given anywhere, so the members take
    /// consecutive values, Unknown first.
    /// </summary>
    public enum RegistryMonitoringObjectType : uint
    {
        Unknown,
        Value,
        Recursive
    }
}
