/*
 * Profile call outcome: success, or an int result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface IUcpProfileCompletionCallback
    {
        void OnSuccess();

        void OnError(int resultCode);
    }
}
