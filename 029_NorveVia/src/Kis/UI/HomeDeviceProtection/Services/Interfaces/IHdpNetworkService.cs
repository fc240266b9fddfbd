using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
/// <summary>
/// Wraps network operations; the void methods named Async return nothing to await, so callers
/// cannot observe completion or failure.
/// </summary>
public interface IHdpNetworkService
{
    /// <summary>
    /// Получает список сетей.
    /// </summary>
    IReadOnlyCollection<NetworkConnectionState> GetNetworks();

    /// <summary>
    /// Устанавливает сеть в качестве домашней.
    /// </summary>
    /// <param name="networkDescriptor">Сеть для установки</param>
    /// <param name="isPersonalDataAgreementAccepted">Принято ли пользователем соглашение о предоставлении информации о подключённых устройствах</param>
    void SetHomeNetworkAsync(NetworkDescriptor networkDescriptor, bool? isPersonalDataAgreementAccepted);

    /// <summary>
    /// Забывает сеть.
    /// </summary>
    /// <param name="network">Сеть, которую нужно забыть.</param>
    void ForgetNetworkAsync(NetworkConnectionState network);

    /// <summary>
    /// Устанавливает notification enabled
    /// </summary>
    void SetNotificationsStateAsync(NetworkConnectionState network, bool isNotificationEnabled);

    /// <summary>
    /// Сохраняет информацию пользователя о просмотре найденной сети.
    /// </summary>
    /// <param name="network">Сеть, которую видел пользователь.</param>
    void SetUserSeenNetworkAsync(NetworkConnectionState network);

    /// <summary>
    /// Получает согласие на передачу информации о сети
    /// </summary>
    bool GetNetworkInfoSharingAgreement(string networkId);
}
