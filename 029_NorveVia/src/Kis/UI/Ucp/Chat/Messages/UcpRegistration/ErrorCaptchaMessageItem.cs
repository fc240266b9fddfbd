/*
 * Chat message item holding a captcha error's UCP result code, fixed at construction.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;   

public sealed class ErrorCaptchaMessageItem : UcpBaseMessageItem
{
    public ErrorCaptchaMessageItem(UcpResultCode errorCode)
    {
        Error = errorCode;
    }

    public UcpResultCode Error { get; }
}
