namespace NorveVia.UI.Platform.Services.Proxy
{
    /// <summary>
    /// Host and port of the proxy that asks for credentials.
    /// </summary>
    public sealed class ProxyAddress
    {
        public ProxyAddress(string host, ushort port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; }

        public ushort Port { get; }

        public override string ToString() => $"{Host}:{Port}";
    }
}
