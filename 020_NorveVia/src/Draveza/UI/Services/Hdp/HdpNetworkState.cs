namespace NorveVia.Kis.UI.Services.Hdp
{
    /// <summary>
    /// Blocked is 0, so a state that was never set reads as Blocked, not Unknown.
    /// </summary>
    public enum HdpNetworkState
    {
        /// <summary>
        /// A monitoring feature is disabled because PC is connected to the blocked channel.
        /// </summary>
        Blocked,
        /// <summary>
        /// A WiFi network is enabled but not connected.
        /// </summary>
        NoConnection,
        /// <summary>
        /// Indicates that a state of a network that the computer is connected to is unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// Indicates that the computer is connected to a private network.
        /// </summary>
        Private,
        /// <summary>
        /// Indicates that the computer is connected to a public network.
        /// </summary>
        Public,
        /// <summary>
        /// Indicates that the computer is connected to a user's trusted home network.
        /// </summary>
        Home
    }
}
