using System.Windows;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

/// <summary>
/// Предоставляет доступ к White List для блокировки навигации,
/// если View для перехода добавлен в White List навигация не будет заблокирована.
/// </summary>
public interface INavigationBlockingViewWhiteList
{
    /// <summary>
    /// Views of this type stay reachable while navigation is blocked.
    /// </summary>
    void AddToWhiteList<TViewType>() where TViewType : FrameworkElement;
}
