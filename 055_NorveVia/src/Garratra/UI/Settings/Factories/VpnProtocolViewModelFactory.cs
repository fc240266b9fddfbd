using System;
using System.Diagnostics.Contracts;

using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Settings.ViewModel.AvailableVpnProtocols;

namespace NorveVia.Ksde.UI.Settings.Factories;

/// <summary>
/// Фабрика, создающая объекты типа <see cref="VpnProtocolViewModel"/>
/// </summary>
public sealed class VpnProtocolViewModelFactory
{
    /// <summary>
    /// Builds each view model from the protocol and its selected flag; the caller supplies it.
    /// </summary>
    private readonly Func<VpnProtocol, bool, VpnProtocolViewModel> _vpnProtocolViewModel;

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="vpnProtocolViewModel">Конструктор <see cref="VpnProtocolViewModel"/></param>
    public VpnProtocolViewModelFactory(Func<VpnProtocol, bool, VpnProtocolViewModel> vpnProtocolViewModel)
    {
        // A null delegate fails here, so Create does not need to check it.
        _vpnProtocolViewModel = Guard.EnsureArgumentIsNotNull(vpnProtocolViewModel);
    }

    /// <summary>
    /// Создает ViewModel протокола VPN с заданными параметрами
    /// </summary>
    /// <param name="vpnProtocol">Протокол VPN</param>
    /// <param name="isSelected">Выбран ли протокол как предпочтительный для подключения по команде пользователя</param>
    /// <returns>ViewModel протокола частной сети</returns>
    [Pure]
    public VpnProtocolViewModel Create(VpnProtocol vpnProtocol, bool isSelected)
    {
        // Every call returns whatever the delegate produces; nothing is cached.
        return _vpnProtocolViewModel(vpnProtocol, isSelected);
    }
}
