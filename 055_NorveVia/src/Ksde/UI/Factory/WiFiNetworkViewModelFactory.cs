using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Ksde.UI.Factory;

/// <summary>
///     Фабрика для создания модели вида окна настроек Wi-Fi сети
/// </summary>
public sealed class WiFiNetworkViewModelFactory
{
	private readonly IUnityContainer _unityContainer;

	/// <summary>
	///     Создает экземпляр класса
	/// </summary>
	/// <param name="unityContainer">Экземпляр контейнера</param>
	public WiFiNetworkViewModelFactory(IUnityContainer unityContainer)
    {
        Guard.ArgumentIsNotNull(unityContainer);

        _unityContainer = unityContainer;
    }

	/// <summary>
	///     Создает модель представления окна настроек Wi-Fi сети
	/// </summary>
	/// <param name="wifiNetworkSettings">Настройки Wi-Fi сети</param>
	/// <returns>Модель представления настроек Wi-Fi сети</returns>
	public WiFiNetworkViewModel CreateWiFiNetworkViewModelFactory(WifiNetworkSettings wifiNetworkSettings)
    {
        // A null settings object is rejected before the container is asked for anything.
        Guard.ArgumentIsNotNull(wifiNetworkSettings);
        // The override passes the caller's settings object as the WifiNetworkSettings dependency
        // of the resolved view model.
        return _unityContainer.Resolve<WiFiNetworkViewModel>(new DependencyOverride<WifiNetworkSettings>(wifiNetworkSettings));
    }
}
