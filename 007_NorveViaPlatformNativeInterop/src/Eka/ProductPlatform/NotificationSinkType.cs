namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// Sink masks that <see cref="INotificationSettingsFacade"/> takes as a uint. Balloon is 2, the
    /// value the Kart and Ksde callers pass for the balloon sink.
    /// </summary>
    public static class NotificationSinkType
    {
        public const uint Balloon = 2u;
    }
}
