using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// The dashboard notice that the VPN connection was closed.
    /// </summary>
    public sealed class VpnDisconnectedConfirmation : ConfirmationObject
    {
        public VpnDisconnectedConfirmation(VpnDisconnectedConfirmationData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));
            Data = data;
        }

        public VpnDisconnectedConfirmationData Data { get; }
    }
}
