using System.Windows;

namespace NorveVia.UI.Platform.Services.Proxy
{
    /// <summary>
    /// Для синхронизации между execution side generate side для создания независимой view через контейнер
    /// без необходимости тянуть ScopeStore для конструктора ProxyAuthorizationView2
    /// </summary>
    public interface IProxyAuthorizationViewFactory
    {
        /// <summary>
        /// Returns a new window each call; the caller owns and shows it.
        /// </summary>
        Window CreateView();
    }
}
