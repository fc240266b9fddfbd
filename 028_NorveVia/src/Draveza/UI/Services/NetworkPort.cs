/*
 * Pairs a port number with a text description and an on/off flag.
 */
namespace NorveVia.Kis.UI.Services
{
    using NorveVia.UI.Framework.Mvvm;

    public class NetworkPort : BaseViewModel
    {
        public string Description { get; set; }

        /// <summary>
        /// The ushort type keeps values within 0 to 65535.
        /// </summary>
        public ushort Port { get; set; }

        public bool Active { get; set; }
    }
}
