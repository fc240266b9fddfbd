/*
 * A cancelable request that is answered by passing a SecureString password to SetPassword; it also
 * carries a RequestActionId.
 */
using System.Security;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.RequestQueue;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public interface IPasswordInputRequest : ICancelableRequest
    {
        RequestActionId RequestActionId { get; }
        bool SetPassword(SecureString password);
    }
}
