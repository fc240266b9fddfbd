namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns
{
    public partial class Settings
    {
        /// <summary>
        /// A new native record, as the DNS interceptor settings controller starts from.
        /// </summary>
        public Settings()
        {
        }
    }
}
