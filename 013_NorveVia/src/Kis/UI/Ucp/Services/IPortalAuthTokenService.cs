using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Eka.Optional;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Ucp.Services;

/// <summary>
/// Сервис токенов авторизации для порталов BRINENO;
/// </summary>
public interface IPortalAuthTokenService
{
    /// <summary>
    /// Completes with None when no token can be obtained.
    /// </summary>
    Task<Option<PortalAuthTokenResponse>> GetPortalAuthTokenAsync();
}
