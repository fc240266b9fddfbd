using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;

/// <summary>
/// Сервис, хранящий выбранную пользователем сеть. Единый для всего аппа.
/// </summary>
public interface INetworkSelector
{
    /// <summary>
    /// Returns the network currently chosen for the whole app, shared by every screen.
    /// </summary>
    NetworkConnectionState GetSelectedNetwork();
    
    /// <summary>
    /// Устанавливает выбранную сеть
    /// </summary>
    /// <param name="networkConnectionState">коннекшн сети для выбора.</param>
    void SetSelectedNetwork(NetworkConnectionState networkConnectionState);

    /// <summary>
    /// Событие, вызываемое, когда обновляется выделенная сеть.
    /// </summary>
    event EventHandler<NetworkConnectionState> SelectedNetworkUpdated;
}
