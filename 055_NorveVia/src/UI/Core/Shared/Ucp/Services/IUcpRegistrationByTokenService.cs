/*
 * Registers an account by id and token, returning an ICancellable.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public interface IUcpRegistrationByTokenService
    {
        ICancellable Register(string accountId, string uisToken, CancellableUcpRegistrationByTokenCallback callback);
    }
}
