using System;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs
{
    /// <summary>
    /// Confirmation payload for the question whether to use the integration server found at the
    /// given address: confirming reports the choice to use it, cancelling the choice not to.
    /// </summary>
    public sealed class UseSvmDiscoveryMethodObject : ConfirmationObject
    {
        public UseSvmDiscoveryMethodObject(string address, ushort port, Action onUseIntegrationServer,
            Action onDontUseIntegrationServer)
            : base(onUseIntegrationServer, onDontUseIntegrationServer)
        {
            Address = address;
            Port = port;
        }

        public string Address { get; }

        public ushort Port { get; }
    }
}
