namespace NorveVia.Platform.NativeInterop.Bl.Notifications
{
    /// <summary>
    ///     Unique component identifier.
    /// </summary>
    public enum NotificationComponentId : uint
    {
        Default = unchecked((uint)(~0x0F)),  // для обратной совместимости
    }
}
