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
        Unregistering,
        /// <summary>
        /// Registered while the connection is down (part 055 counts it as registered, apart from
        /// Registered and Connected): no member has that meaning, so it takes the next free value.
        /// </summary>
        Disconnected = 6,
        /// <summary>
        /// The idle and error states of 055's logout wizard (ConnectionStatus_Idle, ConnectionStatus_Error):
        /// no member has either meaning, so they take the next free values.
        /// </summary>
        ConnectionStatus_Idle = 7,
        ConnectionStatus_Error = 8
    }
}
