namespace NorveVia.Kis.UI.Services.Hdp
{
    /// <summary>
    /// Describes the media used for the network connection.
    /// </summary>
    public enum HdpConnectionMedia
    {
        /// <summary>
        /// None is the default (0) when there is no connection.
        /// </summary>
        None,
        Wireless,
        Ethernet
    }
}
