/*
 * Reports that a sign session was created, or that it failed with a UCP result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpSignSessionBaseCallback
{
    void OnSessionCreated();

    void OnSessionError(UcpResultCode resultCode);
}
