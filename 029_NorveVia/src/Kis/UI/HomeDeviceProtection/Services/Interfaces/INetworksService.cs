using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.HomeDeviceProtection.Events;
using NorveVia.Kis.UI.HomeDeviceProtection.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;

/// <summary>
/// Сервис, хранящий и сменяющий выбранную пользователем сеть, список сетей и информацию о том, включен ли хдп на устройстве
/// </summary>
public interface INetworksService
{
    /// <summary>
    /// Получает список сетей.
    /// </summary>
    IReadOnlyCollection<NetworkConnectionState> Networks { get; }

    /// <summary>
    /// Получает выбранную пользователем сеть из настроек.
    /// </summary>
    NetworkConnectionState SelectedNetwork { get; }

    /// <summary>
    /// Сведения о доступности Home Device Protection
    /// </summary>
    HdpAvailability HdpAvailability { get; }

    /// <summary>
    /// Устанавливает выбранную сеть
    /// </summary>
    /// <param name="newSelectedNetworkConnection">Новая сеть.</param>
    void SetSelectedNetwork(NetworkConnectionState newSelectedNetworkConnection);

    /// <summary>
    /// Вызывается, когда сменилась сеть.
    /// </summary>
    event EventHandler<NetworkConnectionState> SelectedNetworkChanged;

    /// <summary>
    /// Вызывается при обновлении списка сетей.
    /// </summary>
    event EventHandler<IReadOnlyCollection<NetworkConnectionState>> NetworksChanged;

    /// <summary>
    /// Вызывается при изменении HdpAvailability
    /// </summary>
    event EventHandler<HdpAvailabilityEventArgs> HdpAvailabilityUpdated;
}
