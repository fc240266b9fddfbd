/*
 * Registers an account from an account id and UIS token; the returned handle can cancel it.
 */
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpRegistrationByTokenService
{
    ICancellable Register(string accountId, string uisToken, CancellableUcpRegistrationByTokenCallback callback);
}
