using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

/// <summary>
/// Chat message showing the secret-code error of the previous step, pushed before a fresh
/// secret-code prompt.
/// </summary>
public sealed class ErrorSecretCodeMessageItem : UcpErrorCodeBaseMessageItem
{
    public ErrorSecretCodeMessageItem(UcpResultCode errorCode)
    {
        SetError(errorCode);
    }
}
