namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// What the proxy credentials request handler needs to answer with new credentials: a new record.
    /// </summary>
    public partial class ProxyCredentials
    {
        /// <summary>
        /// A new native record (id 4273781710), filled by the handler before it is sent.
        /// </summary>
        public ProxyCredentials()
            : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(4273781710u))
        {
        }
    }
}
