/*
 * Holds the base session callbacks: creation, and failure reported with a result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpSessionBaseCallback
{
    void OnSessionCreated();

    void OnSessionError(UcpResultCode resultCode);
}
