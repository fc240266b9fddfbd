/*
 * A cancelable request that is answered by supplying a recovery key path string.
 */
using NorveVia.Kis.UI.AsyncRequests.Common;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public interface IRecoveryKeyPathRequest : ICancelableRequest
    {
        bool SetRecoveryKeyPath(string path);
    }
}
