namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    /// <summary>
    /// Values are positional uints shared with native code; insert nothing between existing
    /// members.
    /// </summary>
    public enum ConnectionStatus : uint {
        Unregistered,
        Registering,
        Registered,
        Connecting,
        Connected,
        Unregistering
    }
}
