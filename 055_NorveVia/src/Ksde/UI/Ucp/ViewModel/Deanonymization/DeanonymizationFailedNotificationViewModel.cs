/*
 * Carries a failed deanonymization result code as a raw unsigned number and as a UcpResultCode.
 */
#nullable enable

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Deanonymization;

public sealed class DeanonymizationFailedNotificationViewModel : InteractionObject
{
    /// <summary>
    /// In an unchecked context a negative code wraps, for example -1 becomes 4294967295.
    /// </summary>
    public DeanonymizationFailedNotificationViewModel(int resultCode)
    {
        NumericResultCode = (uint) resultCode;
        ResultCode = (UcpResultCode) resultCode;
    }

    public uint NumericResultCode { get; }
    public UcpResultCode ResultCode { get; }
}
