/*
 * Exposes the current Wi-Fi protection state and an event for its changes.
 */
using System;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details
{
    public interface IWiFiProtectionStateController
    {
        WiFiProtectionState ProtectionState { get; }

        event Action StateChanged;
    }
}
