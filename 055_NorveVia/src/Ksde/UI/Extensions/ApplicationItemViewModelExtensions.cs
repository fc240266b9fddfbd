using NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Extensions;

/// <summary>
/// Расширения <see cref="ApplicationItemViewModel"/> 
/// </summary>
public static class ApplicationItemViewModelExtensions
{
    /// <summary>
    /// Возвращает настройки приложения в исключениях VPN на основе модели вида представления приложения 
    /// </summary>
    /// <param name="viewModel">Модель вида представления приложения в исключениях VPN</param>
    /// <returns>Настройки приложения</returns>
    public static ApplicationSettings ToSettings(this ApplicationItemViewModel viewModel)
        => new() { Enable = viewModel.Enabled, Path = viewModel.ExecutablePath };
}
