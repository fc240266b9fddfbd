using System;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details;

namespace NorveVia.Kes.UI.Services.ProductFeatures.Details
{
    public class WiFiProtectionStateStub : IWiFiProtectionStateController
    {
        #region IWiFiProtectionStateController

        public WiFiProtectionState ProtectionState => WiFiProtectionState.NotAvailable;

        /// <summary>
        /// The empty initial handler keeps subscribers' invocation null-free; the state is fixed at
        /// NotAvailable, so this class never raises the event.
        /// </summary>
        public event Action StateChanged = () => { };

        #endregion
    }
}
